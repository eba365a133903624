// Replacement of the MIG server for development: the main web service the app calls
// (/MIGAppService/WebService.asmx, proxy migapp.MigService.WebServC). Parameter names, order,
// ref parameters and return types follow the proxy's Invoke calls; every answer comes from the
// server's own SQLite data (Db.cs). Sincronizza is in Sincronizza.cs.
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace MigServer
{
    [WebService(Namespace = "http://dorlelor.com/MIGApp/", Name = "WebServC")]
    public partial class MigAppService : WebService
    {
        public const string WrongLogin = "Utente o password errati";

        // ------------------------------------------------------------------ login

        /// <summary>The app's online probe (Global.IsConn): true when the service and its data answer.</summary>
        [WebMethod]
        public bool HelloWorld()
        {
            using (var c = Db.Open())
                return Db.Scalar(c, "SELECT COUNT(*) FROM Commesse") != null;
        }

        /// <summary>The customer databases ("commesse") for the login drop-down, and the Entra ID client/tenant.</summary>
        [WebMethod]
        public DataSet GetCommesse(ref string ErrorMsg, ref string AppId, ref string TenantId)
        {
            try
            {
                using (var c = Db.Open())
                {
                    var ds = new DataSet("Commesse");
                    ds.Tables.Add(Db.Table(c, "Commesse", "Id i, Codice s, Descrizione s, F_AzureAD i",
                        "SELECT Id, Codice, Descrizione, F_AzureAD FROM Commesse WHERE F_Attiva=1 ORDER BY Id"));
                    AppId = Db.Setting(c, "AppId");
                    TenantId = Db.Setting(c, "TenantId");
                    ErrorMsg = ds.Tables[0].Rows.Count == 0 ? "Nessun database configurato sul server" : "";
                    return ds;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "GetCommesse: " + ex.Message;
                Db.Log(null, null, ErrorMsg);
                return null;
            }
        }

        /// <summary>
        /// The version gate. 4 = accepted; 3 = the app is older than the minimum or the newest APK
        /// assigned to this installation; 1 = this service is older than the app (service update);
        /// 2 = as 1, and the customer database is older too; 0 = error (unknown database, bad version).
        /// </summary>
        [WebMethod]
        public int CheckVersion(int Database, string APP_VerSTR, ref string ErrorMsg)
        {
            try
            {
                using (var c = Db.Open())
                {
                    var com = Db.First(c, "SELECT Codice, VersioneDB FROM Commesse WHERE Id=@p0 AND F_Attiva=1", Database);
                    if (com == null)
                    {
                        ErrorMsg = "Database " + Database + " sconosciuto sul server";
                        Db.Log(c, Database, null, "CheckVersion: " + ErrorMsg);
                        return 0;
                    }
                    var app = Db.ParseVersion(APP_VerSTR);
                    if (app == null)
                    {
                        ErrorMsg = "Versione della app non valida: '" + APP_VerSTR + "'";
                        Db.Log(c, Database, null, "CheckVersion: " + ErrorMsg);
                        return 0;
                    }
                    var service = Db.ParseVersion(Db.Setting(c, "ServiceVersion"));
                    if (service == null)
                    {
                        ErrorMsg = "Versione del servizio non configurata (Impostazioni.ServiceVersion)";
                        Db.Log(c, Database, null, "CheckVersion: " + ErrorMsg);
                        return 0;
                    }
                    if (app > service)
                    {
                        var dbVersion = Db.ParseVersion(com.Str("VersioneDB"));
                        if (dbVersion == null || dbVersion < app)
                        {
                            ErrorMsg = "Il servizio MIG (versione " + service + ") e il database " + com.Str("Codice") + " (versione " + (dbVersion == null ? "?" : dbVersion.ToString()) + ") sono più vecchi della app (versione " + app + "): aggiornare il servizio.";
                            return 2;
                        }
                        ErrorMsg = "Il servizio MIG (versione " + service + ") è più vecchio della app (versione " + app + "): aggiornare il servizio.";
                        return 1;
                    }
                    var required = Db.ParseVersion(Db.Setting(c, "MinAppVersion"));
                    var newest = NewestApk(c, HexLogin(c));
                    if (newest != null && (required == null || Db.ParseVersion(newest.Str("Versione")) > required))
                        required = Db.ParseVersion(newest.Str("Versione"));
                    if (required != null && app < required)
                    {
                        ErrorMsg = "È disponibile la versione " + required + " della app (installata " + app + "): aggiornare la app.";
                        return 3;
                    }
                    ErrorMsg = "";
                    return 4;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "CheckVersion: " + ex.Message;
                Db.Log(Database, null, ErrorMsg);
                return 0;
            }
        }

        /// <summary>The installation's login token: its installation id (Impostazioni.InstallationId) as hex.</summary>
        [WebMethod]
        public string GetHexLogin()
        {
            using (var c = Db.Open()) return HexLogin(c);
        }

        internal static string HexLogin(SqliteConnection c)
        {
            return Db.ToHex(Encoding.UTF8.GetBytes(Db.Setting(c, "InstallationId")));
        }

        /// <summary>The newest APK assigned to a login (or to every installation), or null.</summary>
        internal static Row NewestApk(SqliteConnection c, string login)
        {
            Row best = null;
            foreach (var r in Db.Rows(c, "SELECT Id, Versione, NomeFile, Dati FROM ApkVersioni WHERE Login='' OR Login=@p0 COLLATE NOCASE", login ?? ""))
            {
                var v = Db.ParseVersion(r.Str("Versione"));
                if (v != null && (best == null || v > Db.ParseVersion(best.Str("Versione")))) best = r;
            }
            return best;
        }

        /// <summary>
        /// Checks the user in the chosen database. Table 0: the user and the permission flags; table 1:
        /// the signing roles. Wrong credentials: null, ErrorMsg "Utente o password errati".
        /// </summary>
        [WebMethod]
        public DataSet Autentica(int Database, string Username, string Password, ref string ErrorMsg)
        {
            try
            {
                using (var c = Db.Open())
                {
                    string err;
                    var u = CheckUser(c, Database, Username, Password, out err);
                    if (u == null)
                    {
                        ErrorMsg = err;
                        Db.Log(c, Database, Username, "Accesso rifiutato: " + err);
                        return null;
                    }
                    var ds = new DataSet("Autentica");
                    var t = Db.NewTable("Utente",
                        "IdOper i, NomeEsteso s, CodOper s, DescOper s, IdForni i, CodForni s, DescForni s, LstIdStruttur s, " +
                        "CanSeeNewMan i, CanCreate i, CanConfirm i, CanOpen i, CanEditRich i, CanEditConf i, CanEditApe i, CanClose i, CanReadElem i, " +
                        "MIGIM i, MIGWaste i, MIGRCM i, MagIds s, MagCods s, LavListObb i, RicamListObb i, LavConsObb i, RicamConsObb i, " +
                        "AskFermo i, BarCodeInApe i, BarCodeInCons i, CanSignApertura i, CanSignConsuntivazione i, CanSignSospensione i, " +
                        "RequiredSignApertura i, RequiredSignConsuntivazione i, RequiredSignSospensione i, TAGRequired i, " +
                        "CanSignApprovazione i, RequiredSignApprovazione i, ApprovazioneEnabled i, RequiredApprovazione i, CanApprove i, " +
                        "CanValidate i, CanSignValidazione i, RequiredSignValidazione i, IdEnteRichiedente i, PriorOblg i, " +
                        "CanApprovProgr i, CanSignApprovProgr i, RequiredSignApprovProgr i, RequiredNoteRich i, RequiredNoteConf i, " +
                        "F_RilevazService i, F_Esterno i");
                    u["IdOper"] = u["Id"];
                    u["CodOper"] = u["Matricola"];
                    Db.AddRow(t, u);
                    ds.Tables.Add(t);
                    ds.Tables.Add(Db.Table(c, "Firme", "Ruolo s",
                        "SELECT Ruolo FROM UtentiRuoli WHERE IdDatabase=@p0 AND IdUtente=@p1 ORDER BY Ruolo", Database, u.Int("Id")));
                    Db.Log(c, Database, Username, "Accesso di " + u.Str("NomeEsteso"));
                    ErrorMsg = "";
                    return ds;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "Autentica: " + ex.Message;
                Db.Log(Database, Username, ErrorMsg);
                return null;
            }
        }

        /// <summary>
        /// The user row (with CodForni/DescForni of the supplier) when database, user and password
        /// are right and the user is active; otherwise null and the reason.
        /// </summary>
        internal static Row CheckUser(SqliteConnection c, int database, string username, string password, out string err)
        {
            err = "";
            if (Db.Scalar(c, "SELECT Id FROM Commesse WHERE Id=@p0 AND F_Attiva=1", database) == null)
            {
                err = "Database " + database + " sconosciuto sul server";
                return null;
            }
            var u = Db.First(c,
                "SELECT u.*, COALESCE(f.Codice, '') AS CodForni, COALESCE(f.Descrizione, '') AS DescForni FROM Utenti u " +
                "LEFT JOIN Fornitori f ON f.IdDatabase = u.IdDatabase AND f.Id = u.IdForni " +
                "WHERE u.IdDatabase=@p0 AND u.Username=@p1 COLLATE NOCASE", database, username ?? "");
            if (u == null || u.Str("Password") != (password ?? ""))
            {
                err = WrongLogin;
                return null;
            }
            if (u.Int("F_Attivo") == 0)
            {
                err = "Utente " + u.Str("Username") + " disabilitato";
                return null;
            }
            return u;
        }

        // ------------------------------------------------------------------ settings screen

        /// <summary>The server log (Testo, Data), newest last.</summary>
        [WebMethod]
        public DataSet GetLog(ref string MsgError)
        {
            try
            {
                using (var c = Db.Open())
                {
                    var ds = new DataSet("Log");
                    ds.Tables.Add(Db.Table(c, "Log", "Testo s, Data t",
                        "SELECT Testo, Data FROM (SELECT Id, Testo, Data FROM Log ORDER BY Id DESC LIMIT 500) ORDER BY Id"));
                    MsgError = "";
                    return ds;
                }
            }
            catch (Exception ex)
            {
                MsgError = "GetLog: " + ex.Message;
                return null;
            }
        }
    }
}
