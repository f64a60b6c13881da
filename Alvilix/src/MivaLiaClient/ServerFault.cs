using System;
using System.IO;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Alvilix.Common;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Reads the refusals the company web service sends as SOAP faults (002's MivaLiaSoapException),
    /// the way FormChangePassword reads them: the fault code names the part of the service
    /// (WS.CompanyRegister, WS.CompanyLogin, WS.CompanySession, WS.ServerOutOfService) and the
    /// detail carries the exception's flags, such as UserBlocked, WrongPassword or UserNameExist,
    /// set to true.
    /// </summary>
    internal static class ServerFault
    {
        /// <summary>
        /// True when the fault's detail has the flag aFlagName set to true.
        /// </summary>
        public static bool HasDetailFlag(SoapException aException, string aFlagName)
        {
            if (aException.Detail == null || string.IsNullOrEmpty(aException.Detail.InnerXml))
                return false;

            try
            {
                using (XmlReader lReader = XmlReader.Create(new StringReader(aException.Detail.InnerXml), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
                {
                    XmlNode lDetails = new XmlDocument().ReadNode(lReader);
                    if (lDetails == null)
                        return false;
                    foreach (XmlNode lChild in lDetails.ChildNodes)
                    {
                        if (lChild.Name == aFlagName && string.Equals(lChild.InnerText, true.ToString(), StringComparison.OrdinalIgnoreCase))
                            return true;
                    }
                }
            }
            catch (XmlException ex)
            {
                Program.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Shows the user why the server refused: a blocked account, a wrong password, a server out
        /// of service, or else aUnexpectedMessage.
        /// </summary>
        public static void Show(IWin32Window aOwner, SoapException aException, string aUnexpectedMessage)
        {
            Program.LogMessage(string.Format("Server refused: {0} {1}", aException.Code.Name, aException.Message), LogTraceListener.DetailLevels.Base);

            if (aException.Code.Name == MivaLia.SelraLin.Const.cFaultCompanyLogin || aException.Code.Name == MivaLia.SelraLin.Const.cFaultCompanySession)
            {
                if (HasDetailFlag(aException, "UserBlocked"))
                {
                    MessageBox.Show(aOwner, String.Format("{0} {1}.", Resource.MessageBox_ThisUserAccountWasBlocked, "support@helpdesk.example"),
                        Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (HasDetailFlag(aException, "WrongPassword"))
                {
                    MessageBox.Show(aOwner, ASUtils.GetResourceStringWithCR(Resource.MessageBox_WrongPassword),
                        Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (aException.Code.Name == MivaLia.SelraLin.Const.cFaultServerOutOfService)
            {
                MessageBox.Show(aOwner, ASUtils.GetResourceStringWithCR(aException.Message),
                    Resource.WindowCaption_ServerInformation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(aOwner, ASUtils.GetResourceStringWithCR(aUnexpectedMessage), Resource.WindowCaption_Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
