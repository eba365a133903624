#pragma warning disable 1591

namespace migapp.MIGAppServiceUpdater {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://dorlelor.com/IxtaNixServiceUpdater/")]
    public partial class WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIxtaNixServiceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WebService() {
            this.Url = "http://127.0.0.1/IxtaNixServiceUpdater/WebService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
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
        
        public event IsOnlineCompletedEventHandler IsOnlineCompleted;
        
        public event UpdateIxtaNixServiceCompletedEventHandler UpdateIxtaNixServiceCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/IxtaNixServiceUpdater/IsOnline", RequestNamespace="http://dorlelor.com/IxtaNixServiceUpdater/", ResponseNamespace="http://dorlelor.com/IxtaNixServiceUpdater/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsOnline() {
            object[] results = this.Invoke("IsOnline", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void IsOnlineAsync() {
            this.IsOnlineAsync(null);
        }
        
        public void IsOnlineAsync(object userState) {
            if ((this.IsOnlineOperationCompleted == null)) {
                this.IsOnlineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsOnlineOperationCompleted);
            }
            this.InvokeAsync("IsOnline", new object[0], this.IsOnlineOperationCompleted, userState);
        }
        
        private void OnIsOnlineOperationCompleted(object arg) {
            if ((this.IsOnlineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsOnlineCompleted(this, new IsOnlineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/IxtaNixServiceUpdater/UpdateIxtaNixService", RequestNamespace="http://dorlelor.com/IxtaNixServiceUpdater/", ResponseNamespace="http://dorlelor.com/IxtaNixServiceUpdater/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIxtaNixService(string Login) {
            object[] results = this.Invoke("UpdateIxtaNixService", new object[] {
                        Login});
            return ((bool)(results[0]));
        }
        
        public void UpdateIxtaNixServiceAsync(string Login) {
            this.UpdateIxtaNixServiceAsync(Login, null);
        }
        
        public void UpdateIxtaNixServiceAsync(string Login, object userState) {
            if ((this.UpdateIxtaNixServiceOperationCompleted == null)) {
                this.UpdateIxtaNixServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIxtaNixServiceOperationCompleted);
            }
            this.InvokeAsync("UpdateIxtaNixService", new object[] {
                        Login}, this.UpdateIxtaNixServiceOperationCompleted, userState);
        }
        
        private void OnUpdateIxtaNixServiceOperationCompleted(object arg) {
            if ((this.UpdateIxtaNixServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateIxtaNixServiceCompleted(this, new UpdateIxtaNixServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void IsOnlineCompletedEventHandler(object sender, IsOnlineCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsOnlineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsOnlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateIxtaNixServiceCompletedEventHandler(object sender, UpdateIxtaNixServiceCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateIxtaNixServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateIxtaNixServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
}

#pragma warning restore 1591
