namespace migapp.MigService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServCSoap", Namespace="http://dorlelor.com/MIGApp/")]
    public partial class WebServC : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAutorizzOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckChiusuraRichRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDataInvioRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLstRegisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMisuContatAssOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateSignOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateValidationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHexLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutenticaOperationCompleted;
        
        private System.Threading.SendOrPostCallback SincronizzaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContatorValueFromServOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertStoTipOpOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteStoTipOpOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertStoLavorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeRespOperationCompleted;
        
        private System.Threading.SendOrPostCallback SospendiManOperationCompleted;
        
        private System.Threading.SendOrPostCallback RiprendiManOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoOperOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewReqRecentExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback NuovaRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApprovaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfermaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApprovaProgrOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAggregatoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApriManOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnnullaAperturaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLavorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTipOpOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRicambioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRicambioFromCodAlternOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRicambiStrutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRicambiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGRicambiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTipOpsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLavoriOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommesseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoricoElemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQtaStoricoElemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewElemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScTcnOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStrutturOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaAllegElemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQtaAllegElemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileAllegatoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPresentStoDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServerStoDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendManStoDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback InviaDatabaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadMovimentiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCEROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCERsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDEPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDEPsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssDEPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssCEROperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadCarichiOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRegisOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncRegisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetForniRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRitiroCEROperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRitiroCEROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSimpleContenitoriOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOperatoriOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCausaliSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOdlMisureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOdlContatoriOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaMatrContOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContenitoriOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContenitoriCarichiOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRitiroCONTOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRitiroCONTOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveForniRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetQtaCEROperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNumFormularioOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNColliOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPesoVerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDataFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFPesoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFDestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveNotaRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePittogrammiOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPittogrammaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAvanzaStatoRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckQtaChiusuraRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvanzaStatoRitiroOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTargaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAutistaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WebServC() {
            this.Url = "http://127.0.0.1/MIGAppService/WebService.asmx";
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
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false) 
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
        
        public event GetAutorizzCompletedEventHandler GetAutorizzCompleted;
        
        public event CheckChiusuraRichRitiroCompletedEventHandler CheckChiusuraRichRitiroCompleted;
        
        public event SetDataInvioRitiroCompletedEventHandler SetDataInvioRitiroCompleted;
        
        public event GetLstRegisCompletedEventHandler GetLstRegisCompleted;
        
        public event GetMisuContatAssCompletedEventHandler GetMisuContatAssCompleted;
        
        public event ValidateSignCompletedEventHandler ValidateSignCompleted;
        
        public event ValidateValidationCompletedEventHandler ValidateValidationCompleted;
        
        public event GetLogCompletedEventHandler GetLogCompleted;
        
        public event CheckVersionCompletedEventHandler CheckVersionCompleted;
        
        public event GetHexLoginCompletedEventHandler GetHexLoginCompleted;
        
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        public event AutenticaCompletedEventHandler AutenticaCompleted;
        
        public event SincronizzaCompletedEventHandler SincronizzaCompleted;
        
        public event GetContatorValueFromServCompletedEventHandler GetContatorValueFromServCompleted;
        
        public event InsertStoTipOpCompletedEventHandler InsertStoTipOpCompleted;
        
        public event DeleteStoTipOpCompletedEventHandler DeleteStoTipOpCompleted;
        
        public event InsertStoLavorsCompletedEventHandler InsertStoLavorsCompleted;
        
        public event ChangeRespCompletedEventHandler ChangeRespCompleted;
        
        public event SospendiManCompletedEventHandler SospendiManCompleted;
        
        public event RiprendiManCompletedEventHandler RiprendiManCompleted;
        
        public event GetStoOperCompletedEventHandler GetStoOperCompleted;
        
        public event NewReqRecentExistCompletedEventHandler NewReqRecentExistCompleted;
        
        public event NuovaRichiestaCompletedEventHandler NuovaRichiestaCompleted;
        
        public event ApprovaCompletedEventHandler ApprovaCompleted;
        
        public event ConfermaCompletedEventHandler ConfermaCompleted;
        
        public event ApprovaProgrCompletedEventHandler ApprovaProgrCompleted;
        
        public event CheckAggregatoCompletedEventHandler CheckAggregatoCompleted;
        
        public event ApriManCompletedEventHandler ApriManCompleted;
        
        public event AnnullaAperturaCompletedEventHandler AnnullaAperturaCompleted;
        
        public event GetLavorCompletedEventHandler GetLavorCompleted;
        
        public event GetTipOpCompletedEventHandler GetTipOpCompleted;
        
        public event GetRicambioCompletedEventHandler GetRicambioCompleted;
        
        public event GetRicambioFromCodAlternCompletedEventHandler GetRicambioFromCodAlternCompleted;
        
        public event GetRicambiStrutCompletedEventHandler GetRicambiStrutCompleted;
        
        public event GetRicambiCompletedEventHandler GetRicambiCompleted;
        
        public event GetGRicambiCompletedEventHandler GetGRicambiCompleted;
        
        public event GetTipOpsCompletedEventHandler GetTipOpsCompleted;
        
        public event GetLavoriCompletedEventHandler GetLavoriCompleted;
        
        public event GetCommesseCompletedEventHandler GetCommesseCompleted;
        
        public event GetStoricoElemCompletedEventHandler GetStoricoElemCompleted;
        
        public event GetQtaStoricoElemCompletedEventHandler GetQtaStoricoElemCompleted;
        
        public event GetNewElemCompletedEventHandler GetNewElemCompleted;
        
        public event GetScTcnCompletedEventHandler GetScTcnCompleted;
        
        public event GetStrutturCompletedEventHandler GetStrutturCompleted;
        
        public event GetListaAllegElemCompletedEventHandler GetListaAllegElemCompleted;
        
        public event GetQtaAllegElemCompletedEventHandler GetQtaAllegElemCompleted;
        
        public event GetFileAllegatoCompletedEventHandler GetFileAllegatoCompleted;
        
        public event CheckPresentStoDocCompletedEventHandler CheckPresentStoDocCompleted;
        
        public event UpdateServerStoDocCompletedEventHandler UpdateServerStoDocCompleted;
        
        public event SendManStoDocCompletedEventHandler SendManStoDocCompleted;
        
        public event InviaDatabaseCompletedEventHandler InviaDatabaseCompleted;
        
        public event UploadMovimentiCompletedEventHandler UploadMovimentiCompleted;
        
        public event GetCERCompletedEventHandler GetCERCompleted;
        
        public event GetCERsCompletedEventHandler GetCERsCompleted;
        
        public event GetDEPCompletedEventHandler GetDEPCompleted;
        
        public event GetDEPsCompletedEventHandler GetDEPsCompleted;
        
        public event GetAssDEPCompletedEventHandler GetAssDEPCompleted;
        
        public event GetAssCERCompletedEventHandler GetAssCERCompleted;
        
        public event UploadCarichiCompletedEventHandler UploadCarichiCompleted;
        
        public event SetRegisCompletedEventHandler SetRegisCompleted;
        
        public event SyncRegisCompletedEventHandler SyncRegisCompleted;
        
        public event GetForniRitiroCompletedEventHandler GetForniRitiroCompleted;
        
        public event InsertRitiroCERCompletedEventHandler InsertRitiroCERCompleted;
        
        public event DeleteRitiroCERCompletedEventHandler DeleteRitiroCERCompleted;
        
        public event GetSimpleContenitoriCompletedEventHandler GetSimpleContenitoriCompleted;
        
        public event GetOperatoriCompletedEventHandler GetOperatoriCompleted;
        
        public event GetCausaliSCompletedEventHandler GetCausaliSCompleted;
        
        public event GetOdlMisureCompletedEventHandler GetOdlMisureCompleted;
        
        public event GetOdlContatoriCompletedEventHandler GetOdlContatoriCompleted;
        
        public event CreaMatrContCompletedEventHandler CreaMatrContCompleted;
        
        public event GetContenitoriCompletedEventHandler GetContenitoriCompleted;
        
        public event GetContenitoriCarichiCompletedEventHandler GetContenitoriCarichiCompleted;
        
        public event InsertRitiroCONTCompletedEventHandler InsertRitiroCONTCompleted;
        
        public event DeleteRitiroCONTCompletedEventHandler DeleteRitiroCONTCompleted;
        
        public event SaveForniRitiroCompletedEventHandler SaveForniRitiroCompleted;
        
        public event SetQtaCERCompletedEventHandler SetQtaCERCompleted;
        
        public event SetNumFormularioCompletedEventHandler SetNumFormularioCompleted;
        
        public event SetNColliCompletedEventHandler SetNColliCompleted;
        
        public event SetPesoVerCompletedEventHandler SetPesoVerCompleted;
        
        public event SetDataFormCompletedEventHandler SetDataFormCompleted;
        
        public event SetFPesoCompletedEventHandler SetFPesoCompleted;
        
        public event SetFDestCompletedEventHandler SetFDestCompleted;
        
        public event SaveNotaRitiroCompletedEventHandler SaveNotaRitiroCompleted;
        
        public event DeletePittogrammiCompletedEventHandler DeletePittogrammiCompleted;
        
        public event AddPittogrammaCompletedEventHandler AddPittogrammaCompleted;
        
        public event CheckAvanzaStatoRitiroCompletedEventHandler CheckAvanzaStatoRitiroCompleted;
        
        public event CheckQtaChiusuraRitiroCompletedEventHandler CheckQtaChiusuraRitiroCompleted;
        
        public event AvanzaStatoRitiroCompletedEventHandler AvanzaStatoRitiroCompleted;
        
        public event GetTargaCompletedEventHandler GetTargaCompleted;
        
        public event GetAutistaCompletedEventHandler GetAutistaCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetAutorizz", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAutorizz(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, ref string ErrorMsg) {
            object[] results = this.Invoke("GetAutorizz", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        CodTrasportatore,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAutorizzAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, string ErrorMsg) {
            this.GetAutorizzAsync(Database, Username, Password, F_Tipo, SearchStr, CodTrasportatore, ErrorMsg, null);
        }
        
        public void GetAutorizzAsync(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, string ErrorMsg, object userState) {
            if ((this.GetAutorizzOperationCompleted == null)) {
                this.GetAutorizzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAutorizzOperationCompleted);
            }
            this.InvokeAsync("GetAutorizz", new object[] {
                        Database,
                        Username,
                        Password,
                        F_Tipo,
                        SearchStr,
                        CodTrasportatore,
                        ErrorMsg}, this.GetAutorizzOperationCompleted, userState);
        }
        
        private void OnGetAutorizzOperationCompleted(object arg) {
            if ((this.GetAutorizzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAutorizzCompleted(this, new GetAutorizzCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/CheckChiusuraRichRitiro", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckChiusuraRichRitiro(int Database, string Username, string Password, string CodTrasportatore, string IdRichRitiro, System.DateTime Data, string CodAutista, string CodTarga, string CodTargaDue, string CodDest, ref string ErrorMsg) {
            object[] results = this.Invoke("CheckChiusuraRichRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        CodTrasportatore,
                        IdRichRitiro,
                        Data,
                        CodAutista,
                        CodTarga,
                        CodTargaDue,
                        CodDest,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void CheckChiusuraRichRitiroAsync(int Database, string Username, string Password, string CodTrasportatore, string IdRichRitiro, System.DateTime Data, string CodAutista, string CodTarga, string CodTargaDue, string CodDest, string ErrorMsg) {
            this.CheckChiusuraRichRitiroAsync(Database, Username, Password, CodTrasportatore, IdRichRitiro, Data, CodAutista, CodTarga, CodTargaDue, CodDest, ErrorMsg, null);
        }
        
        public void CheckChiusuraRichRitiroAsync(int Database, string Username, string Password, string CodTrasportatore, string IdRichRitiro, System.DateTime Data, string CodAutista, string CodTarga, string CodTargaDue, string CodDest, string ErrorMsg, object userState) {
            if ((this.CheckChiusuraRichRitiroOperationCompleted == null)) {
                this.CheckChiusuraRichRitiroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckChiusuraRichRitiroOperationCompleted);
            }
            this.InvokeAsync("CheckChiusuraRichRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        CodTrasportatore,
                        IdRichRitiro,
                        Data,
                        CodAutista,
                        CodTarga,
                        CodTargaDue,
                        CodDest,
                        ErrorMsg}, this.CheckChiusuraRichRitiroOperationCompleted, userState);
        }
        
        private void OnCheckChiusuraRichRitiroOperationCompleted(object arg) {
            if ((this.CheckChiusuraRichRitiroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckChiusuraRichRitiroCompleted(this, new CheckChiusuraRichRitiroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/SetDataInvioRitiro", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDataInvioRitiro(int Database, string Username, string Password, string IdRichRitiro, System.DateTime Data, int Type, ref string ErrorMsg) {
            object[] results = this.Invoke("SetDataInvioRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        Data,
                        Type,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SetDataInvioRitiroAsync(int Database, string Username, string Password, string IdRichRitiro, System.DateTime Data, int Type, string ErrorMsg) {
            this.SetDataInvioRitiroAsync(Database, Username, Password, IdRichRitiro, Data, Type, ErrorMsg, null);
        }
        
        public void SetDataInvioRitiroAsync(int Database, string Username, string Password, string IdRichRitiro, System.DateTime Data, int Type, string ErrorMsg, object userState) {
            if ((this.SetDataInvioRitiroOperationCompleted == null)) {
                this.SetDataInvioRitiroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDataInvioRitiroOperationCompleted);
            }
            this.InvokeAsync("SetDataInvioRitiro", new object[] {
                        Database,
                        Username,
                        Password,
                        IdRichRitiro,
                        Data,
                        Type,
                        ErrorMsg}, this.SetDataInvioRitiroOperationCompleted, userState);
        }
        
        private void OnSetDataInvioRitiroOperationCompleted(object arg) {
            if ((this.SetDataInvioRitiroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDataInvioRitiroCompleted(this, new SetDataInvioRitiroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetLstRegis", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLstRegis(int Database, string Username, string Password, int TipRegis, int IdRegis, int IdElem, ref string ErrorMsg) {
            object[] results = this.Invoke("GetLstRegis", new object[] {
                        Database,
                        Username,
                        Password,
                        TipRegis,
                        IdRegis,
                        IdElem,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetLstRegisAsync(int Database, string Username, string Password, int TipRegis, int IdRegis, int IdElem, string ErrorMsg) {
            this.GetLstRegisAsync(Database, Username, Password, TipRegis, IdRegis, IdElem, ErrorMsg, null);
        }
        
        public void GetLstRegisAsync(int Database, string Username, string Password, int TipRegis, int IdRegis, int IdElem, string ErrorMsg, object userState) {
            if ((this.GetLstRegisOperationCompleted == null)) {
                this.GetLstRegisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLstRegisOperationCompleted);
            }
            this.InvokeAsync("GetLstRegis", new object[] {
                        Database,
                        Username,
                        Password,
                        TipRegis,
                        IdRegis,
                        IdElem,
                        ErrorMsg}, this.GetLstRegisOperationCompleted, userState);
        }
        
        private void OnGetLstRegisOperationCompleted(object arg) {
            if ((this.GetLstRegisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLstRegisCompleted(this, new GetLstRegisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/GetMisuContatAss", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMisuContatAss(int Database, string Username, string Password, int IdElem, ref string ErrorMsg) {
            object[] results = this.Invoke("GetMisuContatAss", new object[] {
                        Database,
                        Username,
                        Password,
                        IdElem,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetMisuContatAssAsync(int Database, string Username, string Password, int IdElem, string ErrorMsg) {
            this.GetMisuContatAssAsync(Database, Username, Password, IdElem, ErrorMsg, null);
        }
        
        public void GetMisuContatAssAsync(int Database, string Username, string Password, int IdElem, string ErrorMsg, object userState) {
            if ((this.GetMisuContatAssOperationCompleted == null)) {
                this.GetMisuContatAssOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMisuContatAssOperationCompleted);
            }
            this.InvokeAsync("GetMisuContatAss", new object[] {
                        Database,
                        Username,
                        Password,
                        IdElem,
                        ErrorMsg}, this.GetMisuContatAssOperationCompleted, userState);
        }
        
        private void OnGetMisuContatAssOperationCompleted(object arg) {
            if ((this.GetMisuContatAssCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMisuContatAssCompleted(this, new GetMisuContatAssCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/ValidateSign", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateSign(int Database, string Username, string Password, string InputUsername, string InputPassword, string InputTAG, ref string ErrorMsg) {
            object[] results = this.Invoke("ValidateSign", new object[] {
                        Database,
                        Username,
                        Password,
                        InputUsername,
                        InputPassword,
                        InputTAG,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ValidateSignAsync(int Database, string Username, string Password, string InputUsername, string InputPassword, string InputTAG, string ErrorMsg) {
            this.ValidateSignAsync(Database, Username, Password, InputUsername, InputPassword, InputTAG, ErrorMsg, null);
        }
        
        public void ValidateSignAsync(int Database, string Username, string Password, string InputUsername, string InputPassword, string InputTAG, string ErrorMsg, object userState) {
            if ((this.ValidateSignOperationCompleted == null)) {
                this.ValidateSignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateSignOperationCompleted);
            }
            this.InvokeAsync("ValidateSign", new object[] {
                        Database,
                        Username,
                        Password,
                        InputUsername,
                        InputPassword,
                        InputTAG,
                        ErrorMsg}, this.ValidateSignOperationCompleted, userState);
        }
        
        private void OnValidateSignOperationCompleted(object arg) {
            if ((this.ValidateSignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateSignCompleted(this, new ValidateSignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorlelor.com/MIGApp/ValidateValidation", RequestNamespace="http://dorlelor.com/MIGApp/", ResponseNamespace="http://dorlelor.com/MIGApp/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateValidation(int Database, string Username, string Password, string InputTAG, ref string ErrorMsg) {
            object[] results = this.Invoke("ValidateValidation", new object[] {
                        Database,
                        Username,
                        Password,
                        InputTAG,
                        ErrorMsg});
            ErrorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ValidateValidationAsync(int Database, string Username, string Password, string InputTAG, string ErrorMsg) {
            this.ValidateValidationAsync(Database, Username, Password, InputTAG, ErrorMsg, null);
        }
        
        public void ValidateValidationAsync(int Database, string Username, string Password, string InputTAG, string ErrorMsg, object userState) {
            if ((this.ValidateValidationOperationCompleted == null)) {
                this.ValidateValidationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateValidationOperationCompleted);
            }
            this.InvokeAsync("ValidateValidation", new object[] {
                        Database,
                        Username,
                        Password,
                        InputTAG,
                        ErrorMsg}, this.ValidateValidationOperationCompleted, userState);
        }
        
        private void OnValidateValidationOperationCompleted(object arg) {
            if ((this.ValidateValidationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateValidationCompleted(this, new ValidateValidationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
