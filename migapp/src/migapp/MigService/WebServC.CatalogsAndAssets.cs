#pragma warning disable 1591

namespace migapp.MigService {
    
    
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts GetRicambi without blocking. The argument array must list values in the same
        /// order as the operation's declared parameters, because the base class serializes them by
        /// position. ErrorMsg is only sent here, since it is passed by value, so the server's
        /// returned message reaches the caller only through the completion event.
        /// </summary>
        public void GetRicambiAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, bool IsOdlSing, string ErrorMsg, object userState) {
            // The callback is built on the first call and then reused, so every later
            // GetRicambiAsync call routes its completion through this one handler.
            if ((this.GetRicambiOperationCompleted == null)) {
                this.GetRicambiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRicambiOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the base class
            // posts the callback back to the synchronization context that was current when this
            // call started. It carries userState so that overlapping calls can be told apart.
            this.InvokeAsync("GetRicambi", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        Colricam,
                        IsOdlSing,
                        ErrorMsg}, this.GetRicambiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished GetRicambi call and turns the base class's generic
        /// completion data into the typed arguments that subscribers receive.
        /// </summary>
        private void OnGetRicambiOperationCompleted(object arg) {
            // With no subscriber attached, the result and any error are dropped without notice.
            if ((this.GetRicambiCompleted != null)) {
                // InvokeAsync always hands InvokeCompletedEventArgs to its callback, so this cast
                // holds. Results carries the return value at index 0, followed by the returned
                // ErrorMsg.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, and UserState is the same
                // object the caller gave to GetRicambiAsync.
                this.GetRicambiCompleted(this, new GetRicambiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation, with one child per parameter. The action string and both namespaces must
        /// match the server's service description, or the server will not match the request to
        /// GetGRicambi.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetGRicambi", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGRicambi(int Database, string Username, string Password, string MagId, ref string ErrorMsg) {
            // Invoke blocks until the reply arrives and throws on a SOAP fault or a transport
            // failure. In that case the assignment below never runs, and ErrorMsg keeps whatever
            // the caller passed in.
            object[] results = this.Invoke("GetGRicambi", new object[] {
                        Database,
                        Username,
                        Password,
                        MagId,
                        ErrorMsg});
            // Invoke returns the return value first, then every ref parameter in declaration
            // order. ErrorMsg is the only ref parameter, so it sits at index 1.
            ErrorMsg = ((string)(results[1]));
            // The DataSet is rebuilt from the XML reply. A null result passes straight through the
            // cast to the caller.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that starts GetGRicambi with a null userState. Callers that need to tell
        /// overlapping calls apart should use the overload that takes userState.
        /// </summary>
        public void GetGRicambiAsync(int Database, string Username, string Password, string MagId, string ErrorMsg) {
            this.GetGRicambiAsync(Database, Username, Password, MagId, ErrorMsg, null);
        }
        
        /// <summary>
        /// In this form MagId and ErrorMsg are only sent. The server's updated ErrorMsg is found in
        /// the event's Results at index 1.
        /// </summary>
        public void GetGRicambiAsync(int Database, string Username, string Password, string MagId, string ErrorMsg, object userState) {
            // Creating the callback lazily means a client that never calls GetGRicambiAsync
            // allocates nothing for it.
            if ((this.GetGRicambiOperationCompleted == null)) {
                this.GetGRicambiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGRicambiOperationCompleted);
            }
            // Passes the same array shape as the blocking GetGRicambi, so the server sees an
            // identical request whichever form is used.
            this.InvokeAsync("GetGRicambi", new object[] {
                        Database,
                        Username,
                        Password,
                        MagId,
                        ErrorMsg}, this.GetGRicambiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetGRicambiAsync. It raises GetGRicambiCompleted on the context
        /// captured at call time, so handlers started from the UI thread can touch views.
        /// </summary>
        private void OnGetGRicambiOperationCompleted(object arg) {
            if ((this.GetGRicambiCompleted != null)) {
                // The cast relies on the base class always posting InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGRicambiCompleted(this, new GetGRicambiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the filter pair F_Tipo and F_Str together with ColTipOps. The string array is
        /// serialized as a sequence of child elements inside the wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetTipOps", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTipOps(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] ColTipOps, ref string ErrorMsg) {
            // The array order Database, Username, Password, F_Tipo, F_Str, ColTipOps, ErrorMsg
            // must stay in step with the parameter list above. Reordering one without the other
            // sends values under the wrong element names.
            object[] results = this.Invoke("GetTipOps", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        ColTipOps,
                        ErrorMsg});
            // The only ref parameter, ErrorMsg, comes back at index 1 once Invoke returns
            // normally.
            ErrorMsg = ((string)(results[1]));
            // Index 0 is always the return value in Invoke's result array, here a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void GetTipOpsAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] ColTipOps, string ErrorMsg) {
            this.GetTipOpsAsync(Database, Username, Password, F_Tipo, F_Str, ColTipOps, ErrorMsg, null);
        }
        
        /// <summary>
        /// ErrorMsg is passed by value, so the server's reply for it is not written back into any
        /// caller variable.
        /// </summary>
        public void GetTipOpsAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] ColTipOps, string ErrorMsg, object userState) {
            // Lazily creates the GetTipOps callback once and reuses it for every later call.
            if ((this.GetTipOpsOperationCompleted == null)) {
                this.GetTipOpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTipOpsOperationCompleted);
            }
            // Returns immediately. Completion arrives later through GetTipOpsCompleted, with the
            // DataSet and message in Results.
            this.InvokeAsync("GetTipOps", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        ColTipOps,
                        ErrorMsg}, this.GetTipOpsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class's completion callback to the public GetTipOpsCompleted event.
        /// </summary>
        private void OnGetTipOpsOperationCompleted(object arg) {
            // When no handler is subscribed, the completed result is discarded.
            if ((this.GetTipOpsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTipOpsCompleted(this, new GetTipOpsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes nine parameters, including IdStr and the IsOdlSing flag after Colricam. ErrorMsg
        /// stays last in both the signature and the argument array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetLavori", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLavori(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, string IdStr, bool IsOdlSing, ref string ErrorMsg) {
            // Invoke serializes this array by position against the operation's parameters. Adding
            // or removing a parameter means changing the signature, both argument arrays and any
            // result indexes together.
            object[] results = this.Invoke("GetLavori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        Colricam,
                        IdStr,
                        IsOdlSing,
                        ErrorMsg});
            // With one ref parameter the reply array has two slots: index 0 holds the DataSet and
            // index 1 holds the message.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState that otherwise sends the same nine values as the
        /// blocking call.
        /// </summary>
        public void GetLavoriAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, string IdStr, bool IsOdlSing, string ErrorMsg) {
            this.GetLavoriAsync(Database, Username, Password, F_Tipo, F_Str, Colricam, IdStr, IsOdlSing, ErrorMsg, null);
        }
        
        /// <summary>
        /// Every argument, including ErrorMsg, travels by value here. Results in the completion
        /// event carries both the DataSet and the server's message.
        /// </summary>
        public void GetLavoriAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, string IdStr, bool IsOdlSing, string ErrorMsg, object userState) {
            // The callback field is checked and set without a lock, so two threads starting
            // GetLavoriAsync at the same moment could each create a delegate. Both delegates
            // target the same handler.
            if ((this.GetLavoriOperationCompleted == null)) {
                this.GetLavoriOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLavoriOperationCompleted);
            }
            // The argument order here must match the blocking GetLavori array above.
            this.InvokeAsync("GetLavori", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        Colricam,
                        IdStr,
                        IsOdlSing,
                        ErrorMsg}, this.GetLavoriOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers a finished GetLavori call to GetLavoriCompleted, carrying Error and Cancelled
        /// so subscribers can check them before reading the result.
        /// </summary>
        private void OnGetLavoriOperationCompleted(object arg) {
            if ((this.GetLavoriCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLavoriCompleted(this, new GetLavoriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no Database or credentials. All three parameters are ref, so each value is sent to
        /// the server and then replaced by the server's reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetCommesse", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCommesse(ref string ErrorMsg, ref string AppId, ref string TenantId) {
            // The request carries only the current ErrorMsg, AppId and TenantId, in that order.
            object[] results = this.Invoke("GetCommesse", new object[] {
                        ErrorMsg,
                        AppId,
                        TenantId});
            // Three ref parameters give the reply four slots: index 0 is the DataSet, then
            // ErrorMsg, AppId and TenantId at 1, 2 and 3, following declaration order. Swapping
            // parameters in the signature without changing these indexes would mix up the values.
            ErrorMsg = ((string)(results[1]));
            AppId = ((string)(results[2]));
            TenantId = ((string)(results[3]));
            // The return value is read last but lives at index 0 of the reply array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. The three strings are only sent, so their replacements
        /// come back through GetCommesseCompleted.
        /// </summary>
        public void GetCommesseAsync(string ErrorMsg, string AppId, string TenantId) {
            this.GetCommesseAsync(ErrorMsg, AppId, TenantId, null);
        }
        
        /// <summary>
        /// The server's new ErrorMsg, AppId and TenantId appear in the event's Results at indexes 1
        /// to 3, not in these by-value arguments.
        /// </summary>
        public void GetCommesseAsync(string ErrorMsg, string AppId, string TenantId, object userState) {
            if ((this.GetCommesseOperationCompleted == null)) {
                this.GetCommesseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommesseOperationCompleted);
            }
            // Sends the same three values as the blocking call, in the same order.
            this.InvokeAsync("GetCommesse", new object[] {
                        ErrorMsg,
                        AppId,
                        TenantId}, this.GetCommesseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCommesseCompleted with the full Results array, so all three returned strings
        /// reach the subscriber.
        /// </summary>
        private void OnGetCommesseOperationCompleted(object arg) {
            if ((this.GetCommesseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommesseCompleted(this, new GetCommesseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks the server for a DataSet tied to one integer IdStruttur, along with the usual
        /// database number and credentials.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetStoricoElem", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStoricoElem(int Database, string Username, string Password, int IdStruttur, ref string ErrorMsg) {
            // If Invoke throws, the exception reaches the caller directly and ErrorMsg is not
            // updated.
            object[] results = this.Invoke("GetStoricoElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg});
            // ErrorMsg is overwritten only after a normal reply, with whatever the server put in
            // the matching response element.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant of GetStoricoElemAsync.
        /// </summary>
        public void GetStoricoElemAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg) {
            this.GetStoricoElemAsync(Database, Username, Password, IdStruttur, ErrorMsg, null);
        }
        
        /// <summary>
        /// Same inputs as the blocking form. The returned message is found in the completion
        /// event's Results.
        /// </summary>
        public void GetStoricoElemAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg, object userState) {
            if ((this.GetStoricoElemOperationCompleted == null)) {
                this.GetStoricoElemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoricoElemOperationCompleted);
            }
            // Completion is reported through GetStoricoElemCompleted, which is raised only if
            // someone has subscribed.
            this.InvokeAsync("GetStoricoElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg}, this.GetStoricoElemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class completion into GetStoricoElemCompleted and passes UserState back
        /// unchanged.
        /// </summary>
        private void OnGetStoricoElemOperationCompleted(object arg) {
            if ((this.GetStoricoElemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoricoElemCompleted(this, new GetStoricoElemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same inputs as GetStoricoElem but returns an int instead of a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetQtaStoricoElem", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetQtaStoricoElem(int Database, string Username, string Password, int IdStruttur, ref string ErrorMsg) {
            // A small request: database number, credentials, IdStruttur and the current ErrorMsg.
            object[] results = this.Invoke("GetQtaStoricoElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg});
            // The message is copied back at index 1, as for the other single-ref operations.
            ErrorMsg = ((string)(results[1]));
            // Unboxes the boxed return value. This works because the serializer produces an int
            // for this return type; unboxing to any other numeric type would throw
            // InvalidCastException.
            return ((int)(results[0]));
        }
        
        public void GetQtaStoricoElemAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg) {
            this.GetQtaStoricoElemAsync(Database, Username, Password, IdStruttur, ErrorMsg, null);
        }
        
        /// <summary>
        /// The int result and the message both arrive in the event's Results, at indexes 0 and 1.
        /// </summary>
        public void GetQtaStoricoElemAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg, object userState) {
            if ((this.GetQtaStoricoElemOperationCompleted == null)) {
                this.GetQtaStoricoElemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQtaStoricoElemOperationCompleted);
            }
            this.InvokeAsync("GetQtaStoricoElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg}, this.GetQtaStoricoElemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetQtaStoricoElemCompleted. Subscribers read the count from the typed arguments
        /// rather than from a return value.
        /// </summary>
        private void OnGetQtaStoricoElemOperationCompleted(object arg) {
            if ((this.GetQtaStoricoElemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQtaStoricoElemCompleted(this, new GetQtaStoricoElemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Searches with an integer Criterio and a text StrRic. Both are sent as given, and the
        /// server decides how to apply them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetNewElem", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNewElem(int Database, string Username, string Password, int Criterio, string StrRic, ref string ErrorMsg) {
            // Six entries, in the same order as the parameters; ErrorMsg is last because it is the
            // last parameter.
            object[] results = this.Invoke("GetNewElem", new object[] {
                        Database,
                        Username,
                        Password,
                        Criterio,
                        StrRic,
                        ErrorMsg});
            // After a normal reply, ErrorMsg holds the server's message from index 1.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void GetNewElemAsync(int Database, string Username, string Password, int Criterio, string StrRic, string ErrorMsg) {
            this.GetNewElemAsync(Database, Username, Password, Criterio, StrRic, ErrorMsg, null);
        }
        
        /// <summary>
        /// The completed DataSet and message arrive through GetNewElemCompleted, not through these
        /// by-value arguments.
        /// </summary>
        public void GetNewElemAsync(int Database, string Username, string Password, int Criterio, string StrRic, string ErrorMsg, object userState) {
            if ((this.GetNewElemOperationCompleted == null)) {
                this.GetNewElemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewElemOperationCompleted);
            }
            // Same argument order as the blocking GetNewElem call.
            this.InvokeAsync("GetNewElem", new object[] {
                        Database,
                        Username,
                        Password,
                        Criterio,
                        StrRic,
                        ErrorMsg}, this.GetNewElemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the GetNewElem completion to subscribers, including any Error raised while the
        /// call ran.
        /// </summary>
        private void OnGetNewElemOperationCompleted(object arg) {
            if ((this.GetNewElemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewElemCompleted(this, new GetNewElemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches a DataSet keyed by an integer IdStruttur. The request has the same shape as
        /// GetStoricoElem but a different operation name and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetScTcn", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetScTcn(int Database, string Username, string Password, int IdStruttur, ref string ErrorMsg) {
            // The operation name string selects which serialization metadata Invoke uses, so it
            // must match this method's name exactly.
            object[] results = this.Invoke("GetScTcn", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg});
            // Only ErrorMsg is ref, so it is read from index 1.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetScTcnAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg) {
            this.GetScTcnAsync(Database, Username, Password, IdStruttur, ErrorMsg, null);
        }
        
        /// <summary>
        /// Starts the request and returns. The result is delivered through GetScTcnCompleted.
        /// </summary>
        public void GetScTcnAsync(int Database, string Username, string Password, int IdStruttur, string ErrorMsg, object userState) {
            if ((this.GetScTcnOperationCompleted == null)) {
                this.GetScTcnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScTcnOperationCompleted);
            }
            this.InvokeAsync("GetScTcn", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ErrorMsg}, this.GetScTcnOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the GetScTcn completion into GetScTcnCompletedEventArgs and raises the event only
        /// when it has subscribers.
        /// </summary>
        private void OnGetScTcnOperationCompleted(object arg) {
            if ((this.GetScTcnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScTcnCompleted(this, new GetScTcnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike its neighbours, this method identifies its target with a string PathId rather
        /// than an integer id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetStruttur", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStruttur(int Database, string Username, string Password, string PathId, ref string ErrorMsg) {
            // PathId is sent as text exactly as given.
            object[] results = this.Invoke("GetStruttur", new object[] {
                        Database,
                        Username,
                        Password,
                        PathId,
                        ErrorMsg});
            // ErrorMsg is read back from index 1 only after a normal reply.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant of GetStrutturAsync.
        /// </summary>
        public void GetStrutturAsync(int Database, string Username, string Password, string PathId, string ErrorMsg) {
            this.GetStrutturAsync(Database, Username, Password, PathId, ErrorMsg, null);
        }
        
        /// <summary>
        /// The DataSet and the returned message arrive in the completion event's Results.
        /// </summary>
        public void GetStrutturAsync(int Database, string Username, string Password, string PathId, string ErrorMsg, object userState) {
            if ((this.GetStrutturOperationCompleted == null)) {
                this.GetStrutturOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStrutturOperationCompleted);
            }
            this.InvokeAsync("GetStruttur", new object[] {
                        Database,
                        Username,
                        Password,
                        PathId,
                        ErrorMsg}, this.GetStrutturOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStrutturCompleted. Because the event runs on the captured context, a
        /// long-running handler holds up that thread.
        /// </summary>
        private void OnGetStrutturOperationCompleted(object arg) {
            if ((this.GetStrutturCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStrutturCompleted(this, new GetStrutturCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet for one integer IdStr. It pairs with GetQtaAllegElem, which takes the
        /// same inputs and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetListaAllegElem", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaAllegElem(int Database, string Username, string Password, int IdStr, ref string ErrorMsg) {
            // Same five-entry request layout as the other single-id operations.
            object[] results = this.Invoke("GetListaAllegElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStr,
                        ErrorMsg});
            // ErrorMsg is copied back from index 1.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void GetListaAllegElemAsync(int Database, string Username, string Password, int IdStr, string ErrorMsg) {
            this.GetListaAllegElemAsync(Database, Username, Password, IdStr, ErrorMsg, null);
        }
        
        /// <summary>
        /// The result is delivered through GetListaAllegElemCompleted.
        /// </summary>
        public void GetListaAllegElemAsync(int Database, string Username, string Password, int IdStr, string ErrorMsg, object userState) {
            if ((this.GetListaAllegElemOperationCompleted == null)) {
                this.GetListaAllegElemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListaAllegElemOperationCompleted);
            }
            this.InvokeAsync("GetListaAllegElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStr,
                        ErrorMsg}, this.GetListaAllegElemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the finished GetListaAllegElem call to subscribers together with its Error and
        /// Cancelled flags.
        /// </summary>
        private void OnGetListaAllegElemOperationCompleted(object arg) {
            if ((this.GetListaAllegElemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListaAllegElemCompleted(this, new GetListaAllegElemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs as GetListaAllegElem but returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetQtaAllegElem", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetQtaAllegElem(int Database, string Username, string Password, int IdStr, ref string ErrorMsg) {
            // Invoke blocks the calling thread, so calling this from the UI thread freezes the
            // interface until the server replies.
            object[] results = this.Invoke("GetQtaAllegElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStr,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            // Unboxes the int at index 0. The count and the message come from the same reply.
            return ((int)(results[0]));
        }
        
        public void GetQtaAllegElemAsync(int Database, string Username, string Password, int IdStr, string ErrorMsg) {
            this.GetQtaAllegElemAsync(Database, Username, Password, IdStr, ErrorMsg, null);
        }
        
        /// <summary>
        /// The int result and the message arrive in the event's Results at indexes 0 and 1.
        /// </summary>
        public void GetQtaAllegElemAsync(int Database, string Username, string Password, int IdStr, string ErrorMsg, object userState) {
            if ((this.GetQtaAllegElemOperationCompleted == null)) {
                this.GetQtaAllegElemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQtaAllegElemOperationCompleted);
            }
            this.InvokeAsync("GetQtaAllegElem", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStr,
                        ErrorMsg}, this.GetQtaAllegElemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetQtaAllegElemCompleted when the count call finishes or fails.
        /// </summary>
        private void OnGetQtaAllegElemOperationCompleted(object arg) {
            if ((this.GetQtaAllegElemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQtaAllegElemCompleted(this, new GetQtaAllegElemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute makes the byte array travel as base64 text. Every 3 bytes become 4
        /// characters, so a 3 MB file arrives as about 4 MB of XML, and the whole file is held in
        /// memory at once.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetFileAllegato", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFileAllegato(int Database, string Username, string Password, string Path, string filename, ref string ErrorMsg) {
            // Path and filename are sent as plain strings. The server resolves them into the file
            // it returns.
            object[] results = this.Invoke("GetFileAllegato", new object[] {
                        Database,
                        Username,
                        Password,
                        Path,
                        filename,
                        ErrorMsg});
            // ErrorMsg comes back at index 1 alongside the file bytes.
            ErrorMsg = ((string)(results[1]));
            // The decoded bytes are returned as a single array, and a null result passes straight
            // through.
            return ((byte[])(results[0]));
        }
        
        public void GetFileAllegatoAsync(int Database, string Username, string Password, string Path, string filename, string ErrorMsg) {
            this.GetFileAllegatoAsync(Database, Username, Password, Path, filename, ErrorMsg, null);
        }
        
        /// <summary>
        /// The decoded byte array arrives in the event's Results at index 0, so large files reach
        /// the handler in full.
        /// </summary>
        public void GetFileAllegatoAsync(int Database, string Username, string Password, string Path, string filename, string ErrorMsg, object userState) {
            if ((this.GetFileAllegatoOperationCompleted == null)) {
                this.GetFileAllegatoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileAllegatoOperationCompleted);
            }
            this.InvokeAsync("GetFileAllegato", new object[] {
                        Database,
                        Username,
                        Password,
                        Path,
                        filename,
                        ErrorMsg}, this.GetFileAllegatoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetFileAllegatoCompleted. As with every operation here, nothing is reported if no
        /// handler is subscribed.
        /// </summary>
        private void OnGetFileAllegatoOperationCompleted(object arg) {
            if ((this.GetFileAllegatoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileAllegatoCompleted(this, new GetFileAllegatoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has no error-message parameter. Sends IdMan and a HashList of strings, and returns a
        /// string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/CheckPresentStoDoc", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] CheckPresentStoDoc(int DBSel, string Username, string Password, string IdMan, string[] HashList) {
            // DBSel takes the place of the Database argument that the other operations send first.
            object[] results = this.Invoke("CheckPresentStoDoc", new object[] {
                        DBSel,
                        Username,
                        Password,
                        IdMan,
                        HashList});
            // With no ref parameters the reply has a single slot. Failures surface only as
            // exceptions from Invoke, because there is no server message to read.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckPresentStoDocAsync(int DBSel, string Username, string Password, string IdMan, string[] HashList) {
            this.CheckPresentStoDocAsync(DBSel, Username, Password, IdMan, HashList, null);
        }
        
        /// <summary>
        /// The returned string array arrives in the completion event's Results at index 0.
        /// </summary>
        public void CheckPresentStoDocAsync(int DBSel, string Username, string Password, string IdMan, string[] HashList, object userState) {
            if ((this.CheckPresentStoDocOperationCompleted == null)) {
                this.CheckPresentStoDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPresentStoDocOperationCompleted);
            }
            // Sends HashList in the same position as in the blocking call.
            this.InvokeAsync("CheckPresentStoDoc", new object[] {
                        DBSel,
                        Username,
                        Password,
                        IdMan,
                        HashList}, this.CheckPresentStoDocOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckPresentStoDocCompleted. A failed call shows up only through Error, since no
        /// message string is returned.
        /// </summary>
        private void OnCheckPresentStoDocOperationCompleted(object arg) {
            if ((this.CheckPresentStoDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPresentStoDocCompleted(this, new CheckPresentStoDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uploads a whole DataSet in the request. Its error parameter is named ErrMsg rather than
        /// ErrorMsg, so that name is what the server sees as the element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/UpdateServerStoDoc", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateServerStoDoc(int DBSel, string Username, string Password, string IdMan, System.Data.DataSet DsStoDoc, ref string ErrMsg) {
            // DsStoDoc is serialized into the request body, so the request size grows with the
            // number of rows.
            object[] results = this.Invoke("UpdateServerStoDoc", new object[] {
                        DBSel,
                        Username,
                        Password,
                        IdMan,
                        DsStoDoc,
                        ErrMsg});
            // ErrMsg is read back from index 1 after a normal reply.
            ErrMsg = ((string)(results[1]));
            // Unboxes the bool at index 0, which is the server's answer to the upload.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void UpdateServerStoDocAsync(int DBSel, string Username, string Password, string IdMan, System.Data.DataSet DsStoDoc, string ErrMsg) {
            this.UpdateServerStoDocAsync(DBSel, Username, Password, IdMan, DsStoDoc, ErrMsg, null);
        }
        
        /// <summary>
        /// The DataSet is serialized when InvokeAsync runs, so it should not be changed by another
        /// thread while the call is starting.
        /// </summary>
        public void UpdateServerStoDocAsync(int DBSel, string Username, string Password, string IdMan, System.Data.DataSet DsStoDoc, string ErrMsg, object userState) {
            if ((this.UpdateServerStoDocOperationCompleted == null)) {
                this.UpdateServerStoDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateServerStoDocOperationCompleted);
            }
            // Same six-entry order as the blocking UpdateServerStoDoc call.
            this.InvokeAsync("UpdateServerStoDoc", new object[] {
                        DBSel,
                        Username,
                        Password,
                        IdMan,
                        DsStoDoc,
                        ErrMsg}, this.UpdateServerStoDocOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateServerStoDocCompleted with the bool result and ErrMsg in Results, or with
        /// Error set if the upload failed.
        /// </summary>
        private void OnUpdateServerStoDocOperationCompleted(object arg) {
            if ((this.UpdateServerStoDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateServerStoDocCompleted(this, new UpdateServerStoDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
