using System;
using System.Collections.Generic;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// Session for a car server. Its SessionID is a string, while the company session uses a long.
    /// </summary>
    public interface ICarServerSession
    {
        string SessionID { get; }
        CarServer CarServer { get; }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <param name="aOldPassword">a field in wsdl definition</param>
        /// <param name="aNewPassword">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        bool ChangePassword(String aOldPassword, String aNewPassword);

        /// <summary>
        /// Gets the size of File.
        /// </summary>
        /// <param name="aFileName">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        long GetFileSize(String aFileName);

        string CheckFileHash(String aFileName);

        /// <summary>
        /// Gets the name of the companies files.
        /// </summary>
        /// <returns>an output of wsdl</returns>
        List<String> GetCompaniesFilesList();

        /// <summary>
        /// Downloads the FileChunk.
        /// </summary>
        /// <param name="aFileName">a field in wsdl definition</param>
        /// <param name="aOffset">a field in wsdl definition</param>
        /// <param name="aBufferSize">a field in wsdl definition</param>
        /// <returns>an output of wsdl</returns>
        byte[] DownloadFileChunk(String aFileName, long aOffset, int aBufferSize);

        /// <summary>
        /// Gets the name of the code list file.
        /// </summary>
        /// <returns>an output of wsdl</returns>
        String GetCodeListFileName();

        /// <summary>
        /// Returned as a long, which is the same underlying type as the CodeList flags.
        /// </summary>
        long GetCodeListsChangesFlag();

        void ResetCodeListsChangesFlag();

        /// <summary>
        /// Logoffs this instance.
        /// </summary>
        void Logoff();

        /// <summary>
        /// Settable, unlike the identity members above.
        /// </summary>
        String UploadPath { get; set;  }
    }
}
