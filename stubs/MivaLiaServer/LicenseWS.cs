// Part of the MivaLia server stand-in: the licence web service (LicenseWS.asmx). It stands in for
// the vendor's licence server and always refuses: every GetLicense request gets the SOAP fault
// "AlvilixLicenseWS" with LicenseNotExistOrNotActivated in its detail, as the client's FormLicense
// reads it. It issues no licence key.
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Alvilix.Common;
using MivaLia.SelraLin;

namespace MivaLiaServer
{
    [XmlType("ApplicationName", Namespace = LicenseWS.cNamespace)]
    public enum LicenseApplicationName
    {
        Misag, Ertos, AlvilixUpdater, PhotoSorter, MivaLia, MivaLiaPersonalCZ, MivaLiaSK, MivaLiaPersonalSK, MivaLiaCZ, None,
    }

    [XmlType("LicenseType", Namespace = LicenseWS.cNamespace)]
    public enum LicenseLicenseType
    {
        Unlimited, Demo, None,
    }

    /// <summary>
    /// The refusal; its public field goes into the fault's detail.
    /// </summary>
    [Serializable]
    [SoapExceptionCreateDetails]
    public sealed class LicenseWSException : Exception
    {
        public readonly bool LicenseNotExistOrNotActivated;

        public LicenseWSException(string aMessage, bool aLicenseNotExistOrNotActivated) : base(aMessage)
        {
            LicenseNotExistOrNotActivated = aLicenseNotExistOrNotActivated;
        }
    }

    [WebService(Namespace = LicenseWS.cNamespace)]
    [WebServiceBinding(Name = "LicenseWSSoap", Namespace = LicenseWS.cNamespace)]
    public class LicenseWS : WebService
    {
        public const string cNamespace = "http://www.alvilix.cz/licence-ws/";

        [WebMethod]
        [SoapDocumentMethod(cNamespace + "GetLicense", RequestNamespace = cNamespace, ResponseNamespace = cNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetLicense(string aRequestKey, LicenseApplicationName aApplicationName, string aLicenseGUID,
            LicenseLicenseType aLicenseType, string aLicensedTo, string aContactPerson, string aEmail, long aIC,
            string aPhone, string aVersion, short aVersionType)
        {
            Console.WriteLine("{0:HH:mm:ss} GetLicense {1} for {2}: refused", DateTime.Now, aApplicationName, aLicensedTo);
            throw new MivaLiaSoapException("AlvilixLicenseWS",
                new LicenseWSException("The licence does not exist or is not activated.", true), this);
        }
    }
}
