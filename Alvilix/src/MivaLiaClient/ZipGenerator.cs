/*
 * Builds zip archives: one per advertisement from its photo and video files, and one holding an
 * exported XML file plus, optionally, the company logo. Both public methods create the target file
 * and wrap it in a ZipOutputStream at maximum compression with Zip64 off. Each file is streamed in
 * through AddFileToZip, then the archive is finished and the file closed. Entries are stored flat
 * under bare file names.
 */
using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using Alvilix.MivaLiaClient.ECWS;

namespace Alvilix.MivaLiaClient
{
    public class ZipGenerator
    {
        #region variables

        /// <summary>
        /// Used only to work out the advertisement zip file path.
        /// </summary>
        ClientWS mClientWS;

        #endregion

        #region constructors
        public ZipGenerator(ClientWS aClientWS)
        {
            mClientWS = aClientWS;
        }
        #endregion

        #region private methods

        private void AddVideosToZipFile(ZipOutputStream aZipStream, Video[] aVideos)
        {
            FileInfo lVideoFileInfo;
            // Each path is the video's FileName joined to Program.ExportVideosPath; files that
            // don't exist are skipped, so the archive may hold fewer entries than aVideos.
            foreach (var iVideo in aVideos)
            {
                lVideoFileInfo = new FileInfo(string.Format("{0}\\{1}", Program.ExportVideosPath, iVideo.FileName));
                if (File.Exists(lVideoFileInfo.FullName))
                {
                    AddFileToZip(aZipStream, lVideoFileInfo.FullName);
                }
            }
        }

        private void AddPhotosToZipFile(ZipOutputStream aZipStream, Photo[] aPhotos)
        {
            FileInfo lPhotoFileInfo;
            foreach (var iPhoto in aPhotos)
            {
                lPhotoFileInfo = new FileInfo(string.Format("{0}\\{1}", Program.ExportPhotosPath, iPhoto.FileName));
                if (File.Exists(lPhotoFileInfo.FullName))
                {
                    AddFileToZip(aZipStream, lPhotoFileInfo.FullName);
                }
            }
        }
		
		private void AddFileToZip(ZipOutputStream aZipStream, string aFullFileName)
		{
            FileInfo lFileInfo = new FileInfo(aFullFileName);

            // The entry keeps only the file name, dropping the folder, and takes the file's last
            // write time.
            ZipEntry lZipEntry = new ZipEntry(lFileInfo.Name);
            lZipEntry.DateTime = lFileInfo.LastWriteTime;
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing.
            using (FileStream lFileStream = new FileStream(aFullFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The entry must be opened before any Write; data is then copied in 16 KB chunks
                // until Read returns 0.
                aZipStream.PutNextEntry(lZipEntry);
                byte[] lBuffer = new byte[16 * 1024];
                int lByteCount = 0;
                long lBytesAdded = 0;
                while ((lByteCount = lFileStream.Read(lBuffer, 0, lBuffer.Length)) > 0)
                {
                    aZipStream.Write(lBuffer, 0, lByteCount);
                    lBytesAdded += lByteCount;
                }
                // Size comes from the bytes actually copied.
                lZipEntry.Size = lBytesAdded;
            }
		}
		
        #endregion

        #region public methods

        public void CreateAdvertisementZipFile(Advertisement aAdvertisement)
        {
            Stream lZipFile = File.Create(CommonMethods.GetAdvertisementZipFileFullName(mClientWS, aAdvertisement));

            using (ZipOutputStream lOutputStream = new ZipOutputStream(lZipFile))
            {
                // Keeps lZipFile open when the zip stream is disposed; the Close after the using
                // block closes it.
                lOutputStream.IsStreamOwner = false;

                // Define the compression level as the highest.
                lOutputStream.SetLevel(9);
                lOutputStream.UseZip64 = UseZip64.Off;

                AddPhotosToZipFile(lOutputStream, aAdvertisement.Photos);
                AddVideosToZipFile(lOutputStream, aAdvertisement.Videos);

                // Finish the zip file... 
                lOutputStream.Finish();

            }
            lZipFile.Close();
        }

        public void CreateXmlExportZipFile(string aXmlToExportFileFullName, string aXmlToExportZipFileFullName, bool aIncludeCompanyLogo)
        {
            Stream lZipFile = File.Create(aXmlToExportZipFileFullName);

            using (ZipOutputStream lOutputStream = new ZipOutputStream(lZipFile))
            {
                lOutputStream.IsStreamOwner = false;

                // Define the compression level as the highest.
                lOutputStream.SetLevel(9);
                lOutputStream.UseZip64 = UseZip64.Off;
                // The logo is added only when asked for and the logo path lookup returns a
                // non-empty path.
                if (aIncludeCompanyLogo && !String.IsNullOrEmpty(CommonMethods.GetCompanyLogoFileFullName()))
                { 
                    AddFileToZip(lOutputStream, CommonMethods.GetCompanyLogoFileFullName());
                }
                // The XML file is always added, after the logo if present.
                AddFileToZip(lOutputStream, aXmlToExportFileFullName);
                // Finish the zip file... 
                lOutputStream.Finish();

            }
            lZipFile.Close();
        }

        #endregion
    }

}
