/*
 * Runs the company registration dialog in one of two modes, chosen by whether a company is already
 * stored locally. Load fills the code lists, reads the stored company and calls SetMode; the
 * Register button then either registers on the server and inserts the company locally, or updates
 * the local rows. Every save first runs ValidateForm, whose Check calls colour each field and
 * collect messages in mValidationErrors, and then BuildCompany turns the fields into an
 * ECWS.Company. Activities are kept as a bit combination of the local enum and are converted by
 * name to or from the server's type. The logo is a separate file in Program.LogoPath, and the
 * picture box holds an in-memory copy of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.Data;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;
using Activity = MivaLia.SelraLin.Activity;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// The company's registration. Before the registration the form takes the company's data, a
    /// user name and a password; every field is checked with the client's own validation and a
    /// wrong or missing field is reported (coloured, with its message) instead of being sent.
    /// Register sends the company to the server (CompanyLogin_Register), which answers with the
    /// company's ID there, and stores it in the database with its phones, e-mails and faxes. A
    /// company registered before (e.g. on another computer) can be read back from its account.
    /// Once registered, the form edits the stored data: Update stores them in the database and the
    /// next export sends them to the server. The company logo is kept here too.
    /// </summary>
    public partial class FormUserRegistration : Form
    {
        #region Private Fields
        /// <summary>
        /// Owner form handed in by the constructor.
        /// </summary>
        private FormMain mFormMain;
        /// <summary>
        /// The stored company; null until the registration.
        /// </summary>
        private ECWS.Company mCompany;
        /// <summary>
        /// Messages of the fields that failed the last validation.
        /// </summary>
        private List<string> mValidationErrors = new List<string>();
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public FormUserRegistration(FormMain aFormMain)
        {
            // Stored before InitializeComponent, so it is set before any designer event can fire.
            mFormMain = aFormMain;

            // Creates the panels and the link label, which ApplyColorTheme needs, so it must run
            // first.
            InitializeComponent();

            // Applies the theme once at construction; the field colours set later by Check come
            // from the same ColorTheme.Theme.
            ApplyColorTheme();
        }

        #region Public Properties
        /// <summary>
        /// The stored company after a registration or update, else the company the form opened with.
        /// </summary>
        public ECWS.Company Company
        {
            // Replaced after each successful insert or update by a fresh read from the database,
            // so it carries the local ID as well as the server's ID.
            get { return mCompany; }
        }

        /// <summary>
        /// True when the form registers a new company, false when it edits the stored one.
        /// </summary>
        public bool IsNewRegistration
        {
            // A null company means nothing is stored locally yet; Load, StoreNewCompany and
            // UpdateValues reassign mCompany, so this value can change while the form is open.
            get { return mCompany == null; }
        }
        #endregion

        /// <summary>
        /// Colours only the panels, the link and the icon; the fields get their colours from Check
        /// during validation.
        /// </summary>
        private void ApplyColorTheme()
        {
            // The upper panel uses the default gradient direction; the lower one passes true.
            ColorTheme.SetGradientPanel(gradientPanel);
            ColorTheme.SetGradientPanel(gradientPanelDown, true);
            ColorTheme.SetLinkLabelForeColor(linkServiceConditions);
            ColorTheme.SetFormIcon(this);
        }

        #region Filling
        /// <summary>
        /// The order matters: FillForm ticks activities by walking the list items and selects a
        /// region by ID, so both lists must be filled before the stored company is loaded.
        /// </summary>
        private void FormUserRegistration_Load(object sender, EventArgs e)
        {
            // Must come before FillForm, which walks these items to tick the stored activities.
            FillActivities();
            // The command is disposed right after the regions are read; the cities and towns are
            // loaded later, on demand, by the selection handlers.
            using (DbGETALLREGIONS lGetRegions = new DbGETALLREGIONS(Program.DBConnectionParameters))
            {
                // Only the regions are loaded here; cities and towns stay empty until a region is
                // selected.
                ASUtils.FillComboBox(cmbRegion, lGetRegions.ExecuteDataTable(), -1, false);
            }

            // A null result leaves the form blank in registration mode; otherwise the fields show
            // the stored company and the form edits it.
            mCompany = CommonMethods.GetCompany();
            if (mCompany != null)
            {
                FillForm(mCompany);
            }
            // Called after mCompany is known, because IsNewRegistration decides which controls are
            // enabled.
            SetMode();
            // The logo is read from its file whether or not a company is stored.
            LoadLogo();
        }

        /// <summary>
        /// Clears the list first, so a second call does not add the items twice.
        /// </summary>
        private void FillActivities()
        {
            chlActivities.Items.Clear();
            // Enum.GetValues returns every declared member, including combined values if the enum
            // declares any, so each one becomes its own item.
            foreach (Activity lActivity in Enum.GetValues(typeof(Activity)))
            {
                // None is the empty combination; as a tick box it would mean nothing, so it is
                // left out.
                if (lActivity != Activity.None)
                {
                    // Each item stores the member's integer value; GetCheckedActivities and
                    // FillForm cast it back to Activity.
                    chlActivities.Items.Add(new ComboBoxItem((int)lActivity, Program.CodeListToText<Activity>(lActivity)));
                }
            }
        }

        /// <summary>
        /// Registration shows the account fields; the edit of a registered company keeps its user
        /// name and leaves the password to FormChangePassword (Servers).
        /// </summary>
        private void SetMode()
        {
            // Read once so every control below follows the same mode.
            bool lNew = IsNewRegistration;
            // In edit mode the user name stays visible but cannot be changed; UpdateValues copies
            // it from mCompany rather than from this field.
            txtUserName.ReadOnly = !lNew;
            // Both password fields are also needed by ReadRegistration, which is only offered in
            // registration mode.
            txtPassword.Enabled = txtVerifyPassword.Enabled = lNew;
            lblPassword.Enabled = lblVerifyPassword.Enabled = lNew;
            chkServiceConditions.Enabled = lNew;
            // In edit mode the box is shown ticked and locked, since a stored company has already
            // agreed; only Register tests it.
            chkServiceConditions.Checked = !lNew;
            // Hidden in edit mode because a company is already stored locally.
            btnReadRegistration.Visible = lNew;
            // btnRegister_Click uses the same IsNewRegistration test to choose between Register
            // and UpdateValues.
            btnRegister.Text = lNew ? "Register" : "Update";
        }

        /// <summary>
        /// Maps the company back onto the fields; null strings become empty text and a zero number
        /// becomes an empty field.
        /// </summary>
        private void FillForm(ECWS.Company aCompany)
        {
            // The ?? operator turns a null value into an empty field, so the Trim calls in
            // ValidateForm never see a null.
            txtZLORName.TextString = aCompany.ZLORName ?? string.Empty;
            txtOwnName.TextString = aCompany.OwnName ?? string.Empty;
            // An IC of 0 is shown as an empty field, so the user sees a missing value rather than
            // the digit 0.
            txtIC.TextString = (aCompany.IC != 0) ? aCompany.IC.ToString() : string.Empty;
            // Without an address the address fields and lists keep whatever they held before.
            if (aCompany.Address != null)
            {
                txtStreet.TextString = aCompany.Address.Street ?? string.Empty;
                txtDescriptionNumber.TextString = aCompany.Address.DescriptionNumber ?? string.Empty;
                txtOrientationNumber.TextString = aCompany.Address.OrientationNumber ?? string.Empty;
                // The custom format groups the digits 3 + 2: 12345 shows as "123 45" and 1234 as
                // "012 34"; BuildCompany removes the space again before parsing.
                txtPSC.TextString = (aCompany.Address.PostalCode != 0) ? aCompany.Address.PostalCode.ToString("000 00") : string.Empty;
                // Selecting the region fills the cities, the city fills the towns.
                if (aCompany.Address.Region != null)
                    ASUtils.SelectComboBoxItem(aCompany.Address.Region.ID, cmbRegion);
                // Matching a city by ID only works if the region selection above has already
                // filled cmbCity.
                if (aCompany.Address.City != null)
                    ASUtils.SelectComboBoxItem(aCompany.Address.City.ID, cmbCity);
                // Likewise, towns exist only after the city has been selected.
                if (aCompany.Address.Town != null)
                    ASUtils.SelectComboBoxItem(aCompany.Address.Town.ID, cmbTown);
            }
            // These hold the ";"-joined lists built by BuildCompany, so the fields show them the
            // same way.
            txtPhones.TextString = aCompany.Phones ?? string.Empty;
            txtFaxes.TextString = aCompany.Faxes ?? string.Empty;
            txtEmails.TextString = aCompany.Emails ?? string.Empty;
            txtWWW.TextString = aCompany.WWW ?? string.Empty;
            txtContactPerson.TextString = aCompany.ContactPerson ?? string.Empty;
            txtContactPersonFunc.TextString = aCompany.ContactPersonFunc ?? string.Empty;
            // The multi-line fields get one array entry per line.
            txtOtherInformations.TextString = JoinLines(aCompany.OtherInformations);
            txtPeriodicalContacts.TextString = JoinLines(aCompany.PeriodicalContacts);
            // Filled in both modes, so in edit mode the read-only field shows the account's name.
            txtUserName.TextString = aCompany.UserName ?? string.Empty;

            // Converts the server enum to the local one by name, because the list items hold local
            // values.
            Activity lActivities = ToLocalActivities(aCompany.Activities);
            for (int i = 0; i < chlActivities.Items.Count; i++)
            {
                // Each item holds its member's value as an int, set by FillActivities.
                Activity lActivity = (Activity)((ComboBoxItem)chlActivities.Items[i]).Value;
                // An item is ticked only if all its bits are in the stored combination; for a
                // combination of 5, an item worth 4 is ticked (5 & 4 = 4) and one worth 2 is not
                // (5 & 2 = 0).
                chlActivities.SetItemChecked(i, (lActivities & lActivity) == lActivity);
            }
        }

        /// <summary>
        /// Turns a stored array back into text, one entry per line.
        /// </summary>
        private static string JoinLines(string[] aLines)
        {
            // A company without this information gives an empty field.
            if (aLines == null)
                return string.Empty;
            // Entries that are empty or only whitespace are dropped, so they do not show up as
            // blank lines.
            return string.Join(Environment.NewLine, Array.FindAll(aLines, l => !string.IsNullOrEmpty(l.Trim())));
        }

        /// <summary>
        /// The reverse of JoinLines: one array entry per non-blank line, trimmed.
        /// </summary>
        private static string[] SplitLines(string aText)
        {
            // Every usual line break, Windows, Unix or old Mac, counts as a line end.
            List<string> lLines = new List<string>();
            // StringSplitOptions.None keeps the empty pieces here; the loop drops them, together
            // with lines that are only whitespace. Example: "a\r\n\r\n b" gives ["a", "b"].
            foreach (string lLine in aText.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                // Whitespace-only lines are dropped and the kept lines are trimmed, so "  x  " is
                // stored as "x".
                if (lLine.Trim().Length > 0)
                    lLines.Add(lLine.Trim());
            }
            // A text with no visible content gives an empty array, not null.
            return lLines.ToArray();
        }

        /// <summary>
        /// Items of a list field ("a; b" or "a, b"), without empty ones.
        /// </summary>
        private static List<string> SplitList(string aText)
        {
            // A null text is treated as empty, so an empty company field gives an empty list.
            List<string> lItems = new List<string>();
            // The split itself is done by ASUtils; only the empty-item filtering and trimming
            // happen here.
            foreach (string lItem in ASUtils.ConvertSplitStringToArray(aText ?? string.Empty))
            {
                // Each item is trimmed; blank items are dropped.
                if (lItem.Trim().Length > 0)
                    lItems.Add(lItem.Trim());
            }
            // ValidateForm counts this list to detect an empty field, and InsertContacts writes
            // one row per item.
            return lItems;
        }
        #endregion

        #region Activities
        /// <summary>
        /// The activities ticked, as the code list (MivaLia.SelraLin.Activity) the database keeps.
        /// </summary>
        private Activity GetCheckedActivities()
        {
            // Starting from None, so nothing ticked gives None; ValidateForm rejects that before
            // any save.
            Activity lActivities = Activity.None;
            // CheckedItems holds only the ticked items, in list order.
            foreach (ComboBoxItem lItem in chlActivities.CheckedItems)
            {
                // Bitwise OR joins the values: items worth 1 and 4 give 5.
                lActivities |= (Activity)lItem.Value;
            }
            // This is the local enum; BuildCompany converts it with ToServerActivities.
            return lActivities;
        }

        /// <summary>
        /// The server's enum numbers the same activities differently: they cross by name.
        /// </summary>
        private static ECWS.Activity ToServerActivities(Activity aActivities)
        {
            // A combined value's ToString gives its names separated by commas, for example "A, B",
            // and Enum.Parse accepts that form, so each set flag is carried across by its name;
            // Enum.Parse throws if a name is missing from the target enum.
            return (ECWS.Activity)Enum.Parse(typeof(ECWS.Activity), aActivities.ToString());
        }

        /// <summary>
        /// Used when storing a company locally and when filling the form, both of which need the
        /// local bit values.
        /// </summary>
        private static Activity ToLocalActivities(ECWS.Activity aActivities)
        {
            // The same name-based round trip in the other direction.
            return (Activity)Enum.Parse(typeof(Activity), aActivities.ToString());
        }
        #endregion

        #region Validation
        /// <summary>
        /// Checks every field, marks each wrong one (colour and balloon) and collects its message
        /// in mValidationErrors.
        /// </summary>
        private bool ValidateForm()
        {
            // Cleared first so the list holds only the messages of this run.
            mValidationErrors.Clear();

            // Only the company name is required; the trade name is not checked.
            Check(txtZLORName, txtZLORName.TextString.Trim().Length > 0, Resource.ValidationError_EmptyCompanyName);
            // The IC must pass validation here, because BuildCompany parses it with long.Parse,
            // which would throw on text that is not a number.
            Check(txtIC, Validation.ValidateIC(txtIC.TextString), Resource.ValidationError_ICInvalidFormat);
            // A negative selected value means nothing is selected.
            Check(cmbRegion, ASUtils.GetSelectedComboItemValue(cmbRegion) >= 0, Resource.ValidationError_EmptyRegion);
            Check(cmbCity, ASUtils.GetSelectedComboItemValue(cmbCity) >= 0, Resource.ValidationError_EmptyCity);
            Check(cmbTown, ASUtils.GetSelectedComboItemValue(cmbTown) >= 0, Resource.ValidationError_EmptyTown);

            // An empty postal code gets its own message instead of the format message.
            if (txtPSC.TextString.Trim().Length == 0)
                Check(txtPSC, false, Resource.ValidationError_EmptyPSC);
            else
                Check(txtPSC, Validation.ValidatePSC(txtPSC.TextString), Resource.ValidationError_PSCInvalidFormat);

            // At least one phone is required, and every phone must have a valid format.
            List<string> lPhones = SplitList(txtPhones.TextString);
            if (lPhones.Count == 0)
                Check(txtPhones, false, Resource.ValidationError_EmptyPhone);
            else
                Check(txtPhones, lPhones.TrueForAll(Validation.ValidatePhone), Resource.ValidationError_PhoneInvalidFormat);

            // Faxes are optional: an empty list passes, because TrueForAll returns true when there
            // are no items. Faxes use the phone rule and the phone's message.
            Check(txtFaxes, SplitList(txtFaxes.TextString).TrueForAll(Validation.ValidatePhone), Resource.ValidationError_PhoneInvalidFormat);

            // E-mails follow the same rule as phones: at least one, and all valid.
            List<string> lEmails = SplitList(txtEmails.TextString);
            if (lEmails.Count == 0)
                Check(txtEmails, false, Resource.ValidationError_EmptyEmails);
            else
                Check(txtEmails, lEmails.TrueForAll(Validation.ValidateEmail), Resource.ValidationError_EmailAddressValueHasInvalidFormat);

            // The web address may be empty; only a non-empty one is checked.
            Check(txtWWW, txtWWW.TextString.Trim().Length == 0 || Validation.ValidateWebAddress(txtWWW.TextString), Resource.ValidationError_WebAddressInvalidFormat);
            Check(txtContactPerson, txtContactPerson.TextString.Trim().Length > 0, Resource.ValidationError_EmptyContactPerson);
            // At least one activity must be ticked, so GetCheckedActivities never returns None for
            // a form that passed validation.
            Check(chlActivities, chlActivities.CheckedItems.Count > 0, Resource.ValidationError_EmptyActivities);

            // The account fields are checked only when registering; in edit mode they are
            // read-only or disabled and are not saved.
            if (IsNewRegistration)
            {
                Check(txtUserName, Validation.ValidateUserName(txtUserName.TextString), Resource.ValidationError_UserNameInvalidFormat);
                if (!Validation.ValidatePassword(txtPassword.TextString))
                {
                    Check(txtPassword, false, Resource.ValidationError_PasswordInvalidFormat);
                    Check(txtVerifyPassword, true, string.Empty);
                }
                else
                {
                    // Check is also called for valid fields so that they lose an earlier red
                    // colour and balloon.
                    Check(txtPassword, true, string.Empty);
                    // The comparison is exact and case-sensitive.
                    Check(txtVerifyPassword, txtPassword.TextString == txtVerifyPassword.TextString, Resource.ValidationError_PasswordsMatch);
                }
            }

            // The form is valid only if no Check call added a message.
            return mValidationErrors.Count == 0;
        }

        /// <summary>
        /// Sets the colour and balloon of every field it is called for, valid or not, so each run
        /// of ValidateForm repaints every checked field.
        /// </summary>
        private void Check(Control aControl, bool aValid, string aErrorMessage)
        {
            aControl.BackColor = aValid ? ColorTheme.Theme.ValidColor : ColorTheme.Theme.InvalidColor;
            // Setting an empty string removes the balloon of a field that is now valid.
            toolTipBalloon.SetToolTip(aControl, aValid ? string.Empty : aErrorMessage);
            if (!aValid)
            {
                // The order of messages follows the order of the Check calls, so fields are listed
                // top to bottom; phones and faxes share one message text.
                mValidationErrors.Add(aErrorMessage);
            }
        }

        /// <summary>
        /// The message box lists the header, a blank line, then each collected message on its own
        /// line.
        /// </summary>
        private void ShowValidationErrors(string aHeader)
        {
            // aHeader is a resource text that goes through GetResourceStringWithCR before it is
            // shown.
            StringBuilder lMessage = new StringBuilder(ASUtils.GetResourceStringWithCR(aHeader));
            lMessage.AppendLine();
            lMessage.AppendLine();
            foreach (string lError in mValidationErrors)
            {
                lMessage.AppendLine(lError);
            }
            // The caller returns after this, so nothing is saved.
            MessageBox.Show(this, lMessage.ToString(), Resource.ValidationErrors, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Company
        /// <summary>
        /// The company as the form holds it. The account (user name, password, IDs) is not set here.
        /// </summary>
        private ECWS.Company BuildCompany()
        {
            // Called only after ValidateForm has passed, because the IC and postal code are parsed
            // here and any text that is not a number would throw.
            ECWS.Company lCompany = new ECWS.Company();
            lCompany.ZLORName = txtZLORName.TextString.Trim();
            lCompany.OwnName = txtOwnName.TextString.Trim();
            // The IC text is trimmed before parsing.
            lCompany.IC = long.Parse(txtIC.TextString.Trim());
            lCompany.Address = new ECWS.Address();
            lCompany.Address.Street = txtStreet.TextString.Trim();
            lCompany.Address.DescriptionNumber = txtDescriptionNumber.TextString.Trim();
            lCompany.Address.OrientationNumber = txtOrientationNumber.TextString.Trim();
            // Removes the space added by FillForm: "123 45" becomes 12345.
            lCompany.Address.PostalCode = int.Parse(txtPSC.TextString.Replace(" ", string.Empty));
            lCompany.Address.Region = new ECWS.Region();
            // The region, city and town are stored by ID; their names are carried along for the
            // server.
            lCompany.Address.Region.ID = ASUtils.GetSelectedComboItemValue(cmbRegion);
            lCompany.Address.Region.Name = ASUtils.GetSelectedComboItemText(cmbRegion);
            lCompany.Address.City = new ECWS.City();
            lCompany.Address.City.ID = ASUtils.GetSelectedComboItemValue(cmbCity);
            lCompany.Address.City.Name = ASUtils.GetSelectedComboItemText(cmbCity);
            lCompany.Address.Town = new ECWS.Town();
            lCompany.Address.Town.ID = ASUtils.GetSelectedComboItemValue(cmbTown);
            lCompany.Address.Town.Name = ASUtils.GetSelectedComboItemText(cmbTown);
            // The list fields are stored as one ";"-joined string: items " 123 " and "456" become
            // "123;456".
            lCompany.Phones = string.Join(";", SplitList(txtPhones.TextString).ToArray());
            lCompany.Faxes = string.Join(";", SplitList(txtFaxes.TextString).ToArray());
            lCompany.Emails = string.Join(";", SplitList(txtEmails.TextString).ToArray());
            lCompany.WWW = txtWWW.TextString.Trim();
            lCompany.ContactPerson = txtContactPerson.TextString.Trim();
            lCompany.ContactPersonFunc = txtContactPersonFunc.TextString.Trim();
            // Each non-blank line becomes one array entry.
            lCompany.OtherInformations = SplitLines(txtOtherInformations.TextString);
            lCompany.PeriodicalContacts = SplitLines(txtPeriodicalContacts.TextString);
            // Converted by name into the server's numbering.
            lCompany.Activities = ToServerActivities(GetCheckedActivities());
            // Sends the client's assembly version and the OS description along with the company.
            lCompany.ECVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lCompany.OSVersion = Environment.OSVersion.ToString();
            return lCompany;
        }

        /// <summary>
        /// The password is never stored or sent as typed, only as this Base64 hash; Register and
        /// ReadRegistration both use it, so the same text always gives the same value.
        /// </summary>
        private static string ComputePasswordHash(string aPassword)
        {
            return new PasswordHash().ComputeHashBase64(MivaLia.SelraLin.Const.cPasswordHashAlgorithm, aPassword);
        }

        /// <summary>
        /// Stores a newly registered company with its phones, e-mails and faxes in one transaction.
        /// </summary>
        private static void InsertCompany(ECWS.Company aCompany)
        {
            // Everything inside the delegate runs within ExecuteWithinTransaction, together with
            // the contact rows added by InsertContacts.
            using (DbN_COMPANY lNewCompany = new DbN_COMPANY(Program.DBConnectionParameters))
            {
                lNewCompany.ExecuteWithinTransaction(delegate
                {
                    lNewCompany.ZLORNAME = aCompany.ZLORName;
                    lNewCompany.OWNNAME = aCompany.OwnName;
                    lNewCompany.IC = aCompany.IC;
                    lNewCompany.USERNAME = aCompany.UserName;
                    // Password holds the hash set by Register or ReadRegistration.
                    lNewCompany.PWD = aCompany.Password;
                    lNewCompany.STREET = aCompany.Address.Street;
                    lNewCompany.CP = aCompany.Address.DescriptionNumber;
                    lNewCompany.CO = aCompany.Address.OrientationNumber;
                    lNewCompany.REGION = aCompany.Address.Region.ID;
                    lNewCompany.CITY = aCompany.Address.City.ID;
                    lNewCompany.TOWN = aCompany.Address.Town.ID;
                    lNewCompany.PSC = aCompany.Address.PostalCode;
                    lNewCompany.WEB = aCompany.WWW;
                    lNewCompany.CONTACTPERSON = aCompany.ContactPerson;
                    lNewCompany.CONTACTPERSONFUNC = aCompany.ContactPersonFunc;
                    // The text arrays are stored as one ";"-joined string; a null array is stored
                    // as an empty string.
                    lNewCompany.OTHER = string.Join(";", aCompany.OtherInformations ?? new string[0]);
                    lNewCompany.PERIODICALCONTACTS = string.Join(";", aCompany.PeriodicalContacts ?? new string[0]);
                    // Stored as the local bit combination, cast to long.
                    lNewCompany.ACTIVITIES = (long)ToLocalActivities(aCompany.Activities);
                    lNewCompany.REGISTRATIONDATE = aCompany.RegistrationDate;
                    lNewCompany.IDONSERVER = aCompany.IDOnServer;
                    // The company row is written first, so the contact rows below can refer to its
                    // ID.
                    lNewCompany.ExecuteNonQuery();

                    // The contact commands are created on lNewCompany, so they run inside the same
                    // ExecuteWithinTransaction call.
                    InsertContacts(lNewCompany, lNewCompany.ID, aCompany);
                });
            }
        }

        /// <summary>
        /// Stores the edited data of the registered company; its phones, e-mails and faxes are
        /// replaced, all in one transaction.
        /// </summary>
        private static void UpdateCompany(ECWS.Company aCompany)
        {
            using (DbU_COMPANY lUpdateCompany = new DbU_COMPANY(Program.DBConnectionParameters))
            {
                lUpdateCompany.ExecuteWithinTransaction(delegate
                {
                    // The row is identified by the local ID, which UpdateValues copies from
                    // mCompany.
                    lUpdateCompany.ID = aCompany.ID;
                    lUpdateCompany.ZLORNAME = aCompany.ZLORName;
                    lUpdateCompany.OWNNAME = aCompany.OwnName;
                    lUpdateCompany.IC = aCompany.IC;
                    lUpdateCompany.STREET = aCompany.Address.Street;
                    lUpdateCompany.CP = aCompany.Address.DescriptionNumber;
                    lUpdateCompany.CO = aCompany.Address.OrientationNumber;
                    lUpdateCompany.REGION = aCompany.Address.Region.ID;
                    lUpdateCompany.CITY = aCompany.Address.City.ID;
                    lUpdateCompany.TOWN = aCompany.Address.Town.ID;
                    lUpdateCompany.PSC = aCompany.Address.PostalCode;
                    lUpdateCompany.WEB = aCompany.WWW;
                    lUpdateCompany.CONTACTPERSON = aCompany.ContactPerson;
                    lUpdateCompany.CONTACTPERSONFUNC = aCompany.ContactPersonFunc;
                    lUpdateCompany.OTHER = string.Join(";", aCompany.OtherInformations ?? new string[0]);
                    lUpdateCompany.PERIODICALCONTACTS = string.Join(";", aCompany.PeriodicalContacts ?? new string[0]);
                    lUpdateCompany.ACTIVITIES = (long)ToLocalActivities(aCompany.Activities);
                    lUpdateCompany.REGISTRATIONDATE = aCompany.RegistrationDate;
                    lUpdateCompany.IDONSERVER = aCompany.IDOnServer;
                    // The company row is written first; its phones, e-mails and faxes are then
                    // deleted and written again.
                    lUpdateCompany.ExecuteNonQuery();

                    // All the company's existing phones are deleted and then inserted again from
                    // the new text, so removed or changed numbers do not remain.
                    using (DbR_PHONES lRemovePhones = new DbR_PHONES(lUpdateCompany))
                    {
                        lRemovePhones.IDCOMPANY = aCompany.ID;
                        lRemovePhones.ExecuteNonQuery();
                    }
                    // The company's existing e-mails are deleted the same way.
                    using (DbR_EMAILS lRemoveEmails = new DbR_EMAILS(lUpdateCompany))
                    {
                        lRemoveEmails.IDCOMPANY = aCompany.ID;
                        lRemoveEmails.ExecuteNonQuery();
                    }
                    // The company's existing faxes are deleted the same way; a company with no
                    // faxes simply gets no new rows.
                    using (DbR_FAXES lRemoveFaxes = new DbR_FAXES(lUpdateCompany))
                    {
                        lRemoveFaxes.IDCOMPANY = aCompany.ID;
                        lRemoveFaxes.ExecuteNonQuery();
                    }
                    // Writes the new lists through the same command context as the deletes above.
                    InsertContacts(lUpdateCompany, Convert.ToInt32(aCompany.ID), aCompany);
                });
            }
        }

        /// <summary>
        /// Splits each ";"-joined list again and writes one row per item; an empty list writes
        /// nothing.
        /// </summary>
        private static void InsertContacts(IDBDataSimpleCommandTransactionContext aTransaction, int aCompanyID, ECWS.Company aCompany)
        {
            // SplitList drops blank items, so no empty rows are written.
            foreach (string lPhone in SplitList(aCompany.Phones))
            {
                // Each row uses its own command, created on the given context so it runs within
                // the caller's transaction.
                using (DbN_PHONE lNewPhone = new DbN_PHONE(aTransaction))
                {
                    lNewPhone.COMPANY = aCompanyID;
                    lNewPhone.PHONE = lPhone;
                    lNewPhone.ExecuteNonQuery();
                }
            }
            foreach (string lEmail in SplitList(aCompany.Emails))
            {
                using (DbN_EMAIL lNewEmail = new DbN_EMAIL(aTransaction))
                {
                    lNewEmail.COMPANY = aCompanyID;
                    lNewEmail.EMAIL = lEmail;
                    lNewEmail.ExecuteNonQuery();
                }
            }
            foreach (string lFax in SplitList(aCompany.Faxes))
            {
                using (DbN_FAX lNewFax = new DbN_FAX(aTransaction))
                {
                    lNewFax.COMPANY = aCompanyID;
                    lNewFax.FAX = lFax;
                    lNewFax.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Registers the company on the server and stores it here.
        /// </summary>
        private void Register()
        {
            // Validation runs before the agreement check, so all field errors are shown even when
            // the box is not ticked.
            if (!ValidateForm())
            {
                ShowValidationErrors(Resource.MessageBox_FormValidationFailedRegistrationNotAllowed);
                return;
            }
            // Register is the only path that checks the service conditions.
            if (!chkServiceConditions.Checked)
            {
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_RegistrationCantBeFinishedIfYouNotAgreeServiceConditions),
                    Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // BuildCompany leaves the account empty, so it is filled in just below.
            ECWS.Company lCompany = BuildCompany();
            lCompany.UserName = txtUserName.TextString;
            // Only the hash of the password goes to the server and into the database.
            lCompany.Password = ComputePasswordHash(txtPassword.TextString);
            // The registration date is taken from the local clock.
            lCompany.RegistrationDate = DateTime.Now;

            try
            {
                // BusyBox shows a waiting message during the call and is removed when the using
                // block ends.
                using (new BusyBox(this, Resource.BusyBoxState_RegitrationOnServer, ColorTheme.Theme.BusyBoxColor))
                {
                    // The server returns the company's ID on the server; InsertCompany stores it
                    // in IDONSERVER.
                    lCompany.IDOnServer = Program.ClientWS.CompanyLogin_Register(lCompany);
                }
                // Logged at the base detail level with the user name and the server ID.
                Program.LogMessage(string.Format("Company {0} registered on server with ID {1}", lCompany.UserName, lCompany.IDOnServer), LogTraceListener.DetailLevels.Base);
            }
            catch (SoapException ex)
            {
                // A fault whose detail carries the "UserNameExist" flag is shown at the user name
                // field as well as in a message box, so the user can pick another name.
                if (ServerFault.HasDetailFlag(ex, "UserNameExist"))
                {
                    Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);
                    // Marks the user name field red with the message as its balloon.
                    Check(txtUserName, false, Resource.MessageBox_RequestedUserNameIsAlreadyUsed);
                    MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_RequestedUserNameIsAlreadyUsed), Resource.WindowCaption_ServerInformation,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Any other server fault goes through ServerFault.Show with a generic
                    // registration message.
                    ServerFault.Show(this, ex, Resource.MessageBox_RegistrationUnexpectedError);
                }
                return;
            }
            catch (WebException ex)
            {
                // A WebException is a transport failure rather than a server fault, so the user is
                // asked to try again later.
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ConnectionToServerFailedTryRegistrationLater), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_RegistrationUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after the server returned an ID. If the local insert fails,
            // StoreNewCompany shows the error, the form stays open and DialogResult stays unset.
            if (StoreNewCompany(lCompany))
            {
                MessageBox.Show(this, Resource.MessageBox_RegistrationSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
                // caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shared by Register and ReadRegistration: inserts the company and reloads it, returning
        /// false after showing an error.
        /// </summary>
        private bool StoreNewCompany(ECWS.Company aCompany)
        {
            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_SavingData, ColorTheme.Theme.BusyBoxColor))
                {
                    // All the rows are written inside one ExecuteWithinTransaction call.
                    InsertCompany(aCompany);
                }
                // Reading the company back gives mCompany the database ID, and IsNewRegistration
                // becomes false.
                mCompany = CommonMethods.GetCompany();
                // Returns true only when both the insert and the read-back did not throw.
                return true;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_RegistrationUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The caller checks the result and skips its success message.
                return false;
            }
        }

        /// <summary>
        /// Stores the edited data of the registered company; the next export takes them to the server.
        /// </summary>
        private void UpdateValues()
        {
            // Same validation as Register, but the account fields are skipped and there is no
            // agreement check.
            if (!ValidateForm())
            {
                ShowValidationErrors(Resource.MessageBox_FormValidationFailedUpdateNotAllowed);
                return;
            }

            // BuildCompany does not set the account or IDs, so they are copied from the stored
            // company; the read-only user name field is not used.
            ECWS.Company lCompany = BuildCompany();
            // UpdateCompany finds the row by this ID.
            lCompany.ID = mCompany.ID;
            lCompany.IDOnServer = mCompany.IDOnServer;
            lCompany.UserName = mCompany.UserName;
            // The stored hash is kept; passwords are not changed in this form.
            lCompany.Password = mCompany.Password;
            lCompany.RegistrationDate = mCompany.RegistrationDate;

            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_SavingData, ColorTheme.Theme.BusyBoxColor))
                {
                    // All the rows are written inside one ExecuteWithinTransaction call.
                    UpdateCompany(lCompany);
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ValuesUpdatingUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reloaded so that Company returns what is now in the database.
            mCompany = CommonMethods.GetCompany();
            Program.LogMessage("Company values updated", LogTraceListener.DetailLevels.Medium);
            // The change is only local; the message tells the user that an export is needed.
            MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ValuesUpdatedSuccessfulButExportIsNeccessary), Resource.WindowCaption_Information,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closes a dialog shown with ShowDialog and returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads a company registered before from its account (user name and password) and stores it here.
        /// </summary>
        private void ReadRegistration()
        {
            // Only checks that both fields are non-empty; there is no format check here.
            if (txtUserName.TextString.Length == 0 || txtPassword.TextString.Length == 0)
            {
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_UserNameAndPasswordIsRequiredForReadingRegistrationValues),
                    Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A company object that carries only the login data, with the password hashed the same
            // way as in Register.
            ECWS.Company lAccount = new ECWS.Company();
            lAccount.UserName = txtUserName.TextString;
            lAccount.Password = ComputePasswordHash(txtPassword.TextString);
            lAccount.ECVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lAccount.OSVersion = Environment.OSVersion.ToString();

            ECWS.Company lCompany;
            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_ReadingRegistrationDataFromExistingUserAccount, ColorTheme.Theme.BusyBoxColor))
                {
                    // Login stores the server's time in Program.ServerDateTime through the out
                    // argument and sets up the session used by the next call.
                    Program.ClientWS.CompanyLogin_Login(lAccount, out Program.ServerDateTime);
                    // The inner finally logs off even if reading the company fails, so no session
                    // is left open.
                    try
                    {
                        // The company is fetched by the session ID that the client holds after the
                        // login.
                        lCompany = Program.ClientWS.CompanySession_GetCompanyBySessionID(Program.ClientWS.CompanyHeaderValue.SessionID);
                    }
                    finally
                    {
                        // If the logoff itself throws, the exception is handled by the catch
                        // blocks below, like any other failure.
                        Program.ClientWS.CompanySession_Logoff();
                    }
                }
            }
            catch (SoapException ex)
            {
                // Server faults, such as a failed login, are shown with the server's text through
                // ServerFault.Show.
                ServerFault.Show(this, ex, Resource.MessageBox_ReadingRegistrationDataUnexpectedError);
                return;
            }
            catch (WebException ex)
            {
                // A transport failure is logged and the user is asked to try again later.
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ConnectionToServerFailedTryReadingRegistrationDataLater), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ReadingRegistrationDataUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A session that returns no company is treated as an unexpected error.
            if (lCompany == null)
            {
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ReadingRegistrationDataUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The account's password is the one just typed; the server does not send it back.
            lCompany.UserName = lAccount.UserName;
            // The hash of what the user typed is stored with the company, so that later logins can
            // use it.
            lCompany.Password = lAccount.Password;
            // InsertCompany reads Address.Region.ID, City.ID and Town.ID directly, so missing
            // parts are replaced by empty objects rather than left null.
            if (lCompany.Address == null)
            {
                lCompany.Address = new ECWS.Address();
            }
            // Each missing part is created on its own; a part the server did send is kept.
            if (lCompany.Address.Region == null) lCompany.Address.Region = new ECWS.Region();
            if (lCompany.Address.City == null) lCompany.Address.City = new ECWS.City();
            if (lCompany.Address.Town == null) lCompany.Address.Town = new ECWS.Town();

            // The company is stored without a local Register call; it already exists on the
            // server.
            if (StoreNewCompany(lCompany))
            {
                // Shows the stored copy rather than the server's answer, then SetMode switches the
                // form to edit mode.
                FillForm(mCompany);
                // After this the read button is hidden and the register button reads "Update".
                SetMode();
                MessageBox.Show(this, Resource.MessageBox_ReadingRegistrationDataFromExistingUserAccountSuccessful, Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Logo
        /// <summary>
        /// Shows the company logo (Program.LogoPath, file "logo.*").
        /// </summary>
        private void LoadLogo()
        {
            // Any earlier picture is disposed before it is replaced, which frees its GDI+
            // resources.
            if (pictureLogo.Image != null)
            {
                pictureLogo.Image.Dispose();
                pictureLogo.Image = null;
            }

            // With no logo folder, no file is looked for.
            string lLogoFileName = Directory.Exists(Program.LogoPath) ? CommonMethods.GetCompanyLogoFileFullName() : string.Empty;
            // The delete button is enabled only while a logo file exists.
            btnDeleteLogo.Enabled = !string.IsNullOrEmpty(lLogoFileName);
            if (string.IsNullOrEmpty(lLogoFileName))
                return;

            try
            {
                // Read into memory: the file stays free to be replaced or deleted.
                using (MemoryStream lStream = new MemoryStream(File.ReadAllBytes(lLogoFileName)))
                using (Image lImage = Image.FromStream(lStream))
                {
                    // A Bitmap made from Image.FromStream needs its stream for as long as it
                    // lives; copying it into a new Bitmap lets the stream and the first image be
                    // disposed here.
                    pictureLogo.Image = new Bitmap(lImage);
                }
            }
            catch (Exception ex)
            {
                // An unreadable file leaves the picture empty, but the delete button stays
                // enabled, so the file can still be removed.
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ReadingLogoError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes every file named CompanyLogoFileName with any extension, so a new logo of a
        /// different type does not leave the old one behind.
        /// </summary>
        private void DeleteLogoFiles()
        {
            if (!Directory.Exists(Program.LogoPath))
                return;
            // The pattern is "<name>.*", so only the logo files in the folder match.
            foreach (FileInfo lFile in new DirectoryInfo(Program.LogoPath).GetFiles(string.Format("{0}.*", Const.CompanyLogoFileName)))
            {
                lFile.Delete();
            }
        }

        /// <summary>
        /// Called after both inserting and deleting, including when they failed, so the picture and
        /// the delete button always match the files.
        /// </summary>
        private void LogoChanged()
        {
            LoadLogo();
            // A registered company sends its logo with the next export.
            if (!IsNewRegistration)
            {
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_LogoWasChangedYouHaveToDoUpdate), Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region GUI events
        /// <summary>
        /// Towns belong to the previous city, so they are cleared on any region change.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbTown.Items.Clear();
            int lRegion = ASUtils.GetSelectedComboItemValue(cmbRegion);
            // A negative value means no region; the cities are cleared too, so nothing from
            // another region can be chosen.
            if (lRegion < 0)
            {
                cmbCity.Items.Clear();
                return;
            }
            // Cities are read from the database for the selected region.
            using (DbGETCITIESBYREGION lGetCities = new DbGETCITIESBYREGION(Program.DBConnectionParameters))
            {
                lGetCities.REGION = lRegion;
                ASUtils.FillComboBox(cmbCity, lGetCities.ExecuteDataTable(), -1, false);
            }
        }

        /// <summary>
        /// Each city change replaces the town list with the towns of the new city.
        /// </summary>
        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            int lCity = ASUtils.GetSelectedComboItemValue(cmbCity);
            // With no city selected, the town list is emptied.
            if (lCity < 0)
            {
                cmbTown.Items.Clear();
                return;
            }
            using (DbGETTOWNSBYCITY lGetTowns = new DbGETTOWNSBYCITY(Program.DBConnectionParameters))
            {
                lGetTowns.CITY = lCity;
                ASUtils.FillComboBox(cmbTown, lGetTowns.ExecuteDataTable(), -1, false);
            }
        }

        /// <summary>
        /// Opens the service conditions page through CommonMethods.
        /// </summary>
        private void linkServiceConditions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonMethods.OpenWebPage(Const.ServiceConditionsWebsite);
        }

        /// <summary>
        /// The same button registers or updates, depending on whether a company is stored.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormUserRegistration btnRegister clicked", LogTraceListener.DetailLevels.Medium);
            if (IsNewRegistration)
                Register();
            else
                UpdateValues();
        }

        /// <summary>
        /// Logged at medium detail before calling ReadRegistration, which needs the user name and
        /// password typed in.
        /// </summary>
        private void btnReadRegistration_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormUserRegistration btnReadRegistration clicked", LogTraceListener.DetailLevels.Medium);
            ReadRegistration();
        }

        /// <summary>
        /// A cancelled dialog changes nothing and skips LogoChanged.
        /// </summary>
        private void btnInsertLogo_Click(object sender, EventArgs e)
        {
            if (openFileDialogLogo.ShowDialog(this) != DialogResult.OK)
                return;

            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_ReadingLogo, ColorTheme.Theme.BusyBoxColor))
                {
                    // The picture must be readable before the old logo is given up.
                    using (Image lImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialogLogo.FileName))))
                    {
                    }
                    // The folder is created on the first insert.
                    if (!Directory.Exists(Program.LogoPath))
                    {
                        Directory.CreateDirectory(Program.LogoPath);
                    }
                    // The old logo files are removed only after the new picture has been read
                    // successfully.
                    DeleteLogoFiles();
                    // The copy keeps the source's extension in lower case: "Logo.PNG" becomes
                    // "<CompanyLogoFileName>.png" in Program.LogoPath.
                    File.Copy(openFileDialogLogo.FileName, string.Format("{0}\\{1}{2}", Program.LogoPath, Const.CompanyLogoFileName,
                        Path.GetExtension(openFileDialogLogo.FileName).ToLowerInvariant()));
                }
                // Logged at medium detail with the full path of the source file.
                Program.LogMessage(string.Format("Logo {0} inserted", openFileDialogLogo.FileName), LogTraceListener.DetailLevels.Medium);
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                // A failure at any step is reported; the display is refreshed below all the same.
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_LogoInsertingUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even after an error, so the picture shows whatever logo file is now on disk.
            LogoChanged();
        }

        private void btnDeleteLogo_Click(object sender, EventArgs e)
        {
            // Only a Yes answer continues.
            if (MessageBox.Show(this, Resource.MessageBox_DoYouReallyWantDeleteLogo, Resource.WindowCaption_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The displayed picture is released before its files are deleted.
            if (pictureLogo.Image != null)
            {
                pictureLogo.Image.Dispose();
                pictureLogo.Image = null;
            }
            try
            {
                // Deletes all logo files; a missing folder is not an error.
                DeleteLogoFiles();
                Program.LogMessage("Logo deleted", LogTraceListener.DetailLevels.Medium);
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_DeletingLogoUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // LoadLogo finds no file afterwards, leaves the picture empty and disables the delete
            // button.
            LogoChanged();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Closes a dialog shown with ShowDialog with Cancel, without saving.
            DialogResult = DialogResult.Cancel;
        }

        private void FormUserRegistration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the displayed picture when the form closes.
            if (pictureLogo.Image != null)
            {
                pictureLogo.Image.Dispose();
                pictureLogo.Image = null;
            }
        }
        #endregion
    }
}
