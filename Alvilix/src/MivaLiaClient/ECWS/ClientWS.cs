#pragma warning disable 1591

namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Microsoft.Web.Services3;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClientWSSoap", Namespace="http://mivalia.alvilix.cz/")]
    [SoapIncludeAttribute(typeof(CarServer))]
    [SoapIncludeAttribute(typeof(Equipment))]
    [SoapIncludeAttribute(typeof(Photo))]
    [SoapIncludeAttribute(typeof(BaseCodeItem))]
    [SoapIncludeAttribute(typeof(Video))]
    public class ClientWS : WebServicesClientProtocol {
        
        private CompanyHeader companyHeaderValueField;
        
        private System.Threading.SendOrPostCallback CompanySession_UpdateCompanyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetCompanyLogoFolderPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetCompanyPhotosFolderPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetCompanyVideosFolderPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetRowLogosFolderPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetCompanyBySessionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_LogoffOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_ChangePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_GetMaxRequestLengthOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_CommitAdvertisementFileUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_CommitXmlExportFileUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_CommitExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_DeleteAdvertisementOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_UpdateAdvertisementOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanySession_AppendFileChunkOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmptyMethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMail1OperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCarServersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanyLogin_LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompanyLogin_RegisterOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ClientWS() {
            this.Url = global::Alvilix.MivaLiaClient.Properties.Settings.Default.MivaLia_ECWS_ClientWS;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public CompanyHeader CompanyHeaderValue {
            get {
                return this.companyHeaderValueField;
            }
            set {
                this.companyHeaderValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(this.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event CompanySession_UpdateCompanyCompletedEventHandler CompanySession_UpdateCompanyCompleted;
        
        public event CompanySession_GetCompanyLogoFolderPathCompletedEventHandler CompanySession_GetCompanyLogoFolderPathCompleted;
        
        public event CompanySession_GetCompanyPhotosFolderPathCompletedEventHandler CompanySession_GetCompanyPhotosFolderPathCompleted;
        
        public event CompanySession_GetCompanyVideosFolderPathCompletedEventHandler CompanySession_GetCompanyVideosFolderPathCompleted;
        
        public event CompanySession_GetRowLogosFolderPathCompletedEventHandler CompanySession_GetRowLogosFolderPathCompleted;
        
        public event CompanySession_GetCompanyBySessionIDCompletedEventHandler CompanySession_GetCompanyBySessionIDCompleted;
        
        public event CompanySession_LogoffCompletedEventHandler CompanySession_LogoffCompleted;
        
        public event CompanySession_ChangePasswordCompletedEventHandler CompanySession_ChangePasswordCompleted;
        
        public event CompanySession_GetMaxRequestLengthCompletedEventHandler CompanySession_GetMaxRequestLengthCompleted;
        
        public event CompanySession_CommitAdvertisementFileUploadCompletedEventHandler CompanySession_CommitAdvertisementFileUploadCompleted;
        
        public event CompanySession_CommitXmlExportFileUploadCompletedEventHandler CompanySession_CommitXmlExportFileUploadCompleted;
        
        public event CompanySession_CommitExportCompletedEventHandler CompanySession_CommitExportCompleted;
        
        public event CompanySession_DeleteAdvertisementCompletedEventHandler CompanySession_DeleteAdvertisementCompleted;
        
        public event CompanySession_UpdateAdvertisementCompletedEventHandler CompanySession_UpdateAdvertisementCompleted;
        
        public event CompanySession_AppendFileChunkCompletedEventHandler CompanySession_AppendFileChunkCompleted;
        
        public event EmptyMethodCompletedEventHandler EmptyMethodCompleted;
        
        public event SendMailCompletedEventHandler SendMailCompleted;
        
        public event SendMail1CompletedEventHandler SendMail1Completed;
        
        public event PingCompletedEventHandler PingCompleted;
        
        public event GetCarServersCompletedEventHandler GetCarServersCompleted;
        
        public event CompanyLogin_LoginCompletedEventHandler CompanyLogin_LoginCompleted;
        
        public event CompanyLogin_RegisterCompletedEventHandler CompanyLogin_RegisterCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_UpdateCompany", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_UpdateCompany(Company aCompany) {
            this.Invoke("CompanySession_UpdateCompany", new object[] {
                        aCompany});
        }
        
        public void CompanySession_UpdateCompanyAsync(Company aCompany) {
            this.CompanySession_UpdateCompanyAsync(aCompany, null);
        }
        
        public void CompanySession_UpdateCompanyAsync(Company aCompany, object userState) {
            if ((this.CompanySession_UpdateCompanyOperationCompleted == null)) {
                this.CompanySession_UpdateCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_UpdateCompanyOperationCompleted);
            }
            this.InvokeAsync("CompanySession_UpdateCompany", new object[] {
                        aCompany}, this.CompanySession_UpdateCompanyOperationCompleted, userState);
        }
        
        private void OnCompanySession_UpdateCompanyOperationCompleted(object arg) {
            if ((this.CompanySession_UpdateCompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_UpdateCompanyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetCompanyLogoFolderPath", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_GetCompanyLogoFolderPath(Company aCompany) {
            object[] results = this.Invoke("CompanySession_GetCompanyLogoFolderPath", new object[] {
                        aCompany});
            return ((string)(results[0]));
        }
        
        public void CompanySession_GetCompanyLogoFolderPathAsync(Company aCompany) {
            this.CompanySession_GetCompanyLogoFolderPathAsync(aCompany, null);
        }
        
        public void CompanySession_GetCompanyLogoFolderPathAsync(Company aCompany, object userState) {
            if ((this.CompanySession_GetCompanyLogoFolderPathOperationCompleted == null)) {
                this.CompanySession_GetCompanyLogoFolderPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetCompanyLogoFolderPathOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetCompanyLogoFolderPath", new object[] {
                        aCompany}, this.CompanySession_GetCompanyLogoFolderPathOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetCompanyLogoFolderPathOperationCompleted(object arg) {
            if ((this.CompanySession_GetCompanyLogoFolderPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetCompanyLogoFolderPathCompleted(this, new CompanySession_GetCompanyLogoFolderPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetCompanyPhotosFolderPath", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_GetCompanyPhotosFolderPath(Company aCompany) {
            object[] results = this.Invoke("CompanySession_GetCompanyPhotosFolderPath", new object[] {
                        aCompany});
            return ((string)(results[0]));
        }
        
        public void CompanySession_GetCompanyPhotosFolderPathAsync(Company aCompany) {
            this.CompanySession_GetCompanyPhotosFolderPathAsync(aCompany, null);
        }
        
        public void CompanySession_GetCompanyPhotosFolderPathAsync(Company aCompany, object userState) {
            if ((this.CompanySession_GetCompanyPhotosFolderPathOperationCompleted == null)) {
                this.CompanySession_GetCompanyPhotosFolderPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetCompanyPhotosFolderPathOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetCompanyPhotosFolderPath", new object[] {
                        aCompany}, this.CompanySession_GetCompanyPhotosFolderPathOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetCompanyPhotosFolderPathOperationCompleted(object arg) {
            if ((this.CompanySession_GetCompanyPhotosFolderPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetCompanyPhotosFolderPathCompleted(this, new CompanySession_GetCompanyPhotosFolderPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetCompanyVideosFolderPath", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_GetCompanyVideosFolderPath(Company aCompany) {
            object[] results = this.Invoke("CompanySession_GetCompanyVideosFolderPath", new object[] {
                        aCompany});
            return ((string)(results[0]));
        }
        
        public void CompanySession_GetCompanyVideosFolderPathAsync(Company aCompany) {
            this.CompanySession_GetCompanyVideosFolderPathAsync(aCompany, null);
        }
        
        public void CompanySession_GetCompanyVideosFolderPathAsync(Company aCompany, object userState) {
            if ((this.CompanySession_GetCompanyVideosFolderPathOperationCompleted == null)) {
                this.CompanySession_GetCompanyVideosFolderPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetCompanyVideosFolderPathOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetCompanyVideosFolderPath", new object[] {
                        aCompany}, this.CompanySession_GetCompanyVideosFolderPathOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetCompanyVideosFolderPathOperationCompleted(object arg) {
            if ((this.CompanySession_GetCompanyVideosFolderPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetCompanyVideosFolderPathCompleted(this, new CompanySession_GetCompanyVideosFolderPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetRowLogosFolderPath", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_GetRowLogosFolderPath() {
            object[] results = this.Invoke("CompanySession_GetRowLogosFolderPath", new object[0]);
            return ((string)(results[0]));
        }
        
        public void CompanySession_GetRowLogosFolderPathAsync() {
            this.CompanySession_GetRowLogosFolderPathAsync(null);
        }
        
        public void CompanySession_GetRowLogosFolderPathAsync(object userState) {
            if ((this.CompanySession_GetRowLogosFolderPathOperationCompleted == null)) {
                this.CompanySession_GetRowLogosFolderPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetRowLogosFolderPathOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetRowLogosFolderPath", new object[0], this.CompanySession_GetRowLogosFolderPathOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetRowLogosFolderPathOperationCompleted(object arg) {
            if ((this.CompanySession_GetRowLogosFolderPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetRowLogosFolderPathCompleted(this, new CompanySession_GetRowLogosFolderPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetCompanyBySessionID", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public Company CompanySession_GetCompanyBySessionID(long aID) {
            object[] results = this.Invoke("CompanySession_GetCompanyBySessionID", new object[] {
                        aID});
            return ((Company)(results[0]));
        }
        
        public void CompanySession_GetCompanyBySessionIDAsync(long aID) {
            this.CompanySession_GetCompanyBySessionIDAsync(aID, null);
        }
        
        public void CompanySession_GetCompanyBySessionIDAsync(long aID, object userState) {
            if ((this.CompanySession_GetCompanyBySessionIDOperationCompleted == null)) {
                this.CompanySession_GetCompanyBySessionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetCompanyBySessionIDOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetCompanyBySessionID", new object[] {
                        aID}, this.CompanySession_GetCompanyBySessionIDOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetCompanyBySessionIDOperationCompleted(object arg) {
            if ((this.CompanySession_GetCompanyBySessionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetCompanyBySessionIDCompleted(this, new CompanySession_GetCompanyBySessionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_Logoff", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_Logoff() {
            this.Invoke("CompanySession_Logoff", new object[0]);
        }
        
        public void CompanySession_LogoffAsync() {
            this.CompanySession_LogoffAsync(null);
        }
        
        public void CompanySession_LogoffAsync(object userState) {
            if ((this.CompanySession_LogoffOperationCompleted == null)) {
                this.CompanySession_LogoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_LogoffOperationCompleted);
            }
            this.InvokeAsync("CompanySession_Logoff", new object[0], this.CompanySession_LogoffOperationCompleted, userState);
        }
        
        private void OnCompanySession_LogoffOperationCompleted(object arg) {
            if ((this.CompanySession_LogoffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_LogoffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_ChangePassword", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_ChangePassword(string aOldPassword, string aNewPassword) {
            this.Invoke("CompanySession_ChangePassword", new object[] {
                        aOldPassword,
                        aNewPassword});
        }
        
        public void CompanySession_ChangePasswordAsync(string aOldPassword, string aNewPassword) {
            this.CompanySession_ChangePasswordAsync(aOldPassword, aNewPassword, null);
        }
        
        public void CompanySession_ChangePasswordAsync(string aOldPassword, string aNewPassword, object userState) {
            if ((this.CompanySession_ChangePasswordOperationCompleted == null)) {
                this.CompanySession_ChangePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_ChangePasswordOperationCompleted);
            }
            this.InvokeAsync("CompanySession_ChangePassword", new object[] {
                        aOldPassword,
                        aNewPassword}, this.CompanySession_ChangePasswordOperationCompleted, userState);
        }
        
        private void OnCompanySession_ChangePasswordOperationCompleted(object arg) {
            if ((this.CompanySession_ChangePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_ChangePasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_GetMaxRequestLength", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public long CompanySession_GetMaxRequestLength() {
            object[] results = this.Invoke("CompanySession_GetMaxRequestLength", new object[0]);
            return ((long)(results[0]));
        }
        
        public void CompanySession_GetMaxRequestLengthAsync() {
            this.CompanySession_GetMaxRequestLengthAsync(null);
        }
        
        public void CompanySession_GetMaxRequestLengthAsync(object userState) {
            if ((this.CompanySession_GetMaxRequestLengthOperationCompleted == null)) {
                this.CompanySession_GetMaxRequestLengthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_GetMaxRequestLengthOperationCompleted);
            }
            this.InvokeAsync("CompanySession_GetMaxRequestLength", new object[0], this.CompanySession_GetMaxRequestLengthOperationCompleted, userState);
        }
        
        private void OnCompanySession_GetMaxRequestLengthOperationCompleted(object arg) {
            if ((this.CompanySession_GetMaxRequestLengthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_GetMaxRequestLengthCompleted(this, new CompanySession_GetMaxRequestLengthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_CommitAdvertisementFileUpload", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_CommitAdvertisementFileUpload(Advertisement aAdvertisement, string aLocalFileHash) {
            object[] results = this.Invoke("CompanySession_CommitAdvertisementFileUpload", new object[] {
                        aAdvertisement,
                        aLocalFileHash});
            return ((string)(results[0]));
        }
        
        public void CompanySession_CommitAdvertisementFileUploadAsync(Advertisement aAdvertisement, string aLocalFileHash) {
            this.CompanySession_CommitAdvertisementFileUploadAsync(aAdvertisement, aLocalFileHash, null);
        }
        
        public void CompanySession_CommitAdvertisementFileUploadAsync(Advertisement aAdvertisement, string aLocalFileHash, object userState) {
            if ((this.CompanySession_CommitAdvertisementFileUploadOperationCompleted == null)) {
                this.CompanySession_CommitAdvertisementFileUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_CommitAdvertisementFileUploadOperationCompleted);
            }
            this.InvokeAsync("CompanySession_CommitAdvertisementFileUpload", new object[] {
                        aAdvertisement,
                        aLocalFileHash}, this.CompanySession_CommitAdvertisementFileUploadOperationCompleted, userState);
        }
        
        private void OnCompanySession_CommitAdvertisementFileUploadOperationCompleted(object arg) {
            if ((this.CompanySession_CommitAdvertisementFileUploadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_CommitAdvertisementFileUploadCompleted(this, new CompanySession_CommitAdvertisementFileUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_CommitXmlExportFileUpload", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public string CompanySession_CommitXmlExportFileUpload(string aLocalFileHash) {
            object[] results = this.Invoke("CompanySession_CommitXmlExportFileUpload", new object[] {
                        aLocalFileHash});
            return ((string)(results[0]));
        }
        
        public void CompanySession_CommitXmlExportFileUploadAsync(string aLocalFileHash) {
            this.CompanySession_CommitXmlExportFileUploadAsync(aLocalFileHash, null);
        }
        
        public void CompanySession_CommitXmlExportFileUploadAsync(string aLocalFileHash, object userState) {
            if ((this.CompanySession_CommitXmlExportFileUploadOperationCompleted == null)) {
                this.CompanySession_CommitXmlExportFileUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_CommitXmlExportFileUploadOperationCompleted);
            }
            this.InvokeAsync("CompanySession_CommitXmlExportFileUpload", new object[] {
                        aLocalFileHash}, this.CompanySession_CommitXmlExportFileUploadOperationCompleted, userState);
        }
        
        private void OnCompanySession_CommitXmlExportFileUploadOperationCompleted(object arg) {
            if ((this.CompanySession_CommitXmlExportFileUploadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_CommitXmlExportFileUploadCompleted(this, new CompanySession_CommitXmlExportFileUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_CommitExport", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_CommitExport() {
            this.Invoke("CompanySession_CommitExport", new object[0]);
        }
        
        public void CompanySession_CommitExportAsync() {
            this.CompanySession_CommitExportAsync(null);
        }
        
        public void CompanySession_CommitExportAsync(object userState) {
            if ((this.CompanySession_CommitExportOperationCompleted == null)) {
                this.CompanySession_CommitExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_CommitExportOperationCompleted);
            }
            this.InvokeAsync("CompanySession_CommitExport", new object[0], this.CompanySession_CommitExportOperationCompleted, userState);
        }
        
        private void OnCompanySession_CommitExportOperationCompleted(object arg) {
            if ((this.CompanySession_CommitExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_CommitExportCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_DeleteAdvertisement", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_DeleteAdvertisement(Advertisement aAdvertisement) {
            this.Invoke("CompanySession_DeleteAdvertisement", new object[] {
                        aAdvertisement});
        }
        
        public void CompanySession_DeleteAdvertisementAsync(Advertisement aAdvertisement) {
            this.CompanySession_DeleteAdvertisementAsync(aAdvertisement, null);
        }
        
        public void CompanySession_DeleteAdvertisementAsync(Advertisement aAdvertisement, object userState) {
            if ((this.CompanySession_DeleteAdvertisementOperationCompleted == null)) {
                this.CompanySession_DeleteAdvertisementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_DeleteAdvertisementOperationCompleted);
            }
            this.InvokeAsync("CompanySession_DeleteAdvertisement", new object[] {
                        aAdvertisement}, this.CompanySession_DeleteAdvertisementOperationCompleted, userState);
        }
        
        private void OnCompanySession_DeleteAdvertisementOperationCompleted(object arg) {
            if ((this.CompanySession_DeleteAdvertisementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_DeleteAdvertisementCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_UpdateAdvertisement", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_UpdateAdvertisement(Advertisement aAdvertisement) {
            this.Invoke("CompanySession_UpdateAdvertisement", new object[] {
                        aAdvertisement});
        }
        
        public void CompanySession_UpdateAdvertisementAsync(Advertisement aAdvertisement) {
            this.CompanySession_UpdateAdvertisementAsync(aAdvertisement, null);
        }
        
        public void CompanySession_UpdateAdvertisementAsync(Advertisement aAdvertisement, object userState) {
            if ((this.CompanySession_UpdateAdvertisementOperationCompleted == null)) {
                this.CompanySession_UpdateAdvertisementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_UpdateAdvertisementOperationCompleted);
            }
            this.InvokeAsync("CompanySession_UpdateAdvertisement", new object[] {
                        aAdvertisement}, this.CompanySession_UpdateAdvertisementOperationCompleted, userState);
        }
        
        private void OnCompanySession_UpdateAdvertisementOperationCompleted(object arg) {
            if ((this.CompanySession_UpdateAdvertisementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_UpdateAdvertisementCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanySession_AppendFileChunk", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanySession_AppendFileChunk(string aFileName, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] aBuffer, long aOffset) {
            this.Invoke("CompanySession_AppendFileChunk", new object[] {
                        aFileName,
                        aBuffer,
                        aOffset});
        }
        
        public void CompanySession_AppendFileChunkAsync(string aFileName, byte[] aBuffer, long aOffset) {
            this.CompanySession_AppendFileChunkAsync(aFileName, aBuffer, aOffset, null);
        }
        
        public void CompanySession_AppendFileChunkAsync(string aFileName, byte[] aBuffer, long aOffset, object userState) {
            if ((this.CompanySession_AppendFileChunkOperationCompleted == null)) {
                this.CompanySession_AppendFileChunkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanySession_AppendFileChunkOperationCompleted);
            }
            this.InvokeAsync("CompanySession_AppendFileChunk", new object[] {
                        aFileName,
                        aBuffer,
                        aOffset}, this.CompanySession_AppendFileChunkOperationCompleted, userState);
        }
        
        private void OnCompanySession_AppendFileChunkOperationCompleted(object arg) {
            if ((this.CompanySession_AppendFileChunkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanySession_AppendFileChunkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/EmptyMethod", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void EmptyMethod(BaseCar abaseCar, Bus aBus, Car aCar, Caravan aCaravan, HouseCar aHouseCar, LandRover aLandRover, Machine aMachine, Motorbike aMotorBike, Truck aTruck, UsefulCar aUsefulCar, CarTrailer aCarTrailer, TruckTrailer aTruckTrailer, SemiTrailer aSemiTrailer) {
            this.Invoke("EmptyMethod", new object[] {
                        abaseCar,
                        aBus,
                        aCar,
                        aCaravan,
                        aHouseCar,
                        aLandRover,
                        aMachine,
                        aMotorBike,
                        aTruck,
                        aUsefulCar,
                        aCarTrailer,
                        aTruckTrailer,
                        aSemiTrailer});
        }
        
        public void EmptyMethodAsync(BaseCar abaseCar, Bus aBus, Car aCar, Caravan aCaravan, HouseCar aHouseCar, LandRover aLandRover, Machine aMachine, Motorbike aMotorBike, Truck aTruck, UsefulCar aUsefulCar, CarTrailer aCarTrailer, TruckTrailer aTruckTrailer, SemiTrailer aSemiTrailer) {
            this.EmptyMethodAsync(abaseCar, aBus, aCar, aCaravan, aHouseCar, aLandRover, aMachine, aMotorBike, aTruck, aUsefulCar, aCarTrailer, aTruckTrailer, aSemiTrailer, null);
        }
        
        public void EmptyMethodAsync(BaseCar abaseCar, Bus aBus, Car aCar, Caravan aCaravan, HouseCar aHouseCar, LandRover aLandRover, Machine aMachine, Motorbike aMotorBike, Truck aTruck, UsefulCar aUsefulCar, CarTrailer aCarTrailer, TruckTrailer aTruckTrailer, SemiTrailer aSemiTrailer, object userState) {
            if ((this.EmptyMethodOperationCompleted == null)) {
                this.EmptyMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmptyMethodOperationCompleted);
            }
            this.InvokeAsync("EmptyMethod", new object[] {
                        abaseCar,
                        aBus,
                        aCar,
                        aCaravan,
                        aHouseCar,
                        aLandRover,
                        aMachine,
                        aMotorBike,
                        aTruck,
                        aUsefulCar,
                        aCarTrailer,
                        aTruckTrailer,
                        aSemiTrailer}, this.EmptyMethodOperationCompleted, userState);
        }
        
        private void OnEmptyMethodOperationCompleted(object arg) {
            if ((this.EmptyMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmptyMethodCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/SendMailWithCopies", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        [return: System.Xml.Serialization.SoapElementAttribute("SendMailWithCopiesResult")]
        public bool SendMail(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aEmailsCopy, string aSubject, string aBody, string aPasswordToSendMail) {
            object[] results = this.Invoke("SendMail", new object[] {
                        aEmailFrom,
                        aAliasEmailFrom,
                        aEmailsTo,
                        aEmailsCopy,
                        aSubject,
                        aBody,
                        aPasswordToSendMail});
            return ((bool)(results[0]));
        }
        
        public void SendMailAsync(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aEmailsCopy, string aSubject, string aBody, string aPasswordToSendMail) {
            this.SendMailAsync(aEmailFrom, aAliasEmailFrom, aEmailsTo, aEmailsCopy, aSubject, aBody, aPasswordToSendMail, null);
        }
        
        public void SendMailAsync(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aEmailsCopy, string aSubject, string aBody, string aPasswordToSendMail, object userState) {
            if ((this.SendMailOperationCompleted == null)) {
                this.SendMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailOperationCompleted);
            }
            this.InvokeAsync("SendMail", new object[] {
                        aEmailFrom,
                        aAliasEmailFrom,
                        aEmailsTo,
                        aEmailsCopy,
                        aSubject,
                        aBody,
                        aPasswordToSendMail}, this.SendMailOperationCompleted, userState);
        }
        
        private void OnSendMailOperationCompleted(object arg) {
            if ((this.SendMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailCompleted(this, new SendMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="SendMail1")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/SendMail", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        [return: System.Xml.Serialization.SoapElementAttribute("SendMailResult")]
        public bool SendMail(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aSubject, string aBody, string aPasswordToSendMail) {
            object[] results = this.Invoke("SendMail1", new object[] {
                        aEmailFrom,
                        aAliasEmailFrom,
                        aEmailsTo,
                        aSubject,
                        aBody,
                        aPasswordToSendMail});
            return ((bool)(results[0]));
        }
        
        public void SendMail1Async(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aSubject, string aBody, string aPasswordToSendMail) {
            this.SendMail1Async(aEmailFrom, aAliasEmailFrom, aEmailsTo, aSubject, aBody, aPasswordToSendMail, null);
        }
        
        public void SendMail1Async(string aEmailFrom, string aAliasEmailFrom, string aEmailsTo, string aSubject, string aBody, string aPasswordToSendMail, object userState) {
            if ((this.SendMail1OperationCompleted == null)) {
                this.SendMail1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMail1OperationCompleted);
            }
            this.InvokeAsync("SendMail1", new object[] {
                        aEmailFrom,
                        aAliasEmailFrom,
                        aEmailsTo,
                        aSubject,
                        aBody,
                        aPasswordToSendMail}, this.SendMail1OperationCompleted, userState);
        }
        
        private void OnSendMail1OperationCompleted(object arg) {
            if ((this.SendMail1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMail1Completed(this, new SendMail1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/Ping", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public bool Ping() {
            object[] results = this.Invoke("Ping", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[0], this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/GetCarServers", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public CarServer[] GetCarServers() {
            object[] results = this.Invoke("GetCarServers", new object[0]);
            return ((CarServer[])(results[0]));
        }
        
        public void GetCarServersAsync() {
            this.GetCarServersAsync(null);
        }
        
        public void GetCarServersAsync(object userState) {
            if ((this.GetCarServersOperationCompleted == null)) {
                this.GetCarServersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCarServersOperationCompleted);
            }
            this.InvokeAsync("GetCarServers", new object[0], this.GetCarServersOperationCompleted, userState);
        }
        
        private void OnGetCarServersOperationCompleted(object arg) {
            if ((this.GetCarServersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCarServersCompleted(this, new GetCarServersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompanyHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanyLogin_Login", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public void CompanyLogin_Login(Company aCompany, out System.DateTime aServerDateTime) {
            object[] results = this.Invoke("CompanyLogin_Login", new object[] {
                        aCompany});
            aServerDateTime = ((System.DateTime)(results[0]));
        }
        
        public void CompanyLogin_LoginAsync(Company aCompany) {
            this.CompanyLogin_LoginAsync(aCompany, null);
        }
        
        public void CompanyLogin_LoginAsync(Company aCompany, object userState) {
            if ((this.CompanyLogin_LoginOperationCompleted == null)) {
                this.CompanyLogin_LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanyLogin_LoginOperationCompleted);
            }
            this.InvokeAsync("CompanyLogin_Login", new object[] {
                        aCompany}, this.CompanyLogin_LoginOperationCompleted, userState);
        }
        
        private void OnCompanyLogin_LoginOperationCompleted(object arg) {
            if ((this.CompanyLogin_LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanyLogin_LoginCompleted(this, new CompanyLogin_LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mivalia.alvilix.cz/CompanyLogin_Register", RequestNamespace="http://mivalia.alvilix.cz/", ResponseNamespace="http://mivalia.alvilix.cz/")]
        public int CompanyLogin_Register(Company aCompany) {
            object[] results = this.Invoke("CompanyLogin_Register", new object[] {
                        aCompany});
            return ((int)(results[0]));
        }
        
        public void CompanyLogin_RegisterAsync(Company aCompany) {
            this.CompanyLogin_RegisterAsync(aCompany, null);
        }
        
        public void CompanyLogin_RegisterAsync(Company aCompany, object userState) {
            if ((this.CompanyLogin_RegisterOperationCompleted == null)) {
                this.CompanyLogin_RegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompanyLogin_RegisterOperationCompleted);
            }
            this.InvokeAsync("CompanyLogin_Register", new object[] {
                        aCompany}, this.CompanyLogin_RegisterOperationCompleted, userState);
        }
        
        private void OnCompanyLogin_RegisterOperationCompleted(object arg) {
            if ((this.CompanyLogin_RegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompanyLogin_RegisterCompleted(this, new CompanyLogin_RegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_UpdateCompanyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetCompanyLogoFolderPathCompletedEventHandler(object sender, CompanySession_GetCompanyLogoFolderPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetCompanyLogoFolderPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetCompanyLogoFolderPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetCompanyPhotosFolderPathCompletedEventHandler(object sender, CompanySession_GetCompanyPhotosFolderPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetCompanyPhotosFolderPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetCompanyPhotosFolderPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetCompanyVideosFolderPathCompletedEventHandler(object sender, CompanySession_GetCompanyVideosFolderPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetCompanyVideosFolderPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetCompanyVideosFolderPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetRowLogosFolderPathCompletedEventHandler(object sender, CompanySession_GetRowLogosFolderPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetRowLogosFolderPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetRowLogosFolderPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetCompanyBySessionIDCompletedEventHandler(object sender, CompanySession_GetCompanyBySessionIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetCompanyBySessionIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetCompanyBySessionIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Company Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Company)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_LogoffCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_ChangePasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_GetMaxRequestLengthCompletedEventHandler(object sender, CompanySession_GetMaxRequestLengthCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_GetMaxRequestLengthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_GetMaxRequestLengthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_CommitAdvertisementFileUploadCompletedEventHandler(object sender, CompanySession_CommitAdvertisementFileUploadCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_CommitAdvertisementFileUploadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_CommitAdvertisementFileUploadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_CommitXmlExportFileUploadCompletedEventHandler(object sender, CompanySession_CommitXmlExportFileUploadCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanySession_CommitXmlExportFileUploadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanySession_CommitXmlExportFileUploadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_CommitExportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_DeleteAdvertisementCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_UpdateAdvertisementCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanySession_AppendFileChunkCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EmptyMethodCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendMailCompletedEventHandler(object sender, SendMailCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendMail1CompletedEventHandler(object sender, SendMail1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendMail1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendMail1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetCarServersCompletedEventHandler(object sender, GetCarServersCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCarServersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCarServersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CarServer[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CarServer[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanyLogin_LoginCompletedEventHandler(object sender, CompanyLogin_LoginCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanyLogin_LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanyLogin_LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.DateTime aServerDateTime {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CompanyLogin_RegisterCompletedEventHandler(object sender, CompanyLogin_RegisterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanyLogin_RegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompanyLogin_RegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
