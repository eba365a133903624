/*
 * Exposes the operations of a SOAP service as methods on one client class, each in a blocking form
 * and an event-based asynchronous form. A blocking method packs its arguments into an object array
 * in signature order and passes it to Invoke. It then reads the returned array: slot 0 holds the
 * return value and the later slots hold the ref parameters in order. An asynchronous call goes
 * through an overload that takes userState, lazily creates a per-operation SendOrPostCallback and
 * calls InvokeAsync. A private handler then raises that operation's Completed event. Every call
 * carries Database, Username and Password, and the client keeps nothing between calls.
 */
#pragma warning disable 1591

namespace migapp.MigService {
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The action string is sent as the SOAPAction header. Literal with Wrapped means the
        /// request body is one element named after the operation, in RequestNamespace, with one
        /// child element per parameter in signature order. The reply is read as one element in
        /// ResponseNamespace. The action, the operation name and the namespaces must all match what
        /// the service expects, so renaming any of them breaks the call even though the code still
        /// compiles.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetSimpleContenitori", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSimpleContenitori(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg) {
            // Invoke looks up this method's serialization metadata by the name it is given and
            // maps the array onto the parameters by position. The string must therefore equal the
            // method name, and the array must follow the signature order; swapping two string
            // entries would send each value under the other's element. ErrorMsg is also sent in
            // the request because it is a ref parameter. A SOAP fault or a transport failure is
            // thrown out of Invoke, so in that case ErrorMsg keeps its old value.
            object[] results = this.Invoke("GetSimpleContenitori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg});
            // The returned array holds the return value followed only by the ref parameters, so
            // ErrorMsg is slot 1. Example: results {dataset, "no rows"} sets ErrorMsg to "no
            // rows", and the dataset is still returned.
            ErrorMsg = ((string)(results[1]));
            // If the reply has no DataSet element, the slot is null and the cast passes null
            // through without throwing. Callers therefore get null rather than an exception and
            // must test for it before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload. ErrorMsg is taken by value here because
        /// the call returns before the reply arrives, so the service's error text reaches the
        /// caller only through the GetSimpleContenitoriCompleted event.
        /// </summary>
        public void GetSimpleContenitoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg) {
            this.GetSimpleContenitoriAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, null);
        }
        
        public void GetSimpleContenitoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, object userState) {
            // The callback is built on the first asynchronous call and kept in a field, and later
            // calls reuse the same delegate. Each operation has its own field and handler, so a
            // completion cannot be routed to another operation's event.
            if ((this.GetSimpleContenitoriOperationCompleted == null)) {
                this.GetSimpleContenitoriOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSimpleContenitoriOperationCompleted);
            }
            // InvokeAsync returns at once and sends the same argument array the blocking call
            // would. When the reply or an error comes back, the stored callback runs with an
            // InvokeCompletedEventArgs that also carries userState. A caller with several requests
            // in flight can tell the replies apart by passing a different userState with each
            // request.
            this.InvokeAsync("GetSimpleContenitori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg}, this.GetSimpleContenitoriOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous call finishes, whether it succeeded, failed or was cancelled.
        /// If nothing is subscribed to GetSimpleContenitoriCompleted, the outcome, including any
        /// error, is dropped without notice.
        /// </summary>
        private void OnGetSimpleContenitoriOperationCompleted(object arg) {
            if ((this.GetSimpleContenitoriCompleted != null)) {
                // InvokeAsync gives its callback an InvokeCompletedEventArgs, so the cast is
                // unconditional. The raw Results array has the same layout as in the blocking
                // call: the DataSet in slot 0 and ErrorMsg in slot 1.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSimpleContenitoriCompleted(this, new GetSimpleContenitoriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding style as GetSimpleContenitori; only the action and the operation name
        /// differ.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetOperatori", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOperatori(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg) {
            // Same argument shape as GetSimpleContenitori: six entries in signature order, with
            // ErrorMsg sent in the request and read back from the reply.
            object[] results = this.Invoke("GetOperatori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg});
            // When the service both fills ErrorMsg and returns a DataSet, the caller receives
            // both. This method does not choose between them, so any rule about which one wins
            // belongs to the caller.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload; the null userState it passes is what the completion handler later
        /// hands to GetOperatoriCompletedEventArgs.
        /// </summary>
        public void GetOperatoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg) {
            this.GetOperatoriAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, null);
        }
        
        public void GetOperatoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, object userState) {
            // The field stays null until the first asynchronous GetOperatori call on this client
            // instance.
            if ((this.GetOperatoriOperationCompleted == null)) {
                this.GetOperatoriOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOperatoriOperationCompleted);
            }
            // This operation name must match the blocking method's name, because InvokeAsync uses
            // it for the same metadata lookup that Invoke does.
            this.InvokeAsync("GetOperatori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg}, this.GetOperatoriOperationCompleted, userState);
        }
        
        private void OnGetOperatoriOperationCompleted(object arg) {
            // If no handler is attached to GetOperatoriCompleted, the reply is discarded. A caller
            // that needs ErrorMsg from an asynchronous call must therefore subscribe before
            // calling GetOperatoriAsync.
            if ((this.GetOperatoriCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOperatoriCompleted(this, new GetOperatoriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the two lookups above, under its own action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetCausaliS", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCausaliS(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg) {
            // GetCausaliS takes exactly the same arguments as GetSimpleContenitori and
            // GetOperatori, so a call routed to the wrong one still compiles and runs. Only the
            // operation name string decides which service operation answers.
            object[] results = this.Invoke("GetCausaliS", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg});
            // Example: results {dataset, "bad filter"} sets ErrorMsg to "bad filter", and the
            // dataset is still returned even though an error text is present.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetCausaliSAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg) {
            this.GetCausaliSAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, null);
        }
        
        public void GetCausaliSAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, object userState) {
            // The field belongs to the client instance, so a newly constructed client starts with
            // it null and builds its own callback.
            if ((this.GetCausaliSOperationCompleted == null)) {
                this.GetCausaliSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCausaliSOperationCompleted);
            }
            this.InvokeAsync("GetCausaliS", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg}, this.GetCausaliSOperationCompleted, userState);
        }
        
        private void OnGetCausaliSOperationCompleted(object arg) {
            // Within this class, GetCausaliSCompleted is raised only here, and only if it has a
            // subscriber.
            if ((this.GetCausaliSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCausaliSCompleted(this, new GetCausaliSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetOdlMisure", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOdlMisure(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, ref string ErrorMsg) {
            // Seven entries: idStruttur sits between SearchStr and ErrorMsg, matching the
            // signature. Because idStruttur is input only, it does not appear in the results
            // array, so ErrorMsg stays in slot 1, just as in the six-argument lookups.
            object[] results = this.Invoke("GetOdlMisure", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        idStruttur,
                        ErrorMsg});
            // Example: a call with idStruttur 12 sends seven values, while results holds only two,
            // {dataset, message}; only slot 1 is copied back into ErrorMsg.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The async form keeps idStruttur in the same position before ErrorMsg, so positional
        /// arguments written for the blocking form line up once the ref keyword is dropped.
        /// </summary>
        public void GetOdlMisureAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, string ErrorMsg) {
            this.GetOdlMisureAsync(Database, Username, Password, F_Tipo, SearchStr, idStruttur, ErrorMsg, null);
        }
        
        public void GetOdlMisureAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, string ErrorMsg, object userState) {
            if ((this.GetOdlMisureOperationCompleted == null)) {
                this.GetOdlMisureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOdlMisureOperationCompleted);
            }
            // The argument order must mirror the blocking GetOdlMisure exactly, because both paths
            // use the same operation metadata.
            this.InvokeAsync("GetOdlMisure", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        idStruttur,
                        ErrorMsg}, this.GetOdlMisureOperationCompleted, userState);
        }
        
        private void OnGetOdlMisureOperationCompleted(object arg) {
            // Completion is reported through GetOdlMisureCompleted only when that event has
            // subscribers.
            if ((this.GetOdlMisureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOdlMisureCompleted(this, new GetOdlMisureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetOdlContatori", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOdlContatori(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, ref string ErrorMsg) {
            // Same shape as GetOdlMisure, including idStruttur before ErrorMsg. The two differ
            // only in operation name and action, so the compiler cannot catch a call made to the
            // wrong one.
            object[] results = this.Invoke("GetOdlContatori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        idStruttur,
                        ErrorMsg});
            // ErrorMsg comes from slot 1; idStruttur is not sent back.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetOdlContatoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, string ErrorMsg) {
            this.GetOdlContatoriAsync(Database, Username, Password, F_Tipo, SearchStr, idStruttur, ErrorMsg, null);
        }
        
        public void GetOdlContatoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, int idStruttur, string ErrorMsg, object userState) {
            if ((this.GetOdlContatoriOperationCompleted == null)) {
                this.GetOdlContatoriOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOdlContatoriOperationCompleted);
            }
            this.InvokeAsync("GetOdlContatori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        idStruttur,
                        ErrorMsg}, this.GetOdlContatoriOperationCompleted, userState);
        }
        
        private void OnGetOdlContatoriOperationCompleted(object arg) {
            if ((this.GetOdlContatoriCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOdlContatoriCompleted(this, new GetOdlContatoriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/CreaMatrCont", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreaMatrCont(int Database, string Username, string Password, bool Auto, string CodCer, string CodCont, ref string Matricola, ref int IdMatr, ref string ErrMsg) {
            // Auto, CodCer and CodCont are input only. Matricola, IdMatr and ErrMsg are ref, so
            // their current values go out in the request and the service's values replace them
            // afterwards.
            object[] results = this.Invoke("CreaMatrCont", new object[] {
                        Database,
                        Username,
                        Password,
                        Auto,
                        CodCer,
                        CodCont,
                        Matricola,
                        IdMatr,
                        ErrMsg});
            // The returned slots follow the ref parameters in order: 1 is Matricola, 2 is IdMatr
            // and 3 is ErrMsg. Example: results {true, "A12", 57, "ok"} sets Matricola to "A12",
            // IdMatr to 57 and ErrMsg to "ok", and the method returns true.
            Matricola = ((string)(results[1]));
            // Unboxing with (int) needs a boxed int in slot 2. Any other type in that slot throws
            // InvalidCastException, and a null throws NullReferenceException.
            IdMatr = ((int)(results[2]));
            ErrMsg = ((string)(results[3]));
            // The bool in slot 0 is passed on exactly as the service sent it. The ref outputs
            // above are overwritten whatever its value, and nothing here checks it against ErrMsg.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Matricola, IdMatr and ErrMsg are plain values here, so the caller's variables are never
        /// updated; the values the service sends back arrive only through CreaMatrContCompleted.
        /// </summary>
        public void CreaMatrContAsync(int Database, string Username, string Password, bool Auto, string CodCer, string CodCont, string Matricola, int IdMatr, string ErrMsg) {
            this.CreaMatrContAsync(Database, Username, Password, Auto, CodCer, CodCont, Matricola, IdMatr, ErrMsg, null);
        }
        
        public void CreaMatrContAsync(int Database, string Username, string Password, bool Auto, string CodCer, string CodCont, string Matricola, int IdMatr, string ErrMsg, object userState) {
            if ((this.CreaMatrContOperationCompleted == null)) {
                this.CreaMatrContOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreaMatrContOperationCompleted);
            }
            // Nine entries in the same order as the blocking call, with IdMatr boxed into the
            // array as an int.
            this.InvokeAsync("CreaMatrCont", new object[] {
                        Database,
                        Username,
                        Password,
                        Auto,
                        CodCer,
                        CodCont,
                        Matricola,
                        IdMatr,
                        ErrMsg}, this.CreaMatrContOperationCompleted, userState);
        }
        
        private void OnCreaMatrContOperationCompleted(object arg) {
            if ((this.CreaMatrContCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CreaMatrContCompletedEventArgs receives the raw Results array, with the same
                // four-slot layout as the blocking call.
                this.CreaMatrContCompleted(this, new CreaMatrContCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetContenitori", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetContenitori(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string[] ListaPresenti) {
            // ErrorMsg is sixth and ListaPresenti seventh in the request, matching the signature
            // even though only ErrorMsg is ref. Position, not whether a parameter is ref, decides
            // the element order.
            object[] results = this.Invoke("GetContenitori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg,
                        ListaPresenti});
            // Only ref parameters come back, so ListaPresenti never appears in results, and
            // ErrorMsg stays in slot 1 even though it is not the last parameter.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// ErrorMsg comes before ListaPresenti here as in the blocking form, so positional callers
        /// must pass the error string before the array.
        /// </summary>
        public void GetContenitoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string[] ListaPresenti) {
            this.GetContenitoriAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, ListaPresenti, null);
        }
        
        public void GetContenitoriAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string[] ListaPresenti, object userState) {
            if ((this.GetContenitoriOperationCompleted == null)) {
                this.GetContenitoriOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContenitoriOperationCompleted);
            }
            this.InvokeAsync("GetContenitori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg,
                        ListaPresenti}, this.GetContenitoriOperationCompleted, userState);
        }
        
        private void OnGetContenitoriOperationCompleted(object arg) {
            if ((this.GetContenitoriCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContenitoriCompleted(this, new GetContenitoriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetContenitoriCarichi", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetContenitoriCarichi(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string CER) {
            // Same layout as GetContenitori, with the string CER in place of the array: it is
            // input only and comes seventh, after ErrorMsg.
            object[] results = this.Invoke("GetContenitoriCarichi", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg,
                        CER});
            // ErrorMsg comes from slot 1; CER is not returned.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetContenitoriCarichiAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string CER) {
            this.GetContenitoriCarichiAsync(Database, Username, Password, F_Tipo, SearchStr, ErrorMsg, CER, null);
        }
        
        public void GetContenitoriCarichiAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string ErrorMsg, string CER, object userState) {
            if ((this.GetContenitoriCarichiOperationCompleted == null)) {
                this.GetContenitoriCarichiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContenitoriCarichiOperationCompleted);
            }
            this.InvokeAsync("GetContenitoriCarichi", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        ErrorMsg,
                        CER}, this.GetContenitoriCarichiOperationCompleted, userState);
        }
        
        private void OnGetContenitoriCarichiOperationCompleted(object arg) {
            if ((this.GetContenitoriCarichiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContenitoriCarichiCompleted(this, new GetContenitoriCarichiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/InsertRitiroCONT", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertRitiroCONT(int Database, string Username, string Password, string IdRichRitiro, int[] IdConts, ref string ErrMsg) {
            // IdRichRitiro is a string and IdConts an int array. The whole array goes as one
            // parameter, so the service receives every id in a single request rather than one call
            // per id.
            object[] results = this.Invoke("InsertRitiroCONT", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdConts,
                        ErrMsg});
            // Example: results {false, "not found"} sets ErrMsg to "not found" and returns false;
            // what a false result means is up to the caller.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The async form takes ErrMsg by value, so the result flag and the message come back only
        /// through InsertRitiroCONTCompleted.
        /// </summary>
        public void InsertRitiroCONTAsync(int Database, string Username, string Password, string IdRichRitiro, int[] IdConts, string ErrMsg) {
            this.InsertRitiroCONTAsync(Database, Username, Password, IdRichRitiro, IdConts, ErrMsg, null);
        }
        
        public void InsertRitiroCONTAsync(int Database, string Username, string Password, string IdRichRitiro, int[] IdConts, string ErrMsg, object userState) {
            if ((this.InsertRitiroCONTOperationCompleted == null)) {
                this.InsertRitiroCONTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRitiroCONTOperationCompleted);
            }
            this.InvokeAsync("InsertRitiroCONT", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdConts,
                        ErrMsg}, this.InsertRitiroCONTOperationCompleted, userState);
        }
        
        private void OnInsertRitiroCONTOperationCompleted(object arg) {
            if ((this.InsertRitiroCONTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertRitiroCONTCompleted(this, new InsertRitiroCONTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/DeleteRitiroCONT", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteRitiroCONT(int Database, string Username, string Password, string IdRichRitiro, int[] CONTCol, ref string ErrMsg) {
            // Mirrors InsertRitiroCONT argument for argument, with CONTCol in the int-array slot.
            // Because the shapes match, this operation name string alone decides which of the two
            // operations the service runs.
            object[] results = this.Invoke("DeleteRitiroCONT", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        CONTCol,
                        ErrMsg});
            // Same two-slot result as InsertRitiroCONT: the bool in slot 0 and ErrMsg in slot 1.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteRitiroCONTAsync(int Database, string Username, string Password, string IdRichRitiro, int[] CONTCol, string ErrMsg) {
            this.DeleteRitiroCONTAsync(Database, Username, Password, IdRichRitiro, CONTCol, ErrMsg, null);
        }
        
        public void DeleteRitiroCONTAsync(int Database, string Username, string Password, string IdRichRitiro, int[] CONTCol, string ErrMsg, object userState) {
            if ((this.DeleteRitiroCONTOperationCompleted == null)) {
                this.DeleteRitiroCONTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRitiroCONTOperationCompleted);
            }
            this.InvokeAsync("DeleteRitiroCONT", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        CONTCol,
                        ErrMsg}, this.DeleteRitiroCONTOperationCompleted, userState);
        }
        
        private void OnDeleteRitiroCONTOperationCompleted(object arg) {
            if ((this.DeleteRitiroCONTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRitiroCONTCompleted(this, new DeleteRitiroCONTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SaveForniRitiro", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveForniRitiro(int Database, string Username, string Password, string IdRichRitiro, string codice, int type, ref string ErrMsg) {
            // codice and type are input only and sit between IdRichRitiro and ErrMsg. type is sent
            // as an int with no range check here, so any value, including 0 or a negative number,
            // reaches the service.
            object[] results = this.Invoke("SaveForniRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        codice,
                        type,
                        ErrMsg});
            // ErrMsg is still slot 1, because the two extra inputs add no result slots.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SaveForniRitiroAsync(int Database, string Username, string Password, string IdRichRitiro, string codice, int type, string ErrMsg) {
            this.SaveForniRitiroAsync(Database, Username, Password, IdRichRitiro, codice, type, ErrMsg, null);
        }
        
        public void SaveForniRitiroAsync(int Database, string Username, string Password, string IdRichRitiro, string codice, int type, string ErrMsg, object userState) {
            if ((this.SaveForniRitiroOperationCompleted == null)) {
                this.SaveForniRitiroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveForniRitiroOperationCompleted);
            }
            this.InvokeAsync("SaveForniRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        codice,
                        type,
                        ErrMsg}, this.SaveForniRitiroOperationCompleted, userState);
        }
        
        private void OnSaveForniRitiroOperationCompleted(object arg) {
            if ((this.SaveForniRitiroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveForniRitiroCompleted(this, new SaveForniRitiroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SetQtaCER", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetQtaCER(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg) {
            // IdCer and value are both strings, so the service receives whatever text the caller
            // builds for value, including its decimal separator; this client does no number
            // conversion.
            object[] results = this.Invoke("SetQtaCER", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg});
            // Example: results {true, "saved"} sets ErrMsg to "saved" and returns true.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SetQtaCERAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg) {
            this.SetQtaCERAsync(Database, Username, Password, IdRichRitiro, IdCer, value, ErrMsg, null);
        }
        
        public void SetQtaCERAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg, object userState) {
            if ((this.SetQtaCEROperationCompleted == null)) {
                this.SetQtaCEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetQtaCEROperationCompleted);
            }
            this.InvokeAsync("SetQtaCER", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg}, this.SetQtaCEROperationCompleted, userState);
        }
        
        private void OnSetQtaCEROperationCompleted(object arg) {
            if ((this.SetQtaCERCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetQtaCERCompleted(this, new SetQtaCERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SetNumFormulario", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetNumFormulario(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg) {
            // SetNumFormulario has the same seven-parameter signature as SetQtaCER and SetNColli.
            // Arguments meant for one of them compile and send through another, because only this
            // operation name tells them apart.
            object[] results = this.Invoke("SetNumFormulario", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg});
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// As with the other setters, ErrMsg is taken by value in the async form and has no effect
        /// on the caller's variable.
        /// </summary>
        public void SetNumFormularioAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg) {
            this.SetNumFormularioAsync(Database, Username, Password, IdRichRitiro, IdCer, value, ErrMsg, null);
        }
        
        public void SetNumFormularioAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg, object userState) {
            if ((this.SetNumFormularioOperationCompleted == null)) {
                this.SetNumFormularioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNumFormularioOperationCompleted);
            }
            this.InvokeAsync("SetNumFormulario", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg}, this.SetNumFormularioOperationCompleted, userState);
        }
        
        private void OnSetNumFormularioOperationCompleted(object arg) {
            if ((this.SetNumFormularioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNumFormularioCompleted(this, new SetNumFormularioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SetNColli", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetNColli(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg) {
            // Like the other two setters, value travels as a string, so the caller must already
            // have formatted any count as text before this call.
            object[] results = this.Invoke("SetNColli", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg});
            // The bool is in slot 0 and ErrMsg in slot 1, the same layout as SetQtaCER and
            // SetNumFormulario.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SetNColliAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg) {
            this.SetNColliAsync(Database, Username, Password, IdRichRitiro, IdCer, value, ErrMsg, null);
        }
        
        public void SetNColliAsync(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, string ErrMsg, object userState) {
            if ((this.SetNColliOperationCompleted == null)) {
                this.SetNColliOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNColliOperationCompleted);
            }
            this.InvokeAsync("SetNColli", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        IdCer,
                        value,
                        ErrMsg}, this.SetNColliOperationCompleted, userState);
        }
        
        private void OnSetNColliOperationCompleted(object arg) {
            // Last handler in the class: like the others, it raises SetNColliCompleted only when
            // someone has subscribed, passing Results, Error, Cancelled and UserState through
            // unchanged.
            if ((this.SetNColliCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNColliCompleted(this, new SetNColliCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
