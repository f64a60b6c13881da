// Part of the MivaLia server stand-in: the companies it holds, stored in the data folder
// (Companies/<ID>/Company.xml with the company's folders beside it), and the open sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using MivaLia.SelraLin;

namespace MivaLiaServer
{
    public static class CompanyStore
    {
        private static readonly object mLock = new object();
        private static readonly Dictionary<long, CompanySession> mSessions = new Dictionary<long, CompanySession>();
        private static readonly XmlSerializer mCompanySerializer = new XmlSerializer(typeof(Company));

        public static string CompaniesFolder
        {
            get { return Path.Combine(AspNetHost.DataFolder, "Companies"); }
        }

        public static string CompanyFolder(int aIDOnServer, string aSubFolder)
        {
            string folder = Path.Combine(CompaniesFolder, aIDOnServer.ToString());
            if (!string.IsNullOrEmpty(aSubFolder))
                folder = Path.Combine(folder, aSubFolder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        #region Companies

        /// <summary>
        /// Stores a new company under the next free ID and returns that ID.
        /// </summary>
        public static int Register(Company aCompany)
        {
            if (string.IsNullOrEmpty(aCompany.UserName) || aCompany.UserName.Trim() != aCompany.UserName)
                throw new MivaLiaLogicException("The user name is empty or has surrounding spaces.");
            if (string.IsNullOrEmpty(aCompany.Password))
                throw new MivaLiaLogicException("The password is empty.");
            lock (mLock)
            {
                int newID = 1;
                foreach (Company company in LoadAll())
                {
                    if (string.Equals(company.UserName, aCompany.UserName, StringComparison.OrdinalIgnoreCase))
                        throw new MivaLiaRegisterException(string.Format("The user name {0} is already registered.", aCompany.UserName), true);
                    newID = Math.Max(newID, company.IDOnServer.Value + 1);
                }
                aCompany.IDOnServer = newID;
                aCompany.RegistrationDate = DateTime.Now;
                aCompany.Blocked = false;
                Save(aCompany);
                return newID;
            }
        }

        /// <summary>
        /// Checks the user name and the password hash against the stored company and opens a
        /// session for it.
        /// </summary>
        public static CompanySession Login(Company aCompany)
        {
            if (string.IsNullOrEmpty(aCompany.UserName))
                throw new MivaLiaLoginException("The user name is empty.", false, false, true);
            lock (mLock)
            {
                Company stored = FindByUserName(aCompany.UserName);
                if (stored == null || stored.Password != aCompany.Password)
                    throw new MivaLiaLoginException("Wrong user name or password.", true, false, false);
                if (stored.Blocked)
                    throw new MivaLiaLoginException("The user account is blocked.", false, true, false);

                byte[] random = new byte[8];
                long sessionID;
                using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                {
                    do
                    {
                        generator.GetBytes(random);
                        sessionID = BitConverter.ToInt64(random, 0) & long.MaxValue;
                    } while (sessionID == 0 || mSessions.ContainsKey(sessionID));
                }
                CompanySession session = new CompanySession(sessionID, stored);
                mSessions.Add(sessionID, session);
                return session;
            }
        }

        public static CompanySession GetSession(long aSessionID)
        {
            lock (mLock)
            {
                CompanySession session;
                if (!mSessions.TryGetValue(aSessionID, out session))
                    throw new MivaLiaLogicException(string.Format("The session {0} does not exist or has ended.", aSessionID));
                return session;
            }
        }

        public static void EndSession(long aSessionID)
        {
            lock (mLock)
            {
                mSessions.Remove(aSessionID);
            }
        }

        public static void Save(Company aCompany)
        {
            lock (mLock)
            {
                using (StreamWriter writer = new StreamWriter(Path.Combine(CompanyFolder(aCompany.IDOnServer.Value, null), "Company.xml")))
                {
                    mCompanySerializer.Serialize(writer, aCompany);
                }
            }
        }

        private static Company FindByUserName(string aUserName)
        {
            foreach (Company company in LoadAll())
            {
                if (string.Equals(company.UserName, aUserName, StringComparison.OrdinalIgnoreCase))
                    return company;
            }
            return null;
        }

        private static List<Company> LoadAll()
        {
            List<Company> companies = new List<Company>();
            if (!Directory.Exists(CompaniesFolder))
                return companies;
            foreach (string folder in Directory.GetDirectories(CompaniesFolder))
            {
                string file = Path.Combine(folder, "Company.xml");
                if (!File.Exists(file))
                    continue;
                using (StreamReader reader = new StreamReader(file))
                {
                    companies.Add((Company)mCompanySerializer.Deserialize(reader));
                }
            }
            return companies;
        }

        #endregion

        #region Car servers

        /// <summary>
        /// The car servers held in the data folder (CarServers.xml), without their passwords.
        /// </summary>
        public static CarServer[] GetCarServers()
        {
            string file = Path.Combine(AspNetHost.DataFolder, "CarServers.xml");
            if (!File.Exists(file))
                return new CarServer[0];
            CarServer[] carServers;
            using (StreamReader reader = new StreamReader(file))
            {
                carServers = (CarServer[])new XmlSerializer(typeof(CarServer[]), new XmlRootAttribute("CarServers")).Deserialize(reader);
            }
            foreach (CarServer carServer in carServers)
            {
                carServer.Password = string.Empty;
            }
            return carServers;
        }

        #endregion
    }
}
