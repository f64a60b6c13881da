/*
 * A dialog that changes a company user's password through the ECWS web service. It checks the
 * three entries locally, hashes the old and new passwords with SHA256 into Base64, and logs in
 * with the old hash. It then asks the service to change the password, stores the new hash through
 * CommonMethods.ChangePassword, and logs off. The constructor's ClientWS and Company are shared
 * state; mCompany.Password is overwritten with the old hash before login and with the new hash
 * only after every step succeeds. Pressing Enter in any text box runs the same path as the OK
 * button.
 */
namespace Alvilix.MivaLiaClient
{
    using Common;
    using Controls;
    using Alvilix.MivaLiaClient.ColorThemes;
    using Alvilix.MivaLiaClient.ECWS;
    using Alvilix.MivaLiaClient.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Xml;

    public class FormChangePassword : Form
    {
        /// <summary>
        /// Web service proxy used in sequence for login, password change and logoff; the change
        /// call depends on the session opened by the login.
        /// </summary>
        ECWS.ClientWS mClientWS;
        /// <summary>
        /// Company record whose Password field carries the hash sent with the login; this form
        /// writes to it.
        /// </summary>
        ECWS.Company mCompany;
        private IContainer components;
        private Alvilix.Controls.GradientPanel gradientPanel1;
        private Label lblVerifyPassword;
        private Label label1;
        private Label lblPassword;
        private Alvilix.Controls.Vista.VistaButton btnStorno;
        private Alvilix.Controls.Vista.VistaButton btnOK;
        private Alvilix.Controls.Vista.VistaTextBox txtVerifyPassword;
        private Alvilix.Controls.Vista.VistaTextBox txtPassword;
        private Alvilix.Controls.Vista.VistaTextBox txtOldPassword;
        private Label lblPasswordRestrictions;

        /// <summary>
        /// The references are stored before InitializeComponent, and ApplyColorTheme runs after it
        /// because it needs gradientPanel1 to exist.
        /// </summary>
        public FormChangePassword(ECWS.ClientWS aClientWS, ECWS.Company aCompany)
        {
            mCompany = aCompany;
            mClientWS = aClientWS;
            InitializeComponent();
            ApplyColorTheme();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormChangePassword btnOK clicked", LogTraceListener.DetailLevels.Detail);

            string strErrorMessage;
            // Validation runs first, so no hashing or network call happens on bad input; all
            // problems are shown together in one warning.
            if (!ValidatePasswords(out strErrorMessage))
            {
                MessageBox.Show(strErrorMessage, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // compute hashes from old and new password
                string currentPasswordEncoded = new Alvilix.Common.PasswordHash().ComputeHashBase64("SHA256", this.txtOldPassword.TextString);
                // Both hashes are computed before any service call, so login and change use the
                // same old-hash value.
                string newPasswordEncoded = new Alvilix.Common.PasswordHash().ComputeHashBase64("SHA256", this.txtPassword.TextString);

                // login user with old password
                mCompany.Password = currentPasswordEncoded;
                using (new BusyBox(this, Resource.BusyBoxState_UserAuthentication,ColorTheme.Theme.BusyBoxColor))
                {
                    // Login must precede CompanySession_ChangePassword, which works on the session
                    // this opens; it also refreshes Program.ServerDateTime.
                    mClientWS.CompanyLogin_Login(mCompany, out Program.ServerDateTime);
                }

                // The config file is written only after the service call returns, so if the server
                // throws, the local stored hash is left as it was.
                using (new BusyBox(this, Resource.BusyBoxState_ChangingPassword, ColorTheme.Theme.BusyBoxColor))
                {
                    // web service changes password
                    mClientWS.CompanySession_ChangePassword(currentPasswordEncoded, newPasswordEncoded);

                    // write hash encoded password to config file
                    CommonMethods.ChangePassword(mCompany.ID, newPasswordEncoded);
                }

                // Logoff runs only after the change succeeded; if it throws, the success message
                // and the Password update below are skipped.
                using (new BusyBox(this, Resource.BusyBoxState_UserLoggingOff, ColorTheme.Theme.BusyBoxColor))
                {
                    mClientWS.CompanySession_Logoff();
                    Program.LogMessage("User logouted successful", LogTraceListener.DetailLevels.Medium);
                }

                MessageBox.Show(Resource.MessageBox_PasswordChangedSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                // The new hash is stored last, so later use of this Company object carries the
                // changed password. On any failure it keeps the hash of whatever was typed as the
                // old password.
                mCompany.Password = newPasswordEncoded;
                this.Hide();                
            }
            catch (SoapException ex)
            {  

                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);

                // Login and session faults carry details as XML elements in ex.Detail; the fault
                // codes below are told apart by name.
                if (ex.Code.Name == "WS.CompanyLogin" || ex.Code.Name == "WS.CompanySession")
                {
                    // User can't login or user is blocked
                    if (!string.IsNullOrEmpty(ex.Detail.InnerXml))
                    {
                        // The detail's inner XML is read as a fragment, and ReadNode returns its
                        // first node, whose children are then scanned.
                        var stringReader = new StringReader(ex.Detail.InnerXml);
                        XmlReader reader = XmlReader.Create(stringReader, new XmlReaderSettings());
                        XmlNode details = new XmlDocument().ReadNode(reader);

                        // Each child is checked on its own, so one fault can show several
                        // messages; if no child matches, nothing is shown and the fault is only
                        // logged.
                        foreach (XmlNode childNode in details.ChildNodes)
                        {
                            // The text is compared to "True" case-insensitively, so "true" or
                            // "TRUE" match but "1" does not.
                            if (childNode.Name == "UserBlocked")
                            {
                                // User is blocked
                                if (string.Equals(childNode.InnerText, true.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    // The blocked-account message is followed by a support contact
                                    // string.
                                    MessageBox.Show(String.Format("{0} {1}.",  Resource.MessageBox_ThisUserAccountWasBlocked, "support@helpdesk.example"), Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                            if (childNode.Name == "WrongPassword")
                            {
                                if (string.Equals(childNode.InnerText, true.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_WrongOldPassword), Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                            if (childNode.Name == "OldPasswordIncorrect")
                            {
                                if (string.Equals(childNode.InnerText, true.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_WrongOldPasswordAndWasNotChanged), Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
                else if (ex.Code.Name == "WS.ServerOutOfService")
                {
                    // For this code, the server's own fault message is shown instead of a resource
                    // string.
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(ex.Message), Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resource.MessageBox_UserAuthentiactionUnexpectedError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Every SOAP fault is logged in full, whatever branch showed a message.
                Program.LogException(ex);
            }
            catch (WebException webEx)
            {
                // Raised for transport failures such as an unreachable server; the dialog stays
                // open so the user can retry.
                Program.LogException(webEx);
                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_ConnectionToServerFailedTryChangePasswordLater), Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(Resource.ChangePasswordUnexpectedError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void btnStorno_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormChangePassword btnStorno clicked", LogTraceListener.DetailLevels.Detail);
            // Closes without setting DialogResult; when shown with ShowDialog, WinForms then
            // reports Cancel.
            this.Close();
        }

        void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel1);
            ColorTheme.SetFormIcon(this);
        }

        /// <summary>
        /// Lets the Return key act as the OK button, passing btnOK as the sender.
        /// </summary>
        void PerformanceBtnOKClick(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                    this.btnOK_Click(btnOK, EventArgs.Empty);
        }

        /// <summary>
        /// Resets all fields to the valid color, then appends one line per problem and returns true
        /// only when none was found. Example: old empty, new "abc", verify "abc" gives two lines,
        /// empty old password and invalid format, because 3 characters are fewer than 5.
        /// </summary>
        bool ValidatePasswords(out string aErrorMessage)
        {
            aErrorMessage = string.Empty;

            // Clears red highlighting left over from an earlier failed attempt.
            this.txtPassword.BackColor = ColorTheme.Theme.ValidColor;
            this.txtVerifyPassword.BackColor = ColorTheme.Theme.ValidColor;
            this.txtOldPassword.BackColor = ColorTheme.Theme.ValidColor;

            if (this.txtOldPassword.TextString == string.Empty)
            {
                this.txtOldPassword.BackColor  = ColorTheme.Theme.InvalidColor;
                aErrorMessage = aErrorMessage + string.Format("{0}{1}", Resource.ValidationError_EmptyOldPassword, Environment.NewLine);
            }

            // Only both new fields being empty counts as empty; if just one is empty, the mismatch
            // branch reports it.
            if (this.txtPassword.TextString == string.Empty && this.txtVerifyPassword.TextString ==string.Empty)
            {
                this.txtPassword.BackColor = ColorTheme.Theme.InvalidColor;
                this.txtVerifyPassword.BackColor = ColorTheme.Theme.InvalidColor;
                aErrorMessage = aErrorMessage + string.Format("{0}{1}", Resource.ValidationError_EmptyNewPasswords, Environment.NewLine);
            }
            else if (this.txtPassword.TextString != this.txtVerifyPassword.TextString)
            {
                this.txtPassword.BackColor = ColorTheme.Theme.InvalidColor;
                this.txtVerifyPassword.BackColor = ColorTheme.Theme.InvalidColor;
                aErrorMessage = aErrorMessage + string.Format("{0}{1}", Resource.ValidationError_PasswordsMatch, Environment.NewLine);
            }
            else if (!Regex.IsMatch(this.txtPassword.TextString, "^[a-zA-Z0-9]{5,15}$"))
            {
                // The new password must be 5 to 15 ASCII letters or digits: "abc12" passes,
                // "abc-12" fails on the hyphen, and a 16-character password fails on length.
                this.txtPassword.BackColor = ColorTheme.Theme.InvalidColor;
                this.txtVerifyPassword.BackColor = ColorTheme.Theme.InvalidColor;
                aErrorMessage = aErrorMessage + string.Format("{0}{1}", Resource.ValidationError_NewPasswordInvalidFormat, Environment.NewLine);
            }

            // A non-empty accumulated message is the only failure signal.
            if (aErrorMessage != string.Empty) {return false;}
            return true;
        }

        /// <summary>
        /// All three text boxes are wired to these KeyDown handlers in InitializeComponent, so
        /// Enter submits from any of them.
        /// </summary>
        void txtOldPassword_KeyDown(object sender, KeyEventArgs e)
        {
            PerformanceBtnOKClick(e);
        }

        void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            PerformanceBtnOKClick(e);
        }

        void txtVerifyPassword_KeyDown(object sender, KeyEventArgs e)
        {
            PerformanceBtnOKClick(e);
        }



        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created with this.components, such as the panel and buttons, are released
            // only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangePassword));
            this.gradientPanel1 = new Alvilix.Controls.GradientPanel(this.components);
            this.lblPasswordRestrictions = new System.Windows.Forms.Label();
            this.txtVerifyPassword = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtPassword = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtOldPassword = new Alvilix.Controls.Vista.VistaTextBox();
            this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnOK = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblVerifyPassword = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AccessibleDescription = null;
            this.gradientPanel1.AccessibleName = null;
            resources.ApplyResources(this.gradientPanel1, "gradientPanel1");
            this.gradientPanel1.BackgroundImage = null;
            this.gradientPanel1.Controls.Add(this.lblPasswordRestrictions);
            this.gradientPanel1.Controls.Add(this.txtVerifyPassword);
            this.gradientPanel1.Controls.Add(this.txtPassword);
            this.gradientPanel1.Controls.Add(this.txtOldPassword);
            this.gradientPanel1.Controls.Add(this.btnStorno);
            this.gradientPanel1.Controls.Add(this.btnOK);
            this.gradientPanel1.Controls.Add(this.lblPassword);
            this.gradientPanel1.Controls.Add(this.lblVerifyPassword);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Font = null;
            this.gradientPanel1.GradientAngle = 0F;
            this.gradientPanel1.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel1.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel1.Name = "gradientPanel1";
            // 
            // lblPasswordRestrictions
            // 
            this.lblPasswordRestrictions.AccessibleDescription = null;
            this.lblPasswordRestrictions.AccessibleName = null;
            resources.ApplyResources(this.lblPasswordRestrictions, "lblPasswordRestrictions");
            this.lblPasswordRestrictions.BackColor = System.Drawing.Color.Transparent;
            this.lblPasswordRestrictions.ForeColor = System.Drawing.Color.Black;
            this.lblPasswordRestrictions.Name = "lblPasswordRestrictions";
            // 
            // txtVerifyPassword
            // 
            this.txtVerifyPassword.AccessibleDescription = null;
            this.txtVerifyPassword.AccessibleName = null;
            resources.ApplyResources(this.txtVerifyPassword, "txtVerifyPassword");
            this.txtVerifyPassword.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtVerifyPassword.BackgroundImage = null;
            this.txtVerifyPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVerifyPassword.Lines = new string[0];
            this.txtVerifyPassword.MaxLenght = 15;
            this.txtVerifyPassword.Multiline = false;
            this.txtVerifyPassword.Name = "txtVerifyPassword";
            this.txtVerifyPassword.PasswordChar = '●';
            this.txtVerifyPassword.ReadOnly = false;
            this.txtVerifyPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtVerifyPassword.TextAreaBackground = System.Drawing.Color.White;
            this.txtVerifyPassword.TextString = "";
            this.txtVerifyPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVerifyPassword_KeyDown);
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = null;
            this.txtPassword.AccessibleName = null;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPassword.Lines = new string[0];
            this.txtPassword.MaxLenght = 15;
            this.txtPassword.Multiline = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.ReadOnly = false;
            this.txtPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPassword.TextAreaBackground = System.Drawing.Color.White;
            this.txtPassword.TextString = "";
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.AccessibleDescription = null;
            this.txtOldPassword.AccessibleName = null;
            resources.ApplyResources(this.txtOldPassword, "txtOldPassword");
            this.txtOldPassword.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtOldPassword.BackgroundImage = null;
            this.txtOldPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOldPassword.Lines = new string[0];
            this.txtOldPassword.MaxLenght = 15;
            this.txtOldPassword.Multiline = false;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '●';
            this.txtOldPassword.ReadOnly = false;
            this.txtOldPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOldPassword.TextAreaBackground = System.Drawing.Color.White;
            this.txtOldPassword.TextString = "";
            this.txtOldPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOldPassword_KeyDown);
            // 
            // btnStorno
            // 
            this.btnStorno.AccessibleDescription = null;
            this.btnStorno.AccessibleName = null;
            resources.ApplyResources(this.btnStorno, "btnStorno");
            this.btnStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnStorno.BackgroundImage = null;
            this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnStorno.Font = null;
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = null;
            this.btnOK.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AccessibleDescription = null;
            this.lblPassword.AccessibleName = null;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Name = "lblPassword";
            // 
            // lblVerifyPassword
            // 
            this.lblVerifyPassword.AccessibleDescription = null;
            this.lblVerifyPassword.AccessibleName = null;
            resources.ApplyResources(this.lblVerifyPassword, "lblVerifyPassword");
            this.lblVerifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblVerifyPassword.ForeColor = System.Drawing.Color.Black;
            this.lblVerifyPassword.Name = "lblVerifyPassword";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // FormChangePassword
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.gradientPanel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePassword";
            this.ShowInTaskbar = false;
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
