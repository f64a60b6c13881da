using System.Configuration;

namespace Alvilix.Common
{
    /// <summary>
    /// Konfigurační sekce určená pro konfiguraci a běh log library. Uděluje v podstatě parametry
    /// logování. Není závislá na mechanismu zpracování konfiguračních dat.
    /// </summary>
    public sealed class ApplicationLogSection : ConfigurationSection
    {
        private const string cSectionName = "ApplicationLog";

        /// <summary>
        /// Pokud existuje sekce v konfiguraci jmém "ApplicationLog" vrací
        /// instanci <see cref="ApplicationLogSection"/>, jinak null
        /// </summary>
        public static ApplicationLogSection ApplicationLog
        {
            get
            { 
                // The result is null when the section is missing or has a different type, and
                // InitializeLog then skips file logging.
                return ConfigurationManager.GetSection(cSectionName) as ApplicationLogSection; }
        }

        /// <summary>
        /// Oficiální jméno directory je relativně k directory  %ALLUSERSPROFILE%\SpecialFolder.ApplicationData logu.
        /// Ve winXP tedy %ALLUSERPROFILE%\Application Data\CompanyDir.
        /// </summary>
        [ConfigurationProperty("CompanyDir", IsRequired = true)]
        [StringValidator]
        public string CompanyDir
        {
            get { return (string)this["CompanyDir"]; }
        }


        /// <summary>
        /// Prefix souborů logu.
        /// </summary>
        [ConfigurationProperty("Prefix", DefaultValue=null)]
        [StringValidator]
        public string Prefix
        {
            get { return (string) this["Prefix"]; }
        }


        /// <summary>
        /// Suffix souboru logu podrobně.
        /// </summary>
        [ConfigurationProperty("FileExtension", IsRequired = true)]
        [StringValidator]

        public string FileExtension
        {
            get { return (string) this["FileExtension"]; }
        }


        /// <summary>
        /// Hodnota budoucího detailu logování.
        /// </summary>
        [ConfigurationProperty("Detail", DefaultValue = (int)LogTraceListener.DetailLevels.Base)]
        [IntegerValidator(MinValue = (int)LogTraceListener.DetailLevels.None, MaxValue = (int)LogTraceListener.DetailLevels.Detail)]
        public int Detail
        {
            get { return (int) this["Detail"]; }
        }
    }

}
