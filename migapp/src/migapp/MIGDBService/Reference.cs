#pragma warning disable 1591

namespace migapp.MIGDBService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://dorlelor.com/MIGDBService/")]
    public partial class WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendLastVerAssignedOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadAndSendLatestAssignedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDBWErrorOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WebService() {
            this.Url = "http://127.0.0.1/MIGDBService/WebService.asmx";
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
        
        public event IsAvailableCompletedEventHandler IsAvailableCompleted;
        
        public event SendLastVerAssignedCompletedEventHandler SendLastVerAssignedCompleted;
        
        public event DownloadAndSendLatestAssignedCompletedEventHandler DownloadAndSendLatestAssignedCompleted;
        
        public event SendDBCompletedEventHandler SendDBCompleted;
        
        public event SendDBWErrorCompletedEventHandler SendDBWErrorCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGDBService/IsAvailable", RequestNamespace="http://dorlelor.com/MIGDBService/", ResponseNamespace="http://dorlelor.com/MIGDBService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAvailable() {
            object[] results = this.Invoke("IsAvailable", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void IsAvailableAsync() {
            this.IsAvailableAsync(null);
        }
        
        public void IsAvailableAsync(object userState) {
            if ((this.IsAvailableOperationCompleted == null)) {
                this.IsAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAvailableOperationCompleted);
            }
            this.InvokeAsync("IsAvailable", new object[0], this.IsAvailableOperationCompleted, userState);
        }
        
        private void OnIsAvailableOperationCompleted(object arg) {
            if ((this.IsAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsAvailableCompleted(this, new IsAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGDBService/SendLastVerAssigned", RequestNamespace="http://dorlelor.com/MIGDBService/", ResponseNamespace="http://dorlelor.com/MIGDBService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendLastVerAssigned(string Login, ref string ErrorMsg) {
            object[] results = this.Invoke("SendLastVerAssigned", new object[] {
                        Login,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void SendLastVerAssignedAsync(string Login, string ErrorMsg) {
            this.SendLastVerAssignedAsync(Login, ErrorMsg, null);
        }
        
        public void SendLastVerAssignedAsync(string Login, string ErrorMsg, object userState) {
            if ((this.SendLastVerAssignedOperationCompleted == null)) {
                this.SendLastVerAssignedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendLastVerAssignedOperationCompleted);
            }
            this.InvokeAsync("SendLastVerAssigned", new object[] {
                        Login,
                        ErrorMsg}, this.SendLastVerAssignedOperationCompleted, userState);
        }
        
        private void OnSendLastVerAssignedOperationCompleted(object arg) {
            if ((this.SendLastVerAssignedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendLastVerAssignedCompleted(this, new SendLastVerAssignedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGDBService/DownloadAndSendLatestAssigned", RequestNamespace="http://dorlelor.com/MIGDBService/", ResponseNamespace="http://dorlelor.com/MIGDBService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownloadAndSendLatestAssigned(string Login, ref string ErrorMsg) {
            object[] results = this.Invoke("DownloadAndSendLatestAssigned", new object[] {
                        Login,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void DownloadAndSendLatestAssignedAsync(string Login, string ErrorMsg) {
            this.DownloadAndSendLatestAssignedAsync(Login, ErrorMsg, null);
        }
        
        public void DownloadAndSendLatestAssignedAsync(string Login, string ErrorMsg, object userState) {
            if ((this.DownloadAndSendLatestAssignedOperationCompleted == null)) {
                this.DownloadAndSendLatestAssignedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadAndSendLatestAssignedOperationCompleted);
            }
            this.InvokeAsync("DownloadAndSendLatestAssigned", new object[] {
                        Login,
                        ErrorMsg}, this.DownloadAndSendLatestAssignedOperationCompleted, userState);
        }
        
        private void OnDownloadAndSendLatestAssignedOperationCompleted(object arg) {
            if ((this.DownloadAndSendLatestAssignedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadAndSendLatestAssignedCompleted(this, new DownloadAndSendLatestAssignedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGDBService/SendDB", RequestNamespace="http://dorlelor.com/MIGDBService/", ResponseNamespace="http://dorlelor.com/MIGDBService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendDB([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Database, int DBSel, string Username, string Password) {
            object[] results = this.Invoke("SendDB", new object[] {
                        Database,
                        DBSel,
                        Username,
                        Password});
            return ((bool)(results[0]));
        }
        
        public void SendDBAsync(byte[] Database, int DBSel, string Username, string Password) {
            this.SendDBAsync(Database, DBSel, Username, Password, null);
        }
        
        public void SendDBAsync(byte[] Database, int DBSel, string Username, string Password, object userState) {
            if ((this.SendDBOperationCompleted == null)) {
                this.SendDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDBOperationCompleted);
            }
            this.InvokeAsync("SendDB", new object[] {
                        Database,
                        DBSel,
                        Username,
                        Password}, this.SendDBOperationCompleted, userState);
        }
        
        private void OnSendDBOperationCompleted(object arg) {
            if ((this.SendDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDBCompleted(this, new SendDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGDBService/SendDBWError", RequestNamespace="http://dorlelor.com/MIGDBService/", ResponseNamespace="http://dorlelor.com/MIGDBService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendDBWError([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Database, int DBSel, string Username, string Password, ref string ErrorMsg) {
            object[] results = this.Invoke("SendDBWError", new object[] {
                        Database,
                        DBSel,
                        Username,
                        Password,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SendDBWErrorAsync(byte[] Database, int DBSel, string Username, string Password, string ErrorMsg) {
            this.SendDBWErrorAsync(Database, DBSel, Username, Password, ErrorMsg, null);
        }
        
        public void SendDBWErrorAsync(byte[] Database, int DBSel, string Username, string Password, string ErrorMsg, object userState) {
            if ((this.SendDBWErrorOperationCompleted == null)) {
                this.SendDBWErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDBWErrorOperationCompleted);
            }
            this.InvokeAsync("SendDBWError", new object[] {
                        Database,
                        DBSel,
                        Username,
                        Password,
                        ErrorMsg}, this.SendDBWErrorOperationCompleted, userState);
        }
        
        private void OnSendDBWErrorOperationCompleted(object arg) {
            if ((this.SendDBWErrorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDBWErrorCompleted(this, new SendDBWErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void IsAvailableCompletedEventHandler(object sender, IsAvailableCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void SendLastVerAssignedCompletedEventHandler(object sender, SendLastVerAssignedCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendLastVerAssignedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendLastVerAssignedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void DownloadAndSendLatestAssignedCompletedEventHandler(object sender, DownloadAndSendLatestAssignedCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DownloadAndSendLatestAssignedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DownloadAndSendLatestAssignedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
        
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SendDBCompletedEventHandler(object sender, SendDBCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void SendDBWErrorCompletedEventHandler(object sender, SendDBWErrorCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendDBWErrorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendDBWErrorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}

#pragma warning restore 1591
