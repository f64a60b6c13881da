/*
 * Drives the client's server-facing forms as a user would, then checks both the messages they
 * showed and what the server and the local store hold afterwards. Most tests start with Register,
 * which empties the stored companies and registers a fresh user name through FormUserRegistration.
 * All form and web-service work goes through mClient.Run so it happens on the UI thread. Shown
 * notes how many message boxes the fixture has caught, runs an action, and returns only the new
 * texts, so tests can compare exact message lists. Tests that log in directly through
 * Program.ClientWS log off again, and mails the server writes are found by a text unique to the
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls.Vista;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.MTOM;
using Alvilix.MivaLiaClient.Resources;
using Xunit;
using static Alvilix.Tests.Members;
using ECWS = Alvilix.MivaLiaClient.ECWS;

namespace Alvilix.Tests
{
    /// <summary>
    /// The client's jobs that talk to the MivaLia server stand-in: registration,
    /// servers, change of password, code-list tip, licence request by e-mail, and the server's
    /// refusals the client handles. The stand-in runs on the URL of the client's settings
    /// (.ci/test.sh starts it); its mails are files in MIVALIA_SERVER_MAIL.
    /// </summary>
    [Collection("Client")]
    public class ServerJobTests
    {
        /// <summary>
        /// Every registration here sets this password; the password tests compare stored hashes
        /// against Hash of it.
        /// </summary>
        private const string cPassword = "secret1";
        /// <summary>
        /// Shared by the "Client" collection; runs code on the UI thread, records the message boxes
        /// it answers and sets the answer they get.
        /// </summary>
        private readonly ClientFixture mClient;

        public ServerJobTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void Registration_RegistersOnTheServerAndStoresTheCompanyWithItsContacts()
        {
            string lUserName = NewUserName();
            // The two addresses are separated by "; ", and the stored Emails asserted below has no
            // space after the semicolon.
            List<string> lShown = Register(lUserName, "info@autotest.example; prodej@autotest.example");

            // The resource is read inside Run so it resolves in the UI thread's culture, the same
            // culture the form used when it showed the message.
            Assert.Contains(mClient.Run(() => Resource.MessageBox_RegistrationSuccessful), lShown);
            mClient.Run(() =>
            {
                ECWS.Company lStored = CommonMethods.GetCompany();
                Assert.Equal(lUserName, lStored.UserName);
                // The default aPhones of Register, "+420 601 123 456; 222 333 444", comes back
                // with the space after the semicolon dropped.
                Assert.Equal("+420 601 123 456;222 333 444", lStored.Phones);
                Assert.Equal("info@autotest.example;prodej@autotest.example", lStored.Emails);
                Assert.Equal("222 333 445", lStored.Faxes);
                Assert.Equal(ECWS.Activity.Autobazar, lStored.Activities);
                // FillIn types "110 00" into txtPSC; it is stored as the number 11000.
                Assert.Equal(11000, lStored.Address.PostalCode);

                // The server holds it under the ID stored here, with the password's hash.
                Program.ClientWS.CompanyLogin_Login(lStored, out Program.ServerDateTime);
                ECWS.Company lOnServer = Program.ClientWS.CompanySession_GetCompanyBySessionID(Program.ClientWS.CompanyHeaderValue.SessionID);
                Program.ClientWS.CompanySession_Logoff();
                Assert.Equal(lStored.IDOnServer, lOnServer.IDOnServer);
                Assert.Equal("Autobazar Test s.r.o.", lOnServer.ZLORName);
            });
        }

        [Fact]
        public void Registration_WithAWrongOrMissingField_IsReportedAndNotSent()
        {
            string lUserName = NewUserName();
            // An empty phone list and an address with no valid form should both fail validation
            // before anything is sent.
            List<string> lShown = Register(lUserName, "not-an-address", aPhones: string.Empty);

            mClient.Run(() =>
            {
                // All validation errors arrive together in one message box; the company name was
                // filled in, so its error must be absent.
                string lReport = Assert.Single(lShown);
                Assert.Contains(Resource.ValidationError_EmptyPhone, lReport);
                Assert.Contains(Resource.ValidationError_EmailAddressValueHasInvalidFormat, lReport);
                Assert.DoesNotContain(Resource.ValidationError_EmptyCompanyName, lReport);
                Assert.Null(CommonMethods.GetCompany());
                // Nothing went to the server: the user name is unknown there.
                SoapException lRefusal = Assert.Throws<SoapException>(() => Program.ClientWS.CompanyLogin_Login(
                    new ECWS.Company { UserName = lUserName, Password = Hash(cPassword) }, out Program.ServerDateTime));
                // The server refuses an unknown user name with the same WrongPassword detail flag
                // as a wrong password.
                Assert.True(ServerFault.HasDetailFlag(lRefusal, "WrongPassword"));
            });
        }

        [Fact]
        public void Servers_ShowsTheAccountAndTheCarServersTheServerOffers()
        {
            string lUserName = NewUserName();
            Register(lUserName, "info@autotest.example");

            mClient.Run(() =>
            {
                using (FormServers lForm = new FormServers())
                {
                    lForm.Show();
                    // DoEvents lets the form's pending load work run before its fields and lists
                    // are read.
                    Application.DoEvents();
                    Assert.Equal(lUserName, Field<Label>(lForm, "lblUserNameValue").Text);
                    // Test servers take advertisements only when the settings export test data.
                    Assert.False(Program.Settings.TestingData);
                    // The server offers this car server by name; a fresh registration sees it
                    // without test data being exported.
                    Assert.Contains(lForm.CarServers, s => s.Name == "Local car server");
                    Assert.DoesNotContain(lForm.CarServers, s => s.Test || s.Blocked);
                    // The list view shows one row per car server in CarServers.
                    Assert.Equal(lForm.CarServers.Count, Field<ListView>(lForm, "lvwServers").Items.Count);
                }
            });
        }

        [Fact]
        public void ChangePassword_ChangesItOnTheServerAndStoresTheNewHash()
        {
            Register(NewUserName(), "info@autotest.example");

            // The old password matches the one Register set, so the server should accept the
            // change.
            List<string> lShown = ChangePassword(cPassword, "newpass2");

            Assert.Contains(mClient.Run(() => Resource.MessageBox_PasswordChangedSuccessful), lShown);
            mClient.Run(() =>
            {
                ECWS.Company lStored = CommonMethods.GetCompany();
                Assert.Equal(Hash("newpass2"), lStored.Password);
                // The server takes the new hash and no longer the old one.
                Program.ClientWS.CompanyLogin_Login(lStored, out Program.ServerDateTime);
                Program.ClientWS.CompanySession_Logoff();
                // The old hash is put back on the same object so the second login tries the
                // password that was replaced.
                lStored.Password = Hash(cPassword);
                SoapException lRefusal = Assert.Throws<SoapException>(() => Program.ClientWS.CompanyLogin_Login(lStored, out Program.ServerDateTime));
                Assert.True(ServerFault.HasDetailFlag(lRefusal, "WrongPassword"));
            });
        }

        [Fact]
        public void UnknownSession_IsRefusedWithTheSessionFault_ShownAsUnexpected()
        {
            Register(NewUserName(), "info@autotest.example");

            SoapException lRefusal = mClient.Run(() =>
            {
                ECWS.Company lCompany = CommonMethods.GetCompany();
                Program.ClientWS.CompanyLogin_Login(lCompany, out Program.ServerDateTime);
                // Kept so the same ID can be sent after the session has ended.
                long lSession = Program.ClientWS.CompanyHeaderValue.SessionID;
                Program.ClientWS.CompanySession_Logoff();
                // The header still names the session the logoff ended.
                Assert.Equal(lSession, Program.ClientWS.CompanyHeaderValue.SessionID);
                return Assert.Throws<SoapException>(() => Program.ClientWS.CompanySession_GetCompanyBySessionID(lSession));
            });

            // The refusal is identified by its SOAP fault code name, not by a detail flag.
            Assert.Equal(MivaLia.SelraLin.Const.cFaultCompanySession, lRefusal.Code.Name);
            Assert.False(ServerFault.HasDetailFlag(lRefusal, "WrongPassword") || ServerFault.HasDetailFlag(lRefusal, "UserBlocked"));
            // Given no WrongPassword or UserBlocked flag, ServerFault.Show falls back to the
            // message passed in, and that is the only box shown.
            Assert.Equal(new[] { mClient.Run(() => Resource.MessageBox_ReadingRegistrationDataUnexpectedError) },
                Shown(() => ServerFault.Show(Program.FormMain, lRefusal, Resource.MessageBox_ReadingRegistrationDataUnexpectedError)));
        }

        [Fact]
        public void ChangePassword_WithAWrongOldPassword_ShowsTheServersRefusal()
        {
            Register(NewUserName(), "info@autotest.example");

            List<string> lShown = ChangePassword("wrongpw", "newpass2");

            // The wrong old password produces a single box with the resource text as
            // GetResourceStringWithCR prepares it.
            Assert.Equal(new[] { mClient.Run(() => ASUtils.GetResourceStringWithCR(Resource.MessageBox_WrongOldPassword)) }, lShown);
            // The refused change leaves the stored hash at the registration password.
            Assert.Equal(Hash(cPassword), mClient.Run(() => CommonMethods.GetCompany().Password));
        }

        [Fact]
        public void SendTip_CopiesTheListAndSendsItThroughTheServer()
        {
            // The ticks make the value unique, so FindMail picks this run's mail and not one left
            // by an earlier run.
            string lValue = "Tatra" + DateTime.Now.Ticks;
            // Created through Run so the form belongs to the UI thread; it is disposed there in
            // the finally block.
            FormSendTip lForm = mClient.Run(() => new FormSendTip());
            try
            {
                mClient.Run(() =>
                {
                    lForm.Show();
                    Field<VistaComboBox>(lForm, "comboCodelist").SelectedIndex = 0;
                    Field<VistaTextBox>(lForm, "txtValue").TextString = lValue;
                    Field<VistaTextBox>(lForm, "txtRemark").TextString = "Truck maker missing";
                    // The value and remark join the list only on this click; copy and send both
                    // work on that list.
                    Field<VistaButton>(lForm, "btnAddToList").PerformClick();
                    Field<VistaTextBox>(lForm, "txtName").TextString = "Jan Novak";
                    Field<VistaTextBox>(lForm, "txtEmail").TextString = "jan@autotest.example";
                });

                Assert.Equal(new[] { mClient.Run(() => Resource.MessageBox_CopyingToClipboardSuccessful) },
                    Shown(() => Field<VistaButton>(lForm, "btnCopyToClipboard").PerformClick()));
                // The clipboard is read on the UI thread, like the other UI work.
                Assert.Contains(lValue, mClient.Run(() => Clipboard.GetText()));
                Assert.Equal(new[] { mClient.Run(() => Resource.MessageBox_MessageSentSuccessful) },
                    Shown(() => Field<VistaButton>(lForm, "btnSend").PerformClick()));
            }
            finally
            {
                mClient.Run(() => lForm.Dispose());
            }

            string lMail = FindMail(lValue);
            Assert.Contains("To: support@vendor.example", lMail);
            Assert.Contains("From: Jan Novak <jan@autotest.example>", lMail);
            Assert.Contains("Truck maker missing", lMail);
        }

        [Fact]
        public void LicenseRequestByEmail_IsSentThroughTheServer()
        {
            // The licence form is expected to leave this file behind; it must not exist beforehand
            // and is deleted in the finally block.
            string lTemporaryRegFile = Path.Combine(Program.AppCommonDataDir, "MivaLiaRegistrationInfo.temp");
            Assert.False(File.Exists(lTemporaryRegFile));
            string lLicensedTo = "Licence test " + DateTime.Now.Ticks;
            string lRequestKey = null;
            FormLicense lForm = mClient.Run(() => new FormLicense(Program.FormMain, false, true));
            try
            {
                mClient.Run(() =>
                {
                    lForm.Show();
                    Field<RadioButton>(lForm, "rbtEmail").Checked = true;
                    Field<VistaTextBox>(lForm, "txtLicenseGUID").TextString = "INV-2026-001";
                    Field<VistaTextBox>(lForm, "txtLicensedTo").TextString = lLicensedTo;
                    Field<VistaTextBox>(lForm, "txtEmail").TextString = "jan@autotest.example";
                    Field<VistaTextBox>(lForm, "txtContactPerson").TextString = "Jan Novak";
                    Field<VistaTextBox>(lForm, "txtIC").TextString = "25596641";
                    Field<VistaTextBox>(lForm, "txtPhone").TextString = "601123456";
                    // The form builds the request key from the entered data; the mail must carry
                    // this exact key.
                    lRequestKey = Field<TextBox>(lForm, "txtRequestKey").Text;
                });

                // The question is answered Yes; then the result.
                mClient.MessageBoxAnswer = DialogResult.Yes;
                // The two expected texts come in order: the confirmation question, answered Yes,
                // then the success message.
                Assert.Equal(mClient.Run(() => new[] { Resource.AppMessage_DoYouReallyWantSendLicenseKeyRequest, Resource.MessageBox_MessageSentSuccessful }),
                    Shown(() => Field<VistaButton>(lForm, "btnSendEmail").PerformClick()));
            }
            finally
            {
                // OK is restored so later tests that rely on the fixture's default answer are not
                // affected by this one.
                mClient.MessageBoxAnswer = DialogResult.OK;
                mClient.Run(() => lForm.Dispose());
                File.Delete(lTemporaryRegFile);
            }

            string lMail = FindMail(lLicensedTo);
            Assert.Contains("To: support@alvilix.cz", lMail);
            Assert.Contains(lRequestKey, lMail);
        }

        [Fact]
        public void HashMismatch_OfAResumedUpload_IsReportedAndTheUploadDropped()
        {
            Register(NewUserName(), "info@autotest.example");

            mClient.Run(() =>
            {
                ECWS.Company lCompany = CommonMethods.GetCompany();
                Program.ClientWS.CompanyLogin_Login(lCompany, out Program.ServerDateTime);
                // The file name is derived by the client from the session and company, so the
                // server takes chunks for it.
                string lFile = Path.Combine(Path.GetTempPath(), CommonMethods.GetXmlToExportZipFileName(Program.ClientWS, lCompany));
                try
                {
                    // The bytes run through 0..250 repeatedly, so the first 20000 of them are not
                    // all zero, unlike the chunk appended at offset 0 below.
                    byte[] lContent = Enumerable.Range(0, 40000).Select(i => (byte)(i % 251)).ToArray();
                    File.WriteAllBytes(lFile, lContent);
                    // The first half on the server differs from the local file: the upload resumes after it.
                    Program.ClientWS.CompanySession_AppendFileChunk(Path.GetFileName(lFile), new byte[20000], 0);

                    FileTransferUpload lUpload = new FileTransferUpload(null, Program.ClientWS) { LocalFilePath = lFile };
                    // The argument 20000 is the offset the upload resumes from, equal to the
                    // length of the chunk already on the server.
                    DoWorkEventArgs lWork = new DoWorkEventArgs(20000L);
                    // Runs the upload on the calling thread; its outcome is the string left in
                    // lWork.Result.
                    lUpload.RunWorkerSync(lWork);

                    Assert.StartsWith("Hashes are different!", (string)lWork.Result);
                    Assert.NotEqual(lUpload.LocalFileHash, lUpload.RemoteFileHash);
                    // The server dropped the upload: there is nothing left to commit.
                    Assert.Throws<SoapException>(() => Program.ClientWS.CompanySession_CommitXmlExportFileUpload(lUpload.LocalFileHash));
                }
                finally
                {
                    // Logoff and file removal run even when an assertion above fails.
                    Program.ClientWS.CompanySession_Logoff();
                    File.Delete(lFile);
                }
            });
        }

        #region Helpers

        internal static string NewUserName()
        {
            // Ticks modulo ten billion keep the name short: Ticks 638000000001234567 gives
            // "t1234567".
            return "t" + (DateTime.Now.Ticks % 10000000000L);
        }

        private static string Hash(string aPassword)
        {
            // Same SHA256 Base64 form the client stores as Company.Password, so results compare
            // directly with the stored value.
            return new PasswordHash().ComputeHashBase64("SHA256", aPassword);
        }

        /// <summary>
        /// Registers a company through FormUserRegistration as a user fills it in, starting (as a
        /// fresh program does) with no company stored. Returns the messages the form showed.
        /// </summary>
        private List<string> Register(string aUserName, string aEmails, string aPhones = "+420 601 123 456; 222 333 444")
        {
            // With no company stored, the form opens as a new registration, which the assertion
            // below checks.
            DatabaseTests.DeleteCompanies();

            FormUserRegistration lForm = mClient.Run(() => new FormUserRegistration(Program.FormMain));
            try
            {
                mClient.Run(() =>
                {
                    lForm.Show();
                    Assert.True(lForm.IsNewRegistration);
                    FillIn(lForm, aUserName, aEmails, aPhones);
                });
                // The click goes through Shown so the result is exactly the boxes the registration
                // attempt raised.
                return Shown(() => Field<Button>(lForm, "btnRegister").PerformClick());
            }
            finally
            {
                // Disposed on the UI thread even if filling in or registering throws.
                mClient.Run(() => lForm.Dispose());
            }
        }

        /// <summary>
        /// Fills in FormUserRegistration as a user does (used cars as the activity, the password
        /// given twice, the service conditions accepted); run on the UI thread.
        /// </summary>
        internal static void FillIn(FormUserRegistration aForm, string aUserName, string aEmails, string aPhones)
        {
            Field<VistaTextBox>(aForm, "txtZLORName").TextString = "Autobazar Test s.r.o.";
            Field<VistaTextBox>(aForm, "txtIC").TextString = "25596641";
            Field<VistaTextBox>(aForm, "txtStreet").TextString = "Hlavni";
            Field<VistaTextBox>(aForm, "txtDescriptionNumber").TextString = "12";
            Field<VistaTextBox>(aForm, "txtPSC").TextString = "110 00";
            // Each choice fills the next list.
            Field<ComboBox>(aForm, "cmbRegion").SelectedIndex = 0;
            Field<ComboBox>(aForm, "cmbCity").SelectedIndex = 0;
            Field<ComboBox>(aForm, "cmbTown").SelectedIndex = 0;
            Field<VistaTextBox>(aForm, "txtPhones").TextString = aPhones;
            Field<VistaTextBox>(aForm, "txtFaxes").TextString = "222 333 445";
            Field<VistaTextBox>(aForm, "txtEmails").TextString = aEmails;
            Field<VistaTextBox>(aForm, "txtContactPerson").TextString = "Jan Novak";
            // The first activity is the one the registration test expects back as
            // ECWS.Activity.Autobazar.
            Field<CheckedListBox>(aForm, "chlActivities").SetItemChecked(0, true);
            Field<VistaTextBox>(aForm, "txtUserName").TextString = aUserName;
            // Both password fields get cPassword, so the verify check passes and only the fields
            // under test can fail.
            Field<VistaTextBox>(aForm, "txtPassword").TextString = cPassword;
            Field<VistaTextBox>(aForm, "txtVerifyPassword").TextString = cPassword;
            Field<CheckBox>(aForm, "chkServiceConditions").Checked = true;
        }

        /// <summary>
        /// Changes the stored company's password through FormChangePassword, opened as FormServers
        /// opens it. Returns the messages the form showed.
        /// </summary>
        private List<string> ChangePassword(string aOldPassword, string aNewPassword)
        {
            // Opened on the UI thread with the client's web-service object and the stored company,
            // whose hash is the current password.
            FormChangePassword lForm = mClient.Run(() => new FormChangePassword(Program.ClientWS, CommonMethods.GetCompany()));
            try
            {
                mClient.Run(() =>
                {
                    lForm.Show();
                    Field<VistaTextBox>(lForm, "txtOldPassword").TextString = aOldPassword;
                    Field<VistaTextBox>(lForm, "txtPassword").TextString = aNewPassword;
                    Field<VistaTextBox>(lForm, "txtVerifyPassword").TextString = aNewPassword;
                });
                return Shown(() => Field<Button>(lForm, "btnOK").PerformClick());
            }
            finally
            {
                mClient.Run(() => lForm.Dispose());
            }
        }

        /// <summary>
        /// Runs aAction on the UI thread; returns the texts of the message boxes it showed (the
        /// fixture answers them).
        /// </summary>
        private List<string> Shown(Action aAction)
        {
            // Only boxes counted after this point belong to aAction.
            int lBefore = mClient.MessageBoxes.Count;
            mClient.Run(aAction);
            // Each recorded text is cut after its first ": ", so "Caption: Text" becomes "Text"; a
            // text without ": " loses only its first character.
            return mClient.MessageBoxes.Skip(lBefore).Select(m => m.Substring(m.IndexOf(": ", StringComparison.Ordinal) + 2)).ToList();
        }

        /// <summary>
        /// The mail the server stand-in wrote with aText in it.
        /// </summary>
        private static string FindMail(string aText)
        {
            // Without MIVALIA_SERVER_MAIL set, the fixed folder is searched.
            string lFolder = Environment.GetEnvironmentVariable("MIVALIA_SERVER_MAIL") ?? "/tmp/MivaLiaServer/mail";
            // Reads every .eml file and takes the first containing aText; the unique texts the
            // tests use keep this to one match.
            string lMail = Directory.GetFiles(lFolder, "*.eml").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(aText));
            Assert.True(lMail != null, "No mail with " + aText + " in " + lFolder);
            return lMail;
        }

        #endregion
    }
}
