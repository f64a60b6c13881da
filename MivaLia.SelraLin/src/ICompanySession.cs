using MivaLia.SelraLin.Advertisements;
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// Session for a dealer company. Its SessionID is a long, unlike the string ID of the car
    /// server session.
    /// </summary>
    public interface ICompanySession
    {
        long SessionID { get; }
        Company Company { get; }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <param name="aOldPassword">a field in wsdl definition</param>
        /// <param name="aNewPassword">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        bool ChangePassword(String aOldPassword, String aNewPassword);

        /// <summary>
        /// Updates the company.
        /// </summary>
        /// <param name="aCompany">a field in wsdl definition</param>
        void UpdateCompany(Company aCompany);

        /// <summary>
        /// Gets the company by session ID.
        /// </summary>
        /// <param name="aID">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        Company GetCompanyBySessionID(long aID);

        /// <summary>
        /// Gets the company photos folder path.
        /// </summary>
        /// <param name="aCompany">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        String GetCompanyPhotosFolderPath(Company aCompany);

        /// <summary>
        /// Gets the company videos folder path.
        /// </summary>
        /// <param name="aCompany">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        String GetCompanyVideosFolderPath(Company aCompany);

        /// <summary>
        /// Gets the company logo folder path.
        /// </summary>
        /// <param name="aCompany">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        String GetCompanyLogoFolderPath(Company aCompany);

        /// <summary>
        /// Gets the row logos folder path.
        /// </summary>
        /// <returns>an output of wsdl</returns>
        String GetRowLogosFolderPath();

        /// <summary>
        /// Appends the file chunk.
        /// </summary>
        /// <param name="aFileName">a field in wsdl definition</param>
        /// <param name="aBuffer">a field in wsdl definition</param>
        /// <param name="aOffset">a field in wsdl definition</param>
        void AppendFileChunk(String aFileName, byte[] aBuffer, long aOffset);

        /// <summary>
        /// Called once the file's chunks have been sent with AppendFileChunk. The local hash lets
        /// the received file be compared against the dealer's copy.
        /// </summary>
        String CommitAdvertisementFileUpload(Advertisement aAdvertisement, String aLocalFileHash);

        /// <summary>
        /// Follows the same order as the advertisement commit: append the chunks first, then commit
        /// with the local hash.
        /// </summary>
        String CommitXmlExportFileUpload(String aLocalFileHash);

        void CommitExport();

        /// <summary>
        /// Returned as a long, so compare chunk sizes against it without narrowing to int.
        /// </summary>
        long GetMaxWSRequestLength();

        void DeleteAdvertisement(Advertisement aAdvertisement);

        void UpdateAdvertisement(Advertisement aAdvertisement);

        /// <summary>
        /// Logoffs this instance.
        /// </summary>
        void Logoff();

        String UploadPath { get; set; }
    }
}
