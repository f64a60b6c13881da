// Stand-in for the MivaLia company server (the vendor's web server, which can't be had): one
// console program serving, on 127.0.0.1, the company web service (ClientWS.asmx), the licence web
// service (LicenseWS.asmx, which always refuses) and static files (the updater's version list and
// package). Start: mono MivaLiaServer.exe [--port N] [--data DIR] [--mail DIR] [--www DIR]
// (defaults from MivaLiaServer.exe.config).
using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Web.Hosting;

namespace MivaLiaServer
{
    public static class Program
    {
        public static int Main(string[] aArgs)
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = Convert.ToInt32(Setting(aArgs, "port", "Port", "8088"));
            string dataDir = FullPath(appDir, Setting(aArgs, "data", "DataFolder", "/tmp/MivaLiaServer/data"));
            string mailDir = FullPath(appDir, Setting(aArgs, "mail", "MailFolder", "/tmp/MivaLiaServer/mail"));
            string wwwDir = FullPath(appDir, Setting(aArgs, "www", "WwwFolder", "www"));
            string mailPassword = Setting(aArgs, "mailpassword", "MailPassword", string.Empty);

            Directory.CreateDirectory(dataDir);
            Directory.CreateDirectory(mailDir);
            Directory.CreateDirectory(wwwDir);
            // The car servers the server holds start from the list shipped beside the program.
            string carServers = Path.Combine(dataDir, "CarServers.xml");
            if (!File.Exists(carServers) && File.Exists(Path.Combine(appDir, "CarServers.xml")))
                File.Copy(Path.Combine(appDir, "CarServers.xml"), carServers);

            AspNetHost host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", appDir);
            host.Start(port, dataDir, mailDir, wwwDir, mailPassword);
            Console.WriteLine("MivaLia server stand-in on http://127.0.0.1:{0}/ (ClientWS.asmx, LicenseWS.asmx, static files from {1}; data {2}; mail {3})",
                port, wwwDir, dataDir, mailDir);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// A value from the command line (--name value), else from the program's config, else the
        /// default.
        /// </summary>
        private static string Setting(string[] aArgs, string aArgName, string aConfigName, string aDefault)
        {
            for (int i = 0; i < aArgs.Length - 1; i++)
            {
                if (aArgs[i] == "--" + aArgName)
                    return aArgs[i + 1];
            }
            return ConfigurationManager.AppSettings[aConfigName] ?? aDefault;
        }

        private static string FullPath(string aBaseDir, string aPath)
        {
            return Path.GetFullPath(Path.Combine(aBaseDir, aPath));
        }
    }
}
