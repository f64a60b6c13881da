using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Specialized;

namespace Alvilix.Common
{
    #region DailyLogFileNameFormatter Class

    /// <summary>
    /// Denní formátovavé jmen log souborù. format adresáøù je RRRR-MM 
    /// formát jmen je rok-mìsíc-den (RRRR-MM-dd). Pøipony jmen souborù dle konfigurace.
    /// Formát pro bìžný den je tedy podadresáø:\prefixRRRR-MM-dd.konfiguraèní pøípona
    /// </summary>
    public class DailyLogFileNameFormatter : IApplicationLogFileNameFormatter
    {
        private string fileExtension;
        private string fileNamePrefix;
        private string rootDir;
        #region constructor

        public DailyLogFileNameFormatter(string aRootDir, string aFileNamePrefix, string aFileExtension)
        {
            fileNamePrefix = aFileNamePrefix;
            fileExtension = aFileExtension;
            rootDir = Utils.ExpandDirectoryName(aRootDir);
        }

        #endregion constructor


        #region Private functions

        /// <summary>
        /// Test, zda daný den v adresáøi oèekávaného prefixu už má vytvoøen soubor(y) log souborù.
        /// </summary>
        /// <param name="aCheckDate">Datum, pro které se počítá, existuje log?</param>
        /// <returns>Strings[] - je jich 0 - existuje jeden, vraceno pole je s jmény nalezenýchoh log souborù</returns>
        private string[] PartialFileNameExists(DateTime aCheckDate)
        {
            // A null prefix becomes "*" and a null extension ".*", so the search still matches any
            // name for that day; e.g. prefix "app", extension ".log" and 5 March 2024 give
            // "app2024-03-05.log".
            string filePatern = (fileNamePrefix == null ? "*" : fileNamePrefix) + 
                aCheckDate.ToString(FileNameFormat()) + (fileExtension == null ? ".*" : fileExtension);

            // Directory.GetFiles throws DirectoryNotFoundException when the month folder for this
            // day does not exist.
            return  Directory.GetFiles(FormatFileDir(aCheckDate), filePatern);
        }

        #endregion Private functions

        #region IApplicationLogFileNameFormatter Members

        /// <summary>
        /// Files are collected for the half-open range [aFromDate, aToDate) and appended to
        /// aFileNames; an empty or reversed range adds nothing.
        /// </summary>
        public void GetRangeLogFilenames(DateTime aFromDate, DateTime aToDate, StringCollection aFileNames)
        {
            if (aFromDate >= aToDate)
                return;
            // dle adresáøe zkusím seøadit v datovém tvaru
            string[] dirs = Directory.GetDirectories(rootDir);
            DateTime[] dirDates = new DateTime[dirs.Length];
            for (int i = 0; i < dirs.Length; i++)
            {
                try
                {
                    // Only folder names in the "yyyy-MM" form count; any other subfolder is marked
                    // with DateTime.MinValue and skipped below.
                    dirDates[i] = ParseFileDirName((Path.GetFileName(dirs[i])));
                }
                catch (FormatException)
                {
                    dirDates[i] = DateTime.MinValue;
                }
            }
            // sortnu
            Array.Sort<DateTime>(dirDates);
            // a mohu èíst
            foreach (DateTime actDate in dirDates)
            {
                if (actDate == DateTime.MinValue)
                    continue;
                DateTime calcDate = actDate.Date;
                // A month folder covers [first day, first day of next month); e.g. 2024-02 covers
                // 1 to 29 February in a leap year.
                DateTime calcEndDate = calcDate.AddMonths(1);
                // Skip months that end before the range starts or begin after it ends.
                if (aFromDate >= calcEndDate)
                    continue;
                if (aToDate < calcDate)
                    continue;
                // nějaký požadavek => zpracovat
                if (calcEndDate > aToDate)
                    calcEndDate = aToDate;
                // The month window is clipped to the requested range, so only days inside both are
                // read.
                if (aFromDate > calcDate)
                    calcDate = aFromDate;

                // projdu všechny dny intervalu
                while (calcDate < calcEndDate)
                {
                    // v tomto adresari nemusi pro dany den existovat zadny soubor
                    // v tomto adresari mohou byt nazvy souboru od sebe lišit - bere se jak je zadáno vyvolavajícím 
                    string[] fileNames = PartialFileNameExists(calcDate);
                    if (fileNames.Length > 0)
                        aFileNames.AddRange(fileNames);
                    // posunu se na dalsi den intervalu
                    calcDate = calcDate.AddDays(1);
                }
            }
        }

        /// <summary>
        /// Vrací hodnotu prefixu jména souborů
        /// </summary>
        public string FileNamePrefix { get { return fileNamePrefix; } }

        /// <summary>
        /// Vrací hodnotu suffixu log souborů
        /// </summary>
        public string FileExtension { get { return fileExtension; } }

        /// <summary>
        /// Vrací hodnotu kořenového adresáře logu.
        /// </summary>
        public string RootDir { get { return rootDir; } }

        #endregion

        #region IApplicationLogFileNameFormatter Members


        /// <summary>
        /// Vrací kompletní jména log souborů pro zadaný den
        /// </summary>
        /// <param name="aCurrentDate">Den, pro kteoý se sestavuje jméno log souboru</param>
        /// <returns>Kompletní jméno log souboru</returns>
        public string FormatFileName(DateTime aCurrentDate)
        {
            // A null prefix or extension simply adds nothing here, unlike the "*" and ".*"
            // wildcards used when searching.
            return Path.Combine(FormatFileDir(aCurrentDate), fileNamePrefix + aCurrentDate.ToString(FileNameFormat()) + fileExtension);
        }

        /// <summary>
        /// Vrací kompletní jméno adresáře pro daný den
        /// </summary>
        /// <param name="aCurrentDate">Den, pro kteoý se sestavuje jméno adresáře</param>
        /// <returns>Kompletní jméno adresáře</returns>
        public string FormatFileDir(DateTime aCurrentDate)
        {
            return Path.Combine(rootDir, aCurrentDate.ToString(DirectoryNameFormat()));
        }

        /// <summary>
        /// Vrací rozkodované jméno adresáře na Datum
        /// </summary>
        /// <param name="aFileDir">Jméno adresáře</param>
        /// <returns>Datum odpovídající jménu adresáře</returns>
        public DateTime ParseFileDirName(string aFileDir)
        {
            // Throws FormatException for names not in "yyyy-MM"; GetRangeLogFilenames relies on
            // this to skip foreign folders.
            return DateTime.ParseExact(aFileDir, DirectoryNameFormat(), null);
        }

        /// <summary>
        /// Vrací formát jména adresáře.
        /// </summary>
        /// <returns>formát jména adresáře</returns>
        public string DirectoryNameFormat()
        {
            return "yyyy-MM";
        }

        /// <summary>
        /// Vrací formát jména log souboru bez suffixu a prefixu
        /// </summary>
        /// <returns>String:Formát jména souboru bez suffixu.</returns>
        public string FileNameFormat()
        {
            return "yyyy-MM-dd";
        }
        #endregion
    }

    #endregion DailyLogFileNameFormatter Class
}
