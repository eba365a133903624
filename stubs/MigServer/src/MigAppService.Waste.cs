// Replacement of the MIG server for development: the waste module (MIGWaste) – pickup requests
// (Ritiri, with their CER lines, containers and pictograms), the archives the pickers read
// (carriers/brokers/destinations, CER codes, deposits, containers, drivers and plates) and the
// loads into a deposit. Same proxy rules as MigAppService.cs: names, order and ref parameters as
// the proxy's Invoke calls. Tables of data/waste.sql and data/sample.sql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

namespace MigServer
{
    public partial class MigAppService
    {
        static readonly string[] StatiRitiro = { "Emesso", "Confermato", "Programmato", "Chiuso", "Annullato" };

        /// <summary>ForUser for the users of the waste module.</summary>
        static T ForWaste<T>(int database, string username, string password, ref string err, T refused, Func<SqliteConnection, Row, T> work, string op)
        {
            string e = "";
            T r = ForUser(database, username, password, ref e, refused, (c, u) =>
            {
                if (u.Int("MIGWaste") != 1) throw new InvalidOperationException("modulo rifiuti non abilitato per l'utente " + u.Str("Username"));
                return work(c, u);
            }, op);
            err = e;
            return r;
        }

        /// <summary>A failure with its message for the user (ForUser turns it into "op: message").</summary>
        class Refusal : Exception { public Refusal(string m) : base(m) { } }

        /// <summary>Runs a change for a user of the waste module: a refusal gives false and its message alone.</summary>
        static bool Change(int database, string username, string password, ref string err, Func<SqliteConnection, Row, string> work, string op)
        {
            string msg = null, failure = "";
            bool ok = ForWaste(database, username, password, ref failure, false, (c, u) =>
            {
                try
                {
                    var log = work(c, u);
                    if (log != null) Db.Log(c, database, username, log);
                    return true;
                }
                catch (Refusal r)
                {
                    msg = r.Message;
                    Db.Log(c, database, username, op + " rifiutata: " + r.Message);
                    return false;
                }
            }, op);
            err = msg ?? failure;
            return ok;
        }

        static string RifRitiro(Row r) { return (r.Str("RifAlfDoc") == "" ? "" : r.Str("RifAlfDoc") + "/") + r.Str("RifNumDoc"); }

        /// <summary>The request by the id the app sends; open = not closed or cancelled.</summary>
        static Row Ritiro(SqliteConnection c, int db, string id, bool open = true)
        {
            int n;
            var r = int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? Db.First(c, "SELECT * FROM Ritiri WHERE IdDatabase=@p0 AND Id=@p1", db, n) : null;
            if (r == null) throw new Refusal("Richiesta di ritiro " + id + " non trovata");
            if (open && r.Int("F_Stato") >= 3) throw new Refusal("La richiesta di ritiro " + RifRitiro(r) + " non si può più modificare (stato " + StatiRitiro[Math.Min(r.Int("F_Stato"), 4)] + ")");
            return r;
        }

        static Row CerLine(SqliteConnection c, int db, Row ritiro, string idCer)
        {
            int n;
            var r = int.TryParse(idCer, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)
                ? Db.First(c, "SELECT x.*, k.Codice FROM Ritiri_CER x JOIN CER k ON k.IdDatabase=x.IdDatabase AND k.Id=x.IdCer WHERE x.IdDatabase=@p0 AND x.IdRichRitiro=@p1 AND x.IdCer=@p2", db, ritiro.Int("Id"), n) : null;
            if (r == null) throw new Refusal("Codice CER " + idCer + " non presente nella richiesta " + RifRitiro(ritiro));
            return r;
        }

        /// <summary>A number typed on the device ("2,5" or "2.5"); "" is null when allowed.</summary>
        static double? Number(string value, string what, bool emptyAllowed)
        {
            double d;
            if (string.IsNullOrWhiteSpace(value))
            {
                if (emptyAllowed) return null;
                throw new Refusal(what + " mancante");
            }
            if (!double.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) || d < 0)
                throw new Refusal(what + " non valida: " + value);
            return d;
        }

        static string Like(string s) { return "%" + (s ?? "").Trim() + "%"; }

        static string Iso(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        // ------------------------------------------------------------------ archives (pickers)

        /// <summary>Carriers (type 5), brokers (6) or destinations (7).</summary>
        [WebMethod]
        public DataSet GetForniRitiro(int Database, string Username, string Password, int F_Tipo, string SearchStr, int type, ref string ErrorMsg)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                string flag = type == 5 ? "F_Trasp" : type == 6 ? "F_Inter" : type == 7 ? "F_Dest" : null;
                if (flag == null) throw new InvalidOperationException("tipo di fornitore " + type + " sconosciuto");
                return One(Db.Table(c, "Fornitori", "Id i, Codice s, Descrizione s",
                    "SELECT Id, Codice, Descrizione FROM Fornitori WHERE IdDatabase=@p0 AND " + flag + "=1 AND (Codice LIKE @p1 OR Descrizione LIKE @p1) ORDER BY Codice",
                    Database, Like(SearchStr)));
            }, "GetForniRitiro");
        }

        /// <summary>CER codes with their stock, without those in ListaPresenti; with CodDEP only those the deposit takes.</summary>
        [WebMethod]
        public DataSet GetCERs(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string CodDEP, string[] ListaPresenti)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.Table(c, "CER", "Id i, Codice s, Descrizione s, UnitaMis s, Qta d",
                    "SELECT k.Id, k.Codice, k.Descrizione, k.UnitaMis, k.Qta FROM CER k WHERE k.IdDatabase=@p0 AND (k.Codice LIKE @p1 OR k.Descrizione LIKE @p1) " +
                    "AND (@p2 = '' OR EXISTS (SELECT 1 FROM Depositi_CER a JOIN Depositi d ON d.IdDatabase=a.IdDatabase AND d.Id=a.IdDeposito " +
                    "WHERE a.IdDatabase=k.IdDatabase AND a.IdCer=k.Id AND d.Codice=@p2)) ORDER BY k.Codice",
                    Database, Like(SearchStr), (CodDEP ?? "").Trim());
                var present = new HashSet<string>(ListaPresenti ?? new string[0]);
                foreach (var r in t.Rows.Cast<DataRow>().Where(r => present.Contains((string)r["Codice"])).ToList()) t.Rows.Remove(r);
                return One(t);
            }, "GetCERs");
        }

        /// <summary>Deposits; with CodCER only those that take it.</summary>
        [WebMethod]
        public DataSet GetDEPs(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string CodCER)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Db.Table(c, "Depositi", "Id i, Codice s, Descrizione s",
                "SELECT d.Id, d.Codice, d.Descrizione FROM Depositi d WHERE d.IdDatabase=@p0 AND (d.Codice LIKE @p1 OR d.Descrizione LIKE @p1) " +
                "AND (@p2 = '' OR EXISTS (SELECT 1 FROM Depositi_CER a JOIN CER k ON k.IdDatabase=a.IdDatabase AND k.Id=a.IdCer " +
                "WHERE a.IdDatabase=d.IdDatabase AND a.IdDeposito=d.Id AND k.Codice=@p2)) ORDER BY d.Codice",
                Database, Like(SearchStr), (CodCER ?? "").Trim())), "GetDEPs");
        }

        const string ContColumns = "Id i, Codice s, Descrizione s, Matricola s, Qta d, CodUM s";

        /// <summary>Containers free for a pickup: on no open request, and not in ListaPresenti (serial numbers).</summary>
        [WebMethod]
        public DataSet GetContenitori(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string[] ListaPresenti)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.Table(c, "Contenitori", ContColumns,
                    "SELECT k.Id, k.Codice, k.Descrizione, k.Matricola, 1 AS Qta, k.CodUnitaMis AS CodUM FROM Contenitori k WHERE k.IdDatabase=@p0 " +
                    "AND (k.Codice LIKE @p1 OR k.Descrizione LIKE @p1 OR k.Matricola LIKE @p1) AND NOT EXISTS (SELECT 1 FROM Ritiri_CONT x JOIN Ritiri r " +
                    "ON r.IdDatabase=x.IdDatabase AND r.Id=x.IdRichRitiro WHERE x.IdDatabase=k.IdDatabase AND x.Id=k.Id AND r.F_Stato < 3) ORDER BY k.Matricola",
                    Database, Like(SearchStr));
                var present = new HashSet<string>(ListaPresenti ?? new string[0]);
                foreach (var r in t.Rows.Cast<DataRow>().Where(r => present.Contains((string)r["Matricola"])).ToList()) t.Rows.Remove(r);
                return One(t);
            }, "GetContenitori");
        }

        /// <summary>Containers that hold a CER code (for a load into a deposit).</summary>
        [WebMethod]
        public DataSet GetContenitoriCarichi(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg, string CER)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Db.Table(c, "Contenitori", ContColumns,
                "SELECT k.Id, k.Codice, k.Descrizione, k.Matricola, 1 AS Qta, k.CodUnitaMis AS CodUM FROM Contenitori k JOIN CER e ON e.IdDatabase=k.IdDatabase AND e.Id=k.IdCer " +
                "WHERE k.IdDatabase=@p0 AND e.Codice=@p1 AND (k.Codice LIKE @p2 OR k.Descrizione LIKE @p2 OR k.Matricola LIKE @p2) ORDER BY k.Matricola",
                Database, (CER ?? "").Trim(), Like(SearchStr))), "GetContenitoriCarichi");
        }

        /// <summary>The drivers (F_Tipo 1, with the expiry of their authorisation) or plates (0) of a carrier.</summary>
        [WebMethod]
        public DataSet GetAutorizz(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, ref string ErrorMsg)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Autorizz(c, Database, F_Tipo, SearchStr, CodTrasportatore)), "GetAutorizz");
        }

        [WebMethod]
        public DataSet GetTarga(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, ref string ErrorMsg)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Autorizz(c, Database, 0, SearchStr, CodTrasportatore)), "GetTarga");
        }

        [WebMethod]
        public DataSet GetAutista(int Database, string Username, string Password, int F_Tipo, string SearchStr, string CodTrasportatore, ref string ErrorMsg)
        {
            return ForWaste(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Autorizz(c, Database, 1, SearchStr, CodTrasportatore)), "GetAutista");
        }

        static DataTable Autorizz(SqliteConnection c, int db, int tipo, string search, string carrier)
        {
            if (Db.Scalar(c, "SELECT Id FROM Fornitori WHERE IdDatabase=@p0 AND Codice=@p1 AND F_Trasp=1", db, carrier ?? "") == null)
                throw new InvalidOperationException("trasportatore " + carrier + " non trovato");
            return Db.Table(c, tipo == 1 ? "Autisti" : "Targhe", "Id i, Codice s, Descrizione s, DataScad t",
                "SELECT a.Id, a.Codice, a.Descrizione, a.DataScad FROM Autorizzazioni a JOIN Fornitori f ON f.IdDatabase=a.IdDatabase AND f.Id=a.IdForni " +
                "WHERE a.IdDatabase=@p0 AND f.Codice=@p1 AND a.F_Tipo=@p2 AND (a.Codice LIKE @p3 OR a.Descrizione LIKE @p3) ORDER BY a.Codice",
                db, carrier, tipo == 1 ? 1 : 0, Like(search));
        }

        // ------------------------------------------------------------------ request

        /// <summary>Type 0 sets the dispatch date, 1 the pickup date; 2 and 3 clear them.</summary>
        [WebMethod]
        public bool SetDataInvioRitiro(int Database, string Username, string Password, string IdRichRitiro, DateTime Data, int Type, ref string ErrorMsg)
        {
            return Change(Database, Username, Password, ref ErrorMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                if (Type < 0 || Type > 3) throw new Refusal("Tipo di data " + Type + " sconosciuto");
                bool invio = Type == 0 || Type == 2;
                if (r.Int("F_Stato") < (invio ? 1 : 2))
                    throw new Refusal("La richiesta " + RifRitiro(r) + " non è ancora " + (invio ? "confermata" : "programmata"));
                Db.Exec(c, "UPDATE Ritiri SET " + (invio ? "DataInvio" : "DataRitiro") + "=@p0 WHERE IdDatabase=@p1 AND Id=@p2", Type < 2 ? Iso(Data) : null, Database, r.Int("Id"));
                return "Richiesta " + RifRitiro(r) + ": data " + (invio ? "invio " : "ritiro ") + (Type < 2 ? Iso(Data) : "tolta");
            }, "SetDataInvioRitiro");
        }

        /// <summary>Carrier (type 5), broker (6) or destination (7) of the request, by code; "" clears the broker.</summary>
        [WebMethod]
        public bool SaveForniRitiro(int Database, string Username, string Password, string IdRichRitiro, string codice, int type, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                string flag = type == 5 ? "F_Trasp" : type == 6 ? "F_Inter" : type == 7 ? "F_Dest" : null;
                string col = type == 5 ? "CodAfoTrasp" : type == 6 ? "CodAfoInter" : "CodAfoDest";
                if (flag == null) throw new Refusal("Tipo di fornitore " + type + " sconosciuto");
                codice = (codice ?? "").Trim();
                if (!(codice == "" && type == 6) && Db.Scalar(c, "SELECT Id FROM Fornitori WHERE IdDatabase=@p0 AND Codice=@p1 AND " + flag + "=1", Database, codice) == null)
                    throw new Refusal("Fornitore " + codice + " non valido come " + (type == 5 ? "trasportatore" : type == 6 ? "intermediario" : "destinatario"));
                Db.Exec(c, "UPDATE Ritiri SET " + col + "=@p0 WHERE IdDatabase=@p1 AND Id=@p2", codice, Database, r.Int("Id"));
                return "Richiesta " + RifRitiro(r) + ": " + col + " " + codice;
            }, "SaveForniRitiro");
        }

        [WebMethod]
        public bool SaveNotaRitiro(int Database, string Username, string Password, string IdRichRitiro, string Nota, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                Db.Exec(c, "UPDATE Ritiri SET Nota=@p0 WHERE IdDatabase=@p1 AND Id=@p2", Nota ?? "", Database, r.Int("Id"));
                return "Richiesta " + RifRitiro(r) + ": nota";
            }, "SaveNotaRitiro");
        }

        /// <summary>Adds CER codes to the request (quantity 0, to be given); those already there are kept.</summary>
        [WebMethod]
        public bool InsertRitiroCER(int Database, string Username, string Password, string IdRichRitiro, int[] IdCers, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                if (IdCers == null || IdCers.Length == 0) throw new Refusal("Nessun codice CER scelto");
                foreach (var id in IdCers)
                    if (Db.Scalar(c, "SELECT Id FROM CER WHERE IdDatabase=@p0 AND Id=@p1", Database, id) == null) throw new Refusal("Codice CER " + id + " sconosciuto");
                foreach (var id in IdCers)
                    Db.Exec(c, "INSERT INTO Ritiri_CER (IdDatabase, IdRichRitiro, IdCer) SELECT @p0, @p1, @p2 " +
                        "WHERE NOT EXISTS (SELECT 1 FROM Ritiri_CER WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND IdCer=@p2)", Database, r.Int("Id"), id);
                return "Richiesta " + RifRitiro(r) + ": aggiunti i CER " + string.Join(", ", IdCers);
            }, "InsertRitiroCER");
        }

        [WebMethod]
        public bool DeleteRitiroCER(int Database, string Username, string Password, string IdRichRitiro, int[] CERCol, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                foreach (var id in CERCol ?? new int[0])
                    Db.Exec(c, "DELETE FROM Ritiri_CER WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND IdCer=@p2", Database, r.Int("Id"), id);
                return "Richiesta " + RifRitiro(r) + ": tolti i CER " + string.Join(", ", CERCol ?? new int[0]);
            }, "DeleteRitiroCER");
        }

        /// <summary>Adds containers to the request; a container can be on one open request only.</summary>
        [WebMethod]
        public bool InsertRitiroCONT(int Database, string Username, string Password, string IdRichRitiro, int[] IdConts, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                if (IdConts == null || IdConts.Length == 0) throw new Refusal("Nessun contenitore scelto");
                foreach (var id in IdConts)
                {
                    var k = Db.First(c, "SELECT Matricola FROM Contenitori WHERE IdDatabase=@p0 AND Id=@p1", Database, id);
                    if (k == null) throw new Refusal("Contenitore " + id + " sconosciuto");
                    var other = Db.First(c, "SELECT r.* FROM Ritiri_CONT x JOIN Ritiri r ON r.IdDatabase=x.IdDatabase AND r.Id=x.IdRichRitiro " +
                        "WHERE x.IdDatabase=@p0 AND x.Id=@p1 AND r.F_Stato < 3 AND r.Id<>@p2", Database, id, r.Int("Id"));
                    if (other != null) throw new Refusal("Contenitore " + k.Str("Matricola") + " già nella richiesta " + RifRitiro(other));
                }
                foreach (var id in IdConts)
                    Db.Exec(c, "INSERT INTO Ritiri_CONT (IdDatabase, IdRichRitiro, Id, F_Stato, Qta) SELECT @p0, @p1, @p2, 0, 1 " +
                        "WHERE NOT EXISTS (SELECT 1 FROM Ritiri_CONT WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND Id=@p2)", Database, r.Int("Id"), id);
                return "Richiesta " + RifRitiro(r) + ": aggiunti i contenitori " + string.Join(", ", IdConts);
            }, "InsertRitiroCONT");
        }

        [WebMethod]
        public bool DeleteRitiroCONT(int Database, string Username, string Password, string IdRichRitiro, int[] CONTCol, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                foreach (var id in CONTCol ?? new int[0])
                    Db.Exec(c, "DELETE FROM Ritiri_CONT WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND Id=@p2", Database, r.Int("Id"), id);
                return "Richiesta " + RifRitiro(r) + ": tolti i contenitori " + string.Join(", ", CONTCol ?? new int[0]);
            }, "DeleteRitiroCONT");
        }

        // ------------------------------------------------------------------ CER lines

        /// <summary>Sets one column of a CER line of an open request.</summary>
        bool SetCer(int db, string user, string pwd, string id, string idCer, ref string err, string column, Func<Row, object> value, string op)
        {
            return Change(db, user, pwd, ref err, (c, u) =>
            {
                var r = Ritiro(c, db, id);
                var line = CerLine(c, db, r, idCer);
                var v = value(line);
                Db.Exec(c, "UPDATE Ritiri_CER SET " + column + "=@p0 WHERE IdDatabase=@p1 AND IdRichRitiro=@p2 AND IdCer=@p3", v, db, r.Int("Id"), line.Int("IdCer"));
                return "Richiesta " + RifRitiro(r) + ", CER " + line.Str("Codice") + ": " + column + " " + Convert.ToString(v, CultureInfo.InvariantCulture);
            }, op);
        }

        [WebMethod]
        public bool SetQtaCER(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "Qta", l => Number(value, "Quantità", false), "SetQtaCER");
        }

        [WebMethod]
        public bool SetNumFormulario(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "NumForm", l => (value ?? "").Trim(), "SetNumFormulario");
        }

        [WebMethod]
        public bool SetNColli(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "NumColli", l =>
            {
                int n;
                if (string.IsNullOrWhiteSpace(value)) return 0;
                if (!int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) || n < 0) throw new Refusal("Numero di colli non valido: " + value);
                return n;
            }, "SetNColli");
        }

        /// <summary>Weight check: 0 wrong, 1 OK, 2 not given.</summary>
        [WebMethod]
        public bool SetFPeso(int Database, string Username, string Password, string IdRichRitiro, string IdCer, int value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "F_Peso", l =>
            {
                if (value < 0 || value > 2) throw new Refusal("Controllo del peso non valido: " + value);
                return value;
            }, "SetFPeso");
        }

        /// <summary>Destination: 0 recovery, 1 disposal, 2 not given.</summary>
        [WebMethod]
        public bool SetFDest(int Database, string Username, string Password, string IdRichRitiro, string IdCer, int value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "F_Dest", l =>
            {
                if (value < 0 || value > 2) throw new Refusal("Destinazione non valida: " + value);
                return value;
            }, "SetFDest");
        }

        /// <summary>Verified weight; "" clears it.</summary>
        [WebMethod]
        public bool SetPesoVer(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "PesoVer", l => Number(value, "Peso verificato", true), "SetPesoVer");
        }

        /// <summary>Date of the form, yyyyMMdd; "" clears it.</summary>
        [WebMethod]
        public bool SetDataForm(int Database, string Username, string Password, string IdRichRitiro, string IdCer, string value, ref string ErrMsg)
        {
            return SetCer(Database, Username, Password, IdRichRitiro, IdCer, ref ErrMsg, "DataFormulario", l =>
            {
                if (string.IsNullOrWhiteSpace(value)) return null;
                DateTime d;
                if (!DateTime.TryParseExact(value.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) throw new Refusal("Data del formulario non valida: " + value);
                return Iso(d);
            }, "SetDataForm");
        }

        // ------------------------------------------------------------------ pictograms

        /// <summary>A photo of the pictograms present (F_Escludi 0) or absent (1); the same image twice is kept once.</summary>
        [WebMethod]
        public bool AddPittogramma(int Database, string Username, string Password, string IdRichRitiro, int F_Escludi, [XmlElement(DataType = "base64Binary")] byte[] Image, string FileName, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                if (F_Escludi != 0 && F_Escludi != 1) throw new Refusal("Gruppo di pittogrammi " + F_Escludi + " sconosciuto");
                if (Image == null || Image.Length == 0) throw new Refusal("Immagine vuota");
                string data = Convert.ToBase64String(Image);
                if (Db.Scalar(c, "SELECT 1 FROM Ritiri_PITT WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND F_Escludi=@p2 AND FileBinary=@p3", Database, r.Int("Id"), F_Escludi, data) != null)
                    return "Richiesta " + RifRitiro(r) + ": pittogramma " + FileName + " già presente";
                Db.Exec(c, "INSERT INTO Ritiri_PITT (IdDatabase, IdRichRitiro, NomeFile, FileBinary, F_Escludi) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    Database, r.Int("Id"), FileName ?? "", data, F_Escludi);
                return "Richiesta " + RifRitiro(r) + ": pittogramma " + FileName + (F_Escludi == 0 ? " (presenti)" : " (assenti)");
            }, "AddPittogramma");
        }

        [WebMethod]
        public bool DeletePittogrammi(int Database, string Username, string Password, string IdRichRitiro, int F_Escludi, string[] FileNames, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                int n = 0;
                foreach (var f in FileNames ?? new string[0])
                    n += Db.Exec(c, "DELETE FROM Ritiri_PITT WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND F_Escludi=@p2 AND NomeFile=@p3", Database, r.Int("Id"), F_Escludi, f);
                return "Richiesta " + RifRitiro(r) + ": tolti " + n + " pittogrammi";
            }, "DeletePittogrammi");
        }

        // ------------------------------------------------------------------ state

        /// <summary>A request can move on when it has CER codes, each with a quantity.</summary>
        static void CheckCer(SqliteConnection c, int db, Row r)
        {
            var lines = Db.Rows(c, "SELECT x.Qta, k.Codice FROM Ritiri_CER x JOIN CER k ON k.IdDatabase=x.IdDatabase AND k.Id=x.IdCer WHERE x.IdDatabase=@p0 AND x.IdRichRitiro=@p1", db, r.Int("Id"));
            if (lines.Count == 0) throw new Refusal("Nessun codice CER nella richiesta " + RifRitiro(r));
            var zero = lines.Where(l => Convert.ToDouble(l["Qta"], CultureInfo.InvariantCulture) <= 0).Select(l => l.Str("Codice")).ToList();
            if (zero.Count > 0) throw new Refusal("Quantità mancante per i CER " + string.Join(", ", zero));
        }

        /// <summary>The request may be closed: open, with its CER codes and quantities.</summary>
        [WebMethod]
        public bool CheckAvanzaStatoRitiro(int Database, string Username, string Password, string IdRichRitiro, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                CheckCer(c, Database, Ritiro(c, Database, IdRichRitiro));
                return null;
            }, "CheckAvanzaStatoRitiro");
        }

        /// <summary>Carrier, driver (authorised on the closing date), plates and destination of a closing.</summary>
        static void CheckChiusura(SqliteConnection c, int db, Row r, string carrier, DateTime data, string driver, string plate, string plate2, string dest)
        {
            carrier = (carrier ?? "").Trim(); driver = (driver ?? "").Trim(); plate = (plate ?? "").Trim(); plate2 = (plate2 ?? "").Trim(); dest = (dest ?? "").Trim();
            if (carrier == "" || driver == "" || plate == "" || dest == "") throw new Refusal("Trasportatore, autista, targa e destinatario sono obbligatori");
            if (Db.Scalar(c, "SELECT Id FROM Fornitori WHERE IdDatabase=@p0 AND Codice=@p1 AND F_Trasp=1", db, carrier) == null) throw new Refusal("Trasportatore " + carrier + " non valido");
            if (Db.Scalar(c, "SELECT Id FROM Fornitori WHERE IdDatabase=@p0 AND Codice=@p1 AND F_Dest=1", db, dest) == null) throw new Refusal("Destinatario " + dest + " non valido");
            Func<string, int, Row> auth = (code, tipo) => Db.First(c, "SELECT a.* FROM Autorizzazioni a JOIN Fornitori f ON f.IdDatabase=a.IdDatabase AND f.Id=a.IdForni " +
                "WHERE a.IdDatabase=@p0 AND f.Codice=@p1 AND a.F_Tipo=@p2 AND a.Codice=@p3", db, carrier, tipo, code);
            var d = auth(driver, 1);
            if (d == null) throw new Refusal("L'autista " + driver + " non è autorizzato per il trasportatore " + carrier);
            var scad = Db.ParseDate(d.Str("DataScad"));
            if (scad != null && scad.Value.Date < data.Date)
                throw new Refusal("Autorizzazione dell'autista " + driver + " scaduta il " + scad.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            foreach (var p in new[] { plate, plate2 }.Where(x => x != ""))
                if (auth(p, 0) == null) throw new Refusal("La targa " + p + " non è del trasportatore " + carrier);
            if (plate == plate2) throw new Refusal("Le due targhe sono uguali");
        }

        [WebMethod]
        public bool CheckChiusuraRichRitiro(int Database, string Username, string Password, string CodTrasportatore, string IdRichRitiro, DateTime Data, string CodAutista,
            string CodTarga, string CodTargaDue, string CodDest, ref string ErrorMsg)
        {
            return Change(Database, Username, Password, ref ErrorMsg, (c, u) =>
            {
                CheckChiusura(c, Database, Ritiro(c, Database, IdRichRitiro), CodTrasportatore, Data, CodAutista, CodTarga, CodTargaDue, CodDest);
                return null;
            }, "CheckChiusuraRichRitiro");
        }

        /// <summary>True when every verified weight matches its quantity; false with no message when one differs (the closing may then update the quantities).</summary>
        [WebMethod]
        public bool CheckQtaChiusuraRitiro(int Database, string Username, string Password, string IdRichRitiro, ref string ErrMsg)
        {
            bool differ = false;
            bool ok = Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                CheckCer(c, Database, r);
                differ = Db.Scalar(c, "SELECT 1 FROM Ritiri_CER WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND PesoVer IS NOT NULL AND PesoVer<>Qta", Database, r.Int("Id")) != null;
                return null;
            }, "CheckQtaChiusuraRitiro");
            return ok && !differ;
        }

        /// <summary>
        /// Moves the request forward: 1 Confermato, 2 Programmato, 3 Chiuso (the closing: carrier,
        /// driver, plates, destination and time; with Update the verified weights become the
        /// quantities; the quantities leave the CER stock), 4 Annullato.
        /// </summary>
        [WebMethod]
        public bool AvanzaStatoRitiro(int Database, string Username, string Password, string IdRichRitiro, int Stato, DateTime Data, ref string ErrMsg, string CodTrasportatore,
            string CodTargaDue, string CodAutista, string CodTarga, string CodDest, int TotalTime, bool Update)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var r = Ritiro(c, Database, IdRichRitiro);
                int id = r.Int("Id");
                if (Stato < 1 || Stato > 4) throw new Refusal("Stato " + Stato + " sconosciuto");
                if (Stato <= r.Int("F_Stato")) throw new Refusal("La richiesta " + RifRitiro(r) + " è già nello stato " + StatiRitiro[r.Int("F_Stato")]);
                if (Stato < 4) CheckCer(c, Database, r);
                if (Stato == 1) Db.Exec(c, "UPDATE Ritiri SET F_Stato=1, DataConferma=@p0 WHERE IdDatabase=@p1 AND Id=@p2", Iso(Data), Database, id);
                else if (Stato == 2) Db.Exec(c, "UPDATE Ritiri SET F_Stato=2, DataProgramma=@p0 WHERE IdDatabase=@p1 AND Id=@p2", Iso(Data), Database, id);
                else if (Stato == 4) Db.Exec(c, "UPDATE Ritiri SET F_Stato=4 WHERE IdDatabase=@p0 AND Id=@p1", Database, id);
                else
                {
                    CheckChiusura(c, Database, r, CodTrasportatore, Data, CodAutista, CodTarga, CodTargaDue, CodDest);
                    if (TotalTime < 0) throw new Refusal("Tempo di ritiro non valido");
                    Db.Exec(c, "BEGIN IMMEDIATE");
                    try
                    {
                        if (Update) Db.Exec(c, "UPDATE Ritiri_CER SET Qta=PesoVer WHERE IdDatabase=@p0 AND IdRichRitiro=@p1 AND PesoVer IS NOT NULL", Database, id);
                        Db.Exec(c, "UPDATE CER SET Qta=MAX(0, Qta - (SELECT SUM(x.Qta) FROM Ritiri_CER x WHERE x.IdDatabase=CER.IdDatabase AND x.IdCer=CER.Id AND x.IdRichRitiro=@p1)) " +
                            "WHERE IdDatabase=@p0 AND Id IN (SELECT IdCer FROM Ritiri_CER WHERE IdDatabase=@p0 AND IdRichRitiro=@p1)", Database, id);
                        Db.Exec(c, "UPDATE Ritiri SET F_Stato=3, DataChiusura=@p0, CodAfoTrasp=@p1, CodAutista=@p2, CodTarga=@p3, CodTargaDue=@p4, CodAfoDest=@p5, TempoRitiro=@p6, UidChiusura=@p7 " +
                            "WHERE IdDatabase=@p8 AND Id=@p9", Iso(Data), CodTrasportatore.Trim(), CodAutista.Trim(), CodTarga.Trim(), (CodTargaDue ?? "").Trim(), CodDest.Trim(), TotalTime, Username, Database, id);
                        Db.Exec(c, "COMMIT");
                    }
                    catch
                    {
                        Db.Exec(c, "ROLLBACK");
                        throw;
                    }
                }
                return "Richiesta " + RifRitiro(r) + ": stato " + StatiRitiro[Stato] + " il " + Iso(Data) + (Stato == 3 && Update ? " (quantità aggiornate ai pesi verificati)" : "");
            }, "AvanzaStatoRitiro");
        }

        // ------------------------------------------------------------------ loads into a deposit

        /// <summary>Stores the device's loads (its Carichi and Carichi_CONT tables as sent); each adds its quantity to the CER stock. All or nothing.</summary>
        [WebMethod]
        public bool UploadCarichi(int Database, string Username, string Password, ref string ErrorMsg, DataSet DSMovimenti, DataSet DSContCarichi)
        {
            return Change(Database, Username, Password, ref ErrorMsg, (c, u) =>
            {
                var loads = DSMovimenti != null && DSMovimenti.Tables.Count > 0 ? DSMovimenti.Tables[0].Rows.Cast<DataRow>().ToList() : new List<DataRow>();
                var conts = DSContCarichi != null && DSContCarichi.Tables.Count > 0 ? DSContCarichi.Tables[0].Rows.Cast<DataRow>().ToList() : new List<DataRow>();
                Func<DataRow, string, object> v = (dr, k) => dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? dr[k] : null;
                int n = 0;
                Db.Exec(c, "BEGIN IMMEDIATE");
                try
                {
                    foreach (var dr in loads)
                    {
                        string cer = Convert.ToString(v(dr, "CodCER") ?? ""), dep = Convert.ToString(v(dr, "CodDEP") ?? "");
                        var idCer = Db.Scalar(c, "SELECT Id FROM CER WHERE IdDatabase=@p0 AND Codice=@p1", Database, cer);
                        if (idCer == null) throw new Refusal("Codice CER " + cer + " sconosciuto");
                        var idDep = Db.Scalar(c, "SELECT Id FROM Depositi WHERE IdDatabase=@p0 AND Codice=@p1", Database, dep);
                        if (idDep == null) throw new Refusal("Deposito " + dep + " sconosciuto");
                        if (Db.Scalar(c, "SELECT 1 FROM Depositi_CER WHERE IdDatabase=@p0 AND IdDeposito=@p1 AND IdCer=@p2", Database, idDep, idCer) == null)
                            throw new Refusal("Il deposito " + dep + " non accetta il CER " + cer);
                        double qta = Convert.ToDouble(v(dr, "Qta") ?? 0, CultureInfo.InvariantCulture);
                        if (qta <= 0) throw new Refusal("Quantità non valida per il CER " + cer);
                        var when = Db.ParseDate(Convert.ToString(v(dr, "Data") ?? ""));
                        Db.Exec(c, "INSERT INTO Carichi (IdDatabase, IdApp, Data, IdCer, IdDeposito, Qta, Note, Username, DataRicezione) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                            Database, v(dr, "Id"), when == null ? null : Iso(when.Value), idCer, idDep, qta, Convert.ToString(v(dr, "Note") ?? ""), Username, Db.Now());
                        long idCarico = Db.LastId(c);
                        Db.Exec(c, "UPDATE CER SET Qta=Qta+@p0 WHERE IdDatabase=@p1 AND Id=@p2", qta, Database, idCer);
                        foreach (var k in conts.Where(x => Convert.ToString(v(x, "IdCarico")) == Convert.ToString(v(dr, "Id"))))
                        {
                            var idCont = Convert.ToInt32(v(k, "Id") ?? 0);
                            if (Db.Scalar(c, "SELECT Id FROM Contenitori WHERE IdDatabase=@p0 AND Id=@p1 AND IdCer=@p2", Database, idCont, idCer) == null)
                                throw new Refusal("Il contenitore " + idCont + " non è per il CER " + cer);
                            Db.Exec(c, "INSERT INTO Carichi_CONT (IdDatabase, IdCarico, IdContenitore, Qta) VALUES (@p0, @p1, @p2, @p3)",
                                Database, idCarico, idCont, Convert.ToDouble(v(k, "Qta") ?? 0, CultureInfo.InvariantCulture));
                        }
                        n++;
                    }
                    Db.Exec(c, "COMMIT");
                }
                catch
                {
                    Db.Exec(c, "ROLLBACK");
                    throw;
                }
                return "Ricevuti " + n + " carichi nei depositi";
            }, "UploadCarichi");
        }
    }
}
