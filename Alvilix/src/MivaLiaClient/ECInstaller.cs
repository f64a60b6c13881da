/*
 * Encrypts the connectionStrings section of an installed program's configuration file when the
 * assembly is run through an installer tool, which finds this class by its RunInstaller(true)
 * attribute. Install lets the base installer finish first. It then takes the program path from the
 * installer context's assemblypath parameter and hands it to ProtectSection. ProtectSection opens
 * that program's configuration, encrypts the section with the DataProtectionConfigurationProvider
 * (Windows DPAPI) unless it is already protected, and saves the file.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.Configuration.Install;

namespace Alvilix.MivaLiaClient
{
    ///****************************************************
    ///* Zapusti se, kdyz se spousti instalace sluzby
    ///* na cilovem pocitaci
    ///****************************************************
    [RunInstaller(true)]
    public class ECInstaller : Installer
    {

        public ECInstaller()
        {
        }


        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            String SECTIONNAME = "connectionStrings";
            String PROVIDERNAME = "DataProtectionConfigurationProvider";
            String EXEFULLFILEPATH = Context.Parameters["assemblypath"];

            ProtectSection(SECTIONNAME, PROVIDERNAME, EXEFULLFILEPATH);
        }

        private void ProtectSection(string aSectionName, string aProviderName, string aExeFilePath)
        {
            Console.WriteLine(String.Format("aExeFilePath={0}", aExeFilePath));

            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(aExeFilePath);
            ConfigurationSection configSection = config.GetSection(aSectionName);
            if (!configSection.SectionInformation.IsProtected)
            {
                configSection.SectionInformation.ProtectSection(aProviderName);
                Console.WriteLine(String.Format("Section {0} encoded successful", aSectionName));
            }
            // ForceSave makes the section be written even when it was already protected and
            // nothing changed, so the save always rewrites it.
            configSection.SectionInformation.ForceSave = true;
            config.Save(ConfigurationSaveMode.Modified);
            Console.WriteLine("Configuration file saved successful");
        }
    }
}
