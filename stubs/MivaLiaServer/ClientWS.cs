// Part of the MivaLia server stand-in: the company web service (ClientWS.asmx), with the SOAP RPC
// operations, namespace and CompanyHeader that the client's proxy (001 ECWS/ClientWS.cs) uses.
// Errors go back as SOAP faults built by 002's MivaLiaSoapException: WS.CompanyRegister,
// WS.CompanyLogin and WS.CompanySession, with the exception's flags in the detail.
using System;
using System.IO;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;

namespace MivaLiaServer
{
    [SoapType(Namespace = ClientWS.cNamespace)]
    public class CompanyHeader : SoapHeader
    {
        public long SessionID;
    }

    [WebService(Namespace = ClientWS.cNamespace)]
    [WebServiceBinding(Name = "ClientWSSoap", Namespace = ClientWS.cNamespace)]
    [SoapRpcService]
    [SoapInclude(typeof(Bus)), SoapInclude(typeof(Car)), SoapInclude(typeof(Caravan)), SoapInclude(typeof(CarTrailer)),
     SoapInclude(typeof(HouseCar)), SoapInclude(typeof(LandRover)), SoapInclude(typeof(Machine)), SoapInclude(typeof(Motorbike)),
     SoapInclude(typeof(SemiTrailer)), SoapInclude(typeof(Truck)), SoapInclude(typeof(TruckTrailer)), SoapInclude(typeof(UsefulCar))]
    public class ClientWS : WebService
    {
        public const string cNamespace = "http://mivalia.alvilix.cz/";

        public CompanyHeader CompanyHeaderValue;

        #region Company session

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_UpdateCompany", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_UpdateCompany(Company aCompany)
        {
            InSession(delegate (CompanySession aSession) { aSession.UpdateCompany(aCompany); return 0; });
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetCompanyLogoFolderPath", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_GetCompanyLogoFolderPath(Company aCompany)
        {
            return InSession(aSession => aSession.GetCompanyLogoFolderPath(aCompany));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetCompanyPhotosFolderPath", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_GetCompanyPhotosFolderPath(Company aCompany)
        {
            return InSession(aSession => aSession.GetCompanyPhotosFolderPath(aCompany));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetCompanyVideosFolderPath", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_GetCompanyVideosFolderPath(Company aCompany)
        {
            return InSession(aSession => aSession.GetCompanyVideosFolderPath(aCompany));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetRowLogosFolderPath", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_GetRowLogosFolderPath()
        {
            return InSession(aSession => aSession.GetRowLogosFolderPath());
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetCompanyBySessionID", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public Company CompanySession_GetCompanyBySessionID(long aID)
        {
            return InSession(aSession => aSession.GetCompanyBySessionID(aID));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_Logoff", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_Logoff()
        {
            InSession(delegate (CompanySession aSession) { aSession.Logoff(); return 0; });
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_ChangePassword", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_ChangePassword(string aOldPassword, string aNewPassword)
        {
            InSession(aSession => aSession.ChangePassword(aOldPassword, aNewPassword));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_GetMaxRequestLength", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public long CompanySession_GetMaxRequestLength()
        {
            return InSession(aSession => aSession.GetMaxWSRequestLength());
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_CommitAdvertisementFileUpload", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_CommitAdvertisementFileUpload(Advertisement aAdvertisement, string aLocalFileHash)
        {
            return InSession(aSession => aSession.CommitAdvertisementFileUpload(aAdvertisement, aLocalFileHash));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_CommitXmlExportFileUpload", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public string CompanySession_CommitXmlExportFileUpload(string aLocalFileHash)
        {
            return InSession(aSession => aSession.CommitXmlExportFileUpload(aLocalFileHash));
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_CommitExport", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_CommitExport()
        {
            InSession(delegate (CompanySession aSession) { aSession.CommitExport(); return 0; });
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_DeleteAdvertisement", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_DeleteAdvertisement(Advertisement aAdvertisement)
        {
            InSession(delegate (CompanySession aSession) { aSession.DeleteAdvertisement(aAdvertisement); return 0; });
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_UpdateAdvertisement", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_UpdateAdvertisement(Advertisement aAdvertisement)
        {
            InSession(delegate (CompanySession aSession) { aSession.UpdateAdvertisement(aAdvertisement); return 0; });
        }

        [WebMethod, SoapHeader("CompanyHeaderValue")]
        [SoapRpcMethod(cNamespace + "CompanySession_AppendFileChunk", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanySession_AppendFileChunk(string aFileName, [SoapElement(DataType = "base64Binary")] byte[] aBuffer, long aOffset)
        {
            InSession(delegate (CompanySession aSession) { aSession.AppendFileChunk(aFileName, aBuffer, aOffset); return 0; });
        }

        #endregion

        #region Without a session

        /// <summary>
        /// Does nothing: it names every vehicle kind, so that they are described for the clients.
        /// </summary>
        [WebMethod]
        [SoapRpcMethod(cNamespace + "EmptyMethod", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void EmptyMethod(BaseCar abaseCar, Bus aBus, Car aCar, Caravan aCaravan, HouseCar aHouseCar, LandRover aLandRover, Machine aMachine, Motorbike aMotorBike, Truck aTruck, UsefulCar aUsefulCar, CarTrailer aCarTrailer, TruckTrailer aTruckTrailer, SemiTrailer aSemiTrailer)
        {
        }

        [WebMethod(MessageName = "SendMail")]
        [SoapRpcMethod(cNamespace + "SendMailWithCopies", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        [return: SoapElement("SendMailWithCopiesResult")]
        public bool SendMail(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aEmailsCopy, string aSubject, string aBody, string aPasswordToSendMail)
        {
            return WriteMail(aEmailFrom, aAliasEmailFrom, aEmailsTo, aEmailsCopy, aSubject, aBody, aPasswordToSendMail);
        }

        [WebMethod(MessageName = "SendMail1")]
        [SoapRpcMethod(cNamespace + "SendMail", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        [return: SoapElement("SendMailResult")]
        public bool SendMail(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aSubject, string aBody, string aPasswordToSendMail)
        {
            return WriteMail(aEmailFrom, aAliasEmailFrom, aEmailsTo, null, aSubject, aBody, aPasswordToSendMail);
        }

        [WebMethod]
        [SoapRpcMethod(cNamespace + "Ping", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public bool Ping()
        {
            return true;
        }

        [WebMethod]
        [SoapRpcMethod(cNamespace + "GetCarServers", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public CarServer[] GetCarServers()
        {
            return CompanyStore.GetCarServers();
        }

        [WebMethod, SoapHeader("CompanyHeaderValue", Direction = SoapHeaderDirection.Out)]
        [SoapRpcMethod(cNamespace + "CompanyLogin_Login", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public void CompanyLogin_Login(Company aCompany, out DateTime aServerDateTime)
        {
            try
            {
                CompanySession session = CompanyStore.Login(aCompany);
                CompanyHeaderValue = new CompanyHeader();
                CompanyHeaderValue.SessionID = session.SessionID;
                aServerDateTime = DateTime.Now;
                Log("CompanyLogin_Login {0}: session {1}", aCompany.UserName, session.SessionID);
            }
            catch (MivaLiaException ex)
            {
                Log("CompanyLogin_Login {0}: {1}", aCompany.UserName, ex.Message);
                throw new MivaLiaSoapException(Const.cFaultCompanyLogin, ex, this);
            }
        }

        [WebMethod]
        [SoapRpcMethod(cNamespace + "CompanyLogin_Register", RequestNamespace = cNamespace, ResponseNamespace = cNamespace)]
        public int CompanyLogin_Register(Company aCompany)
        {
            try
            {
                int id = CompanyStore.Register(aCompany);
                Log("CompanyLogin_Register {0}: ID {1}", aCompany.UserName, id);
                return id;
            }
            catch (MivaLiaException ex)
            {
                Log("CompanyLogin_Register {0}: {1}", aCompany.UserName, ex.Message);
                throw new MivaLiaSoapException(Const.cFaultCompanyRegister, ex, this);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs the operation in the session the CompanyHeader names; the errors go back as
        /// WS.CompanySession faults.
        /// </summary>
        private T InSession<T>(Func<CompanySession, T> aOperation)
        {
            string operation = Context.Request.Headers["SOAPAction"].Trim('"').Substring(cNamespace.Length);
            try
            {
                if (CompanyHeaderValue == null)
                    throw new MivaLiaLogicException("The request carries no CompanyHeader.");
                T result = aOperation(CompanyStore.GetSession(CompanyHeaderValue.SessionID));
                Log("{0} (session {1})", operation, CompanyHeaderValue.SessionID);
                return result;
            }
            catch (MivaLiaException ex)
            {
                Log("{0}: {1}", operation, ex.Message);
                throw new MivaLiaSoapException(Const.cFaultCompanySession, ex, this);
            }
        }

        /// <summary>
        /// Writes the mail as a file to the mail folder; a wrong mail password or no recipient
        /// sends nothing.
        /// </summary>
        private bool WriteMail(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aEmailsCopy, string aSubject, string aBody, string aPasswordToSendMail)
        {
            if (aPasswordToSendMail != AspNetHost.MailPassword || string.IsNullOrEmpty(aEmailsTo))
            {
                Log("SendMail to {0}: refused", aEmailsTo);
                return false;
            }
            StringBuilder mail = new StringBuilder();
            mail.AppendFormat("Date: {0:R}\r\n", DateTime.UtcNow);
            mail.AppendFormat("From: {0} <{1}>\r\n", aAliasEmailFrom, aEmailFrom);
            mail.AppendFormat("To: {0}\r\n", aEmailsTo);
            if (!string.IsNullOrEmpty(aEmailsCopy))
                mail.AppendFormat("Cc: {0}\r\n", aEmailsCopy);
            mail.AppendFormat("Subject: {0}\r\n", aSubject);
            mail.Append("Content-Type: text/plain; charset=utf-8\r\n\r\n");
            mail.Append(aBody);
            string file = Path.Combine(AspNetHost.MailFolder, string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}.eml", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 8)));
            File.WriteAllText(file, mail.ToString(), new UTF8Encoding(false));
            Log("SendMail to {0}: {1}", aEmailsTo, file);
            return true;
        }

        private static void Log(string aFormat, params object[] aArgs)
        {
            Console.WriteLine("{0:HH:mm:ss} {1}", DateTime.Now, string.Format(aFormat, aArgs));
        }

        #endregion
    }
}
