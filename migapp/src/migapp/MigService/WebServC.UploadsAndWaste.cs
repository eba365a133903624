/*
 * Wraps a SOAP service so that each remote operation can be called either blocking or
 * asynchronously. Each operation has three parts. A blocking method hands its arguments to Invoke
 * in declaration order and casts the returned object array back into the return value and any ref
 * values. Two async overloads, one of them taking a userState, start InvokeAsync with a completion
 * callback that is created on first use and kept in a field. A private handler then turns the raw
 * completion into an operation-specific event args object and raises the matching Completed event.
 * Every call sends the same leading credential arguments. The calls keep no other state between
 * them.
 */
namespace migapp.MigService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The attribute binds this method to its SOAP action. Literal use means XmlSerializer
        /// writes the arguments as plain XML. Wrapped style puts them inside one element named
        /// after the operation, with one child per parameter, named and ordered as declared here,
        /// so renaming or reordering a parameter changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SendManStoDoc", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SendManStoDoc(int DBSel, string Username, string Password, string IdMan, string[] HashList)
        {
            // Invoke blocks the calling thread until the response arrives or a fault is thrown.
            // The array is matched to the parameters by position. A null HashList is left out of
            // the request, while an empty array goes as an empty element.
            object[] results = this.Invoke("SendManStoDoc", new object[] {DBSel, Username,Password,IdMan,HashList });
            // Index 0 of the result array always holds the operation's return value. Here it is a
            // DataSet deserialized together with its schema from the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The completion event then carries null, so callers that start
        /// several SendManStoDoc calls at once cannot tell the results apart.
        /// </summary>
        public void SendManStoDocAsync(int DBSel, string Username, string Password, string IdMan, string[] HashList)
        {
            this.SendManStoDocAsync(DBSel, Username, Password, IdMan, HashList, null);
        }
        
        /// <summary>
        /// The userState object is returned unchanged in the completion event args, so a caller can
        /// match each result to the call that started it.
        /// </summary>
        public void SendManStoDocAsync(int DBSel, string Username, string Password, string IdMan, string[] HashList, object userState)
        {
            // The callback delegate is built once and stored, so later calls reuse the same
            // instance instead of allocating a new one each time.
            if ((this.SendManStoDocOperationCompleted == null))
            {
                this.SendManStoDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendManStoDocOperationCompleted);
            }
            // InvokeAsync returns at once. Its completion is posted back through the
            // synchronization context that was current when this call was made, so a call started
            // on the UI thread raises its event on the UI thread.
            this.InvokeAsync("SendManStoDoc", new object[] {DBSel, Username,Password,IdMan,HashList}, this.SendManStoDocOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the raw completion from the protocol layer. It runs only after an async call
        /// has finished, failed or been cancelled.
        /// </summary>
        private void OnSendManStoDocOperationCompleted(object arg)
        {
            // With no subscriber the result is dropped, including any error, and the caller gets
            // no sign that the call finished.
            if ((this.SendManStoDocCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The arg is an InvokeCompletedEventArgs. Its Results array, Error, Cancelled flag
                // and UserState are handed on as they are, so the event args see the same index
                // layout as the blocking method.
                this.SendManStoDocCompleted(this, new SendManStoDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/InviaDatabase", RequestNamespace = "http://dorlelor.com/MIGApp/",
            ResponseNamespace = "http://dorlelor.com/MIGApp/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InviaDatabase([System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] Database,int DBSel, string Username, string Password)
        {
            // The whole array is held in memory and encoded in a single request. Base64 uses four
            // characters for every three bytes, so a 3,000,000-byte database becomes a
            // 4,000,000-character element before the rest of the envelope is added.
            object[] results = this.Invoke("InviaDatabase", new object[] { Database,DBSel, Username, Password });
            // The bool at index 0 is the server's own answer. A transport failure or SOAP fault
            // throws from Invoke instead of returning false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState, like every short overload in this class.
        /// </summary>
        public void InviaDatabaseAsync(byte[] Database,int DBSel, string Username, string Password)
        {
            this.InviaDatabaseAsync(Database, DBSel, Username, Password, null);
        }

        /// <summary>
        /// Unlike the blocking call, the byte array is captured in the argument array and
        /// serialized later on a background operation. It should not be changed until the
        /// completion event fires.
        /// </summary>
        public void InviaDatabaseAsync(byte[] Database,int DBSel, string Username, string Password, object userState)
        {
            // The delegate is created lazily and kept for the life of this instance.
            if ((this.InviaDatabaseOperationCompleted == null))
            {
                this.InviaDatabaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInviaDatabaseOperationCompleted);
            }
            // Argument order must match the blocking signature: byte array first, then DBSel and
            // the credentials. This order differs from most other operations here, which start
            // with the int.
            this.InvokeAsync("InviaDatabase", new object[] { Database,DBSel, Username, Password}, this.InviaDatabaseOperationCompleted, userState);
        }

        private void OnInviaDatabaseOperationCompleted(object arg)
        {
            if ((this.InviaDatabaseCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Completed event is raised with this instance as sender. Subscribers read the
                // bool result through InviaDatabaseCompletedEventArgs.
                this.InviaDatabaseCompleted(this, new InviaDatabaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/UploadMovimenti", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadMovimenti(int Database, string Username, string Password, ref string ErrorMsg, System.Data.DataSet DSMovimenti)
        {
            // ErrorMsg goes out at position 3, matching its place among the parameters. If its
            // value is null, that element is simply left out of the request.
            object[] results = this.Invoke("UploadMovimenti", new object[] { Database,Username, Password, ErrorMsg, DSMovimenti });
            // Out and ref values follow the return value in the result array in parameter order.
            // ErrorMsg is the only ref here, so it sits at index 1.
            ErrorMsg = ((string)(results[ 1 ]));
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The async form takes ErrorMsg by value because no caller variable can be updated after
        /// the method returns. The server's message comes back only through the event args'
        /// Results.
        /// </summary>
        public void UploadMovimentiAsync(int Database, string Username, string Password, string ErrorMsg, System.Data.DataSet DSMovimenti)
        {
            this.UploadMovimentiAsync(Database, Username, Password, ErrorMsg, DSMovimenti, null);
        }

        /// <summary>
        /// Parameters are the same as the blocking call, plus userState for matching the
        /// completion.
        /// </summary>
        public void UploadMovimentiAsync(int Database,string Username, string Password, string ErrorMsg, System.Data.DataSet DSMovimenti, object userState)
        {
            if ((this.UploadMovimentiOperationCompleted == null))
            {
                this.UploadMovimentiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadMovimentiOperationCompleted);
            }
            // The DataSet is serialized when the request is written, not at this call, so rows
            // changed before then may be sent in their changed form.
            this.InvokeAsync("UploadMovimenti", new object[] {Database, Username,Password,ErrorMsg,DSMovimenti}, this.UploadMovimentiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed upload to UploadMovimentiCompleted subscribers. Its Results array
        /// carries the bool at index 0 and ErrorMsg at index 1.
        /// </summary>
        private void OnUploadMovimentiOperationCompleted(object arg)
        {
            if ((this.UploadMovimentiCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadMovimentiCompleted(this, new UploadMovimentiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetCER", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCER(int Database, string Username,string Password, string Codice)
        {
            // The four arguments are sent in declaration order. Codice is the only value that
            // changes from call to call.
            object[] results = this.Invoke("GetCER", new object[] {Database,Username,Password,Codice });
            return ((bool)(results[0]));
        }
        
        public void GetCERAsync(int Database,string Username,string Password, string Codice)
        {
            // Forwards to the userState overload with null.
            this.GetCERAsync(Database, Username,Password,Codice, null);
        }
        
        public void GetCERAsync(int Database, string Username, string Password, string Codice, object userState)
        {
            // The callback field is filled on first use, so concurrent GetCER calls share one
            // delegate and are told apart only by userState.
            if ((this.GetCEROperationCompleted == null))
            {
                this.GetCEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCEROperationCompleted);
            }
            this.InvokeAsync("GetCER", new object[] { Database, Username, Password, Codice }, this.GetCEROperationCompleted, userState);
        }
        
        private void OnGetCEROperationCompleted(object arg)
        {
            if ((this.GetCERCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetCERCompletedEventArgs from the raw completion and raises
                // GetCERCompleted on the captured context.
                this.GetCERCompleted(this, new GetCERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetCERs", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCERs(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg,string CodDEP,string[] ListaPresenti)
        {
            // The array order has to match the parameter order exactly. ErrorMsg sits sixth, and
            // its value is sent as well as received.
            object[] results = this.Invoke("GetCERs", new object[] { Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, CodDEP ,ListaPresenti});
            // Only ErrorMsg is ref, so it is read from index 1. CodDEP and ListaPresenti go one
            // way and are not read back.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// ErrorMsg is taken by value here. Whatever the server returns for it is reachable only
        /// through the completion event.
        /// </summary>
        public void GetCERsAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg,string CodDEP, string[] ListaPresenti)
        {
            this.GetCERsAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg,CodDEP,ListaPresenti, null);
        }
        
        public void GetCERsAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string CodDEP, string[] ListaPresenti, object userState)
        {
            if ((this.GetCERsOperationCompleted == null))
            {
                this.GetCERsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCERsOperationCompleted);
            }
            // The argument layout is the same as the blocking call, so the server receives the
            // same request whichever form is used.
            this.InvokeAsync("GetCERs", new object[] { Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, CodDEP, ListaPresenti }, this.GetCERsOperationCompleted, userState);
        }
        
        private void OnGetCERsOperationCompleted(object arg)
        {
            if ((this.GetCERsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetCERsCompleted, whose event args read the DataSet and the returned
                // message from the Results array.
                this.GetCERsCompleted(this, new GetCERsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetDEP", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDEP(int Database, string Username, string Password, string Codice)
        {
            // Sends the credentials and Codice in declaration order.
            object[] results = this.Invoke("GetDEP", new object[] { Database, Username, Password, Codice });
            return ((bool)(results[0]));
        }
        
        public void GetDEPAsync(int Database, string Username, string Password, string Codice)
        {
            this.GetDEPAsync(Database, Username, Password, Codice, null);
        }
        
        public void GetDEPAsync(int Database, string Username, string Password, string Codice, object userState)
        {
            // Caches the completion delegate on the first async GetDEP call.
            if ((this.GetDEPOperationCompleted == null))
            {
                this.GetDEPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDEPOperationCompleted);
            }
            this.InvokeAsync("GetDEP", new object[] { Database, Username, Password, Codice }, this.GetDEPOperationCompleted, userState);
        }
        
        private void OnGetDEPOperationCompleted(object arg)
        {
            if ((this.GetDEPCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Error and Cancelled values from the raw completion reach subscribers
                // unchanged.
                this.GetDEPCompleted(this, new GetDEPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetDEPs", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDEPs(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg,string CodCER)
        {
            object[] results = this.Invoke("GetDEPs", new object[] { Database, Username, Password, F_Tipo, SearchStr, ErrorMsg,CodCER });
            // Ref and out values are numbered among themselves, not by parameter position:
            // ErrorMsg is the sixth parameter but the first ref, so it is read from index 1.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Both string parameters that follow SearchStr are passed by value in the async form.
        /// </summary>
        public void GetDEPsAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg,string CodCER)
        {
            this.GetDEPsAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg,CodCER, null);
        }
        
        public void GetDEPsAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string CodCER, object userState)
        {
            if ((this.GetDEPsOperationCompleted == null))
            {
                this.GetDEPsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDEPsOperationCompleted);
            }
            // The order here must stay the same as in the blocking GetDEPs invoke.
            this.InvokeAsync("GetDEPs", new object[] { Database, Username, Password, F_Tipo, SearchStr, ErrorMsg,CodCER }, this.GetDEPsOperationCompleted, userState);
        }
        
        private void OnGetDEPsOperationCompleted(object arg)
        {
            if ((this.GetDEPsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completed GetDEPs result to GetDEPsCompleted.
                this.GetDEPsCompleted(this, new GetDEPsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetAssDEP", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAssDEP(int Database, string Username, string Password, string CodCER)
        {
            // Sends the credentials and CodCER in declaration order.
            object[] results = this.Invoke("GetAssDEP", new object[] { Database, Username, Password, CodCER});
            // The cast gives null when the response has no return element.
            return ((string)(results[0]));
        }
        
        public void GetAssDEPAsync(int Database, string Username, string Password, string CodCER)
        {
            this.GetAssDEPAsync(Database, Username, Password, CodCER, null);
        }
        
        public void GetAssDEPAsync(int Database, string Username, string Password, string CodCER, object userState)
        {
            if ((this.GetAssDEPOperationCompleted == null))
            {
                this.GetAssDEPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssDEPOperationCompleted);
            }
            // Starts the request without blocking. The string result reaches subscribers through
            // GetAssDEPCompletedEventArgs.
            this.InvokeAsync("GetAssDEP", new object[] { Database, Username, Password, CodCER }, this.GetAssDEPOperationCompleted, userState);
        }
        
        private void OnGetAssDEPOperationCompleted(object arg)
        {
            if ((this.GetAssDEPCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssDEPCompleted(this, new GetAssDEPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetAssCER", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAssCER(int Database, string Username, string Password, string CodDEP)
        {
            // Sends the credentials and CodDEP in declaration order.
            object[] results = this.Invoke("GetAssCER", new object[] { Database, Username, Password, CodDEP});
            return ((string)(results[0]));
        }
        
        public void GetAssCERAsync(int Database, string Username, string Password, string CodDEP)
        {
            this.GetAssCERAsync(Database, Username, Password, CodDEP, null);
        }
        
        public void GetAssCERAsync(int Database, string Username, string Password, string CodDEP, object userState)
        {
            if ((this.GetAssCEROperationCompleted == null))
            {
                this.GetAssCEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssCEROperationCompleted);
            }
            // Uses the same argument layout as the blocking GetAssCER.
            this.InvokeAsync("GetAssCER", new object[] { Database,Username,Password,CodDEP }, this.GetAssCEROperationCompleted, userState);
        }
        
        private void OnGetAssCEROperationCompleted(object arg)
        {
            if ((this.GetAssCERCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssCERCompleted(this, new GetAssCERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/UploadCarichi", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadCarichi(int Database, string Username, string Password, ref string ErrorMsg, System.Data.DataSet DSMovimenti, System.Data.DataSet DSContCarichi)
        {
            // ErrorMsg is fourth in the sent array, ahead of both DataSets, matching the declared
            // parameters.
            object[] results = this.Invoke("UploadCarichi", new object[] { Database,Username, Password, ErrorMsg, DSMovimenti, DSContCarichi });
            // Neither DataSet is ref, so ErrorMsg is the only value read back after the bool.
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        public void UploadCarichiAsync(int Database,string Username, string Password, string ErrorMsg, System.Data.DataSet DSMovimenti, System.Data.DataSet DSContCarichi)
        {
            this.UploadCarichiAsync(Database, Username, Password, ErrorMsg, DSMovimenti, DSContCarichi, null);
        }
        
        /// <summary>
        /// The async form sends the same two DataSets in the same order. Only ErrorMsg changes from
        /// ref to by-value.
        /// </summary>
        public void UploadCarichiAsync(int Database, string Username, string Password, string ErrorMsg, System.Data.DataSet DSMovimenti, System.Data.DataSet DSContCarichi, object userState)
        {
            if ((this.UploadCarichiOperationCompleted == null))
            {
                this.UploadCarichiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadCarichiOperationCompleted);
            }
            this.InvokeAsync("UploadCarichi", new object[] { Database, Username,Password,ErrorMsg,DSMovimenti,DSContCarichi}, this.UploadCarichiOperationCompleted, userState);
        }
        
        private void OnUploadCarichiOperationCompleted(object arg)
        {
            if ((this.UploadCarichiCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UploadCarichiCompleted with the bool and the returned message in its
                // Results.
                this.UploadCarichiCompleted(this, new UploadCarichiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SetRegis", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetRegis(int Database, string Username, string Password, ref string ErrorMsg, int Tipo, string Id, string IdStruttur, System.DateTime Data, double Valore,double ValoreCont)
        {
            // Ten arguments are sent in declaration order. Valore and ValoreCont are both doubles,
            // so swapping them compiles silently.
            object[] results = this.Invoke("SetRegis", new object[] { Database,Username,Password, ErrorMsg, Tipo, Id, IdStruttur, Data, Valore,ValoreCont});
            // ErrorMsg is the only ref value, so it comes back at index 1.
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same values as the blocking call, with ErrorMsg by value.
        /// </summary>
        public void SetRegisAsync(int Database, string Username, string Password, string ErrorMsg, int Tipo, string Id, string IdStruttur, System.DateTime Data, double Valore,double ValoreCont)
        {
            this.SetRegisAsync(Database, Username, Password, ErrorMsg, Tipo, Id, IdStruttur, Data, Valore,ValoreCont, null);
        }

        public void SetRegisAsync(int Database, string Username, string Password, string ErrorMsg, int Tipo, string Id, string IdStruttur, System.DateTime Data, double Valore,double ValoreCont, object userState)
        {
            if ((this.SetRegisOperationCompleted == null))
            {
                this.SetRegisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRegisOperationCompleted);
            }
            // The DateTime is converted when the request is written, using its Kind, just as in
            // the blocking call.
            this.InvokeAsync("SetRegis", new object[] { Database, Username, Password, ErrorMsg, Tipo, Id, IdStruttur, Data, Valore,ValoreCont}, this.SetRegisOperationCompleted, userState);
        }
        
        private void OnSetRegisOperationCompleted(object arg)
        {
            if ((this.SetRegisCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completed SetRegis result to SetRegisCompleted.
                this.SetRegisCompleted(this, new SetRegisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SyncRegis", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool SyncRegis(int Database, string Username, string Password, ref string ErrorMsg, ref System.Data.DataSet DsReg)
		{
			// DsReg is sent as the last argument, after ErrorMsg.
			object[] results = this.Invoke("SyncRegis", new object[] { Database, Username, Password, ErrorMsg, DsReg });
			// There are two ref values here. ErrorMsg, the first, is at index 1.
			ErrorMsg = ((string)(results[1]));
			// DsReg, the second ref, is at index 2. For example, a response holding true, a
			// message and a set gives results [true, msg, set], and each is assigned in that
			// order.
			DsReg = ((System.Data.DataSet)(results[2]));
			// The bool is read last but comes from index 0. The order of the assignments does not
			// matter because each reads its own slot.
			return ((bool)(results[0]));
		}
        
		/// <summary>
		/// The async form cannot update the caller's DataSet variable. The server's DsReg exists
		/// only in the event args' Results, at index 2.
		/// </summary>
		public void SyncRegisAsync(int Database, string Username, string Password, string ErrorMsg, System.Data.DataSet DsReg)
        {
            this.SyncRegisAsync(Database, Username, Password, ErrorMsg, DsReg, null);
        }
        
		public void SyncRegisAsync(int Database, string Username, string Password, string ErrorMsg, System.Data.DataSet DsReg, object userState)
        {
            if ((this.SyncRegisOperationCompleted == null))
            {
                this.SyncRegisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncRegisOperationCompleted);
            }
			// Both ErrorMsg and DsReg are sent, as in the blocking call.
			this.InvokeAsync("SyncRegis",new object[] { Database, Username, Password, ErrorMsg, DsReg }, this.SyncRegisOperationCompleted, userState);
        }
        
        private void OnSyncRegisOperationCompleted(object arg)
        {
            if ((this.SyncRegisCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SyncRegisCompletedEventArgs receives the full Results array, so the returned
                // message and DataSet stay at indexes 1 and 2.
                this.SyncRegisCompleted(this, new SyncRegisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetForniRitiro", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet GetForniRitiro(int Database, string Username, string Password, int F_Tipo, string SearchStr, int type, ref string ErrorMsg)
		{
			// ErrorMsg is sent last, after type, matching the declared order.
			object[] results = this.Invoke("GetForniRitiro", new object[] { Database, Username, Password, F_Tipo, SearchStr, type, ErrorMsg });
			// As the only ref parameter, ErrorMsg comes back at index 1.
			ErrorMsg = ((string)(results[1]));
			return ((System.Data.DataSet)(results[0]));
		}
        
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetForniRitiroAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int type, string ErrorMsg)
        {
            this.GetForniRitiroAsync(Database, Username, Password, F_Tipo, SearchStr,type, ErrorMsg, null);
        }
        
		public void GetForniRitiroAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int type, string ErrorMsg, object userState)
        {
            if ((this.GetForniRitiroOperationCompleted == null))
            {
                this.GetForniRitiroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetForniRitiroOperationCompleted);
            }
			// The array keeps F_Tipo before SearchStr and type, exactly as in the blocking call.
			this.InvokeAsync("GetForniRitiro", new object[] { Database, Username, Password, F_Tipo, SearchStr,type, ErrorMsg }, this.GetForniRitiroOperationCompleted, userState);
        }
        
        private void OnGetForniRitiroOperationCompleted(object arg)
        {
            if ((this.GetForniRitiroCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetForniRitiroCompleted with the DataSet at index 0 of Results.
                this.GetForniRitiroCompleted(this, new GetForniRitiroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/InsertRitiroCER", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool InsertRitiroCER(int Database, string Username, string Password, string IdRichRitiro, int[] IdCers, ref string ErrMsg)
		{
			// The array follows the parameter order, with ErrMsg last. Unlike other operations
			// here, the message parameter is named ErrMsg.
			object[] results = this.Invoke("InsertRitiroCER", new object[] { Database, Username, Password, IdRichRitiro, IdCers, ErrMsg });
			// ErrMsg is the only ref value and comes back at index 1.
			ErrMsg = ((string)(results[1]));
			return ((bool)(results[0]));
		}
        
        /// <summary>
        /// ErrMsg is taken by value in the async form.
        /// </summary>
        public void InsertRitiroCERAsync(int Database, string Username, string Password, string IdRichRitiro, int[] IdCers, string ErrMsg)
        {
            this.InsertRitiroCERAsync(Database, Username, Password, IdRichRitiro,IdCers, ErrMsg, null);
        }
        
        public void InsertRitiroCERAsync(int Database, string Username, string Password, string IdRichRitiro, int[] IdCers, string ErrMsg, object userState)
        {
            if ((this.InsertRitiroCEROperationCompleted == null))
            {
                this.InsertRitiroCEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRitiroCEROperationCompleted);
            }
			// Sends the same six values as the blocking call.
			this.InvokeAsync("InsertRitiroCER", new object[] { Database, Username, Password, IdRichRitiro, IdCers, ErrMsg }, this.InsertRitiroCEROperationCompleted, userState);
        }
        
        private void OnInsertRitiroCEROperationCompleted(object arg)
        {
            if ((this.InsertRitiroCERCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises InsertRitiroCERCompleted for subscribers.
                this.InsertRitiroCERCompleted(this, new InsertRitiroCERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/DeleteRitiroCER", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteRitiroCER(int Database, string Username, string Password, string IdRichRitiro, int[] CERCol, ref string ErrMsg)
        {
            // Arguments go in declaration order, with the CERCol array fifth.
            object[] results = this.Invoke("DeleteRitiroCER", new object[] { Database,Username,Password,IdRichRitiro,CERCol,ErrMsg});
            // ErrMsg is read back from index 1, the first slot after the return value.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteRitiroCERAsync(int Database,string Username, string Password, string IdRichRitiro, int[] CERCol, string ErrMsg)
        {
            this.DeleteRitiroCERAsync(Database, Username, Password, IdRichRitiro, CERCol, ErrMsg, null);
        }
        
        /// <summary>
        /// The short overload reaches this method with a null userState.
        /// </summary>
        public void DeleteRitiroCERAsync(int Database, string Username, string Password, string IdRichRitiro, int[] CERCol, string ErrMsg, object userState)
        {
            if ((this.DeleteRitiroCEROperationCompleted == null))
            {
                this.DeleteRitiroCEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRitiroCEROperationCompleted);
            }
            // The argument array is laid out the same way as in the blocking DeleteRitiroCER.
            this.InvokeAsync("DeleteRitiroCER", new object[] { Database, Username, Password, IdRichRitiro, CERCol, ErrMsg }, this.DeleteRitiroCEROperationCompleted, userState);
        }
        
        private void OnDeleteRitiroCEROperationCompleted(object arg)
        {
            if ((this.DeleteRitiroCERCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeleteRitiroCERCompleted. This is the last of the per-operation
                // completion handlers, and it follows the same null-subscriber rule as the others.
                this.DeleteRitiroCERCompleted(this, new DeleteRitiroCERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
