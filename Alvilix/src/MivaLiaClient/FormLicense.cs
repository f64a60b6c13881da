/*
 * Lets the user get and store a license key for the application in one of two ways: online through
 * a license web service, or by sending an e-mail request and later pasting in the key that comes
 * back. FormLicense_Load picks one of three starting states from whether a saved license file and
 * a temporary registration file exist, fills the inputs, and shows the request key. Every edit
 * reruns ValidateForm, which colours the fields and enables the two request buttons. An online
 * request passes the returned key straight to btnOK_Click, which decodes and checks the key before
 * it overwrites the license file. A mailed request instead saves the entered details to the
 * temporary file, and Load reads that file back on the next opening.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.LicenseWS;
using LicenseType = Alvilix.Common.LicenseType;
using System.Xml;
using System.Web.Services.Protocols;
using System.Reflection;

namespace Alvilix.MivaLiaClient
{
    public partial class FormLicense : Form
    {
        /// <summary>
        /// Main form, kept only so the help icon can reuse its help menu handler.
        /// </summary>
        private FormMain mFormMain;
        /// <summary>
        /// Chosen by the caller; when a license file already exists, it decides which of two
        /// conversion messages lblNotLicensed shows.
        /// </summary>
        private bool mUpgrade;
        /// <summary>
        /// When true, FormLicense_Shown ends by focusing the GUID box, whatever else it focused
        /// first.
        /// </summary>
        private bool mShowtLicenseGUIDInput;
        /// <summary>
        /// Proxy for the license web service; its URL is set once in the constructor and used by
        /// btnGetDemoLicense_Click.
        /// </summary>
        private LicenseWS.LicenseWS mLicenseWS;
        /// <summary>
        /// Version of the executing assembly. It goes into the web request and the mail body, and
        /// btnOK_Click requires a decoded key's version to match it in all four parts.
        /// </summary>
        private Version mVersion;

        public FormLicense(FormMain aFormMain, bool aUpgrade, bool aShowtLicenseGUIDInput)
        {
            // Must run first, because the rest of the form code touches the designer-created
            // controls.
            InitializeComponent();

            this.mFormMain = aFormMain;
            this.mUpgrade = aUpgrade;
            this.mShowtLicenseGUIDInput = aShowtLicenseGUIDInput;

            mLicenseWS = new LicenseWS.LicenseWS();
            // The service address comes from client configuration, not from the proxy's built-in
            // default.
            mLicenseWS.Url = Config.SectionParameterSettings.Client.LicenseWSUrl;

            // GetExecutingAssembly returns the assembly that contains this form, so the version
            // describes this client build.
            Assembly selfAssembly = Assembly.GetExecutingAssembly();
            mVersion = selfAssembly.GetName().Version;
        }

        /// <summary>
        /// Chooses one of three states. A pending e-mail request (temporary file present, no
        /// license file) is restored read-only. An existing license (license file present) is
        /// loaded for conversion to a higher license. With neither file, the form starts blank in
        /// Internet mode. The request key is shown in all three cases.
        /// </summary>
        private void FormLicense_Load(object sender, EventArgs e)
        {
            // Nastavení textu
            this.Text = string.Format("{0} {1}", Program.ApplicationCaptionName, Resource.License);

            // Built here so that the last line of the method can show the request key that this
            // manager exposes, whichever branch runs.
            LicenseManager lLicenseManager = new LicenseManager();
            // Vyplní komponenty a label kdy není nalezen licenční soubor
            string lTemporaryRegFile = string.Format(@"{0}\{1}", Program.AppCommonDataDir, "MivaLiaRegistrationInfo.temp");
            // Only this file and the license file decide the branch. The temporary file is written
            // by btnSendEmail_Click after a successful send.
            bool lTemporaryRegFileExists = File.Exists(lTemporaryRegFile);
            bool lLicenseFileExists = File.Exists(Program.LicenseFileFullName);
            // A license file takes priority: once one exists, the temporary file is ignored even
            // if it is still there.
            if (lTemporaryRegFileExists && !lLicenseFileExists)
            {
                // Naplnění komponent licence
                CommonMethods.FillComboBox(ddlLicenseType, LicenseType.Demo, true);
                // Drops the combo's last item so it can't be chosen here. RemoveAt(-1) would
                // throw, so FillComboBox must leave at least one item.
                ddlLicenseType.Items.RemoveAt(ddlLicenseType.Items.Count - 1);

                // Načtení dat z temp souboru a vyplnění intputu
                StreamReader lSR = null;
                // Inputs are disabled before reading so that the restored request can't be edited.
                // The catch enables them again, so a broken file leaves a blank form the user can
                // edit.
                try
                {
                    // Vypnuti inputu pro Demo
                    this.txtLicensedTo.Enabled = false;
                    // A disabled txtLicensedTo is also what makes FormLicense_Shown focus the
                    // license key box instead of the name box.
                    this.ddlLicenseType.Enabled = false;
                    this.txtLicenseGUID.Enabled = false;
                    this.txtEmail.Enabled = false;
                    this.txtPhone.Enabled = false;
                    this.txtIC.Enabled = false;
                    this.txtContactPerson.Enabled = false;

                    // Načtení informací
                    lSR = File.OpenText(lTemporaryRegFile);

                    // The first line holds the LicenseType name as written by btnSendEmail_Click.
                    // Enum.Parse throws on an unknown or missing name, which ends up in the catch
                    // below.
                    LicenseType lSelectedLicenseType = (LicenseType)Enum.Parse(typeof(LicenseType), lSR.ReadLine());
                    // Selects the item whose index equals the enum's numeric value. A value
                    // outside the item range leaves the selection unchanged.
                    for (int i = 0; i < this.ddlLicenseType.Items.Count; i++)
                    {
                        if (i == (int)lSelectedLicenseType)
                        {
                            this.ddlLicenseType.SelectedIndex = i; break;
                        }
                    }
                    // The remaining lines must follow the write order in btnSendEmail_Click:
                    // licensed to, GUID, e-mail, contact person, IC, phone. ReadLine returns null
                    // past the end of the file.
                    this.txtLicensedTo.TextString = lSR.ReadLine();
                    this.txtLicenseGUID.TextString = lSR.ReadLine();
                    this.txtEmail.TextString = lSR.ReadLine();
                    this.txtContactPerson.TextString = lSR.ReadLine();
                    this.txtIC.TextString = lSR.ReadLine();
                    this.txtPhone.TextString = lSR.ReadLine();

                    // Výběr načitání licencí přes registrační formulář
                    this.rbtEmail.Checked = true;
                }
                catch (Exception ex)
                {
                    // Reading is best effort: the error is shown and logged, but the form stays
                    // open.
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_TemporaryLicenseFileReadingError),
                        Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Two log entries are written: a fixed marker, then the exception text.
                    Program.LogMessage("Reading temporary license file failed!", LogTraceListener.DetailLevels.Base);
                    Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);
                    // Zapinani prace s komponentami formulare
                    this.txtLicensedTo.Enabled = true;
                    this.ddlLicenseType.Enabled = true;
                    this.txtLicenseGUID.Enabled = true;
                    this.txtEmail.Enabled = true;
                    this.txtPhone.Enabled = true;
                    this.txtIC.Enabled = true;
                    this.txtContactPerson.Enabled = true;
                }
                finally
                {
                    // lSR stays null when File.OpenText itself failed, so there is nothing to
                    // close in that case.
                    if (lSR != null)
                    {
                        // Ukončení souboru
                        lSR.Close();
                    }
                }
            }
            else if (lLicenseFileExists)
            {
                // Je licencovaná verza
                lblNotLicensed.ForeColor = Color.MidnightBlue;
                // mUpgrade only chooses which of the two resource texts is shown; the rest of the
                // branch is the same.
                if (mUpgrade)
                {
                    lblNotLicensed.Text = Resource.AppMessage_ConversionToHigherVersion;
                }
                else
                {
                    lblNotLicensed.Text = Resource.AppMessage_ConversionToUnlimitedVersion;
                }

                // Naplnění komponent licence
                CommonMethods.FillComboBox(ddlLicenseType, LicenseType.Unlimited, true);
                // Same trimming of the combo's last item as in the pending-request branch, after
                // filling it from Unlimited.
                ddlLicenseType.Items.RemoveAt(ddlLicenseType.Items.Count - 1);

                // Unlike the pending-request branch, a failure here is treated as fatal: the catch
                // below calls Application.Exit.
                StreamReader lSR = null;
                try
                {
                    // Načtení informací
                    lSR = File.OpenText(Program.LicenseFileFullName);
                    // The license file's first line holds the key. It is decoded and then checked
                    // against the application name.
                    LicenseKeyInformation lLicenseInformations = null;
                    try
                    {
                        // A LicenseException from decoding or from verification is shown and
                        // logged here, and execution then continues past this block.
                        lLicenseInformations = lLicenseManager.GetInformationsFromLicenseKey(lSR.ReadLine());
                        // Vrací exception, že licence není platná
                        lLicenseManager.VerifyLicense(lLicenseInformations, Program.ApplicationName.ToString());
                    }
                    catch (LicenseException lex)
                    {
                        // The exception's own message is shown, not a resource string.
                        MessageBox.Show(lex.Message, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.LogMessage(lex.Message, LogTraceListener.DetailLevels.Base);
                    }

                    // Uloží licenční informace
                    Program.LicenseInformation = lLicenseInformations;

                    // Fields are prefilled from the decoded key but stay enabled, so the owner's
                    // details can change along with the license type.
                    this.txtLicensedTo.TextString = lLicenseInformations.LicensedTo;
                    // The comment says that only the license type and GUID are expected to change
                    // when converting an existing license.
                    this.ddlLicenseType.Enabled = true; // může se změnit na unlimited 5 000 000, unlimited aj.
                    this.txtLicenseGUID.Enabled = true;
                    this.txtEmail.TextString = lLicenseInformations.Email;
                    this.txtPhone.TextString = lLicenseInformations.Phone;
                    // IC is stored as a number in the key and is turned back into text for the
                    // box.
                    this.txtIC.TextString = lLicenseInformations.IC.ToString();
                    this.txtContactPerson.TextString = lLicenseInformations.ContactPerson;

                    // Výběr načitání licencí přes registrační formulář
                    this.rbtInternet.Checked = true;
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a missing or unreadable file, shows a fixed
                    // message, logs it, and asks the application to exit.
                    MessageBox.Show(Resource.MessageBox_LicenseFileReadingError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.LogMessage("Reading license file failed!", LogTraceListener.DetailLevels.Base);
                    Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);
                    Application.Exit();
                }
                finally
                {
                    // Closed in finally so that the file handle is released on every path,
                    // including the exit path.
                    if (lSR != null)
                    {
                        // Ukončení souboru
                        lSR.Close();
                    }
                }
            }
            else
            {
                // Naplnění komponent licence
                CommonMethods.FillComboBox(ddlLicenseType, LicenseType.Demo, true);
                // Fresh start with no files: the combo is filled from Demo, its last item is
                // removed, and Internet mode is selected.
                ddlLicenseType.Items.RemoveAt(ddlLicenseType.Items.Count - 1);

                this.rbtInternet.Checked = true;
            }

            // The same request key is used when the license is requested, in the mail body, and
            // when btnOK_Click decodes the key.
            this.txtRequestKey.Text = lLicenseManager.LicenseRequestKey;
        }

        /// <summary>
        /// Runs after Load, once the form is visible, so Focus calls take effect.
        /// </summary>
        private void FormLicense_Shown(object sender, EventArgs e)
        {
            // Load disables txtLicensedTo only when it restores a pending e-mail request. In that
            // case the user's next step is pasting the key.
            if (this.txtLicensedTo.Enabled == true)
            {
                this.txtLicensedTo.Focus();
            }
            else
            {
                this.txtLicenseKey.Focus();
            }
            // This check comes last so that the GUID box wins over either focus choice above.
            if (this.mShowtLicenseGUIDInput == true)
            {
                this.txtLicenseGUID.Focus();
            }
        }

        #region PROPERTIES

        /// <summary>
        /// Maps the configured export country and the personal-edition flag to the application
        /// identifier the web service expects.
        /// </summary>
        public static LicenseWS.ApplicationName WSApplicationName
        {
            get
            {
                string country = Config.SectionParameterSettings.Client.ExportCountry;
                {
                    // Only "sk-SK" chooses the SK identifiers. "cs-CZ", null and every other
                    // culture string fall through to the CZ pair.
                    switch (country)
                    {
                        case "cs-CZ":
                        case null:
                        default:
                            {
                                // For example, an export country of "de-DE" on the personal
                                // edition yields the MivaLiaPersonalCZ value.
                                return Program.IsMivaLiaPersonal ?
                                    LicenseWS.ApplicationName.MivaLiaPersonalCZ :
                                    LicenseWS.ApplicationName.MivaLiaCZ;
                            }
                        case "sk-SK":
                            {
                                return Program.IsMivaLiaPersonal ?
                                    LicenseWS.ApplicationName.MivaLiaPersonalSK :
                                    LicenseWS.ApplicationName.MivaLiaSK;
                            }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the entered details as a mail request through the client web service. On success
        /// it saves them to the temporary file that FormLicense_Load restores next time.
        /// </summary>
        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormLicense - btnSendEmail clicked", LogTraceListener.DetailLevels.Detail);

            // Kontrola validace
            if (!ValidateForm()) return;

            // Only a Yes answer leads to sending. The offline branch shows an OK-only dialog, so
            // it can never return Yes, and the method ends after the notice.
            DialogResult lMessageResult;

            // Tests the connection to the company server the mail is sent through (its URL from the settings)
            if (ASUtils.ServerConnected(new Uri(Program.ClientWS.Url)))
            {
                // Do you really want to send request?
                string lMessage = Resource.AppMessage_DoYouReallyWantSendLicenseKeyRequest;
                // The question is asked only after the connectivity check against the client
                // service URL has succeeded.
                lMessageResult = MessageBox.Show(lMessage, Resource.WindowCaption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                // Internet connection error. Try to send e-mail request to support address...
                lMessageResult = MessageBox.Show(string.Format(Resource.MessageBox_SendingLicenseKeyRequestInternetConnectionError,
                    System.Environment.NewLine, "support@alvilix.cz"), Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The mail body lists request key, license type, GUID, licensee, reply address,
            // contact, IC, phone, the four-part assembly version and Config.Version, each on its
            // own line.
            if (lMessageResult == DialogResult.Yes)
            {
                // Zpráva o licenci
                string lMessage = string.Format("Žádám o zaslání licenčního klíče pro:" +
                    "{0}- registrační kód: {1}{0}- typ licence: {2}{0}- číslo faktury: {3}{0}- osobu(organizaci): {4}{0}- licenci mi prosím zašlete na adresu {5}" +
                    "{0}- kontaktní osoba: {6}{0}- IČ: {7}{0}- telefon: {8}{0}- verze: {9}{0}- typ verze: {10}",
                    System.Environment.NewLine, this.txtRequestKey.Text, this.ddlLicenseType.SelectedItem, this.txtLicenseGUID.TextString,
                    this.txtLicensedTo.TextString, this.txtEmail.TextString, this.txtContactPerson.TextString, this.txtIC.TextString,
                    this.txtPhone.TextString, this.mVersion.ToString(4), Config.Version.ToString());

                // Odeslání e-mailu s registačními informacemi
                bool SendingResult = false;
                // The busy box is disposed when the using block ends, so it is gone before the
                // result dialogs below open.
                using (BusyBox lBusyBox = new BusyBox(Program.FormMain, Resource.BusyBoxState_SendingMessage, ColorTheme.Theme.BusyBoxColor))
                {
                    // Send registration information
                    Program.LogMessage("Sending e-mail license request...", LogTraceListener.DetailLevels.Base);

                    // An exception leaves SendingResult false. The failure dialog further down
                    // then follows the unexpected-error dialog.
                    try
                    {
                        // The call passes a sender address, a subject, a recipient, a second
                        // subject-formatted argument, the body and a key string. A true return
                        // counts as success.
                        SendingResult = Program.ClientWS.SendMail("license@alvilix.cz",
                           string.Format("{0} License Request", Program.ApplicationCaptionName),
                           "support@alvilix.cz",
                             string.Format("{0} License Request", Program.ApplicationCaptionName),
                           lMessage,
                           "SEND_MAIL_KEY_PLACEHOLDER");
                    }
                    catch (Exception ex)
                    {
                        Program.LogException(ex);
                        MessageBox.Show(Resource.MessageBox_SendingEmailUnexpectedError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // A false return covers both an exception and a send that the service reported as
                // unsuccessful.
                if (!SendingResult)
                {
                    MessageBox.Show(Resource.MessageBox_SendingMessageError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.LogMessage("Error by sending e-mail license request", LogTraceListener.DetailLevels.Base);
                }
                else
                {
                    MessageBox.Show(Resource.MessageBox_MessageSentSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The temporary file is written only after a confirmed send, so a failed send
                    // leaves no pending request for Load to restore.
                    Program.LogMessage("E-mail license request sent successful", LogTraceListener.DetailLevels.Base);

                    // Uložení temporary informací pro dopsání registrace
                    try
                    {
                        // File.CreateText overwrites any earlier temporary file. The path is
                        // joined with a backslash, like the one Load checks.
                        StreamWriter lSW = File.CreateText(string.Format(@"{0}\{1}", Program.AppCommonDataDir, "MivaLiaRegistrationInfo.temp"));
                        // The license type is stored by name, which is why Load can read it back
                        // with Enum.Parse. The other values follow in the order Load reads them.
                        lSW.WriteLine(((LicenseType)this.ddlLicenseType.SelectedIndex).ToString());
                        lSW.WriteLine(this.txtLicensedTo.TextString);
                        lSW.WriteLine(this.txtLicenseGUID.TextString);
                        lSW.WriteLine(this.txtEmail.TextString);
                        lSW.WriteLine(this.txtContactPerson.TextString);
                        lSW.WriteLine(this.txtIC.TextString);
                        lSW.WriteLine(this.txtPhone.TextString);
                        lSW.Close();
                        Program.LogMessage("Saving temporary registration info file successful!", LogTraceListener.DetailLevels.Base);
                    }
                    catch
                    {
                        // A failure here is only logged. The mail has already been sent, and the
                        // user sees no error.
                        Program.LogMessage("Saving temporary registration info file failed!", LogTraceListener.DetailLevels.Base);
                    }
                }
            }
        }

        /// <summary>
        /// Requests a key online and, on success, passes it to btnOK_Click so that it is checked
        /// and saved the same way as a pasted key.
        /// </summary>
        private void btnGetDemoLicense_Click(object sender, EventArgs e)
        {
            // Kontrola validace
            if (!ValidateForm()) return;

            // Only combo index 0 needs a GUID, as ValidateForm requires. For any other index the
            // GUID box is cleared before the request is built.
            if (this.ddlLicenseType.SelectedIndex != 0)
            {
                this.txtLicenseGUID.TextString = string.Empty;
            }

            // Exceptions are handled in order of specificity: SOAP faults from the service first,
            // then network failures, then everything else.
            try
            {
                // Načtení licenčního klíče pro vyplněné informace
                using (BusyBox lBusyBox = new BusyBox(this, Resource.BusyBoxState_GettingLicense, ColorTheme.Theme.BusyBoxColor))
                {
                    // The license type is sent as the combo index cast to the service's own enum.
                    // IC is converted with Convert.ToInt64, which throws FormatException for
                    // non-numeric text; the last catch handles that.
                    this.txtLicenseKey.TextString = mLicenseWS.GetLicense(this.txtRequestKey.Text, WSApplicationName,
                        this.txtLicenseGUID.TextString, (LicenseWS.LicenseType)this.ddlLicenseType.SelectedIndex ,
                        this.txtLicensedTo.TextString, this.txtContactPerson.TextString, this.txtEmail.TextString,
                        Convert.ToInt64(this.txtIC.TextString), this.txtPhone.TextString,
                        this.mVersion.ToString(4), Convert.ToInt16(Config.Version));
                }

                // Uložení licence je stejne jako u zadání licence do editboxu
                btnOK_Click(btnOK, new EventArgs());
            }
            catch (SoapException ex)
            {
                // Every SOAP fault is logged twice: its message here and the whole exception at
                // the end of the block.
                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);

                // Only faults carrying the service's own fault code name get the detailed check.
                // Any other SOAP fault shows the generic error.
                if (ex.Code.Name == "AlvilixLicenseWS")
                {
                    if (!string.IsNullOrEmpty(ex.Detail.InnerXml))
                    {
                        // The fault detail is read as XML, and only its first child element is
                        // inspected.
                        XmlReader lXMLReader = XmlReader.Create(new StringReader(ex.Detail.InnerXml), new XmlReaderSettings());
                        XmlNode lXMLNode = new XmlDocument().ReadNode(lXMLReader);
                        // A first child with a different name, or LicenseNotExistOrNotActivated
                        // with a value other than true, leads to no dialog at all; the fault is
                        // only logged.
                        if (lXMLNode.ChildNodes[0].Name == "LicenseNotExistOrNotActivated")
                        {
                            // The element's text is compared with "True" without regard to case,
                            // so "true" also matches.
                            if (string.Equals(lXMLNode.ChildNodes[0].InnerText, Boolean.TrueString,
                                StringComparison.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(ASUtils.GetResourceStringWithCR(
                                    Resource.MessageBox_LicenseKeyNotMatchingOrNotActivated),
                                    Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(ASUtils.GetResourceStringWithCR(
                            Resource.MessageBox_GettingLicenseUnexpectedError),
                            Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(
                        Resource.MessageBox_GettingLicenseUnexpectedError),
                        Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Program.LogException(ex);
            }
            catch (WebException ex)
            {
                // A WebException means the service could not be reached, so a connection-specific
                // message is shown instead of the generic one.
                Program.LogException(ex);

                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_ConnectionToLicenseWebServiceFailed),
                    Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Program.LogException(ex);

                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_GettingLicenseUnexpectedError),
                    Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the key in txtLicenseKey and saves it to the license file. It sets DialogResult
        /// to OK only after the key passes every check and the file is written.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormLicense - btnOK clicked", LogTraceListener.DetailLevels.Detail);

            // Kontrola správného zadání licenčního klíče
            try
            {
                // Zkušební GUID pro ověření licence.
                // Pokud tento kod projde, tak je klíč možné uložit.
                LicenseManager lLicenseManager = new LicenseManager(this.txtRequestKey.Text);
                // Checks stop at the first failure, each with its own dialog: format, then start
                // date, then version.
                LicenseKeyInformation lLIcenseInformation = null;
                try
                {
                    // The manager was built with the displayed request key, so a key issued for a
                    // different request key is expected to fail decoding here.
                    lLIcenseInformation = lLicenseManager.GetInformationsFromLicenseKey(this.txtLicenseKey.TextString);
                }
                catch (LicenseException lex)
                {
                    MessageBox.Show(lex.Message, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.LogMessage("Wrong license format!", LogTraceListener.DetailLevels.Base);
                    return;
                }

                // A key whose start date lies in the future is rejected, and the resource text
                // about an invalid current date is shown.
                if (lLIcenseInformation.DateFrom > DateTime.Now)
                {
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_InvalidCurrentDate),
                        Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string lLicenseVersion = lLIcenseInformation.Version.ToString(4);
                string lApplicationVersion = mVersion.ToString(4);
                if (lLicenseVersion != lApplicationVersion)
                {
                    MessageBox.Show(string.Format(
                        ASUtils.GetResourceStringWithCR(Resource.MessageBox_LicenseVersionConflictError),
                        lLicenseVersion, lApplicationVersion), Resource.WindowCaption_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any other exception from the checks shows a bare message box with no caption,
                // and the key is not saved.
                MessageBox.Show(Resource.MessageBox_LicenseKeyDecodingFailed);
                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);
                return;
            }

            try
            {
                //Uloží licenční informace do souboru
                if (!Directory.Exists(Program.AppCommonDataDir))
                {
                    // The data directory may not exist on a first run, and the StreamWriter below
                    // needs it.
                    Directory.CreateDirectory(Program.AppCommonDataDir);
                }
                // append false overwrites any earlier license file. The key is written as a single
                // UTF-8 line, the line FormLicense_Load reads back.
                StreamWriter lSW = new StreamWriter(Program.LicenseFileFullName, false, Encoding.UTF8, 4096);
                lSW.WriteLine(this.txtLicenseKey.TextString);
                lSW.Close();
                Program.LogMessage("Saving license file successful!", LogTraceListener.DetailLevels.Base);

                MessageBox.Show(Resource.MessageBox_LicenseFileSavedSuccessful,
                    Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult closes the form when it is shown modally. The caller sees
                // OK only on this path.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Program.LogMessage("Saving license file failed!", LogTraceListener.DetailLevels.Base);
                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);

                MessageBox.Show(Resource.MessageBox_LicenseFileSavingUnexpectedError, Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The call order matters, because both helpers set btnOK.Visible and the later call wins.
        /// In e-mail mode OK ends up visible for pasting a received key.
        /// </summary>
        private void rbtEmail_CheckedChanged(object sender, EventArgs e)
        {
            this.ReInvisibleInternet(false);
            this.ReInvisibleEmail(true);
        }

        /// <summary>
        /// Here ReInvisibleEmail(false) runs last and hides btnOK. In Internet mode a key is saved
        /// through btnGetDemoLicense_Click, which calls btnOK_Click itself.
        /// </summary>
        private void rbtInternet_CheckedChanged(object sender, EventArgs e)
        {
            this.ReInvisibleInternet(true);
            this.ReInvisibleEmail(false);
        }

        /// <summary>
        /// Checks every field without stopping at the first error, so all invalid fields are
        /// coloured and get a balloon tip in one pass. It returns the combined result and uses it
        /// to enable the request buttons.
        /// </summary>
        private bool ValidateForm()
        {
            // Starts true and is only ever set to false below, so one failing field is enough to
            // make the whole form invalid.
            bool lValide = true;

            // Validuje POV GUID
            if ((this.ddlLicenseType.SelectedIndex == 0) && (string.IsNullOrEmpty(this.txtLicenseGUID.TextString)))
            {
                // The GUID is required only when combo index 0 is selected. With any other index
                // an empty GUID is marked valid.
                this.txtLicenseGUID.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtLicenseGUID, Resource.ValidationError_EmptyLicenseGUID);
                lValide = false;
            }
            else
            {
                this.txtLicenseGUID.BackColor = ColorTheme.Theme.ValidColor;
                // Setting an empty tip text clears an earlier validation balloon on this control.
                toolTipBalloon.SetToolTip(txtLicenseGUID, string.Empty);
            }

            // Validuje email
            if (string.IsNullOrEmpty(this.txtEmail.TextString))
            {
                this.txtEmail.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtEmail, Resource.ValidationError_EmptyEmail);
                lValide = false;
            }
            else if (!Validation.ValidateEmail(this.txtEmail.TextString))
            {
                // Reached when the text is non-empty but Validation.ValidateEmail rejects it. The
                // designer's default "@" is non-empty, so it lands here unless the validator
                // accepts it.
                this.txtEmail.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtEmail, Resource.ValidationError_EmailInvalidFormat);
                lValide = false;
            }
            else
            {
                this.txtEmail.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtEmail, string.Empty);
            }

            // Validuje IČ
            if (!Validation.ValidateIC(this.txtIC.TextString))
            {
                // IC has no separate empty check here. Whether empty text passes depends entirely
                // on Validation.ValidateIC.
                this.txtIC.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtIC, Resource.ValidationError_ICInvalidFormat);
                lValide = false;
            }
            else
            {
                this.txtIC.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtIC, string.Empty);
            }

            // Validuje Firma
            if (string.IsNullOrEmpty(this.txtLicensedTo.TextString))
            {
                // The licensee only has to be non-empty; no format check is made.
                this.txtLicensedTo.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtLicensedTo, Resource.ValidationError_EmptyLicensedTo);
                lValide = false;
            }
            else
            {
                this.txtLicensedTo.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtLicensedTo, string.Empty);
            }

            // Validuje Kontaktní osoba
            if (string.IsNullOrEmpty(this.txtContactPerson.TextString))
            {
                this.txtContactPerson.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtContactPerson, Resource.ValidationError_EmptyContactPerson);
                lValide = false;
            }
            else if (this.txtContactPerson.TextString.Length < 5)
            // musí být jméno + příjmení
            {
                // Reached for 1 to 4 characters. For example, "Jan" fails and "Jan N" (5
                // characters) passes; the original comment asks for a first name plus surname.
                this.txtContactPerson.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtContactPerson, Resource.ValidationError_ContactPersonInvalidFormat);
                lValide = false;
            }
            else
            {
                this.txtContactPerson.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtContactPerson, string.Empty);
            }

            // Validuje telefon
            if (string.IsNullOrEmpty(this.txtPhone.TextString))
            {
                this.txtPhone.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtPhone, Resource.ValidationError_EmptyPhone);
                lValide = false;
            }
            else if (!Regex.IsMatch(this.txtPhone.TextString, @"[0-9]{3} [0-9]{3} [0-9]{3}") &&
                !Regex.IsMatch(this.txtPhone.TextString, @"[0-9]{9}"))
            {
                // Reached when the text is non-empty but neither pattern occurs. The patterns are
                // not anchored, so nine digits, either together or grouped 3-space-3-space-3,
                // anywhere in the text are enough. "123 456 789" and "123456789" both pass.
                this.txtPhone.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtPhone, Resource.ValidationError_PhoneInvalidFormat);
                lValide = false;
            }
            else
            {
                this.txtPhone.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtPhone, string.Empty);
            }

            // Nastaví povolení pro tlačítka. 
            this.btnSendEmail.Enabled = this.btnGetDemoLicense.Enabled = lValide;

            // The callers in the two button handlers stop without doing anything when this returns
            // false.
            return lValide;
        }

        /// <summary>
        /// Shows or hides the e-mail request controls, plus btnOK, which ReInvisibleInternet also
        /// sets.
        /// </summary>
        private void ReInvisibleEmail(bool aVisible)
        {
            this.btnSendEmail.Visible = aVisible;
            this.lblLicenseKeyHeader.Visible = aVisible;
            this.txtLicenseKey.Visible = aVisible;
            this.lblDemoInformations.Visible = aVisible;
            this.btnOK.Visible = aVisible;
        }

        /// <summary>
        /// Shows or hides the online request button, plus the shared btnOK.
        /// </summary>
        private void ReInvisibleInternet(bool aVisible)
        {
            this.btnGetDemoLicense.Visible = aVisible;
            this.btnOK.Visible = aVisible;
        }

        /// <summary>
        /// Shows or hides the GUID label and box together.
        /// </summary>
        private void ReinvisibleLicenceGUID(bool aVisible)
        {
            this.lblLicenseGUID.Visible = aVisible;
            this.txtLicenseGUID.Visible = aVisible;
        }

        /// <summary>
        /// Casts the index to LicenseType. Demo hides the GUID input and shows the demo notice,
        /// Unlimited does the reverse, and any other value leaves both as they are. It then
        /// revalidates, because the GUID requirement depends on the index.
        /// </summary>
        private void ddlLicenseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((LicenseType)this.ddlLicenseType.SelectedIndex)
            {
                case LicenseType.Demo:
                    {
                        ReinvisibleLicenceGUID(false);
                        lblDemoConstraint.Visible = true;
                    } break;
                case LicenseType.Unlimited:
                    {
                        ReinvisibleLicenceGUID(true);
                        lblDemoConstraint.Visible = false;
                    } break;
            }
            ValidateForm();
        }

        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormLicense help image clicked", LogTraceListener.DetailLevels.Detail);
            // Forwards the click to the main form's help menu handler, passing this form's sender
            // and event arguments.
            this.mFormMain.menuItemHelp_Click(sender, e);
        }

        /// <summary>
        /// This handler and the other TextChanged handlers below revalidate the whole form on every
        /// edit, so the buttons and balloon tips follow the input as the user types.
        /// </summary>
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void txtIC_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void txtContactPerson_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void txtLicensedTo_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void txtLicenseGUID_TextChanged(object sender, EventArgs e)
        {
            // The GUID's validity depends on the selected index, but the whole form is rechecked,
            // just as for the other fields.
            ValidateForm();
        }
    }
}
