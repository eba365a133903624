// Replacement of the MIG server for development: the main service's operations behind the work
// order, element search, readings, signatures and warehouse screens (same proxy rules as
// MigAppService.cs: names, order and ref parameters as the proxy's Invoke calls).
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
        /// <summary>Runs an operation for a checked user; a wrong login gives the default answer and the message.</summary>
        static T ForUser<T>(int database, string username, string password, ref string err, T refused, Func<SqliteConnection, Row, T> work, string op)
        {
            try
            {
                using (var c = Db.Open())
                {
                    string e;
                    var u = CheckUser(c, database, username, password, out e);
                    if (u == null)
                    {
                        err = e;
                        Db.Log(c, database, username, op + " rifiutata: " + e);
                        return refused;
                    }
                    err = "";
                    return work(c, u);
                }
            }
            catch (Exception ex)
            {
                err = op + ": " + ex.Message;
                Db.Log(database, username, err);
                return refused;
            }
        }

        static DataSet One(DataTable t) { var ds = new DataSet(t.TableName); ds.Tables.Add(t); return ds; }

        // ------------------------------------------------------------------ readings

        /// <summary>The readings received for a measure (TipRegis 0) or counter (1) of an element, newest first.</summary>
        [WebMethod]
        public DataSet GetLstRegis(int Database, string Username, string Password, int TipRegis, int IdRegis, int IdElem, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Db.Table(c, "Registrazioni", "Valore d, UMis s, Data t, Min d, Max d",
                "SELECT v.Valore, r.UMis, v.Data, r.MinVal AS Min, r.MaxVal AS Max FROM RegistrazioniValori v " +
                "JOIN Registrazioni r ON r.IdDatabase=v.IdDatabase AND r.Tipo=v.Tipo AND r.Id=v.IdReg AND r.IdStruttur=v.IdStruttur " +
                "WHERE v.IdDatabase=@p0 AND v.Tipo=@p1 AND v.IdReg=@p2 AND v.IdStruttur=@p3 AND v.Valore IS NOT NULL ORDER BY v.Data DESC LIMIT 50",
                Database, TipRegis, IdRegis, IdElem)), "GetLstRegis");
        }

        /// <summary>The last counter reading of the order's element (and its date); -1 and ErrorMsg when there is none.</summary>
        [WebMethod]
        public decimal GetContatorValueFromServ(int Database, string Username, string Password, string IdStorico, ref DateTime DataRilev, ref string ErrorMsg)
        {
            string err = "";
            DateTime when = DataRilev;
            decimal value = ForUser(Database, Username, Password, ref err, -1m, (c, u) =>
            {
                int id;
                if (!int.TryParse(IdStorico, out id)) { err = "Ordine non valido: " + IdStorico; return -1m; }
                var r = Db.First(c, "SELECT v.Valore, v.Data FROM Storico s JOIN RegistrazioniValori v ON v.IdDatabase=s.IdDatabase AND v.IdStruttur=s.IdStruttur AND v.Tipo=1 " +
                    "WHERE s.IdDatabase=@p0 AND s.Id=@p1 AND v.Valore IS NOT NULL ORDER BY v.Data DESC LIMIT 1", Database, id);
                if (r == null) { err = "Nessuna lettura del contatore sul server per questo ordine"; return -1m; }
                when = Db.ParseDate(r.Str("Data")) ?? DateTime.Now;
                return Convert.ToDecimal(r["Valore"], CultureInfo.InvariantCulture);
            }, "GetContatorValueFromServ");
            ErrorMsg = err;
            DataRilev = when;
            return value;
        }

        // ------------------------------------------------------------------ signatures

        /// <summary>A signer proves who he is by user and password, or by his badge TAG.</summary>
        [WebMethod]
        public bool ValidateSign(int Database, string Username, string Password, string InputUsername, string InputPassword, string InputTAG, ref string ErrorMsg)
        {
            string err = "";
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                var signer = Signer(c, Database, InputUsername, InputPassword, InputTAG, out err);
                if (signer != null) Db.Log(c, Database, Username, "Firma di " + signer.Str("NomeEsteso"));
                return signer != null;
            }, "ValidateSign");
            ErrorMsg = err;
            return ok;
        }

        /// <summary>A validation needs a user (typed user and password, or TAG) allowed to validate.</summary>
        [WebMethod]
        public bool ValidateValidation(int Database, string Username, string Password, string InputTAG, ref string ErrorMsg)
        {
            try
            {
                using (var c = Db.Open())
                {
                    string err;
                    var v = Signer(c, Database, Username, Password, InputTAG, out err);
                    if (v != null && v.Int("CanValidate") != 1) { v = null; err = "L'utente " + (Username ?? "") + " non può validare"; }
                    ErrorMsg = err;
                    if (v != null) Db.Log(c, Database, v.Str("Username"), "Validazione di " + v.Str("NomeEsteso"));
                    return v != null;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "ValidateValidation: " + ex.Message;
                Db.Log(Database, Username, ErrorMsg);
                return false;
            }
        }

        static Row Signer(SqliteConnection c, int database, string username, string password, string tag, out string err)
        {
            if (!string.IsNullOrWhiteSpace(tag))
            {
                // with a user name, the badge must be that user's
                var t = Db.First(c, "SELECT * FROM Utenti WHERE IdDatabase=@p0 AND TAG=@p1 AND TAG<>'' AND F_Attivo=1 AND (@p2='' OR Username=@p2 COLLATE NOCASE)",
                    database, tag.Trim(), (username ?? "").Trim());
                err = t == null ? "TAG non riconosciuto" : "";
                return t;
            }
            return CheckUser(c, database, username, password, out err);
        }

        // ------------------------------------------------------------------ elements

        /// <summary>Element search by the field the app offers (SearchElem_Search): Criterio 0 = code ("Albero"),
        /// 1 = description, 2 = TAG (exact); any other = nothing.</summary>
        [WebMethod]
        public DataSet GetNewElem(int Database, string Username, string Password, int Criterio, string StrRic, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.NewTable("Elementi", "Id i, Codice s, Descrizione s, CodPathId s, PathId s");
                if (Criterio < 0 || Criterio > 2) return One(t);
                var all = Db.Rows(c, "SELECT Id, Codice, Descrizione, PathId FROM Struttur WHERE IdDatabase=@p0", Database).ToDictionary(r => r.Int("Id"));
                string like = "%" + (StrRic ?? "").Trim() + "%";
                foreach (var r in Db.Rows(c, "SELECT Id FROM Struttur WHERE IdDatabase=@p0 AND " + new[] { "Codice LIKE @p1", "Descrizione LIKE @p1", "TAG = @p2 AND TAG <> ''" }[Criterio] +
                    " ORDER BY Codice LIMIT 200", Database, like, (StrRic ?? "").Trim()))
                {
                    var e = all[r.Int("Id")];
                    var codes = e.Str("PathId").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => { int id; Row n; return int.TryParse(x, out id) && all.TryGetValue(id, out n) ? n.Str("Codice") : x; });
                    Db.AddRow(t, new Row { ["Id"] = e["Id"], ["Codice"] = e["Codice"], ["Descrizione"] = e["Descrizione"], ["CodPathId"] = string.Join("\\", codes), ["PathId"] = e["PathId"] });
                }
                return One(t);
            }, "GetNewElem");
        }

        /// <summary>The elements along a path of ids ("1-2-4-5"), root first, as the sync sends them.</summary>
        [WebMethod]
        public DataSet GetStruttur(int Database, string Username, string Password, string PathId, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.NewTable("Struttur", "Id i, Codice s, Descrizione s, Nota s, F_Figlio i, PathId s, CodTipStrut s, DescTipStrut s, Padre i, TAG s, CodUbicazio s");
                foreach (var part in (PathId ?? "").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int id;
                    if (!int.TryParse(part, out id)) continue;
                    var r = Db.First(c, "SELECT * FROM Struttur WHERE IdDatabase=@p0 AND Id=@p1", Database, id);
                    if (r != null) Db.AddRow(t, r);
                }
                return One(t);
            }, "GetStruttur");
        }

        /// <summary>The technical sheet of an element.</summary>
        [WebMethod]
        public DataSet GetScTcn(int Database, string Username, string Password, int IdStruttur, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Db.Table(c, "RowScTcn", "IdStruttur i, NRiga i, Label s, Testo s",
                "SELECT IdStruttur, NRiga, Label, Testo FROM RowScTcn WHERE IdDatabase=@p0 AND IdStruttur=@p1 ORDER BY NRiga", Database, IdStruttur)), "GetScTcn");
        }

        // ------------------------------------------------------------------ operation types, tasks, parts

        /// <summary>An operation type by its code.</summary>
        [WebMethod]
        public bool GetTipOp(int Database, string Username, string Password, string Codice, ref int Id, ref string Descrizione, ref string ErrorMsg)
        {
            string err = "", desc = Descrizione;
            int id = Id;
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                var r = Db.First(c, "SELECT Id, Descrizione FROM TipOpera WHERE IdDatabase=@p0 AND Codice=@p1 COLLATE NOCASE", Database, (Codice ?? "").Trim());
                if (r == null) { err = "Tipo di opera " + Codice + " non trovato"; return false; }
                id = r.Int("Id");
                desc = r.Str("Descrizione");
                return true;
            }, "GetTipOp");
            Id = id; Descrizione = desc; ErrorMsg = err;
            return ok;
        }

        [WebMethod]
        public bool InsertStoTipOp(int Database, string Username, string Password, int IdStorico, int[] IdTipOp, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, false, (c, u) =>
            {
                if (Db.Scalar(c, "SELECT Id FROM Storico WHERE IdDatabase=@p0 AND Id=@p1", Database, IdStorico) == null) throw new InvalidOperationException("ordine " + IdStorico + " sconosciuto");
                foreach (var t in IdTipOp ?? new int[0])
                {
                    if (Db.Scalar(c, "SELECT Id FROM TipOpera WHERE IdDatabase=@p0 AND Id=@p1", Database, t) == null) throw new InvalidOperationException("tipo di opera " + t + " sconosciuto");
                    if (Db.Scalar(c, "SELECT 1 FROM StoTipOp WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdTipOp=@p2", Database, IdStorico, t) == null)
                        Db.Exec(c, "INSERT INTO StoTipOp (IdDatabase, IdStorico, IdTipOp, Qta) VALUES (@p0, @p1, @p2, NULL)", Database, IdStorico, t);
                }
                return true;
            }, "InsertStoTipOp");
        }

        [WebMethod]
        public bool DeleteStoTipOp(int Database, string Username, string Password, int IdStorico, string[] IdTipOp, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, false, (c, u) =>
            {
                foreach (var t in IdTipOp ?? new string[0])
                {
                    int id;
                    if (int.TryParse(t, out id)) Db.Exec(c, "DELETE FROM StoTipOp WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdTipOp=@p2", Database, IdStorico, id);
                }
                return true;
            }, "DeleteStoTipOp");
        }

        /// <summary>A task (lavorazione) by its code, with the measure/counter of the element it reads.</summary>
        [WebMethod]
        public bool GetLavor(int Database, string Username, string Password, string Codice, string IdStr, ref int Id, ref string Descrizione, ref string Componente, ref int F_TipoDato,
            ref string CodMisCont, ref string CodUM, ref string IdContAss, ref string CodContAss, ref int F_ConsObbl, ref string ErrorMsg)
        {
            string err = "";
            Row found = null, reg = null;
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                found = Db.First(c, "SELECT * FROM CodLavor WHERE IdDatabase=@p0 AND Codice=@p1 COLLATE NOCASE", Database, (Codice ?? "").Trim());
                if (found == null) { err = "Lavorazione " + Codice + " non trovata"; return false; }
                int tipo = found.Int("F_TipoDato"), idStr;
                if ((tipo == 2 || tipo == 3) && int.TryParse(IdStr, out idStr))
                    reg = Db.First(c, "SELECT Codice, UMis, IdContAss, CodContAss FROM Registrazioni WHERE IdDatabase=@p0 AND IdStruttur=@p1 AND Tipo=@p2 ORDER BY Id LIMIT 1",
                        Database, idStr, tipo == 2 ? 0 : 1);
                return true;
            }, "GetLavor");
            ErrorMsg = err;
            if (!ok) return false;
            Id = found.Int("Id");
            Descrizione = found.Str("Descrizione");
            Componente = found.Str("Componente");
            F_TipoDato = found.Int("F_TipoDato");
            F_ConsObbl = found.Int("F_ConsObbl");
            CodMisCont = reg?.Str("Codice") ?? "";
            CodUM = reg?.Str("UMis") ?? "";
            IdContAss = reg?.Str("IdContAss") ?? "";
            CodContAss = reg?.Str("CodContAss") ?? "";
            return true;
        }

        /// <summary>A spare part by its code.</summary>
        [WebMethod]
        public bool GetRicambio(int Database, string Username, string Password, string Codice, ref int Id, ref string Descrizione, ref string UnitaMis, ref bool Matr,
            [XmlElement(IsNullable = true)] ref int? idMagDef, ref string ErrorMsg)
        {
            string err = "";
            Row r = null;
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                r = Db.First(c, "SELECT * FROM Ricambi WHERE IdDatabase=@p0 AND Codice=@p1 COLLATE NOCASE", Database, (Codice ?? "").Trim());
                if (r == null) err = "Ricambio " + Codice + " non trovato";
                return r != null;
            }, "GetRicambio");
            ErrorMsg = err;
            if (!ok) return false;
            Id = r.Int("Id");
            Descrizione = r.Str("Descrizione");
            UnitaMis = r.Str("CodUM");
            Matr = r.Int("F_Matr") == 1;
            idMagDef = r["IdMagDef"] == null ? (int?)null : r.Int("IdMagDef");
            return true;
        }

        /// <summary>Stores the warehouse movements of the device (its Movimenti table as sent).</summary>
        [WebMethod]
        public bool UploadMovimenti(int Database, string Username, string Password, ref string ErrorMsg, DataSet DSMovimenti)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, false, (c, u) =>
            {
                if (DSMovimenti == null || DSMovimenti.Tables.Count == 0) return true;
                int n = 0;
                Db.Exec(c, "BEGIN IMMEDIATE");
                try
                {
                    foreach (DataRow dr in DSMovimenti.Tables[0].Rows)
                    {
                        Func<string, object> v = k => dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? dr[k] : null;
                        Db.Exec(c, "INSERT INTO Movimenti (IdDatabase, IdApp, TipMov, Qta, CodRicam, Data, MagId, MagCod, Username, DataRicezione) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                            Database, v("Id"), Convert.ToInt32(v("TipMov") ?? 0), Convert.ToDouble(v("Qta") ?? 0, CultureInfo.InvariantCulture), Convert.ToString(v("CodRicam") ?? ""),
                            Db.ParseDate(Convert.ToString(v("Data"))) is DateTime d ? (object)d : v("Data"), v("MagId"), v("MagCod"), Username, Db.Now());
                        n++;
                    }
                    Db.Exec(c, "COMMIT");
                }
                catch
                {
                    Db.Exec(c, "ROLLBACK");
                    throw;
                }
                Db.Log(c, Database, Username, "Ricevuti " + n + " movimenti di magazzino");
                return true;
            }, "UploadMovimenti");
        }
    }
}
