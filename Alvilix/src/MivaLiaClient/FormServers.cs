/*
 * Shows the stored company's account and a list of car servers read from the web service, and lets
 * the user open a server's information page, e-mail it a request for information, or change the
 * account password. When the form is shown, FillAccount runs before LoadCarServers. The list
 * view's selected item, whose Tag holds its CarServer, and mCompany together decide which buttons
 * are enabled. After the password dialog closes, FillAccount runs again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// The company's account on the MivaLia server and the car servers its advertisements go to:
    /// the account as registered (with the change of its password), and the list of servers that
    /// GetCarServers returns, each with its information page and a request for information sent
    /// by e-mail.
    /// </summary>
    public partial class FormServers : Form
    {
        #region Private Fields
        /// <summary>
        /// The registered company, or null before the registration.
        /// </summary>
        private ECWS.Company mCompany;
        /// <summary>
        /// Car servers shown in the list.
        /// </summary>
        private List<ECWS.CarServer> mCarServers = new List<ECWS.CarServer>();
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public FormServers()
        {
            // InitializeComponent has to run first, because ApplyColorTheme works on the panels it
            // creates.
            InitializeComponent();

            ApplyColorTheme();
        }

        #region Public Properties
        /// <summary>
        /// The car servers the server offered (blocked ones, and test ones outside testing, left out).
        /// </summary>
        public List<ECWS.CarServer> CarServers
        {
            // Returns the field itself, so every later LoadCarServers clears and refills the list
            // a caller already holds.
            get { return mCarServers; }
        }
        #endregion

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanelAccount);
            ColorTheme.SetGradientPanel(gradientPanelDown, true);
            ColorTheme.SetFormIcon(this);
        }

        /// <summary>
        /// Shows the stored company's account; the actions on it need a registered company.
        /// </summary>
        private void FillAccount()
        {
            // The company is read again on every call, so after a password change the labels show
            // what is stored now; every action on the form checks this field.
            mCompany = CommonMethods.GetCompany();
            if (mCompany == null)
            {
                lblUserNameValue.Text = Resource.Undefined;
                // With no company, the company label holds the registration request message
                // instead of a name; the label is 400 px wide with AutoEllipsis, so a long text is
                // cut.
                lblCompanyValue.Text = ASUtils.GetResourceStringWithCR(Resource.MessageBox_RegistrationRequestedBeforeFirstExport);
                lblIDOnServerValue.Text = string.Empty;
                lblRegistrationDateValue.Text = string.Empty;
            }
            else
            {
                lblUserNameValue.Text = mCompany.UserName;
                lblCompanyValue.Text = mCompany.ZLORName;
                lblIDOnServerValue.Text = Convert.ToString(mCompany.IDOnServer);
                // RegistrationDate is nullable; a missing date shows an empty label.
                lblRegistrationDateValue.Text = mCompany.RegistrationDate.HasValue ? mCompany.RegistrationDate.Value.ToShortDateString() : string.Empty;
            }
            btnChangePassword.Enabled = (mCompany != null);
            // The selection handler is called directly because the request button also depends on
            // mCompany; on the first call from Shown the list is still empty, so both server
            // buttons end up disabled.
            lvwServers_SelectedIndexChanged(lvwServers, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the car servers from the MivaLia server into the list.
        /// </summary>
        private void LoadCarServers()
        {
            // Both are cleared before the read, so if the read fails the list view stays empty.
            mCarServers.Clear();
            lvwServers.Items.Clear();

            try
            {
                // The using block closes the BusyBox even when GetCarServers throws, before the
                // error box appears.
                using (new BusyBox(this, Resource.BusyBoxState_ReadingInformationAboutCarServers, ColorTheme.Theme.BusyBoxColor))
                {
                    foreach (ECWS.CarServer lCarServer in Program.ClientWS.GetCarServers())
                    {
                        // Blocked servers take no advertisements; test servers only count when testing.
                        if (lCarServer.Blocked || (lCarServer.Test && !Program.Settings.TestingData))
                            continue;
                        mCarServers.Add(lCarServer);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                // A WebException gets the connection failure text and any other exception gets the
                // general reading error; both are logged first, and the return skips sorting and
                // filling the list.
                string lMessage = (ex is WebException)
                    ? Resource.AppMessage_ConnectionToServerFailed
                    : Resource.MessageBox_ReadingInformationAboutCarServersUnexpectedError;
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(lMessage), Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Ascending by ECOrder, so orders 3, 1, 2 are listed as 1, 2, 3; List.Sort is not
            // stable, so servers with equal ECOrder can appear in any order.
            mCarServers.Sort(delegate(ECWS.CarServer a, ECWS.CarServer b) { return a.ECOrder.CompareTo(b.ECOrder); });
            foreach (ECWS.CarServer lCarServer in mCarServers)
            {
                ListViewItem lItem = new ListViewItem(lCarServer.Name);
                lItem.SubItems.Add(lCarServer.Url);
                lItem.SubItems.Add(lCarServer.ContactPerson);
                lItem.SubItems.Add(lCarServer.ContactPersonPhone);
                // The contact person's address is shown, or the server's general address when it
                // is empty; SelectedIndexChanged and btnRequestInfo_Click make the same choice, so
                // keep all three in step.
                lItem.SubItems.Add(string.IsNullOrEmpty(lCarServer.ContactPersonEmail) ? lCarServer.Email : lCarServer.ContactPersonEmail);
                lItem.SubItems.Add(lCarServer.Remark);
                // SelectedCarServer reads the server back from Tag, so the order of the list items
                // does not matter.
                lItem.Tag = lCarServer;
                lvwServers.Items.Add(lItem);
            }
            Program.LogMessage(string.Format("{0} car servers read", mCarServers.Count), LogTraceListener.DetailLevels.Medium);
        }

        private ECWS.CarServer SelectedCarServer
        {
            // MultiSelect is off, so at most one item is selected; with none, this returns null.
            get { return (lvwServers.SelectedItems.Count > 0) ? (ECWS.CarServer)lvwServers.SelectedItems[0].Tag : null; }
        }

        /// <summary>
        /// Text of the request for information: the request and who it is from.
        /// </summary>
        private string PrepareInfoRequest()
        {
            // mCompany is used without a null check; its only caller, btnRequestInfo_Click,
            // returns first when it is null.
            StringBuilder lBody = new StringBuilder();
            lBody.AppendLine(ASUtils.GetResourceStringWithCR(Resource.AppMessage_EmailBodyForInfoRequestToCarServer));
            lBody.AppendLine();
            lBody.AppendLine(mCompany.ZLORName);
            if (!string.IsNullOrEmpty(mCompany.OwnName))
                lBody.AppendLine(mCompany.OwnName);
            lBody.AppendLine(string.Format("IC: {0}", mCompany.IC));
            if (mCompany.Address != null)
            {
                // Street "Main", DescriptionNumber 12 and OrientationNumber "3" give "Main 12/3";
                // an empty OrientationNumber gives "Main 12".
                lBody.AppendLine(string.Format("{0} {1}{2}", mCompany.Address.Street, mCompany.Address.DescriptionNumber,
                    string.IsNullOrEmpty(mCompany.Address.OrientationNumber) ? string.Empty : "/" + mCompany.Address.OrientationNumber));
                lBody.AppendLine(string.Format("{0} {1}", mCompany.Address.PostalCode, (mCompany.Address.Town != null) ? mCompany.Address.Town.Name : string.Empty));
            }
            // Unlike OwnName and WWW, these lines are appended even when empty.
            lBody.AppendLine(mCompany.ContactPerson);
            lBody.AppendLine(mCompany.Phones);
            lBody.AppendLine(mCompany.Emails);
            if (!string.IsNullOrEmpty(mCompany.WWW))
                lBody.AppendLine(mCompany.WWW);
            return lBody.ToString();
        }

        #region GUI events
        private void FormServers_Shown(object sender, EventArgs e)
        {
            // The Shown event fires after the form is first displayed, so the busy box and error
            // boxes have a visible owner.
            FillAccount();
            LoadCarServers();
        }

        private void lvwServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            ECWS.CarServer lCarServer = SelectedCarServer;
            btnServerInfo.Enabled = (lCarServer != null);
            // The request needs a selected server, a registered company and a target address
            // chosen by the same fallback as the E-mail column; if both addresses are empty, the
            // button stays disabled.
            btnRequestInfo.Enabled = (lCarServer != null) && (mCompany != null)
                && !string.IsNullOrEmpty(string.IsNullOrEmpty(lCarServer.ContactPersonEmail) ? lCarServer.Email : lCarServer.ContactPersonEmail);
        }

        private void lvwServers_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts the same as the Server information button.
            btnServerInfo_Click(sender, e);
        }

        private void btnServerInfo_Click(object sender, EventArgs e)
        {
            ECWS.CarServer lCarServer = SelectedCarServer;
            if (lCarServer == null)
                return;

            Program.LogMessage("FormServers btnServerInfo clicked", LogTraceListener.DetailLevels.Medium);
            // InfoUrl is used first and Url when it is empty; if both are empty, the information
            // message is shown instead.
            string lUrl = string.IsNullOrEmpty(lCarServer.InfoUrl) ? lCarServer.Url : lCarServer.InfoUrl;
            if (string.IsNullOrEmpty(lUrl))
            {
                MessageBox.Show(this, Resource.ServerInfoPageNotFound, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            CommonMethods.OpenWebPage(lUrl);
        }

        private void btnRequestInfo_Click(object sender, EventArgs e)
        {
            ECWS.CarServer lCarServer = SelectedCarServer;
            // These are the same conditions that disable the button; if either fails, the method
            // returns without a message.
            if (lCarServer == null || mCompany == null)
                return;

            Program.LogMessage("FormServers btnRequestInfo clicked", LogTraceListener.DetailLevels.Medium);
            string lEmailTo = string.IsNullOrEmpty(lCarServer.ContactPersonEmail) ? lCarServer.Email : lCarServer.ContactPersonEmail;
            string[] lCompanyEmails = ASUtils.ConvertSplitStringToArray(mCompany.Emails);
            // The first address that ConvertSplitStringToArray gets from the company's Emails is
            // the sender; with none, Const.ApplicationEmail is used.
            string lEmailFrom = (lCompanyEmails.Length > 0) ? lCompanyEmails[0] : Const.ApplicationEmail;

            // lSendOk stays false when SendMail throws, so an exception and a false result both
            // lead to the same error box.
            bool lSendOk = false;
            using (new BusyBox(this, Resource.BusyBoxState_SendingMessage, ColorTheme.Theme.BusyBoxColor))
            {
                try
                {
                    lSendOk = Program.ClientWS.SendMail(lEmailFrom, mCompany.ZLORName, lEmailTo,
                        Resource.AppMessage_EmailSubjectForInfoRequestToCarServer, PrepareInfoRequest(), "SEND_MAIL_KEY_PLACEHOLDER");
                }
                catch (Exception ex)
                {
                    Program.LogException(ex);
                }
            }

            // The result is checked after the using block, so the busy box is closed before any
            // message box shows.
            if (!lSendOk)
            {
                MessageBox.Show(this, Resource.MessageBox_SendingMessageError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Program.LogMessage(string.Format("Information request sent to car server {0}", lCarServer.Name), LogTraceListener.DetailLevels.Medium);
            MessageBox.Show(this, Resource.MessageBox_MessageSentSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormServers btnChangePassword clicked", LogTraceListener.DetailLevels.Medium);
            // The click is logged before this check, so it is recorded even without a company.
            if (mCompany == null)
                return;

            using (FormChangePassword lForm = new FormChangePassword(Program.ClientWS, mCompany))
            {
                lForm.ShowDialog(this);
            }
            // The new password hash is stored by then; the account is read again from the database.
            FillAccount();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
