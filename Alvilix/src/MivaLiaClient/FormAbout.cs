/*
 * Builds the about window: the constructor creates the designer controls, applies the colour theme
 * to the gradient panel and form icon, then fills labels and text boxes from Program, Const,
 * Resource and the executing assembly's version. The licence text box gets a multi-line summary
 * built from the licence object, leaving out fields still at their default values. The link opens
 * the program's website and the OK button closes the form.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// About window: the program's name and version, the licence it runs under and the system
    /// information gathered at start-up.
    /// </summary>
    public partial class FormAbout : Form
    {
        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public FormAbout()
        {
            // Must run first, because theming and filling write to controls that only exist once
            // this call has created them.
            InitializeComponent();

            ApplyColorTheme();

            FillInformations();
        }

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel);
            ColorTheme.SetFormIcon(this);
        }

        private void FillInformations()
        {
            Text = string.Format("{0} {1}", Resource.WindowCaption_FormAbout, Program.ApplicationCaptionName);

            lblApplicationName.Text = Program.ApplicationCaptionName;
            // The version comes from the assembly that contains this form, so it follows that
            // assembly's version attributes.
            lblVersion.Text = string.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            lblCopyright.Text = string.Format("© {0}", Const.CompanyName);
            linkWebsite.Text = Const.ApplicationWebsite;

            txtLicense.Text = GetLicenseText(Program.LicenseInformation);
            txtSystemInformations.Text = Program.SystemInformations;
        }

        /// <summary>
        /// The licence as the user knows it: type, licensee, contact, IC, licensed version and
        /// validity start. An unread licence gives Undefined.
        /// </summary>
        private static string GetLicenseText(LicenseKeyInformation aLicense)
        {
            // With no licence read, the box shows a single line pairing the licence label with the
            // Undefined text.
            if (aLicense == null)
            {
                return string.Format("{0}: {1}", Resource.License, Resource.Undefined);
            }

            StringBuilder lText = new StringBuilder();
            lText.AppendFormat("{0}: {1}\r\n", Resource.License, Program.CodeListToText<LicenseType>(aLicense.License));
            // LicensedTo is written unconditionally, while the fields below are appended only when
            // set: a non-empty string, a non-zero IC, a non-null version or a date other than
            // DateTime.MinValue.
            lText.AppendFormat("{0}\r\n", aLicense.LicensedTo);
            if (!string.IsNullOrEmpty(aLicense.ContactPerson))
            {
                lText.AppendFormat("{0}\r\n", aLicense.ContactPerson);
            }
            if (aLicense.IC != 0)
            {
                lText.AppendFormat("IC: {0}\r\n", aLicense.IC);
            }
            if (!string.IsNullOrEmpty(aLicense.Email))
            {
                lText.AppendFormat("{0}\r\n", aLicense.Email);
            }
            if (aLicense.Version != null)
            {
                lText.AppendFormat("Version {0}\r\n", aLicense.Version.ToString());
            }
            if (aLicense.DateFrom != DateTime.MinValue)
            {
                lText.AppendFormat("{0}\r\n", aLicense.DateFrom.ToShortDateString());
            }
            // Removes the line break left after the last appended field, so the box does not end
            // with an empty line.
            return lText.ToString().TrimEnd();
        }

        #region GUI events
        private void linkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);
            CommonMethods.OpenWebPage(Const.ApplicationWebsite);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
