namespace Alvilix.Common
{
    /// <summary>
    /// Shared product constants, fixed at compile time into the assemblies that use them.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// Alvilix web site.
        /// </summary>
        public const string AlvilixWebsite = "www.vendor.example";

        /// <summary>
        /// Alvilix complet website. 
        /// </summary>
        public const string AlvilixWebsiteComplet = "http://www.vendor.example";

        /// <summary>
        /// Password for SMTP server.
        /// </summary>
        public const string SMTPServerPassword = "<SMTP_PASSWORD>";

        /// <summary>
        /// User for SMTP server.
        /// </summary>
        public const string SMTPServerUsername = "<SMTP_USERNAME>";
        
        /// <summary>
        /// SMTP server address.
        /// </summary>
        public const string SMTPServerAddress = "mail.vendor.example";

        /// <summary>
        /// Path to updater file AlvilixUpdater.exe.
        /// </summary>
        public const string ApplicationUpdaterFilePath = @"C:\Program files\Alvilix\AlvilixUpdater\AlvilixUpdater.exe";

        /// <summary>
        /// Name of the FFMpeg.
        /// </summary>
        public const string FFMpegFileName = "ffmpeg.exe";

        /// <summary>
        /// Alvilix support e-mail.
        /// </summary>
        public const string AlvilixSupportEmail = "support@vendor.example";

        /// <summary>
        /// Licensing web service fault.
        /// </summary>
        public const string LicenseWSFault = "AlvilixLicenseWS";
    }
}
