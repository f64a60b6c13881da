// Part of the MivaLia server stand-in: one logged-in company (002's ICompanySession, the server's
// contract). Uploads are appended in the company's Upload folder and committed after their MD5 hash
// is compared with the client's; committed advertisements are kept in Advertisements/ with their
// photos and videos unpacked into Photos/ and Videos/.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Xml.Serialization;
using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;

namespace MivaLiaServer
{
    public class CompanySession : ICompanySession
    {
        private static readonly XmlSerializer mAdvertisementSerializer = new XmlSerializer(typeof(Advertisement), new Type[] {
            typeof(Bus), typeof(Car), typeof(Caravan), typeof(CarTrailer), typeof(HouseCar), typeof(LandRover), typeof(Machine),
            typeof(Motorbike), typeof(SemiTrailer), typeof(Truck), typeof(TruckTrailer), typeof(UsefulCar) });

        private readonly long mSessionID;
        private readonly Company mCompany;
        private readonly List<string> mExportLog = new List<string>();

        public CompanySession(long aSessionID, Company aCompany)
        {
            mSessionID = aSessionID;
            mCompany = aCompany;
            UploadPath = CompanyStore.CompanyFolder(CompanyID, "Upload");
        }

        public long SessionID { get { return mSessionID; } }
        public Company Company { get { return mCompany; } }
        public string UploadPath { get; set; }

        private int CompanyID { get { return mCompany.IDOnServer.Value; } }

        public bool ChangePassword(string aOldPassword, string aNewPassword)
        {
            if (aOldPassword != mCompany.Password)
                throw new MivaLiaUserPasswordException("The old password is incorrect, the password was not changed.", true, false, false, false);
            if (string.IsNullOrEmpty(aNewPassword))
                throw new MivaLiaUserPasswordException("The new password is empty.", false, false, false, true);
            mCompany.Password = aNewPassword;
            CompanyStore.Save(mCompany);
            return true;
        }

        /// <summary>
        /// Takes the company's data; what the server owns (ID, user name, password, registration,
        /// blocking) stays.
        /// </summary>
        public void UpdateCompany(Company aCompany)
        {
            aCompany.ID = mCompany.ID;
            aCompany.IDOnServer = mCompany.IDOnServer;
            aCompany.UserName = mCompany.UserName;
            aCompany.Password = mCompany.Password;
            aCompany.RegistrationDate = mCompany.RegistrationDate;
            aCompany.Blocked = mCompany.Blocked;
            foreach (System.Reflection.PropertyInfo property in typeof(Company).GetProperties())
            {
                if (property.CanWrite)
                    property.SetValue(mCompany, property.GetValue(aCompany, null), null);
            }
            CompanyStore.Save(mCompany);
        }

        public Company GetCompanyBySessionID(long aID)
        {
            return CompanyStore.GetSession(aID).Company;
        }

        public string GetCompanyPhotosFolderPath(Company aCompany)
        {
            return CompanyStore.CompanyFolder(CompanyID, "Photos");
        }

        public string GetCompanyVideosFolderPath(Company aCompany)
        {
            return CompanyStore.CompanyFolder(CompanyID, "Videos");
        }

        public string GetCompanyLogoFolderPath(Company aCompany)
        {
            return CompanyStore.CompanyFolder(CompanyID, "Logo");
        }

        public string GetRowLogosFolderPath()
        {
            string folder = Path.Combine(AspNetHost.DataFolder, "RowLogos");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes the chunk at aOffset of the uploaded file: 0 starts the file anew, a chunk sent
        /// again overwrites, a gap is refused.
        /// </summary>
        public void AppendFileChunk(string aFileName, byte[] aBuffer, long aOffset)
        {
            string file = Path.Combine(UploadPath, Path.GetFileName(aFileName));
            using (FileStream stream = new FileStream(file, aOffset == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
            {
                if (aOffset > stream.Length)
                    throw new MivaLiaLogicException(string.Format("The chunk of {0} at offset {1} leaves a gap after {2} bytes.", aFileName, aOffset, stream.Length));
                stream.Position = aOffset;
                stream.Write(aBuffer, 0, aBuffer.Length);
                stream.SetLength(aOffset + aBuffer.Length);
            }
        }

        /// <summary>
        /// Compares the uploaded ZIP with the client's hash. When they match, the advertisement is
        /// stored with its photos and videos; when not, the upload is dropped. Returns the server's
        /// hash either way.
        /// </summary>
        public string CommitAdvertisementFileUpload(Advertisement aAdvertisement, string aLocalFileHash)
        {
            string file = UploadedFile(string.Format("{0}_{1}_{2}.zip", mSessionID, CompanyID, aAdvertisement.ID));
            string hash = FileHash(file);
            if (hash != aLocalFileHash)
            {
                File.Delete(file);
                AddToExportLog(string.Format("advertisement {0}: hash mismatch, upload dropped", aAdvertisement.ID));
                return hash;
            }

            HashSet<string> videos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Video video in aAdvertisement.Videos)
                videos.Add(video.FileName);
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string folder = videos.Contains(entry.Name) ? GetCompanyVideosFolderPath(mCompany) : GetCompanyPhotosFolderPath(mCompany);
                    entry.ExtractToFile(Path.Combine(folder, Path.GetFileName(entry.Name)), true);
                }
            }
            string zipFile = Path.Combine(CompanyStore.CompanyFolder(CompanyID, "Advertisements"), aAdvertisement.ID + ".zip");
            File.Delete(zipFile);
            File.Move(file, zipFile);
            SaveAdvertisement(aAdvertisement);
            AddToExportLog(string.Format("advertisement {0}: committed, {1} photos, {2} videos, hash {3}", aAdvertisement.ID, aAdvertisement.Photos.Count, aAdvertisement.Videos.Count, hash));
            return hash;
        }

        /// <summary>
        /// Compares the uploaded export ZIP with the client's hash; when they match, the export
        /// XML goes to Export/ and the logo to Logo/. Returns the server's hash.
        /// </summary>
        public string CommitXmlExportFileUpload(string aLocalFileHash)
        {
            string file = UploadedFile(string.Format("{0}_{1}.zip", mSessionID, CompanyID));
            string hash = FileHash(file);
            if (hash != aLocalFileHash)
            {
                File.Delete(file);
                AddToExportLog("export XML: hash mismatch, upload dropped");
                return hash;
            }
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string folder = CompanyStore.CompanyFolder(CompanyID, entry.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "Export" : "Logo");
                    entry.ExtractToFile(Path.Combine(folder, Path.GetFileName(entry.Name)), true);
                }
            }
            File.Delete(file);
            AddToExportLog(string.Format("export XML: committed, hash {0}", hash));
            return hash;
        }

        /// <summary>
        /// Ends the export: records what this session committed, updated and deleted in
        /// Exports.log and drops the session's uploads that were never committed.
        /// </summary>
        public void CommitExport()
        {
            lock (mExportLog)
            {
                using (StreamWriter log = File.AppendText(Path.Combine(CompanyStore.CompanyFolder(CompanyID, null), "Exports.log")))
                {
                    log.WriteLine("{0:yyyy-MM-dd HH:mm:ss} export of session {1}", DateTime.Now, mSessionID);
                    foreach (string line in mExportLog)
                        log.WriteLine("  " + line);
                }
                mExportLog.Clear();
            }
            foreach (string file in Directory.GetFiles(UploadPath, mSessionID + "_*"))
                File.Delete(file);
        }

        /// <summary>
        /// The client uploads its files side by side, so the session's calls come on several threads.
        /// </summary>
        private void AddToExportLog(string aLine)
        {
            lock (mExportLog)
                mExportLog.Add(aLine);
        }

        /// <summary>
        /// The largest request the server takes, in bytes (httpRuntime maxRequestLength).
        /// </summary>
        public long GetMaxWSRequestLength()
        {
            HttpRuntimeSection section = (HttpRuntimeSection)WebConfigurationManager.GetSection("system.web/httpRuntime");
            return section.MaxRequestLength * 1024L;
        }

        /// <summary>
        /// Removes the advertisement with its ZIP, photos and videos.
        /// </summary>
        public void DeleteAdvertisement(Advertisement aAdvertisement)
        {
            string folder = CompanyStore.CompanyFolder(CompanyID, "Advertisements");
            string xmlFile = Path.Combine(folder, aAdvertisement.ID + ".xml");
            if (File.Exists(xmlFile))
            {
                Advertisement stored;
                using (StreamReader reader = new StreamReader(xmlFile))
                {
                    stored = (Advertisement)mAdvertisementSerializer.Deserialize(reader);
                }
                foreach (Photo photo in stored.Photos)
                    File.Delete(Path.Combine(GetCompanyPhotosFolderPath(mCompany), Path.GetFileName(photo.FileName)));
                foreach (Video video in stored.Videos)
                    File.Delete(Path.Combine(GetCompanyVideosFolderPath(mCompany), Path.GetFileName(video.FileName)));
                File.Delete(xmlFile);
            }
            File.Delete(Path.Combine(folder, aAdvertisement.ID + ".zip"));
            AddToExportLog(string.Format("advertisement {0}: deleted", aAdvertisement.ID));
        }

        /// <summary>
        /// Stores the advertisement's data; its photos and videos stay as they are.
        /// </summary>
        public void UpdateAdvertisement(Advertisement aAdvertisement)
        {
            SaveAdvertisement(aAdvertisement);
            AddToExportLog(string.Format("advertisement {0}: updated", aAdvertisement.ID));
        }

        public void Logoff()
        {
            CompanyStore.EndSession(mSessionID);
        }

        private void SaveAdvertisement(Advertisement aAdvertisement)
        {
            if (aAdvertisement.Company != null)
                aAdvertisement.Company.Password = string.Empty;
            string file = Path.Combine(CompanyStore.CompanyFolder(CompanyID, "Advertisements"), aAdvertisement.ID + ".xml");
            using (StreamWriter writer = new StreamWriter(file))
            {
                mAdvertisementSerializer.Serialize(writer, aAdvertisement);
            }
        }

        private string UploadedFile(string aFileName)
        {
            string file = Path.Combine(UploadPath, aFileName);
            if (!File.Exists(file))
                throw new MivaLiaLogicException(string.Format("The file {0} was not uploaded.", aFileName));
            return file;
        }

        /// <summary>
        /// MD5 of the file as upper-case hex, the form the client's FileTransferBase computes.
        /// </summary>
        public static string FileHash(string aFile)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(aFile))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
