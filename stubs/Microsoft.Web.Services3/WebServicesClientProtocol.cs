// Stand-in for WSE 3.0's Microsoft.Web.Services3.WebServicesClientProtocol (Web Services
// Enhancements 3.0, not available here). The client's proxies (ECWS/ClientWS.cs, the licence
// proxy) derive from it and call only what SoapHttpClientProtocol already has (Url, Timeout,
// UseDefaultCredentials, Invoke, InvokeAsync, CancelAsync), so the messages go as plain SOAP over
// HTTP, without the WSE pipeline (policies, security tokens, MTOM encoding).
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3
{
    /// <summary>
    /// Base class of WSE-enabled XML web service client proxies.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        public WebServicesClientProtocol()
        {
        }
    }
}
