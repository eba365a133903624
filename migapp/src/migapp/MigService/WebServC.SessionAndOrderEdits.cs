/*
 * Wraps each remote SOAP operation in three parts that share one pattern: a blocking method that
 * calls Invoke and unpacks the returned object array, two Async overloads that call InvokeAsync,
 * and a private handler that turns the framework's InvokeCompletedEventArgs into an
 * operation-specific event args object. In every returned array, index 0 holds the operation's
 * return value. The following indices hold the ref parameters in declaration order, so each
 * blocking method overwrites its ref arguments with server values before returning. The Async
 * overloads take ref values by value and report results only through the matching Completed event,
 * so callers must subscribe before starting the call. Each operation keeps its own callback field,
 * created on the first async call and reused afterwards.
 */
namespace migapp.MigService {
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Carries MsgError both ways: the caller's value goes into the request, and the server's
        /// value replaces it on return. The DataSet is the main result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetLog", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLog(ref string MsgError) {
            // Invoke finds its serialization data by this method-name string, so the string must
            // equal the C# method name exactly. The array must follow the parameter order.
            object[] results = this.Invoke("GetLog", new object[] {
                        MsgError});
            // With one ref parameter, MsgError sits at index 1. The caller's variable is
            // overwritten on every successful return, even when the server sends null.
            MsgError = ((string)(results[1]));
            // This is a reference cast, so a null element gives the caller a null DataSet instead
            // of throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState, so handlers see null in UserState and cannot tell overlapping
        /// GetLog calls apart by it.
        /// </summary>
        public void GetLogAsync(string MsgError) {
            this.GetLogAsync(MsgError, null);
        }
        
        /// <summary>
        /// Passing a distinct userState lets a handler match each completion to the call that
        /// started it, because the same object comes back in the event args.
        /// </summary>
        public void GetLogAsync(string MsgError, object userState) {
            if ((this.GetLogOperationCompleted == null)) {
                // Created once per client instance on first use and reused afterwards, so repeated
                // calls share one delegate pointing at the private handler.
                this.GetLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLogOperationCompleted);
            }
            // MsgError is sent by value. The server's updated message reaches only the completion
            // event, never the caller's variable.
            this.InvokeAsync("GetLog", new object[] {
                        MsgError}, this.GetLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's InvokeCompletedEventArgs when the request finishes, fails or is
        /// cancelled. The completion is posted through the synchronization context captured when
        /// InvokeAsync was called.
        /// </summary>
        private void OnGetLogOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped without notice, including any exception
            // carried in Error.
            if ((this.GetLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; reading a typed
                // result from them is left to GetLogCompletedEventArgs.
                this.GetLogCompleted(this, new GetLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the server's int for the given database number and version string, and refreshes
        /// ErrorMsg from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/CheckVersion", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckVersion(int Database, string APP_VerSTR, ref string ErrorMsg) {
            // The order Database, APP_VerSTR, ErrorMsg must match the parameter list, since values
            // are bound to parameters by position.
            object[] results = this.Invoke("CheckVersion", new object[] {
                        Database,
                        APP_VerSTR,
                        ErrorMsg});
            // Assigned before the return value is unboxed, so ErrorMsg already holds the server
            // text if the next cast throws.
            ErrorMsg = ((string)(results[1]));
            // Unboxing needs a boxed int in results[0]; a null element throws rather than yielding
            // 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null state on to the full overload.
        /// </summary>
        public void CheckVersionAsync(int Database, string APP_VerSTR, string ErrorMsg) {
            this.CheckVersionAsync(Database, APP_VerSTR, ErrorMsg, null);
        }
        
        public void CheckVersionAsync(int Database, string APP_VerSTR, string ErrorMsg, object userState) {
            // One callback per operation, built on the first async call to this operation.
            if ((this.CheckVersionOperationCompleted == null)) {
                this.CheckVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVersionOperationCompleted);
            }
            // ErrorMsg travels out as a plain value. Its server copy and the int result are
            // available only from the CheckVersionCompleted event.
            this.InvokeAsync("CheckVersion", new object[] {
                        Database,
                        APP_VerSTR,
                        ErrorMsg}, this.CheckVersionOperationCompleted, userState);
        }
        
        private void OnCheckVersionOperationCompleted(object arg) {
            // Without a handler, the int result and any error are lost.
            if ((this.CheckVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array handed on has the same layout as in the blocking call: the
                // return value at 0 and ErrorMsg at 1.
                this.CheckVersionCompleted(this, new CheckVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no inputs and returns a single string. There is no ref error text, so a server
        /// fault reaches the caller as an exception thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetHexLogin", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetHexLogin() {
            // An empty array, not null, matches the operation's empty parameter list.
            object[] results = this.Invoke("GetHexLogin", new object[0]);
            // A nil element becomes null through this reference cast, so callers should check it
            // before using the string.
            return ((string)(results[0]));
        }
        
        public void GetHexLoginAsync() {
            this.GetHexLoginAsync(null);
        }
        
        /// <summary>
        /// The state object passed here comes back unchanged in the completion event args.
        /// </summary>
        public void GetHexLoginAsync(object userState) {
            if ((this.GetHexLoginOperationCompleted == null)) {
                this.GetHexLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHexLoginOperationCompleted);
            }
            // The same empty argument array as the blocking call is sent, since there is nothing
            // to serialize.
            this.InvokeAsync("GetHexLogin", new object[0], this.GetHexLoginOperationCompleted, userState);
        }
        
        private void OnGetHexLoginOperationCompleted(object arg) {
            // The result is dropped when nobody listens to GetHexLoginCompleted.
            if ((this.GetHexLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHexLoginCompleted(this, new GetHexLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A parameterless call returning a bool. Like GetHexLogin it has no error string, so
        /// problems reach the caller as exceptions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/HelloWorld", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            // The unboxing cast requires a boxed bool; it does not map a null element to false.
            return ((bool)(results[0]));
        }
        
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        public void HelloWorldAsync(object userState) {
            // The callback is built lazily, following the same pattern as the other operations.
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a database number, credentials and ErrorMsg. A DataSet and a refreshed ErrorMsg
        /// come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/Autentica", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Autentica(int Database, string Username, string Password, ref string ErrorMsg) {
            // Username and Password are placed in the message as given; this method does not
            // transform them.
            object[] results = this.Invoke("Autentica", new object[] {
                        Database,
                        Username,
                        Password,
                        ErrorMsg});
            // The server's message replaces the caller's value, so text from an earlier call is
            // not left in place after a successful return.
            ErrorMsg = ((string)(results[1]));
            // A null DataSet passes through as null, which callers must handle separately from the
            // message.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void AutenticaAsync(int Database, string Username, string Password, string ErrorMsg) {
            this.AutenticaAsync(Database, Username, Password, ErrorMsg, null);
        }
        
        /// <summary>
        /// The full overload; the userState given here is what the AutenticaCompleted handler
        /// receives.
        /// </summary>
        public void AutenticaAsync(int Database, string Username, string Password, string ErrorMsg, object userState) {
            if ((this.AutenticaOperationCompleted == null)) {
                this.AutenticaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutenticaOperationCompleted);
            }
            // The same four values as the blocking call are sent. The DataSet and message arrive
            // only via the AutenticaCompleted event.
            this.InvokeAsync("Autentica", new object[] {
                        Database,
                        Username,
                        Password,
                        ErrorMsg}, this.AutenticaOperationCompleted, userState);
        }
        
        private void OnAutenticaOperationCompleted(object arg) {
            // Completions with no subscriber are discarded, including those carrying an exception.
            if ((this.AutenticaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutenticaCompleted(this, new AutenticaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Exchanges a byte payload with the server. Per the XmlElement attributes, Dsbyte and the
        /// return value are written as base64 text, so n bytes take about 4n/3 characters; for
        /// example, 300 bytes become 400 characters. LstIdManAperte goes out as a string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/Sincronizza", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Sincronizza(int Database, string Username, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Dsbyte, string[] LstIdManAperte, ref int ErrorCode, ref string ErrorMessage) {
            
            // All seven values are sent, including the current ErrorCode and ErrorMessage, because
            // ref parameters are inputs as well as outputs.
            object[] results = this.Invoke("Sincronizza", new object[] {
                        Database,
                        Username,
                        Password,
                        Dsbyte,
                        LstIdManAperte,
                        ErrorCode,
                        ErrorMessage});
            // Ref outputs follow the parameter order: ErrorCode at index 1, then ErrorMessage at
            // index 2. results[1] must be a boxed int, or the unboxing throws.
            ErrorCode = ((int)(results[1]));
            ErrorMessage = ((string)(results[2]));
            // byte[] is a reference type, so a null payload reaches the caller as null, not as an
            // empty array.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// ErrorCode and ErrorMessage are plain values in this overload, and the forwarded state is
        /// null.
        /// </summary>
        public void SincronizzaAsync(int Database, string Username, string Password, byte[] Dsbyte, string[] LstIdManAperte, int ErrorCode, string ErrorMessage) {
            this.SincronizzaAsync(Database, Username, Password, Dsbyte, LstIdManAperte, ErrorCode, ErrorMessage, null);
        }
        
        public void SincronizzaAsync(int Database, string Username, string Password, byte[] Dsbyte, string[] LstIdManAperte, int ErrorCode, string ErrorMessage, object userState) {
            if ((this.SincronizzaOperationCompleted == null)) {
                this.SincronizzaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSincronizzaOperationCompleted);
            }
            // The argument array matches the blocking call element for element, so both paths send
            // the same message body.
            this.InvokeAsync("Sincronizza", new object[] {
                        Database,
                        Username,
                        Password,
                        Dsbyte,
                        LstIdManAperte,
                        ErrorCode,
                        ErrorMessage}, this.SincronizzaOperationCompleted, userState);
        }
        
        private void OnSincronizzaOperationCompleted(object arg) {
            // When SincronizzaCompleted has no handler, the returned payload is lost.
            if ((this.SincronizzaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is passed through so handlers can tell a cancelled call from one whose
                // Error is set.
                this.SincronizzaCompleted(this, new SincronizzaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a decimal for the given IdStorico, which is a string in this call, and
        /// overwrites both DataRilev and ErrorMsg from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetContatorValueFromServ", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetContatorValueFromServ(int Database, string Username, string Password, string IdStorico, ref System.DateTime DataRilev, ref string ErrorMsg) {
            // DataRilev is sent as well, because ref values go into the request before being read
            // back.
            object[] results = this.Invoke("GetContatorValueFromServ", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataRilev,
                        ErrorMsg});
            // results[1] must hold a boxed DateTime. The caller's DataRilev is replaced with it,
            // so its earlier value does not survive the call.
            DataRilev = ((System.DateTime)(results[1]));
            // ErrorMsg is the third element because it follows DataRilev in the parameter list.
            ErrorMsg = ((string)(results[2]));
            // Unboxing requires exactly a boxed decimal; a boxed double or int would throw rather
            // than convert.
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// DataRilev is only an input here; the server's date reaches the handler through the
        /// completion event.
        /// </summary>
        public void GetContatorValueFromServAsync(int Database, string Username, string Password, string IdStorico, System.DateTime DataRilev, string ErrorMsg) {
            this.GetContatorValueFromServAsync(Database, Username, Password, IdStorico, DataRilev, ErrorMsg, null);
        }
        
        public void GetContatorValueFromServAsync(int Database, string Username, string Password, string IdStorico, System.DateTime DataRilev, string ErrorMsg, object userState) {
            // The callback is created on first use and shared by later meter-value calls on this
            // instance.
            if ((this.GetContatorValueFromServOperationCompleted == null)) {
                this.GetContatorValueFromServOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContatorValueFromServOperationCompleted);
            }
            this.InvokeAsync("GetContatorValueFromServ", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataRilev,
                        ErrorMsg}, this.GetContatorValueFromServOperationCompleted, userState);
        }
        
        private void OnGetContatorValueFromServOperationCompleted(object arg) {
            if ((this.GetContatorValueFromServCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results unchanged: the decimal at 0, DataRilev at 1 and
                // ErrorMsg at 2.
                this.GetContatorValueFromServCompleted(this, new GetContatorValueFromServCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an integer IdStorico with an int array of IdTipOp values and returns the server's
        /// bool. ErrorMsg is refreshed from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/InsertStoTipOp", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertStoTipOp(int Database, string Username, string Password, int IdStorico, int[] IdTipOp, ref string ErrorMsg) {
            // The IdTipOp array is sent as it stands; this method checks neither its length nor
            // whether it is null.
            object[] results = this.Invoke("InsertStoTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOp,
                        ErrorMsg});
            // ErrorMsg is updated before the bool is unboxed, so it holds the reply's text even if
            // the cast below throws on a null element.
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void InsertStoTipOpAsync(int Database, string Username, string Password, int IdStorico, int[] IdTipOp, string ErrorMsg) {
            this.InsertStoTipOpAsync(Database, Username, Password, IdStorico, IdTipOp, ErrorMsg, null);
        }
        
        public void InsertStoTipOpAsync(int Database, string Username, string Password, int IdStorico, int[] IdTipOp, string ErrorMsg, object userState) {
            if ((this.InsertStoTipOpOperationCompleted == null)) {
                this.InsertStoTipOpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertStoTipOpOperationCompleted);
            }
            // Sends the same six values as the blocking call; the bool and message come back via
            // InsertStoTipOpCompleted.
            this.InvokeAsync("InsertStoTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOp,
                        ErrorMsg}, this.InsertStoTipOpOperationCompleted, userState);
        }
        
        private void OnInsertStoTipOpOperationCompleted(object arg) {
            if ((this.InsertStoTipOpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertStoTipOpCompleted(this, new InsertStoTipOpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same parameters as InsertStoTipOp, but IdTipOp is a string array here. Ids
        /// held as ints must be formatted as text first; for example, 12 becomes "12".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/DeleteStoTipOp", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteStoTipOp(int Database, string Username, string Password, int IdStorico, string[] IdTipOp, ref string ErrorMsg) {
            // IdTipOp stays fifth in the array, after IdStorico, matching the declared parameters.
            object[] results = this.Invoke("DeleteStoTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOp,
                        ErrorMsg});
            // Only ErrorMsg comes back besides the bool, at index 1.
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteStoTipOpAsync(int Database, string Username, string Password, int IdStorico, string[] IdTipOp, string ErrorMsg) {
            this.DeleteStoTipOpAsync(Database, Username, Password, IdStorico, IdTipOp, ErrorMsg, null);
        }
        
        public void DeleteStoTipOpAsync(int Database, string Username, string Password, int IdStorico, string[] IdTipOp, string ErrorMsg, object userState) {
            if ((this.DeleteStoTipOpOperationCompleted == null)) {
                this.DeleteStoTipOpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteStoTipOpOperationCompleted);
            }
            // The string ids go out exactly as given, in the same order as in the blocking form.
            this.InvokeAsync("DeleteStoTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOp,
                        ErrorMsg}, this.DeleteStoTipOpOperationCompleted, userState);
        }
        
        private void OnDeleteStoTipOpOperationCompleted(object arg) {
            // A missing handler means the delete outcome is not reported anywhere.
            if ((this.DeleteStoTipOpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteStoTipOpCompleted(this, new DeleteStoTipOpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a string array rather than a bool, taking an int array of IdCodLavor values for
        /// one IdStorico. ErrorMsg is refreshed from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/InsertStoLavors", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] InsertStoLavors(int Database, string Username, string Password, int IdStorico, int[] IdCodLavor, ref string ErrorMsg) {
            // IdCodLavor is fifth, matching the method's parameter order, as positional binding
            // requires.
            object[] results = this.Invoke("InsertStoLavors", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdCodLavor,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            // This reference cast lets a null array through, so callers should check the result
            // before iterating it.
            return ((string[])(results[0]));
        }
        
        public void InsertStoLavorsAsync(int Database, string Username, string Password, int IdStorico, int[] IdCodLavor, string ErrorMsg) {
            this.InsertStoLavorsAsync(Database, Username, Password, IdStorico, IdCodLavor, ErrorMsg, null);
        }
        
        public void InsertStoLavorsAsync(int Database, string Username, string Password, int IdStorico, int[] IdCodLavor, string ErrorMsg, object userState) {
            if ((this.InsertStoLavorsOperationCompleted == null)) {
                this.InsertStoLavorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertStoLavorsOperationCompleted);
            }
            // The string array result and the message are available only from
            // InsertStoLavorsCompleted.
            this.InvokeAsync("InsertStoLavors", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdCodLavor,
                        ErrorMsg}, this.InsertStoLavorsOperationCompleted, userState);
        }
        
        private void OnInsertStoLavorsOperationCompleted(object arg) {
            if ((this.InsertStoLavorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertStoLavorsCompleted(this, new InsertStoLavorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Of the twelve parameters, MsgErr, RealIdStorico, RealAlfDoc and RealNumDoc are ref and
        /// are rewritten from the reply. DS, IdCausale and data are sent only. IdSto is passed as a
        /// string, whereas RealIdStorico comes back as an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/ChangeResp", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeResp(int Database, string Username, string Password, string IdSto, string NewIdAnaPers, System.Data.DataSet DS, ref string MsgErr, ref int RealIdStorico, ref string RealAlfDoc, ref int RealNumDoc, string IdCausale, System.DateTime data) {
            // All twelve values go out in declaration order, ref ones included. IdCausale and data
            // come after the ref group, at 0-based positions 10 and 11.
            object[] results = this.Invoke("ChangeResp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdSto,
                        NewIdAnaPers,
                        DS,
                        MsgErr,
                        RealIdStorico,
                        RealAlfDoc,
                        RealNumDoc,
                        IdCausale,
                        data});
            // Only ref parameters come back, so the indexes skip DS, IdCausale and data: 0 is the
            // bool, then MsgErr at 1, RealIdStorico at 2, RealAlfDoc at 3 and RealNumDoc at 4.
            MsgErr = ((string)(results[1]));
            // Unboxing requires a boxed int here. If it throws, MsgErr is already updated, while
            // RealAlfDoc and RealNumDoc keep the caller's values.
            RealIdStorico = ((int)(results[2]));
            RealAlfDoc = ((string)(results[3]));
            RealNumDoc = ((int)(results[4]));
            // The bool is read last, after every ref output has been written back.
            return ((bool)(results[0]));
        }
        
        public void ChangeRespAsync(int Database, string Username, string Password, string IdSto, string NewIdAnaPers, System.Data.DataSet DS, string MsgErr, int RealIdStorico, string RealAlfDoc, int RealNumDoc, string IdCausale, System.DateTime data) {
            this.ChangeRespAsync(Database, Username, Password, IdSto, NewIdAnaPers, DS, MsgErr, RealIdStorico, RealAlfDoc, RealNumDoc, IdCausale, data, null);
        }
        
        public void ChangeRespAsync(int Database, string Username, string Password, string IdSto, string NewIdAnaPers, System.Data.DataSet DS, string MsgErr, int RealIdStorico, string RealAlfDoc, int RealNumDoc, string IdCausale, System.DateTime data, object userState) {
            if ((this.ChangeRespOperationCompleted == null)) {
                this.ChangeRespOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeRespOperationCompleted);
            }
            // The async request carries the same twelve values; the four outputs reach handlers
            // only through ChangeRespCompleted.
            this.InvokeAsync("ChangeResp", new object[] {
                        Database,
                        Username,
                        Password,
                        IdSto,
                        NewIdAnaPers,
                        DS,
                        MsgErr,
                        RealIdStorico,
                        RealAlfDoc,
                        RealNumDoc,
                        IdCausale,
                        data}, this.ChangeRespOperationCompleted, userState);
        }
        
        private void OnChangeRespOperationCompleted(object arg) {
            if ((this.ChangeRespCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array handed on keeps the five-element layout described for the
                // blocking call.
                this.ChangeRespCompleted(this, new ChangeRespCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends IdStorico and IdCausale as strings with a start DateTime, returns the server's
        /// bool and refreshes ErrMsg.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SospendiMan", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SospendiMan(int Database, string Username, string Password, string IdStorico, string IdCausale, System.DateTime DataIni, ref string ErrMsg) {
            // DataIni is sixth and ErrMsg seventh, mirroring the parameter list.
            object[] results = this.Invoke("SospendiMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdCausale,
                        DataIni,
                        ErrMsg});
            // ErrMsg takes the server's text at index 1 before the bool is unboxed.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SospendiManAsync(int Database, string Username, string Password, string IdStorico, string IdCausale, System.DateTime DataIni, string ErrMsg) {
            this.SospendiManAsync(Database, Username, Password, IdStorico, IdCausale, DataIni, ErrMsg, null);
        }
        
        public void SospendiManAsync(int Database, string Username, string Password, string IdStorico, string IdCausale, System.DateTime DataIni, string ErrMsg, object userState) {
            if ((this.SospendiManOperationCompleted == null)) {
                this.SospendiManOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSospendiManOperationCompleted);
            }
            // DataIni is serialized as it stands; this method does no time-zone conversion.
            this.InvokeAsync("SospendiMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdCausale,
                        DataIni,
                        ErrMsg}, this.SospendiManOperationCompleted, userState);
        }
        
        private void OnSospendiManOperationCompleted(object arg) {
            if ((this.SospendiManCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args are built only when a handler is attached.
                this.SospendiManCompleted(this, new SospendiManCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an end DateTime, DataFin, but no IdCausale, and returns the same bool plus ErrMsg
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/RiprendiMan", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RiprendiMan(int Database, string Username, string Password, string IdStorico, System.DateTime DataFin, ref string ErrMsg) {
            // Six values in parameter order, with DataFin fifth and ErrMsg last.
            object[] results = this.Invoke("RiprendiMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataFin,
                        ErrMsg});
            ErrMsg = ((string)(results[1]));
            // A null results[0] makes this unboxing cast throw; ErrMsg has already been written by
            // then.
            return ((bool)(results[0]));
        }
        
        public void RiprendiManAsync(int Database, string Username, string Password, string IdStorico, System.DateTime DataFin, string ErrMsg) {
            this.RiprendiManAsync(Database, Username, Password, IdStorico, DataFin, ErrMsg, null);
        }
        
        public void RiprendiManAsync(int Database, string Username, string Password, string IdStorico, System.DateTime DataFin, string ErrMsg, object userState) {
            if ((this.RiprendiManOperationCompleted == null)) {
                this.RiprendiManOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRiprendiManOperationCompleted);
            }
            // DataFin and ErrMsg are sent by value; the reply arrives through
            // RiprendiManCompleted.
            this.InvokeAsync("RiprendiMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataFin,
                        ErrMsg}, this.RiprendiManOperationCompleted, userState);
        }
        
        private void OnRiprendiManOperationCompleted(object arg) {
            if ((this.RiprendiManCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RiprendiManCompleted(this, new RiprendiManCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet for the given idAnaPers and IdStorico strings. It has no ref error
        /// text, so server faults reach the caller as exceptions from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetStoOper", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStoOper(int Database, string Username, string Password, string idAnaPers, string IdStorico) {
            // Five plain inputs, with idAnaPers before IdStorico as declared.
            object[] results = this.Invoke("GetStoOper", new object[] {
                        Database,
                        Username,
                        Password,
                        idAnaPers,
                        IdStorico});
            // Only results[0] is read because the operation declares no ref parameters.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetStoOperAsync(int Database, string Username, string Password, string idAnaPers, string IdStorico) {
            this.GetStoOperAsync(Database, Username, Password, idAnaPers, IdStorico, null);
        }
        
        public void GetStoOperAsync(int Database, string Username, string Password, string idAnaPers, string IdStorico, object userState) {
            if ((this.GetStoOperOperationCompleted == null)) {
                this.GetStoOperOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoOperOperationCompleted);
            }
            // With no ref values, the completion carries just the DataSet in Results.
            this.InvokeAsync("GetStoOper", new object[] {
                        Database,
                        Username,
                        Password,
                        idAnaPers,
                        IdStorico}, this.GetStoOperOperationCompleted, userState);
        }
        
        private void OnGetStoOperOperationCompleted(object arg) {
            if ((this.GetStoOperCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoOperCompleted(this, new GetStoOperCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends three integer ids and DataRic and returns the server's bool; ErrorMsg is refreshed
        /// from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/NewReqRecentExist", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NewReqRecentExist(int Database, string Username, string Password, int IdStruttur, int F_TipMan, int IdGuasto, System.DateTime DataRic, ref string ErrorMsg)
        {
            // Eight values in declaration order, with ErrorMsg last as the only ref parameter.
            object[] results = this.Invoke("NewReqRecentExist", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        F_TipMan,
                        IdGuasto,
                        DataRic,
                        ErrorMsg});
            // The message is written back first; the bool is unboxed afterwards and throws if
            // results[0] is null.
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        public void NewReqRecentExistAsync(int Database, string Username, string Password, int IdStruttur, int F_TipMan, int IdGuasto, System.DateTime DataRic, string ErrorMsg)
        {
            // Forwards a null state, like the other short overloads.
            this.NewReqRecentExistAsync(Database, Username, Password, IdStruttur, F_TipMan, IdGuasto, DataRic, ErrorMsg, null);
        }

        public void NewReqRecentExistAsync(int Database, string Username, string Password, int IdStruttur, int F_TipMan, int IdGuasto, System.DateTime DataRic, string ErrorMsg, object userState)
        {
            if ((this.NewReqRecentExistOperationCompleted == null))
            {
                // The delegate is created once and reused by every later async call of this
                // operation.
                this.NewReqRecentExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewReqRecentExistOperationCompleted);
            }
            // Sends the same eight values as the blocking call; the bool reaches handlers through
            // NewReqRecentExistCompleted.
            this.InvokeAsync("NewReqRecentExist", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        F_TipMan,
                        IdGuasto,
                        DataRic,
                        ErrorMsg}, this.NewReqRecentExistOperationCompleted, userState);
        }

        private void OnNewReqRecentExistOperationCompleted(object arg)
        {
            // With no handler attached, the answer is discarded.
            if ((this.NewReqRecentExistCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raw Results, Error, Cancelled and UserState pass through, so a handler can see a
                // failed call in Error.
                this.NewReqRecentExistCompleted(this, new NewReqRecentExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
