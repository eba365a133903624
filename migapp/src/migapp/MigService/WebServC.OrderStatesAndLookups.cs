/*
 * Wraps each maintenance-service operation as a SOAP call through SoapHttpClientProtocol, using
 * document/literal wrapped messages. Every operation has two forms. The blocking form calls Invoke
 * with all arguments packed in declaration order, then copies the returned array back into the ref
 * parameters. The event-based form calls InvokeAsync and later raises a per-operation Completed
 * event; its SendOrPostCallback field is created on first use and reused, and its handler
 * repackages InvokeCompletedEventArgs into an operation-specific args object. Each call carries
 * the database number, user name and password itself, so no login state is kept between calls.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;

namespace migapp.MigService {
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/NuovaRichiesta", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NuovaRichiesta(int Database, string Username, string Password, ref int IdStorico, ref string RifAlf, ref int RifNum, int IdStruttur, int F_TipMan, ref System.DateTime DataRic, string NomeRich, int IdPriorita, int IdGuasto, 
                int IdEnteRichiedente, string Nota, byte[][] ListDoc, string[] ListName, string[] ListDesc, ref string ErrorMsg) {
            // Invoke serializes this array as the request body in the same order as the method
            // parameters, so the order must match the service contract. Ref parameters such as
            // IdStorico, RifAlf, RifNum, DataRic and ErrorMsg are sent with their current values
            // and are also read back. ListDoc, ListName and ListDesc travel as three separate
            // arrays, and nothing here checks that they have equal length or that index i refers
            // to the same document in each.
            object[] results = this.Invoke("NuovaRichiesta", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        RifAlf,
                        RifNum,
                        IdStruttur,
                        F_TipMan,
                        DataRic,
                        NomeRich,
                        IdPriorita,
                        IdGuasto,
                        IdEnteRichiedente,
                        Nota,
                        ListDoc,
                        ListName,
                        ListDesc,
                        ErrorMsg});
            // The response array holds the return value at index 0 and then each ref parameter in
            // declaration order: IdStorico at 1, RifAlf at 2, RifNum at 3, DataRic at 4 and
            // ErrorMsg at 5. Unboxing a null element into int or DateTime throws. Because the ref
            // parameters are assigned one at a time, a throw partway through leaves the earlier
            // ones already overwritten.
            IdStorico = ((int)(results[1]));
            RifAlf = ((string)(results[2]));
            RifNum = ((int)(results[3]));
            DataRic = ((System.DateTime)(results[4]));
            ErrorMsg = ((string)(results[5]));
            // The success flag is read only after every ref parameter has been updated, so the
            // caller gets the returned identifiers and ErrorMsg whether the flag is true or false.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void NuovaRichiestaAsync(int Database, string Username, string Password, int IdStorico, string RifAlf, int RifNum, int IdStruttur, int F_TipMan, System.DateTime DataRic, string NomeRich, int IdPriorita, int IdGuasto, 
                int IdEnteRichiedente, string Nota, byte[][] ListDoc, string[] ListName, string[] ListDesc, string ErrorMsg) {
            // Forwards with a null user state. Parameters that are ref in the blocking form are
            // plain values here, so the server's replacements for them reach the caller only
            // through the results array handed to NuovaRichiestaCompletedEventArgs.
            this.NuovaRichiestaAsync(Database, Username, Password, IdStorico, RifAlf, RifNum, IdStruttur, F_TipMan, DataRic, NomeRich, IdPriorita, IdGuasto, IdEnteRichiedente, Nota, ListDoc, ListName, ListDesc, ErrorMsg, null);
        }

        /// <remarks/>
        public void NuovaRichiestaAsync(int Database, string Username, string Password, int IdStorico, string RifAlf, int RifNum, int IdStruttur, int F_TipMan, System.DateTime DataRic, string NomeRich, int IdPriorita, int IdGuasto, 
                int IdEnteRichiedente, string Nota, byte[][] ListDoc, string[] ListName, string[] ListDesc, string ErrorMsg, object userState) {
            // Creates the completion delegate once and keeps it in a field, so repeated calls
            // reuse the same callback instead of allocating one per request.
            if ((this.NuovaRichiestaOperationCompleted == null)) {
                this.NuovaRichiestaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNuovaRichiestaOperationCompleted);
            }
            // InvokeAsync returns at once, and an exception during the exchange is delivered later
            // through the completion args rather than thrown here. The same userState object comes
            // back with the completion, which lets a caller tell apart several overlapping
            // NuovaRichiesta requests.
            this.InvokeAsync("NuovaRichiesta", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        RifAlf,
                        RifNum,
                        IdStruttur,
                        F_TipMan,
                        DataRic,
                        NomeRich,
                        IdPriorita,
                        IdGuasto,
                        IdEnteRichiedente,
                        Nota,
                        ListDoc,
                        ListName,
                        ListDesc,
                        ErrorMsg}, this.NuovaRichiestaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Serves as the SendOrPostCallback for every NuovaRichiesta async call and turns the
        /// generic completion argument into the typed event.
        /// </summary>
        private void OnNuovaRichiestaOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is silently dropped, so a
            // handler must be attached to NuovaRichiestaCompleted before calling
            // NuovaRichiestaAsync.
            if ((this.NuovaRichiestaCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, which is why the
                // plain object argument can be cast directly.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this client as sender, passing the results array, error,
                // cancellation flag and user state through unchanged.
                this.NuovaRichiestaCompleted(this, new NuovaRichiestaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/Approva", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Approva(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, ref string ErrMsg) {
            // Sends the request identified by IdStorico together with a date and a note. ErrMsg
            // goes up with whatever value the caller holds and is replaced from the reply.
            object[] results = this.Invoke("Approva", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        Data,
                        nota,
                        ErrMsg});
            // ErrMsg is the only ref parameter, so it sits at index 1 while the boolean result
            // stays at index 0.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void ApprovaAsync(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, string ErrMsg) {
            // Forwards with a null user state, so completion handlers see null as UserState for
            // calls made through this overload.
            this.ApprovaAsync(Database, Username, Password, IdStorico, Data, nota, ErrMsg, null);
        }

        /// <remarks/>
        public void ApprovaAsync(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, string ErrMsg, object userState) {
            // The delegate field belongs to this operation alone, so Approva completions never go
            // to ApprovaProgr handlers or the other way round.
            if ((this.ApprovaOperationCompleted == null)) {
                this.ApprovaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApprovaOperationCompleted);
            }
            // Seven values in the same order as the blocking Approva, which is the order the
            // wrapped request element is built from.
            this.InvokeAsync("Approva", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        Data,
                        nota,
                        ErrMsg}, this.ApprovaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for Approva; it does nothing unless a handler is attached to
        /// ApprovaCompleted.
        /// </summary>
        private void OnApprovaOperationCompleted(object arg) {
            if ((this.ApprovaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApprovaCompleted(this, new ApprovaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/Conferma", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Conferma(int Database, string Username, string Password, int IdStorico, int IdTipOpera, ref System.DateTime DataConf, System.DateTime InizioPrev, bool Assegna, string NoteConf, ref int ErrorCode) {
            // DataConf and ErrorCode are sent as inputs and also read back, while IdTipOpera,
            // InizioPrev, Assegna and NoteConf are input only. Unlike Approva, this operation
            // reports problems through an integer ErrorCode rather than a message string.
            object[] results = this.Invoke("Conferma", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOpera,
                        DataConf,
                        InizioPrev,
                        Assegna,
                        NoteConf,
                        ErrorCode});
            // results[1] is DataConf and results[2] is ErrorCode; unboxing either from a null
            // element would throw before the boolean at index 0 is read.
            DataConf = ((System.DateTime)(results[1]));
            ErrorCode = ((int)(results[2]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void ConfermaAsync(int Database, string Username, string Password, int IdStorico, int IdTipOpera, System.DateTime DataConf, System.DateTime InizioPrev, bool Assegna, string NoteConf, int ErrorCode) {
            // Passes null for userState. DataConf and ErrorCode are plain values in this overload,
            // so the server's values for them arrive only in the completion args.
            this.ConfermaAsync(Database, Username, Password, IdStorico, IdTipOpera, DataConf, InizioPrev, Assegna, NoteConf, ErrorCode, null);
        }

        /// <remarks/>
        public void ConfermaAsync(int Database, string Username, string Password, int IdStorico, int IdTipOpera, System.DateTime DataConf, System.DateTime InizioPrev, bool Assegna, string NoteConf, int ErrorCode, object userState) {
            // Lazily creates and caches the Conferma completion delegate, as the other operations
            // do for theirs.
            if ((this.ConfermaOperationCompleted == null)) {
                this.ConfermaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfermaOperationCompleted);
            }
            // Ten arguments, ordered exactly as in the blocking Conferma; moving one would send
            // its value under the wrong element.
            this.InvokeAsync("Conferma", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        IdTipOpera,
                        DataConf,
                        InizioPrev,
                        Assegna,
                        NoteConf,
                        ErrorCode}, this.ConfermaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Repackages the completion for ConfermaCompleted subscribers and does nothing when none
        /// are attached.
        /// </summary>
        private void OnConfermaOperationCompleted(object arg) {
            if ((this.ConfermaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfermaCompleted(this, new ConfermaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/ApprovaProgr", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApprovaProgr(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, ref string ErrMsg) {
            // Mirrors Approva in parameters and result layout. Only the operation name here and
            // the SOAP action in the attribute differ, and the two must agree with each other.
            object[] results = this.Invoke("ApprovaProgr", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        Data,
                        nota,
                        ErrMsg});
            // ErrMsg at index 1 and the result flag at index 0, the same layout as Approva.
            ErrMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void ApprovaProgrAsync(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, string ErrMsg) {
            // Forwards with a null user state to the full overload.
            this.ApprovaProgrAsync(Database, Username, Password, IdStorico, Data, nota, ErrMsg, null);
        }

        /// <remarks/>
        public void ApprovaProgrAsync(int Database, string Username, string Password, int IdStorico, System.DateTime Data, string nota, string ErrMsg, object userState) {
            // Cached delegate dedicated to ApprovaProgr completions.
            if ((this.ApprovaProgrOperationCompleted == null)) {
                this.ApprovaProgrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApprovaProgrOperationCompleted);
            }
            // Same seven-value order as the blocking ApprovaProgr.
            this.InvokeAsync("ApprovaProgr", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        Data,
                        nota,
                        ErrMsg}, this.ApprovaProgrOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApprovaProgrCompleted only when a handler is attached.
        /// </summary>
        private void OnApprovaProgrOperationCompleted(object arg) {
            if ((this.ApprovaProgrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApprovaProgrCompleted(this, new ApprovaProgrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/CheckAggregato", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAggregato(int Database, string Username, string Password, int IdStorico) {
            // Input-only call: four values go up and only a boolean comes back, so a false result
            // carries no message or code explaining it.
            object[] results = this.Invoke("CheckAggregato", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico});
            // Index 0 is the only element of the reply that is read.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void CheckAggregatoAsync(int Database, string Username, string Password, int IdStorico) {
            // Forwards with a null user state.
            this.CheckAggregatoAsync(Database, Username, Password, IdStorico, null);
        }

        /// <remarks/>
        public void CheckAggregatoAsync(int Database, string Username, string Password, int IdStorico, object userState) {
            if ((this.CheckAggregatoOperationCompleted == null)) {
                this.CheckAggregatoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAggregatoOperationCompleted);
            }
            // Sends the same four values as the blocking CheckAggregato, with the cached callback
            // and the caller's userState.
            this.InvokeAsync("CheckAggregato", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico}, this.CheckAggregatoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckAggregatoCompleted, whose results array holds just the boolean.
        /// </summary>
        private void OnCheckAggregatoOperationCompleted(object arg) {
            if ((this.CheckAggregatoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAggregatoCompleted(this, new CheckAggregatoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/ApriMan", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApriMan(int Database, string Username, string Password, int IdStorico, ref System.DateTime DataAper, ref int UniIdStoOper, ref int ErrorCode, ref string ErrMsg) {
            // DataAper, UniIdStoOper, ErrorCode and ErrMsg are all ref, so the caller's current
            // values are sent and then replaced. The reply therefore carries both a numeric code
            // and a text message besides the flag.
            object[] results = this.Invoke("ApriMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataAper,
                        UniIdStoOper,
                        ErrorCode,
                        ErrMsg});
            // Mapping: DataAper at 1, UniIdStoOper at 2, ErrorCode at 3, ErrMsg at 4, each unboxed
            // or cast to its declared type.
            DataAper = ((System.DateTime)(results[1]));
            UniIdStoOper = ((int)(results[2]));
            ErrorCode = ((int)(results[3]));
            ErrMsg = ((string)(results[4]));
            // The flag is returned after all four ref parameters have been written.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void ApriManAsync(int Database, string Username, string Password, int IdStorico, System.DateTime DataAper, int UniIdStoOper, int ErrorCode, string ErrMsg) {
            this.ApriManAsync(Database, Username, Password, IdStorico, DataAper, UniIdStoOper, ErrorCode, ErrMsg, null);
        }

        /// <remarks/>
        public void ApriManAsync(int Database, string Username, string Password, int IdStorico, System.DateTime DataAper, int UniIdStoOper, int ErrorCode, string ErrMsg, object userState) {
            if ((this.ApriManOperationCompleted == null)) {
                this.ApriManOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApriManOperationCompleted);
            }
            // Eight values in the blocking order; the four ref values of the blocking form are
            // sent here only as inputs.
            this.InvokeAsync("ApriMan", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStorico,
                        DataAper,
                        UniIdStoOper,
                        ErrorCode,
                        ErrMsg}, this.ApriManOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApriManCompleted with the raw results; no handler means the reply is discarded.
        /// </summary>
        private void OnApriManOperationCompleted(object arg) {
            if ((this.ApriManCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApriManCompleted(this, new ApriManCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/AnnullaApertura", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet AnnullaApertura(int Database, string Username, string Password, int idStorico, ref string errorMessage) {
            // Unlike the boolean operations, this one returns a DataSet read from the reply's
            // first element, with errorMessage as the only ref parameter.
            object[] results = this.Invoke("AnnullaApertura", new object[] {
                        Database,
                        Username,
                        Password,
                        idStorico,
                        errorMessage});
            // errorMessage comes from index 1.
            errorMessage = ((string)(results[1]));
            // A reference cast of a null element yields null instead of throwing, so callers need
            // a null check before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void AnnullaAperturaAsync(int Database, string Username, string Password, int idStorico, string errorMessage) {
            // Forwards with a null user state.
            this.AnnullaAperturaAsync(Database, Username, Password, idStorico, errorMessage, null);
        }

        /// <remarks/>
        public void AnnullaAperturaAsync(int Database, string Username, string Password, int idStorico, string errorMessage, object userState) {
            // Cached delegate for AnnullaApertura completions.
            if ((this.AnnullaAperturaOperationCompleted == null)) {
                this.AnnullaAperturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnullaAperturaOperationCompleted);
            }
            this.InvokeAsync("AnnullaApertura", new object[] {
                        Database,
                        Username,
                        Password,
                        idStorico,
                        errorMessage}, this.AnnullaAperturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AnnullaAperturaCompleted; its results array holds the DataSet at index 0 and the
        /// message at index 1.
        /// </summary>
        private void OnAnnullaAperturaOperationCompleted(object arg) {
            if ((this.AnnullaAperturaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnnullaAperturaCompleted(this, new AnnullaAperturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetLavor", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLavor(int Database, string Username, string Password, string Codice, string IdStr, ref int Id, ref string Descrizione, ref string Componente, ref int F_TipoDato, ref string CodMisCont, ref string CodUM, ref string IdContAss, ref string CodContAss, ref int F_ConsObbl, ref string ErrorMsg) {
            // Looks up an entry by Codice and IdStr. Ten ref parameters are sent and read back, so
            // the reply array has eleven elements including the flag.
            object[] results = this.Invoke("GetLavor", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        IdStr,
                        Id,
                        Descrizione,
                        Componente,
                        F_TipoDato,
                        CodMisCont,
                        CodUM,
                        IdContAss,
                        CodContAss,
                        F_ConsObbl,
                        ErrorMsg});
            // Indices map in declaration order: Id 1, Descrizione 2, Componente 3, F_TipoDato 4,
            // CodMisCont 5, CodUM 6, IdContAss 7, CodContAss 8, F_ConsObbl 9, ErrorMsg 10. Adding
            // or reordering a ref parameter shifts every later index, and these lines must change
            // with it.
            Id = ((int)(results[1]));
            Descrizione = ((string)(results[2]));
            Componente = ((string)(results[3]));
            F_TipoDato = ((int)(results[4]));
            CodMisCont = ((string)(results[5]));
            CodUM = ((string)(results[6]));
            IdContAss = ((string)(results[7]));
            CodContAss = ((string)(results[8]));
            F_ConsObbl = ((int)(results[9]));
            ErrorMsg = ((string)(results[10]));
            // The lookup outcome is returned only after all ten ref values have been copied back.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void GetLavorAsync(int Database, string Username, string Password, string Codice, string IdStr, int Id, string Descrizione, string Componente, int F_TipoDato, string CodMisCont, string CodUM, string IdContAss, string CodContAss, int F_ConsObbl, string ErrorMsg) {
            // Forwards all fifteen arguments with a null user state.
            this.GetLavorAsync(Database, Username, Password, Codice, IdStr, Id, Descrizione, Componente, F_TipoDato, CodMisCont, CodUM, IdContAss, CodContAss, F_ConsObbl, ErrorMsg, null);
        }

        /// <remarks/>
        public void GetLavorAsync(int Database, string Username, string Password, string Codice, string IdStr, int Id, string Descrizione, string Componente, int F_TipoDato, string CodMisCont, string CodUM, string IdContAss, string CodContAss, int F_ConsObbl, string ErrorMsg, object userState) {
            // Cached delegate for GetLavor completions.
            if ((this.GetLavorOperationCompleted == null)) {
                this.GetLavorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLavorOperationCompleted);
            }
            // Fifteen values in the blocking order, with the ten descriptive fields sent only as
            // inputs.
            this.InvokeAsync("GetLavor", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        IdStr,
                        Id,
                        Descrizione,
                        Componente,
                        F_TipoDato,
                        CodMisCont,
                        CodUM,
                        IdContAss,
                        CodContAss,
                        F_ConsObbl,
                        ErrorMsg}, this.GetLavorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLavorCompleted with the eleven-element results array when a handler exists.
        /// </summary>
        private void OnGetLavorOperationCompleted(object arg) {
            if ((this.GetLavorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLavorCompleted(this, new GetLavorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetTipOp", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetTipOp(int Database, string Username, string Password, string Codice, ref int Id, ref string Descrizione, ref string ErrorMsg) {
            // Looks up by Codice alone; Id, Descrizione and ErrorMsg are ref and are overwritten
            // from the reply.
            object[] results = this.Invoke("GetTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        Id,
                        Descrizione,
                        ErrorMsg});
            // Id at 1, Descrizione at 2, ErrorMsg at 3.
            Id = ((int)(results[1]));
            Descrizione = ((string)(results[2]));
            ErrorMsg = ((string)(results[3]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void GetTipOpAsync(int Database, string Username, string Password, string Codice, int Id, string Descrizione, string ErrorMsg) {
            // Forwards with a null user state.
            this.GetTipOpAsync(Database, Username, Password, Codice, Id, Descrizione, ErrorMsg, null);
        }

        /// <remarks/>
        public void GetTipOpAsync(int Database, string Username, string Password, string Codice, int Id, string Descrizione, string ErrorMsg, object userState) {
            // Cached delegate for GetTipOp completions.
            if ((this.GetTipOpOperationCompleted == null)) {
                this.GetTipOpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTipOpOperationCompleted);
            }
            // Seven values ordered as in the blocking GetTipOp.
            this.InvokeAsync("GetTipOp", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        Id,
                        Descrizione,
                        ErrorMsg}, this.GetTipOpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTipOpCompleted only when subscribed.
        /// </summary>
        private void OnGetTipOpOperationCompleted(object arg) {
            if ((this.GetTipOpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTipOpCompleted(this, new GetTipOpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetRicambio", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetRicambio(int Database, string Username, string Password, string Codice, ref int Id, ref string Descrizione, ref string UnitaMis, ref bool Matr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref System.Nullable<int> idMagDef, ref string ErrorMsg) {
            // idMagDef is nullable and its XmlElement attribute sets IsNullable, so XmlSerializer
            // writes a null value as an explicit nil element rather than leaving it out.
            object[] results = this.Invoke("GetRicambio", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        Id,
                        Descrizione,
                        UnitaMis,
                        Matr,
                        idMagDef,
                        ErrorMsg});
            // Mapping: Id 1, Descrizione 2, UnitaMis 3, Matr 4, idMagDef 5, ErrorMsg 6.
            Id = ((int)(results[1]));
            Descrizione = ((string)(results[2]));
            UnitaMis = ((string)(results[3]));
            Matr = ((bool)(results[4]));
            // Unboxing to Nullable<int> accepts a null element and leaves idMagDef null, whereas
            // the int and bool unboxings above would throw on null.
            idMagDef = ((System.Nullable<int>)(results[5]));
            ErrorMsg = ((string)(results[6]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void GetRicambioAsync(int Database, string Username, string Password, string Codice, int Id, string Descrizione, string UnitaMis, bool Matr, System.Nullable<int> idMagDef, string ErrorMsg) {
            // Forwards with a null user state.
            this.GetRicambioAsync(Database, Username, Password, Codice, Id, Descrizione, UnitaMis, Matr, idMagDef, ErrorMsg, null);
        }

        /// <remarks/>
        public void GetRicambioAsync(int Database, string Username, string Password, string Codice, int Id, string Descrizione, string UnitaMis, bool Matr, System.Nullable<int> idMagDef, string ErrorMsg, object userState) {
            // Cached delegate for GetRicambio completions.
            if ((this.GetRicambioOperationCompleted == null)) {
                this.GetRicambioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRicambioOperationCompleted);
            }
            // Ten values in the blocking order, idMagDef included even when it is null.
            this.InvokeAsync("GetRicambio", new object[] {
                        Database,
                        Username,
                        Password,
                        Codice,
                        Id,
                        Descrizione,
                        UnitaMis,
                        Matr,
                        idMagDef,
                        ErrorMsg}, this.GetRicambioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRicambioCompleted with the raw results when a handler is attached.
        /// </summary>
        private void OnGetRicambioOperationCompleted(object arg) {
            if ((this.GetRicambioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRicambioCompleted(this, new GetRicambioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetRicambioFromCodAltern", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetRicambioFromCodAltern(int Database, string Username, string Password, string CodiceAlt, ref int Id, ref string Descrizione, ref string UnitaMis, ref bool Matr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref System.Nullable<int> idMagDef, ref string ErrorMsg, ref string Codice) {
            // Takes the alternate code CodiceAlt and returns the same fields as GetRicambio plus
            // Codice. Codice is the last parameter, so its result index comes after ErrorMsg.
            object[] results = this.Invoke("GetRicambioFromCodAltern", new object[] {
                        Database,
                        Username,
                        Password,
                        CodiceAlt,
                        Id,
                        Descrizione,
                        UnitaMis,
                        Matr,
                        idMagDef,
                        ErrorMsg,
                        Codice});
            // Indices 1 to 6 match GetRicambio exactly, and Codice follows at index 7.
            Id = ((int)(results[1]));
            Descrizione = ((string)(results[2]));
            UnitaMis = ((string)(results[3]));
            Matr = ((bool)(results[4]));
            idMagDef = ((System.Nullable<int>)(results[5]));
            ErrorMsg = ((string)(results[6]));
            Codice = ((string)(results[7]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void GetRicambioFromCodAlternAsync(int Database, string Username, string Password, string CodiceAlt, int Id, string Descrizione, string UnitaMis, bool Matr, System.Nullable<int> idMagDef, string ErrorMsg, string Codice) {
            // Forwards with a null user state.
            this.GetRicambioFromCodAlternAsync(Database, Username, Password, CodiceAlt, Id, Descrizione, UnitaMis, Matr, idMagDef, ErrorMsg, Codice, null);
        }

        /// <remarks/>
        public void GetRicambioFromCodAlternAsync(int Database, string Username, string Password, string CodiceAlt, int Id, string Descrizione, string UnitaMis, bool Matr, System.Nullable<int> idMagDef, string ErrorMsg, string Codice, object userState) {
            // Cached delegate for GetRicambioFromCodAltern completions.
            if ((this.GetRicambioFromCodAlternOperationCompleted == null)) {
                this.GetRicambioFromCodAlternOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRicambioFromCodAlternOperationCompleted);
            }
            // Eleven values in the blocking order, ending with Codice.
            this.InvokeAsync("GetRicambioFromCodAltern", new object[] {
                        Database,
                        Username,
                        Password,
                        CodiceAlt,
                        Id,
                        Descrizione,
                        UnitaMis,
                        Matr,
                        idMagDef,
                        ErrorMsg,
                        Codice}, this.GetRicambioFromCodAlternOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRicambioFromCodAlternCompleted when a handler is attached.
        /// </summary>
        private void OnGetRicambioFromCodAlternOperationCompleted(object arg) {
            if ((this.GetRicambioFromCodAlternCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRicambioFromCodAlternCompleted(this, new GetRicambioFromCodAlternCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetRicambiStrut", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRicambiStrut(int Database, string Username, string Password, int IdStruttur, string[] ColRicam, bool IsOdlSing, ref string ErrorMsg) {
            // Requests a DataSet for the facility IdStruttur. ColRicam and IsOdlSing are input
            // only, and ErrorMsg is the sole ref parameter.
            object[] results = this.Invoke("GetRicambiStrut", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ColRicam,
                        IsOdlSing,
                        ErrorMsg});
            // ErrorMsg comes from index 1.
            ErrorMsg = ((string)(results[1]));
            // A null first element gives a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetRicambiStrutAsync(int Database, string Username, string Password, int IdStruttur, string[] ColRicam, bool IsOdlSing, string ErrorMsg) {
            // Forwards with a null user state.
            this.GetRicambiStrutAsync(Database, Username, Password, IdStruttur, ColRicam, IsOdlSing, ErrorMsg, null);
        }

        /// <remarks/>
        public void GetRicambiStrutAsync(int Database, string Username, string Password, int IdStruttur, string[] ColRicam, bool IsOdlSing, string ErrorMsg, object userState) {
            // Cached delegate for GetRicambiStrut completions.
            if ((this.GetRicambiStrutOperationCompleted == null)) {
                this.GetRicambiStrutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRicambiStrutOperationCompleted);
            }
            // Seven values in the blocking order.
            this.InvokeAsync("GetRicambiStrut", new object[] {
                        Database,
                        Username,
                        Password,
                        IdStruttur,
                        ColRicam,
                        IsOdlSing,
                        ErrorMsg}, this.GetRicambiStrutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRicambiStrutCompleted when a handler is attached.
        /// </summary>
        private void OnGetRicambiStrutOperationCompleted(object arg) {
            if ((this.GetRicambiStrutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRicambiStrutCompleted(this, new GetRicambiStrutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetRicambi", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRicambi(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, bool IsOdlSing, ref string ErrorMsg) {
            // Same result layout as GetRicambiStrut, but the scope is given by the integer F_Tipo
            // and the string F_Str instead of a single facility id.
            object[] results = this.Invoke("GetRicambi", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        F_Str,
                        Colricam,
                        IsOdlSing,
                        ErrorMsg});
            // ErrorMsg at index 1; the DataSet at index 0 may be null, as in the other DataSet
            // operations.
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRicambiAsync(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, bool IsOdlSing, string ErrorMsg) {
            // Passes null for userState to the overload that takes one.
            this.GetRicambiAsync(Database, Username, Password, F_Tipo, F_Str, Colricam, IsOdlSing, ErrorMsg, null);
        }
    }
}
