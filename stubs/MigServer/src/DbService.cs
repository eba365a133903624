// Replacement of the MIG server for development: the database/APK service
// (/MIGDBService/WebService.asmx, proxy migapp.MIGDBService.WebService): the APK versions
// assigned to an installation and the upload of the app's database.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace MigServer
{
    [WebService(Namespace = "http://dorlelor.com/MIGDBService/", Name = "WebService")]
    public class DbService : WebService
    {
        [WebMethod]
        public bool IsAvailable()
        {
            using (var c = Db.Open())
                return Db.Scalar(c, "SELECT COUNT(*) FROM ApkVersioni") != null;
        }

        /// <summary>The newest APK version assigned to the login (GetHexLogin), e.g. "7.8.6"; "" and ErrorMsg when none.</summary>
        [WebMethod]
        public string SendLastVerAssigned(string Login, ref string ErrorMsg)
        {
            try
            {
                using (var c = Db.Open())
                {
                    var apk = Assigned(c, Login, out ErrorMsg);
                    return apk == null ? "" : apk.Str("Versione");
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "SendLastVerAssigned: " + ex.Message;
                Db.Log(null, null, ErrorMsg);
                return "";
            }
        }

        /// <summary>The package of the newest APK assigned to the login; null and ErrorMsg when none.</summary>
        [WebMethod]
        public byte[] DownloadAndSendLatestAssigned(string Login, ref string ErrorMsg)
        {
            try
            {
                using (var c = Db.Open())
                {
                    var apk = Assigned(c, Login, out ErrorMsg);
                    if (apk == null) return null;
                    var data = apk["Dati"] as byte[];
                    if (data == null || data.Length == 0)
                    {
                        ErrorMsg = "Il pacchetto della versione " + apk.Str("Versione") + " non è sul server";
                        return null;
                    }
                    Db.Log(c, null, null, "Scaricata la app " + apk.Str("Versione") + " (" + apk.Str("NomeFile") + ")");
                    return data;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "DownloadAndSendLatestAssigned: " + ex.Message;
                Db.Log(null, null, ErrorMsg);
                return null;
            }
        }

        static Row Assigned(SqliteConnection c, string login, out string err)
        {
            err = "";
            bool known = string.Equals(login ?? "", MigAppService.HexLogin(c), StringComparison.OrdinalIgnoreCase)
                || Db.Scalar(c, "SELECT COUNT(*) FROM ApkVersioni WHERE Login=@p0 COLLATE NOCASE AND Login<>''", login ?? "") is long n && n > 0;
            if (!known)
            {
                err = "Installazione sconosciuta";
                Db.Log(c, null, null, "Richiesta versione app: " + err + " (" + login + ")");
                return null;
            }
            var apk = MigAppService.NewestApk(c, login);
            if (apk == null) err = "Nessuna versione della app assegnata";
            return apk;
        }

        /// <summary>Stores the app's gzipped database (key = Impostazioni.DbUploadKey).</summary>
        [WebMethod]
        public bool SendDB(byte[] Database, int DBSel, string Username, string Password)
        {
            string err;
            return Store("SendDB", "DbUploadKey", Database, DBSel, Username, Password, out err);
        }

        /// <summary>As SendDB (key = Impostazioni.ServiceKey), with the reason of a refusal in ErrorMsg.</summary>
        [WebMethod]
        public bool SendDBWError(byte[] Database, int DBSel, string Username, string Password, ref string ErrorMsg)
        {
            return Store("SendDBWError", "ServiceKey", Database, DBSel, Username, Password, out ErrorMsg);
        }

        static bool Store(string op, string keySetting, byte[] gz, int dbSel, string username, string key, out string err)
        {
            err = "";
            try
            {
                using (var c = Db.Open())
                {
                    if (key != Db.Setting(c, keySetting, null))
                        err = "Chiave di invio non valida";
                    else if (Db.Scalar(c, "SELECT Id FROM Commesse WHERE Id=@p0", dbSel) == null)
                        err = "Database " + dbSel + " sconosciuto sul server";
                    else if (Db.Scalar(c, "SELECT Id FROM Utenti WHERE IdDatabase=@p0 AND Username=@p1 COLLATE NOCASE", dbSel, username ?? "") == null)
                        err = "Utente " + username + " sconosciuto nel database " + dbSel;
                    else if (!IsGzippedSqlite(gz))
                        err = "Il file inviato non è un database SQLite compresso (gzip)";
                    if (err != "")
                    {
                        Db.Log(c, dbSel, username, op + " rifiutato: " + err);
                        return false;
                    }
                    Db.Exec(c, "INSERT INTO DatabaseInviati (Data, Operazione, IdDatabase, Username, Dimensione, Dati) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                        Db.Now(), op, dbSel, username, gz.Length, gz);
                    Db.Log(c, dbSel, username, op + ": ricevuto il database della app (" + gz.Length + " byte compressi)");
                    return true;
                }
            }
            catch (Exception ex)
            {
                err = op + ": " + ex.Message;
                Db.Log(dbSel, username, err);
                return false;
            }
        }

        static bool IsGzippedSqlite(byte[] gz)
        {
            if (gz == null || gz.Length < 20) return false;
            try
            {
                using (var z = new GZipStream(new MemoryStream(gz), CompressionMode.Decompress))
                {
                    var head = new byte[16];
                    int n = 0, r;
                    while (n < 16 && (r = z.Read(head, n, 16 - n)) > 0) n += r;
                    return n == 16 && Encoding.ASCII.GetString(head) == "SQLite format 3\0";
                }
            }
            catch { return false; }
        }
    }
}
