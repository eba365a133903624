// Replacement of the MIG server for development: the operations of the work-order screen
// (ChangeManNew and its pages, the archive picker for tasks, operation types, suspension causes
// and technicians, the asset attachments). Same proxy rules as MigAppService.cs: names, order
// and ref parameters as the proxy's Invoke calls. Server F_Stato: 1 request, 2 confirmed,
// 3 opened, 4 closed, 9 cancelled.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace MigServer
{
    public partial class MigAppService
    {
        /// <summary>The order, or an exception with the message the app shows.</summary>
        static Row Order(SqliteConnection c, int database, int id)
        {
            var r = Db.First(c, "SELECT * FROM Storico WHERE IdDatabase=@p0 AND Id=@p1", database, id);
            if (r == null) throw new InvalidOperationException("Ordine " + id + " sconosciuto sul server");
            return r;
        }

        static string Rif(Row o) { return o.Str("RifAlfDoc") + " " + o.Str("RifNumDoc"); }

        /// <summary>Runs a state change; a refusal is an exception whose text goes back to the app.</summary>
        static bool Change(int database, string username, string password, ref string err, Func<SqliteConnection, Row, bool> work, string op)
        {
            string e = "";
            bool ok = ForUser(database, username, password, ref e, false, (c, u) =>
            {
                try { return work(c, u); }
                catch (InvalidOperationException ex) { e = ex.Message; Db.Log(c, database, username, op + " rifiutata: " + ex.Message); return false; }
            }, op);
            err = e;
            return ok;
        }

        /// <summary>The user's row in the order's team, made responsible; its UniId.</summary>
        static int MakeResponsible(SqliteConnection c, int database, int idStorico, Row u)
        {
            var oper = Db.Scalar(c, "SELECT UniId FROM StoOper WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdAnaPers=@p2", database, idStorico, u.Int("Id"));
            Db.Exec(c, "UPDATE StoOper SET F_Resp=0 WHERE IdDatabase=@p0 AND IdStorico=@p1", database, idStorico);
            if (oper != null)
            {
                Db.Exec(c, "UPDATE StoOper SET F_Resp=1 WHERE UniId=@p0", oper);
                return Convert.ToInt32(oper);
            }
            Db.Exec(c, "INSERT INTO StoOper (IdDatabase, IdStorico, IdAnaPers, Pos, F_Esterno, F_Resp) VALUES (@p0, @p1, @p2, " +
                "(SELECT COALESCE(MAX(Pos), 0) + 1 FROM StoOper WHERE IdDatabase=@p0 AND IdStorico=@p1), @p3, 1)", database, idStorico, u.Int("Id"), u.Int("F_Esterno"));
            return (int)Db.LastId(c);
        }

        // ------------------------------------------------------------------ archives (ArchivList)

        /// <summary>The task catalogue, less the tasks already on the order (Colricam), with the element's measure/counter.</summary>
        [WebMethod]
        public DataSet GetLavori(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, string IdStr, bool IsOdlSing, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.NewTable("CodLavor", "Id i, Codice s, Descrizione s, Componente s, F_TipoDato i, F_ConsObbl i, CodMisCont s, CodUM s, IdContAss s, CodContAss s");
                var present = new HashSet<string>(Colricam ?? new string[0]);
                int idStr;
                int.TryParse(IdStr, out idStr);
                string like = "%" + (F_Str ?? "").Trim() + "%";
                foreach (var r in Db.Rows(c, "SELECT * FROM CodLavor WHERE IdDatabase=@p0 AND (Codice LIKE @p1 OR Descrizione LIKE @p1) ORDER BY Codice", Database, like))
                {
                    if (present.Contains(r.Str("Id"))) continue;
                    int tipo = r.Int("F_TipoDato");
                    // A multi-asset order has no single element to read a measure on.
                    if (IsOdlSing && tipo == 2) continue;
                    var reg = tipo == 2 || tipo == 3 ? Db.First(c, "SELECT Codice, UMis, IdContAss, CodContAss FROM Registrazioni WHERE IdDatabase=@p0 AND IdStruttur=@p1 AND Tipo=@p2 ORDER BY Id LIMIT 1",
                        Database, idStr, tipo == 2 ? 0 : 1) : null;
                    Db.AddRow(t, new Row { ["Id"] = r["Id"], ["Codice"] = r["Codice"], ["Descrizione"] = r["Descrizione"], ["Componente"] = r["Componente"], ["F_TipoDato"] = tipo,
                        ["F_ConsObbl"] = r["F_ConsObbl"], ["CodMisCont"] = reg?.Str("Codice") ?? "", ["CodUM"] = reg?.Str("UMis") ?? "",
                        ["IdContAss"] = reg?.Str("IdContAss") ?? "", ["CodContAss"] = reg?.Str("CodContAss") ?? "" });
                }
                return One(t);
            }, "GetLavori");
        }

        /// <summary>Adds catalogue tasks to an order; their UniIds, in the order asked.</summary>
        [WebMethod]
        public string[] InsertStoLavors(int Database, string Username, string Password, int IdStorico, int[] IdCodLavor, ref string ErrorMsg)
        {
            string err = "";
            var ids = ForUser(Database, Username, Password, ref err, null, (c, u) =>
            {
                Row o;
                try { o = Order(c, Database, IdStorico); }
                catch (InvalidOperationException ex) { err = ex.Message; return null; }
                var l = new List<string>();
                foreach (var id in IdCodLavor ?? new int[0])
                {
                    var r = Db.First(c, "SELECT * FROM CodLavor WHERE IdDatabase=@p0 AND Id=@p1", Database, id);
                    if (r == null) { err = "Lavorazione " + id + " sconosciuta"; return null; }
                    Db.Exec(c, "INSERT INTO StoLavor (IdDatabase, IdStorico, IdCodLavor, Codice, Descrizione, Componente, F_TipoDato, Pos, F_ConsObbl) VALUES " +
                        "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, (SELECT COALESCE(MAX(Pos), 0) + 1 FROM StoLavor WHERE IdDatabase=@p0 AND IdStorico=@p1), @p7)",
                        Database, IdStorico, id, r["Codice"], r["Descrizione"], r["Componente"], r["F_TipoDato"], r["F_ConsObbl"]);
                    l.Add(Db.LastId(c).ToString());
                }
                Db.Log(c, Database, Username, "Aggiunte " + l.Count + " lavorazioni a " + Rif(o));
                return l.ToArray();
            }, "InsertStoLavors");
            ErrorMsg = err;
            return ids;
        }

        /// <summary>The operation types, less those already on the order (ColTipOps).</summary>
        [WebMethod]
        public DataSet GetTipOps(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] ColTipOps, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Lookup(c, "TipOpera", Database, F_Str);
                foreach (var r in t.Select().Where(r => (ColTipOps ?? new string[0]).Contains(Convert.ToString(r["Id"])))) t.Rows.Remove(r);
                return One(t);
            }, "GetTipOps");
        }

        /// <summary>The suspension causes.</summary>
        [WebMethod]
        public DataSet GetCausaliS(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Lookup(c, "CausaliS", Database, SearchStr)), "GetCausaliS");
        }

        /// <summary>The active technicians of the database: Id (IdAnaPers), Codice (Matricola), Descrizione (name).</summary>
        [WebMethod]
        public DataSet GetOperatori(int Database, string Username, string Password, int F_Tipo, string SearchStr, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) => One(Db.Table(c, "Operatori", "Id i, Codice s, Descrizione s, F_Esterno i",
                "SELECT Id, Matricola AS Codice, NomeEsteso AS Descrizione, F_Esterno FROM Utenti WHERE IdDatabase=@p0 AND F_Attivo=1 AND (Matricola LIKE @p1 OR NomeEsteso LIKE @p1) ORDER BY NomeEsteso",
                Database, "%" + (SearchStr ?? "").Trim() + "%")), "GetOperatori");
        }

        static DataTable Lookup(SqliteConnection c, string table, int database, string search)
        {
            return Db.Table(c, table, "Id i, Codice s, Descrizione s", "SELECT Id, Codice, Descrizione FROM " + table +
                " WHERE IdDatabase=@p0 AND (Codice LIKE @p1 OR Descrizione LIKE @p1) ORDER BY Codice", database, "%" + (search ?? "").Trim() + "%");
        }

        // ------------------------------------------------------------------ state of an order

        /// <summary>Confirms a request into an order (2); Assegna makes the user its responsible.</summary>
        [WebMethod]
        public bool Conferma(int Database, string Username, string Password, int IdStorico, int IdTipOpera, ref DateTime DataConf, DateTime InizioPrev, bool Assegna, string NoteConf, ref int ErrorCode)
        {
            string err = "";
            DateTime now = DateTime.Now;
            bool ok = Change(Database, Username, Password, ref err, (c, u) =>
            {
                var o = Order(c, Database, IdStorico);
                if (o.Int("F_Stato") != 1) throw new InvalidOperationException(Rif(o) + " non è una richiesta da confermare");
                if (u.Int("CanConfirm") != 1) throw new InvalidOperationException("L'utente " + Username + " non può confermare");
                Db.Exec(c, "UPDATE Storico SET F_Stato=2, DataConferma=@p2, UidConf=@p3, NotaConf=@p4, DataInizioPrev=@p5 WHERE IdDatabase=@p0 AND Id=@p1",
                    Database, IdStorico, Db.Now(), u.Str("Username"), NoteConf ?? "", InizioPrev.ToString("yyyy-MM-dd HH:mm:ss"));
                if (Assegna) MakeResponsible(c, Database, IdStorico, u);
                Db.Log(c, Database, Username, "Confermata " + Rif(o));
                return true;
            }, "Conferma");
            ErrorCode = ok ? 0 : 1;
            DataConf = now;
            return ok;
        }

        /// <summary>Opens (starts) a confirmed order: the user becomes its responsible technician.</summary>
        [WebMethod]
        public bool ApriMan(int Database, string Username, string Password, int IdStorico, ref DateTime DataAper, ref int UniIdStoOper, ref int ErrorCode, ref string ErrMsg)
        {
            string err = "";
            DateTime now = DateTime.Now;
            int uni = 0;
            bool ok = Change(Database, Username, Password, ref err, (c, u) =>
            {
                var o = Order(c, Database, IdStorico);
                if (o.Int("F_Stato") != 2) throw new InvalidOperationException(Rif(o) + " non è un ordine confermato da aprire");
                if (u.Int("CanOpen") != 1) throw new InvalidOperationException("L'utente " + Username + " non può aprire ordini");
                Db.Exec(c, "UPDATE Storico SET F_Stato=3, DataInizioEff=@p2 WHERE IdDatabase=@p0 AND Id=@p1", Database, IdStorico, now.ToString("yyyy-MM-dd HH:mm:ss"));
                uni = MakeResponsible(c, Database, IdStorico, u);
                Db.Log(c, Database, Username, "Aperto " + Rif(o));
                return true;
            }, "ApriMan");
            ErrMsg = err;
            ErrorCode = ok ? 0 : 1;
            DataAper = now;
            UniIdStoOper = uni;
            return ok;
        }

        /// <summary>Undoes the opening: the order is confirmed again; the reply holds its state and planned start/end.</summary>
        [WebMethod]
        public DataSet AnnullaApertura(int Database, string Username, string Password, int idStorico, ref string errorMessage)
        {
            string err = "";
            DataSet ds = null;
            Change(Database, Username, Password, ref err, (c, u) =>
            {
                var o = Order(c, Database, idStorico);
                if (o.Int("F_Stato") != 3) throw new InvalidOperationException(Rif(o) + " non è aperto");
                Db.Exec(c, "UPDATE Storico SET F_Stato=2, DataInizioEff=NULL WHERE IdDatabase=@p0 AND Id=@p1", Database, idStorico);
                var t = Db.NewTable("Storico", "Id i, F_Stato i, DataInizio t, DataFine t");
                Db.AddRow(t, new Row { ["Id"] = idStorico, ["F_Stato"] = 2,
                    ["DataInizio"] = Db.ParseDate(o.Str("DataInizioPrev")) ?? DateTime.Now, ["DataFine"] = Db.ParseDate(o.Str("DataFinePrev")) ?? DateTime.Now });
                ds = One(t);
                Db.Log(c, Database, Username, "Annullata l'apertura di " + Rif(o));
                return true;
            }, "AnnullaApertura");
            errorMessage = err;
            return ds;
        }

        [WebMethod]
        public bool SospendiMan(int Database, string Username, string Password, string IdStorico, string IdCausale, DateTime DataIni, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var o = Order(c, Database, Convert.ToInt32(IdStorico));
                if (o.Int("F_Stato") != 3 || o.Int("F_Sospeso") == 1) throw new InvalidOperationException(Rif(o) + " non è un ordine aperto in corso");
                int causa;
                if (!int.TryParse(IdCausale, out causa) || Db.Scalar(c, "SELECT Id FROM CausaliS WHERE IdDatabase=@p0 AND Id=@p1", Database, causa) == null)
                    throw new InvalidOperationException("Causale di sospensione " + IdCausale + " sconosciuta");
                Db.Exec(c, "INSERT INTO StoSosp (IdDatabase, IdStorico, IdCausaliS, DataInizio) VALUES (@p0, @p1, @p2, @p3)", Database, o.Int("Id"), causa, DataIni.ToString("yyyy-MM-dd HH:mm:ss"));
                Db.Exec(c, "UPDATE Storico SET F_Sospeso=1 WHERE IdDatabase=@p0 AND Id=@p1", Database, o.Int("Id"));
                Db.Log(c, Database, Username, "Sospeso " + Rif(o));
                return true;
            }, "SospendiMan");
        }

        [WebMethod]
        public bool RiprendiMan(int Database, string Username, string Password, string IdStorico, DateTime DataFin, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var o = Order(c, Database, Convert.ToInt32(IdStorico));
                if (o.Int("F_Sospeso") != 1) throw new InvalidOperationException(Rif(o) + " non è sospeso");
                Db.Exec(c, "UPDATE StoSosp SET DataFine=@p2 WHERE IdDatabase=@p0 AND IdStorico=@p1 AND DataFine IS NULL", Database, o.Int("Id"), DataFin.ToString("yyyy-MM-dd HH:mm:ss"));
                Db.Exec(c, "UPDATE Storico SET F_Sospeso=0 WHERE IdDatabase=@p0 AND Id=@p1", Database, o.Int("Id"));
                Db.Log(c, Database, Username, "Ripreso " + Rif(o));
                return true;
            }, "RiprendiMan");
        }

        [WebMethod]
        public bool Approva(int Database, string Username, string Password, int IdStorico, DateTime Data, string nota, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var o = Order(c, Database, IdStorico);
                if (u.Int("CanApprove") != 1) throw new InvalidOperationException("L'utente " + Username + " non può approvare");
                if (o.Int("F_Approvato") == 1) throw new InvalidOperationException(Rif(o) + " è già approvato");
                Db.Exec(c, "UPDATE Storico SET F_Approvato=1, DataApprov=@p2, NoteApprov=@p3 WHERE IdDatabase=@p0 AND Id=@p1", Database, IdStorico, Data.ToString("yyyy-MM-dd HH:mm:ss"), nota ?? "");
                Db.Log(c, Database, Username, "Approvato " + Rif(o));
                return true;
            }, "Approva");
        }

        [WebMethod]
        public bool ApprovaProgr(int Database, string Username, string Password, int IdStorico, DateTime Data, string nota, ref string ErrMsg)
        {
            return Change(Database, Username, Password, ref ErrMsg, (c, u) =>
            {
                var o = Order(c, Database, IdStorico);
                if (u.Int("CanApprovProgr") != 1) throw new InvalidOperationException("L'utente " + Username + " non può approvare la programmazione");
                if (o.Int("F_ProgDaApprovare") != 1 || o.Int("F_ProgApprovata") == 1) throw new InvalidOperationException("La programmazione di " + Rif(o) + " non è da approvare");
                Db.Exec(c, "UPDATE Storico SET F_ProgApprovata=1 WHERE IdDatabase=@p0 AND Id=@p1", Database, IdStorico);
                Db.Log(c, Database, Username, "Approvata la programmazione di " + Rif(o) + (string.IsNullOrEmpty(nota) ? "" : ": " + nota));
                return true;
            }, "ApprovaProgr");
        }

        /// <summary>Hands an order to another technician (NewIdAnaPers), who becomes its responsible.</summary>
        [WebMethod]
        public bool ChangeResp(int Database, string Username, string Password, string IdSto, string NewIdAnaPers, DataSet DS, ref string MsgErr, ref int RealIdStorico, ref string RealAlfDoc,
            ref int RealNumDoc, string IdCausale, DateTime data)
        {
            Row order = null;
            bool ok = Change(Database, Username, Password, ref MsgErr, (c, u) =>
            {
                int id, to;
                if (!int.TryParse(IdSto, out id) || id <= 0) throw new InvalidOperationException("Sincronizzare l'ordine prima di cambiarne il responsabile");
                order = Order(c, Database, id);
                if (!int.TryParse(NewIdAnaPers, out to)) throw new InvalidOperationException("Tecnico " + NewIdAnaPers + " sconosciuto");
                var tech = Db.First(c, "SELECT * FROM Utenti WHERE IdDatabase=@p0 AND Id=@p1 AND F_Attivo=1", Database, to);
                if (tech == null) throw new InvalidOperationException("Tecnico " + NewIdAnaPers + " sconosciuto");
                MakeResponsible(c, Database, id, tech);
                Db.Exec(c, "DELETE FROM Consegne WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdUtente=@p2", Database, id, to);
                Db.Log(c, Database, Username, "Responsabile di " + Rif(order) + ": " + tech.Str("NomeEsteso"));
                return true;
            }, "ChangeResp");
            if (ok)
            {
                RealIdStorico = order.Int("Id");
                RealAlfDoc = order.Str("RifAlfDoc");
                RealNumDoc = order.Int("RifNumDoc");
            }
            return ok;
        }

        // ------------------------------------------------------------------ asset attachments (AllegatoElem)

        /// <summary>The attachments of an element, one table per kind (Doc, Img, Dwg).</summary>
        [WebMethod]
        public DataSet GetListaAllegElem(int Database, string Username, string Password, int IdStr, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var ds = new DataSet("Allegati");
                foreach (var kind in new[] { "Doc", "Img", "Dwg" })
                    ds.Tables.Add(Db.Table(c, kind, "NomeFile s, Descrizione s, Drive s, Path s",
                        "SELECT NomeFile, Descrizione, Drive, Path FROM AllegatiElem WHERE IdDatabase=@p0 AND IdStruttur=@p1 AND Tipo=@p2 ORDER BY NomeFile", Database, IdStr, kind));
                return ds;
            }, "GetListaAllegElem");
        }

        /// <summary>One attachment's content, by the folder (Drive + Path) and name the list gave.</summary>
        [WebMethod]
        public byte[] GetFileAllegato(int Database, string Username, string Password, string Path, string filename, ref string ErrorMsg)
        {
            string err = "";
            var b = ForUser(Database, Username, Password, ref err, null, (c, u) =>
            {
                var f = Db.Scalar(c, "SELECT FileBinary FROM AllegatiElem WHERE IdDatabase=@p0 AND Drive || Path = @p1 AND NomeFile=@p2", Database, Path ?? "", filename ?? "");
                if (f == null) { err = "File " + filename + " non trovato"; return null; }
                return Convert.FromBase64String(Convert.ToString(f));
            }, "GetFileAllegato");
            ErrorMsg = err;
            return b;
        }
    }
}
