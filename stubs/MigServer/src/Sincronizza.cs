// Replacement of the MIG server for development: Sincronizza, the app's synchronisation
// (client side: LocalQuery.AllSync in LocalQuery.Sync.cs). The request is the gzip of the app's
// DataSet XML without schema; the server applies it to its data, then answers with the gzip of a
// DataSet XML with inline schema holding every table AllSync reads, typed as the app casts them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web.Services;
using System.Xml.Linq;
using Mono.Data.Sqlite;

namespace MigServer
{
    public partial class MigAppService
    {
        /// <summary>
        /// Applies the device's changes and returns the user's data. On failure: null, ErrorCode 1 and
        /// ErrorMessage (the app logs it; only ErrorCode 2 with a null reply means "upload accepted").
        /// </summary>
        [WebMethod]
        public byte[] Sincronizza(int Database, string Username, string Password, byte[] Dsbyte, string[] LstIdManAperte, ref int ErrorCode, ref string ErrorMessage)
        {
            SqliteConnection c = null;
            bool inTransaction = false;
            try
            {
                c = Db.Open();
                string err;
                var user = CheckUser(c, Database, Username, Password, out err);
                if (user == null)
                {
                    ErrorCode = 1;
                    ErrorMessage = err;
                    Db.Log(c, Database, Username, "Sincronizza rifiutata: " + err);
                    return null;
                }
                var upload = SyncRun.ReadUpload(Dsbyte);
                var run = new SyncRun(c, Database, user, upload, LstIdManAperte ?? new string[0]);
                Db.Exec(c, "BEGIN IMMEDIATE");
                inTransaction = true;
                run.Apply();
                var reply = run.Reply();
                Db.Exec(c, "COMMIT");
                inTransaction = false;
                Db.Log(c, Database, Username, run.Summary());
                ErrorCode = 0;
                ErrorMessage = "";
                return Gzip(reply);
            }
            catch (Exception ex)
            {
                if (inTransaction) { try { Db.Exec(c, "ROLLBACK"); } catch { } }
                ErrorCode = 1;
                ErrorMessage = "Errore di sincronizzazione sul server: " + ex.Message;
                if (c != null) Db.Log(c, Database, Username, ErrorMessage + " " + ex.StackTrace);
                else Db.Log(Database, Username, ErrorMessage);
                return null;
            }
            finally
            {
                if (c != null) c.Dispose();
            }
        }

        internal static byte[] Gzip(DataSet ds)
        {
            using (var mem = new MemoryStream())
            {
                using (var z = new GZipStream(mem, CompressionMode.Compress, true))
                    ds.WriteXml(z, XmlWriteMode.WriteSchema);
                return mem.ToArray();
            }
        }
    }

    /// <summary>One synchronisation of one user: apply the upload, then build the reply.</summary>
    class SyncRun
    {
        readonly SqliteConnection c;
        readonly int db;
        readonly Row user;
        readonly int userId;
        readonly string username;
        readonly Dictionary<string, List<Row>> up;
        readonly List<int> openOnDevice = new List<int>();

        // device id → server id of the orders created by this upload
        readonly Dictionary<int, int> newIds = new Dictionary<int, int>();
        readonly DataTable toChangeStatus = Db.NewTable("ToChangeStatus", "Id i, F_Stato i");
        readonly DataTable toOpenLavor = Db.NewTable("ToOpenLavor", "Id i, IdCodLavor i, Message s");
        readonly DataTable toOpenMan = Db.NewTable("ToOpenMan", "Id i, Message s");
        readonly DataTable toOpenStoMiCo = Db.NewTable("ToOpenStoMiCo", "IdStorico i, IdMiCo i, F_Conta i, Message s");
        readonly DataTable toDelete = Db.NewTable("ToDelete", "Id i");
        readonly DataTable notValidated = Db.NewTable("NotValidated", "IdStorico i, Message s");
        readonly DataTable toUpdate = Db.NewTable("ToUpdate", "IdOld i, IdNew i");
        readonly HashSet<int> reopened = new HashSet<int>();
        int created, opened, closed, readings, tags, docs, sentOrders;

        public SyncRun(SqliteConnection c, int db, Row user, Dictionary<string, List<Row>> upload, string[] lstIdManAperte)
        {
            this.c = c;
            this.db = db;
            this.user = user;
            userId = user.Int("Id");
            username = user.Str("Username");
            up = upload;
            foreach (var s in lstIdManAperte)
            {
                int id;
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out id)) openOnDevice.Add(id);
            }
        }

        // ------------------------------------------------------------------ request

        /// <summary>Reads the gzipped DataSet XML (no schema): table name → rows of column texts.</summary>
        public static Dictionary<string, List<Row>> ReadUpload(byte[] gz)
        {
            var tables = new Dictionary<string, List<Row>>(StringComparer.OrdinalIgnoreCase);
            if (gz == null || gz.Length == 0) return tables;
            XDocument doc;
            using (var z = new GZipStream(new MemoryStream(gz), CompressionMode.Decompress))
                doc = XDocument.Load(z);
            if (doc.Root == null) return tables;
            foreach (var el in doc.Root.Elements())
            {
                if (el.Name.LocalName == "schema") continue;
                var row = new Row();
                foreach (var f in el.Elements()) row[f.Name.LocalName] = f.Value;
                List<Row> list;
                if (!tables.TryGetValue(el.Name.LocalName, out list)) tables[el.Name.LocalName] = list = new List<Row>();
                list.Add(row);
            }
            return tables;
        }

        List<Row> Up(string table)
        {
            List<Row> l;
            return up.TryGetValue(table, out l) ? l : new List<Row>();
        }

        static string S(Row r, string k) { var v = r.Str(k); return string.IsNullOrEmpty(v) ? null : v; }

        static int? I(Row r, string k)
        {
            var v = S(r, k);
            decimal d;
            if (v == null || !decimal.TryParse(v.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return null;
            return (int)d;
        }

        static double? D(Row r, string k)
        {
            var v = S(r, k);
            double d;
            if (v == null || !double.TryParse(v.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return null;
            return d;
        }

        static string Iso(DateTime? d) { return d == null ? null : d.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        /// <summary>The server id of an order id sent by the device (new orders are remapped).</summary>
        int ServerId(int deviceId)
        {
            int n;
            return newIds.TryGetValue(deviceId, out n) ? n : deviceId;
        }

        Row ServerOrder(int id) { return Db.First(c, "SELECT * FROM Storico WHERE IdDatabase=@p0 AND Id=@p1", db, id); }

        // ------------------------------------------------------------------ apply

        public void Apply()
        {
            // asset TAG edits (Struttur rows with ToSync=1)
            foreach (var r in Up("Struttur"))
            {
                var id = I(r, "Id");
                if (id == null) continue;
                tags += Db.Exec(c, "UPDATE Struttur SET TAG=@p0, CodUbicazio=COALESCE(@p1, CodUbicazio) WHERE IdDatabase=@p2 AND Id=@p3",
                    r.Str("TAG") ?? "", S(r, "CodUbicazio"), db, id.Value);
            }

            // Telegram id of the user
            foreach (var r in Up("Opzioni"))
            {
                var tg = S(r, "TelegramId");
                if (tg != null) Db.Exec(c, "UPDATE Utenti SET TelegramId=@p0 WHERE IdDatabase=@p1 AND Id=@p2", tg, db, userId);
            }

            // measure/counter readings taken on the device
            foreach (var r in Up("Registrazioni"))
            {
                var when = Db.ParseDate(S(r, "Data"));
                if (when == null || S(r, "Valore") == null) continue;
                Db.Exec(c, "INSERT INTO RegistrazioniValori (IdDatabase, Tipo, IdReg, IdStruttur, Data, Valore, ValoreCont, Username, DataRicezione) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    db, I(r, "Tipo") ?? 0, I(r, "Id") ?? 0, I(r, "IdStruttur") ?? 0, Iso(when), D(r, "Valore"), D(r, "ValoreCont"), username, Db.Now());
                readings++;
            }

            // orders: new ones first (their children refer to the device ids), then the others
            var orders = Up("Storico");
            foreach (var r in orders.Where(o => (I(o, "Id") ?? 0) < 0)) CreateOrder(r);
            foreach (var r in orders)
            {
                int deviceId = I(r, "Id") ?? 0;
                int state = I(r, "F_Stato") ?? 0;
                int id = ServerId(deviceId);
                var so = ServerOrder(id);
                if (so == null)
                {
                    Db.Log(c, db, username, "Sincronizza: ordine " + deviceId + " sconosciuto, ignorato");
                    continue;
                }
                if (state == 3 && deviceId > 0) OpenOrder(so, r);
                else if (state == 5) CloseOrder(so, r, deviceId);
            }

            // attachments of new requests (the closed orders store theirs in CloseOrder)
            foreach (var r in Up("Storico").Where(o => (I(o, "Id") ?? 0) < 0 && (I(o, "F_Stato") ?? 0) < 3))
                StoreDocs(I(r, "Id").Value, ServerId(I(r, "Id").Value));

            // parts taken from the warehouses (the device sends all it has: replace per order)
            foreach (var g in Up("Prelievi").Where(r => I(r, "IdStorico") != null).GroupBy(r => ServerId(I(r, "IdStorico").Value)))
            {
                if (ServerOrder(g.Key) == null) continue;
                Db.Exec(c, "DELETE FROM Prelievi WHERE IdDatabase=@p0 AND IdStorico=@p1", db, g.Key);
                foreach (var r in g)
                    Db.Exec(c, "INSERT INTO Prelievi (IdDatabase, IdStorico, IdCodRicam, IdMagazzini, Qta) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        db, g.Key, I(r, "IdCodRicam") ?? 0, I(r, "IdMagazzini") ?? 0, D(r, "Qta"));
            }

            // elements of an order done / not done
            foreach (var r in Up("StoStrut"))
            {
                var ids = I(r, "IdStorico");
                var idt = I(r, "IdStruttur");
                if (ids == null || idt == null || S(r, "F_Do") == null) continue;
                Db.Exec(c, "UPDATE StoStrut SET F_Do=@p0 WHERE IdDatabase=@p1 AND IdStorico=@p2 AND IdStruttur=@p3", I(r, "F_Do"), db, ServerId(ids.Value), idt.Value);
            }
            // Ritiri*: the waste screens change pickups through their own operations first; the
            // copies uploaded here are the server's own rows, so the server keeps its data.
        }

        void CreateOrder(Row r)
        {
            int deviceId = I(r, "Id").Value;
            int state = I(r, "F_Stato") ?? 1;
            int newId = Convert.ToInt32(Db.Scalar(c, "SELECT COALESCE(MAX(Id), 0) + 1 FROM Storico"));
            string alf = state <= 1 ? "RIC" : "ODL";
            int num = Convert.ToInt32(Db.Scalar(c, "SELECT COALESCE(MAX(RifNumDoc), 0) + 1 FROM Storico WHERE IdDatabase=@p0 AND RifAlfDoc=@p1", db, alf));
            var ric = Db.AppDate(S(r, "DataRic"), S(r, "OraRic")) ?? DateTime.Now;
            Db.Exec(c,
                "INSERT INTO Storico (IdDatabase, Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, DataRichiesta, UidRic, NomeRic, NotaRic, " +
                "IdPriorita, IdRichied, IdGuasto, IdCsGuasto, F_Isp, IdApp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                db, newId, alf, num, I(r, "IdStruttur") ?? 0, state == 5 ? 3 : Math.Max(1, Math.Min(state, 3)), I(r, "F_TipMan") ?? 1, Iso(ric),
                S(r, "UidRic") ?? username, S(r, "NomeRic") ?? user.Str("NomeEsteso"), r.Str("NotaRic") ?? "",
                I(r, "IdPriorita"), I(r, "IdEnteRichiedente"), I(r, "IdModoGuas"), I(r, "IdCsGuasto"), I(r, "F_Isp") ?? 0, deviceId);
            foreach (var s in Up("StoStrut").Where(s => I(s, "IdStorico") == deviceId))
                Db.Exec(c, "INSERT INTO StoStrut (IdDatabase, IdStorico, IdStruttur, F_Do) VALUES (@p0, @p1, @p2, @p3)", db, newId, I(s, "IdStruttur") ?? 0, I(s, "F_Do"));
            Db.Exec(c, "INSERT INTO Consegne (IdDatabase, IdStorico, IdUtente, Data) VALUES (@p0, @p1, @p2, @p3)", db, newId, userId, Db.Now());
            newIds[deviceId] = newId;
            Db.AddRow(toUpdate, new Row { ["IdOld"] = deviceId, ["IdNew"] = newId });
            Db.Log(c, db, username, "Nuova " + (state <= 1 ? "richiesta" : "manutenzione") + " " + alf + " " + num + " (Id " + newId + ", sul dispositivo " + deviceId + ")");
            created++;
        }

        /// <summary>The device opened (started) an order.</summary>
        void OpenOrder(Row so, Row r)
        {
            if (so.Int("F_Stato") >= 3) return;
            var start = Db.AppDate(S(r, "CDataI"), S(r, "COraI"));
            var startEff = Db.AppDate(S(r, "InizioEff"), S(r, "OraInizioEff")) ?? start ?? DateTime.Now;
            Db.Exec(c, "UPDATE Storico SET F_Stato=3, DataInizio=COALESCE(@p0, DataInizio), DataInizioEff=@p1 WHERE IdDatabase=@p2 AND Id=@p3",
                Iso(start), Iso(startEff), db, so.Int("Id"));
            opened++;
        }

        /// <summary>The device closed an order: store its work, check it, and close it on the server.</summary>
        void CloseOrder(Row so, Row r, int deviceId)
        {
            int id = so.Int("Id");
            int serverState = so.Int("F_Stato");
            if (serverState >= 4)
            {
                Db.Log(c, db, username, "Sincronizza: l'ordine " + so.Str("RifAlfDoc") + " " + so.Str("RifNumDoc") + " era già chiuso sul server");
                return;
            }
            Func<Row, bool> mine = x => I(x, "IdStorico") == deviceId;

            // mandatory tasks not done: the order goes back to the device, open
            if (deviceId > 0)
            {
                foreach (var l in Up("StoLavor").Where(mine))
                {
                    int? fdo = I(l, "F_Do");
                    if (I(l, "F_ConsObbl") == 1 && (fdo == null || fdo == 0))
                    {
                        var cod = Db.Scalar(c, "SELECT Codice FROM StoLavor WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdCodLavor=@p2", db, id, I(l, "IdCodLavor") ?? 0);
                        Db.AddRow(toOpenLavor, new Row { ["Id"] = id, ["IdCodLavor"] = I(l, "IdCodLavor"), ["Message"] = "Lavorazione obbligatoria non eseguita: " + (cod ?? I(l, "IdCodLavor")) });
                        reopened.Add(id);
                    }
                }
                if (reopened.Contains(id))
                {
                    Db.Exec(c, "UPDATE Storico SET F_Stato=3 WHERE IdDatabase=@p0 AND Id=@p1 AND F_Stato<3", db, id);
                    Db.Log(c, db, username, "Chiusura dell'ordine " + so.Str("RifAlfDoc") + " " + so.Str("RifNumDoc") + " respinta: lavorazioni obbligatorie non eseguite");
                    return;
                }
            }

            StoreWork(id, deviceId);

            // required signatures: the order stays open on the server and returns to the device
            if (user.Int("RequiredSignConsuntivazione") == 1)
            {
                var signed = new HashSet<string>(Up("StoFirme").Where(mine).Where(f => S(f, "Firma") != null).Select(f => f.Str("Ruolo")));
                var missing = Db.Rows(c, "SELECT Ruolo FROM StoFirme WHERE IdDatabase=@p0 AND IdStorico=@p1", db, id)
                    .Select(f => f.Str("Ruolo")).Where(ruolo => !signed.Contains(ruolo)).ToList();
                if (missing.Count > 0)
                {
                    Db.Exec(c, "UPDATE Storico SET F_Stato=3 WHERE IdDatabase=@p0 AND Id=@p1", db, id);
                    Db.AddRow(notValidated, new Row { ["IdStorico"] = id, ["Message"] = "Firma mancante: " + string.Join(", ", missing) });
                    return;
                }
            }

            var start = Db.AppDate(S(r, "CDataI"), S(r, "COraI"));
            var end = Db.AppDate(S(r, "CDataF"), S(r, "COraF")) ?? DateTime.Now;
            var startEff = Db.AppDate(S(r, "InizioEff"), S(r, "OraInizioEff"));
            var endEff = Db.AppDate(S(r, "FineEff"), S(r, "OraFineEff")) ?? end;
            Db.Exec(c,
                "UPDATE Storico SET F_Stato=4, DataInizio=COALESCE(@p0, DataInizio, @p1), DataFine=@p1, DataInizioEff=COALESCE(@p2, DataInizioEff, @p0, @p1), DataFineEff=@p3, " +
                "UidCons=@p4, NomeCons=@p5, NotaCons=@p6, IdCsGuasto=COALESCE(@p7, IdCsGuasto), Rilevaz=@p8, F_CheckIsp=@p9, " +
                "F_FermoMEff=COALESCE(@p10, F_FermoMEff), FermoEff=COALESCE(@p11, FermoEff), F_Validato=COALESCE(@p14, F_Validato), " +
                "DataValidazione=COALESCE(@p15, DataValidazione), NoteValidazione=COALESCE(@p16, NoteValidazione), UserValidatore=COALESCE(@p17, UserValidatore) WHERE IdDatabase=@p12 AND Id=@p13",
                Iso(start), Iso(end), Iso(startEff), Iso(endEff), S(r, "UidCons") ?? username, S(r, "NomeCons") ?? user.Str("NomeEsteso"),
                r.Str("NotaCons") ?? "", I(r, "IdCsGuasto"), D(r, "Rilevaz"), I(r, "F_CheckIsp") ?? 0, I(r, "F_FermoMEff"), I(r, "FermoEff"), db, id,
                I(r, "F_Validato"), Iso(Db.ParseDate(S(r, "DataValidazione"))), S(r, "NoteValidazione"), S(r, "UserValidatore"));
            if (D(r, "Rilevaz") != null)
            {
                Db.Exec(c, "UPDATE Storico SET ValUltRilevaz=@p0, DataUltRilevaz=@p1 WHERE IdDatabase=@p2 AND IdStruttur=@p3 AND F_Stato<4",
                    D(r, "Rilevaz"), Convert.ToInt32(end.ToString("yyyyMMdd", CultureInfo.InvariantCulture)), db, so.Int("IdStruttur"));
                // the closing reading is a reading of the element's counter
                Db.Exec(c, "INSERT INTO RegistrazioniValori (IdDatabase, Tipo, IdReg, IdStruttur, Data, Valore, Username, DataRicezione) VALUES (@p0, 1, " +
                    "COALESCE((SELECT Id FROM Registrazioni WHERE IdDatabase=@p0 AND Tipo=1 AND IdStruttur=@p1 ORDER BY Id LIMIT 1), 0), @p1, @p2, @p3, @p4, @p5)",
                    db, so.Int("IdStruttur"), Iso(end), D(r, "Rilevaz"), username, Db.Now());
                readings++;
            }
            Db.Log(c, db, username, "Chiuso l'ordine " + so.Str("RifAlfDoc") + " " + so.Str("RifNumDoc") + " (Id " + id + ")");
            closed++;
        }

        /// <summary>Stores the work entered on the device for an order (tasks, people, parts, readings, signatures, photos…).</summary>
        void StoreWork(int id, int deviceId)
        {
            Func<Row, bool> mine = x => I(x, "IdStorico") == deviceId;
            // the device sends all the tasks of a closed order: the others were deleted there
            var lavori = new HashSet<int>(Up("StoLavor").Where(mine).Select(l => I(l, "IdCodLavor") ?? 0));
            foreach (var l in Db.Rows(c, "SELECT UniId, IdCodLavor FROM StoLavor WHERE IdDatabase=@p0 AND IdStorico=@p1", db, id).Where(l => !lavori.Contains(l.Int("IdCodLavor"))))
                Db.Exec(c, "DELETE FROM StoLavor WHERE UniId=@p0", l.Int("UniId"));
            foreach (var l in Up("StoLavor").Where(mine))
            {
                int idCod = I(l, "IdCodLavor") ?? 0;
                int tipo = I(l, "F_TipoDato") ?? 0;
                int n = Db.Exec(c, "UPDATE StoLavor SET F_Do=@p0, Valore=CASE WHEN @p1=2 THEN @p2 ELSE Valore END, Lettura=CASE WHEN @p1=3 THEN @p2 ELSE Lettura END, " +
                    "ValoreCont=@p3, DataReg=@p4, OraReg=@p5 WHERE IdDatabase=@p6 AND IdStorico=@p7 AND IdCodLavor=@p8",
                    I(l, "F_Do"), tipo, D(l, "Valore"), D(l, "ValoreCont"), I(l, "DataReg"), I(l, "OraReg"), db, id, idCod);
                if (n == 0)
                    Db.Exec(c, "INSERT INTO StoLavor (IdDatabase, IdStorico, IdCodLavor, Codice, Descrizione, Componente, F_TipoDato, Pos, F_Do, F_ConsObbl, Valore, Lettura, ValoreCont, DataReg, OraReg) " +
                        "SELECT @p0, @p1, @p2, COALESCE(k.Codice, ''), COALESCE(k.Descrizione, ''), COALESCE(k.Componente, ''), @p3, " +
                        "(SELECT COALESCE(MAX(Pos), 0) + 1 FROM StoLavor WHERE IdDatabase=@p0 AND IdStorico=@p1), @p4, @p5, " +
                        "CASE WHEN @p3=2 THEN @p6 END, CASE WHEN @p3=3 THEN @p6 END, @p7, @p8, @p9 " +
                        "FROM (SELECT 1) LEFT JOIN CodLavor k ON k.IdDatabase=@p0 AND k.Id=@p2",
                        db, id, idCod, tipo, I(l, "F_Do"), I(l, "F_ConsObbl") ?? 0, D(l, "Valore"), D(l, "ValoreCont"), I(l, "DataReg"), I(l, "OraReg"));
            }
            foreach (var o in Up("StoOper").Where(mine))
            {
                int n = Db.Exec(c, "UPDATE StoOper SET OreEff=@p0, F_Resp=COALESCE(@p1, F_Resp) WHERE IdDatabase=@p2 AND IdStorico=@p3 AND IdAnaPers=@p4",
                    D(o, "OreEff"), I(o, "F_Resp"), db, id, I(o, "IdAnaPers") ?? 0);
                if (n == 0)
                    Db.Exec(c, "INSERT INTO StoOper (IdDatabase, IdStorico, IdAnaPers, Pos, F_Esterno, F_Resp, OreEff) VALUES (@p0, @p1, @p2, " +
                        "(SELECT COALESCE(MAX(Pos), 0) + 1 FROM StoOper WHERE IdDatabase=@p0 AND IdStorico=@p1), @p3, @p4, @p5)",
                        db, id, I(o, "IdAnaPers") ?? 0, I(o, "F_Esterno") ?? 0, I(o, "F_Resp") ?? 0, D(o, "OreEff"));
            }
            foreach (var p in Up("StoRicam").Where(mine))
            {
                int n = Db.Exec(c, "UPDATE StoRicam SET QtaEff=@p0 WHERE IdDatabase=@p1 AND IdStorico=@p2 AND IdCodRicam=@p3", D(p, "QtaEff"), db, id, I(p, "IdCodRicam") ?? 0);
                if (n == 0)
                    Db.Exec(c, "INSERT INTO StoRicam (IdDatabase, IdStorico, IdCodRicam, Codice, Descrizione, CodUM, DescUM, Pos, IdMagDef, QtaEff) " +
                        "SELECT @p0, @p1, @p2, COALESCE(k.Codice, @p3, ''), COALESCE(k.Descrizione, ''), COALESCE(k.CodUM, ''), COALESCE(k.DescUM, ''), " +
                        "(SELECT COALESCE(MAX(Pos), 0) + 1 FROM StoRicam WHERE IdDatabase=@p0 AND IdStorico=@p1), k.IdMagDef, @p4 " +
                        "FROM (SELECT 1) LEFT JOIN Ricambi k ON k.IdDatabase=@p0 AND k.Id=@p2",
                        db, id, I(p, "IdCodRicam") ?? 0, S(p, "Codice"), D(p, "QtaEff"));
            }
            var tipOps = Up("StoTipOp").Where(mine).ToList();
            if (tipOps.Count > 0) Db.Exec(c, "DELETE FROM StoTipOp WHERE IdDatabase=@p0 AND IdStorico=@p1", db, id);
            foreach (var t in tipOps)
                Db.Exec(c, "INSERT INTO StoTipOp (IdDatabase, IdStorico, IdTipOp, Qta) VALUES (@p0, @p1, @p2, @p3)", db, id, I(t, "IdTipOp") ?? 0, I(t, "Qta"));
            foreach (var m in Up("StoMiCo").Where(mine))
            {
                Db.Exec(c, "DELETE FROM StoMiCo WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdMiCo=@p2 AND F_Conta=@p3", db, id, I(m, "IdMiCo") ?? 0, I(m, "F_Conta") ?? 0);
                Db.Exec(c, "INSERT INTO StoMiCo (IdDatabase, IdStorico, IdMiCo, Codice, Descrizione, F_Conta, UMis, CodiceContAss, DescrizioneContAss, UMisContAss, DataReg, Valore, IdReg, IdContAss, ValoreContAss, Username) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)",
                    db, id, I(m, "IdMiCo") ?? 0, m.Str("Codice") ?? "", m.Str("Descrizione") ?? "", I(m, "F_Conta") ?? 0, m.Str("UMis") ?? "",
                    m.Str("CodiceContAss") ?? "", m.Str("DescrizioneContAss") ?? "", m.Str("UMisContAss") ?? "", Iso(Db.ParseDate(S(m, "DataReg"))),
                    D(m, "Valore"), I(m, "IdReg"), I(m, "IdContAss"), D(m, "ValoreContAss"), username);
            }
            foreach (var f in Up("StoFirme").Where(mine))
            {
                int n = Db.Exec(c, "UPDATE StoFirme SET Nominativo=@p0, Firma=@p1 WHERE IdDatabase=@p2 AND IdStorico=@p3 AND Ruolo=@p4", S(f, "Nominativo"), S(f, "Firma"), db, id, f.Str("Ruolo") ?? "");
                if (n == 0)
                    Db.Exec(c, "INSERT INTO StoFirme (IdDatabase, IdStorico, Ruolo, Nominativo, Firma) VALUES (@p0, @p1, @p2, @p3, @p4)", db, id, f.Str("Ruolo") ?? "", S(f, "Nominativo"), S(f, "Firma"));
            }
            foreach (var s in Up("StoSosp").Where(mine))
                Db.Exec(c, "INSERT INTO StoSosp (IdDatabase, IdStorico, IdCausaliS, DataInizio, DataFine) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    db, id, I(s, "IdCausaliS") ?? 0, Iso(Db.ParseDate(S(s, "DataIni"))) ?? Db.Now(), Iso(Db.ParseDate(S(s, "DataFin"))));
            ReplaceLinks("StoLav_Ope", "IdCodLavor, IdStoOper", id, deviceId);
            ReplaceLinks("StoLav_Crc", "IdCodLavor, IdCodRicam", id, deviceId);
            var resi = Up("Resi").Where(mine).ToList();
            if (resi.Count > 0) Db.Exec(c, "DELETE FROM Resi WHERE IdDatabase=@p0 AND IdStorico=@p1", db, id);
            foreach (var x in resi)
                Db.Exec(c, "INSERT INTO Resi (IdDatabase, IdStorico, IdCodRicam, IdMagazzinoDa, IdMagazzinoA, Qta) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    db, id, I(x, "IdCodRicam") ?? 0, I(x, "IdMagazzinoDa"), I(x, "IdMagazzinoA"), D(x, "Qta"));
            StoreDocs(deviceId, id);
        }

        void ReplaceLinks(string table, string columns, int id, int deviceId)
        {
            var cols = columns.Split(',').Select(x => x.Trim()).ToArray();
            var rows = Up(table).Where(x => I(x, "IdStorico") == deviceId).ToList();
            if (rows.Count == 0) return;
            Db.Exec(c, "DELETE FROM " + table + " WHERE IdDatabase=@p0 AND IdStorico=@p1", db, id);
            foreach (var x in rows)
                Db.Exec(c, "INSERT INTO " + table + " (IdDatabase, IdStorico, " + columns + ") VALUES (@p0, @p1, @p2, @p3)", db, id, I(x, cols[0]) ?? 0, I(x, cols[1]) ?? 0);
        }

        /// <summary>Photos/attachments of an order (Base64); one copy per (order, hash).</summary>
        void StoreDocs(int deviceId, int id)
        {
            foreach (var d in Up("StoDoc").Where(x => I(x, "IdStorico") == deviceId))
            {
                string hash = d.Str("Hash") ?? "";
                string data = d.Str("FileBinary") ?? "";
                bool present = hash != ""
                    ? Db.Scalar(c, "SELECT COUNT(*) FROM StoDoc WHERE IdDatabase=@p0 AND IdStorico=@p1 AND Hash=@p2", db, id, hash) is long h && h > 0
                    : Db.Scalar(c, "SELECT COUNT(*) FROM StoDoc WHERE IdDatabase=@p0 AND IdStorico=@p1 AND FileBinary=@p2", db, id, data) is long b && b > 0;
                if (present) continue;
                Db.Exec(c, "INSERT INTO StoDoc (IdDatabase, IdStorico, NomeFile, DescrFile, FileBinary, Pos, Hash) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    db, id, d.Str("NomeFile") ?? "", d.Str("DescrFile") ?? "", data, I(d, "Pos") ?? 0, hash);
                docs++;
            }
        }

        // ------------------------------------------------------------------ reply

        /// <summary>Orders of the database the user sees: requests (if allowed or his own), and confirmed/open orders assigned to him or to nobody.</summary>
        List<Row> VisibleOrders()
        {
            return Db.Rows(c,
                "SELECT s.* FROM Storico s WHERE s.IdDatabase=@p0 AND (" +
                " (s.F_Stato = 1 AND (@p1 = 1 OR s.UidRic = @p2 COLLATE NOCASE)) OR " +
                " (s.F_Stato IN (2, 3) AND (EXISTS (SELECT 1 FROM StoOper o WHERE o.IdDatabase=s.IdDatabase AND o.IdStorico=s.Id AND o.IdAnaPers=@p3) " +
                "   OR (@p4 = 0 AND @p5 = 1 AND NOT EXISTS (SELECT 1 FROM StoOper o WHERE o.IdDatabase=s.IdDatabase AND o.IdStorico=s.Id))))) ORDER BY s.Id",
                db, user.Int("CanSeeNewMan"), username, userId, user.Int("F_Esterno"), user.Int("CanOpen"));
        }

        public DataSet Reply()
        {
            var ds = new DataSet("MIGSync");
            var visible = VisibleOrders().ToDictionary(r => r.Int("Id"));

            // orders open on the device: keep them there, unless the server changed or removed them
            var kept = new HashSet<int>();
            foreach (var id in openOnDevice)
            {
                var so = ServerOrder(id);
                if (so == null || (!visible.ContainsKey(id) && so.Int("F_Stato") == 3))
                    Db.AddRow(toDelete, new Row { ["Id"] = id });
                else if (so.Int("F_Stato") != 3)
                    Db.AddRow(toChangeStatus, new Row { ["Id"] = id, ["F_Stato"] = so.Int("F_Stato") });
                else
                    kept.Add(id);
            }
            var sent = visible.Values.Where(r => !kept.Contains(r.Int("Id")) && !reopened.Contains(r.Int("Id"))).ToList();
            var sentIds = sent.Select(r => r.Int("Id")).ToList();
            var onDevice = sentIds.Concat(kept).Concat(reopened).Distinct().ToList();
            string sentList = sentIds.Count == 0 ? "NULL" : string.Join(",", sentIds);
            string deviceList = onDevice.Count == 0 ? "NULL" : string.Join(",", onDevice);

            foreach (var t in new[] { toChangeStatus, toOpenLavor, toOpenMan, toOpenStoMiCo, toDelete, notValidated, toUpdate }) ds.Tables.Add(t);

            // assets and lookups
            ds.Tables.Add(Db.Table(c, "Struttur", "Id i, Codice s, Descrizione s, Nota s, F_Figlio i, PathId s, CodTipStrut s, DescTipStrut s, Padre i, TAG s, CodUbicazio s",
                "SELECT * FROM Struttur WHERE IdDatabase=@p0 ORDER BY Id", db));
            ds.Tables.Add(Db.Table(c, "StoStrut", "IdStruttur i, IdStorico i, F_Do i",
                "SELECT IdStruttur, IdStorico, F_Do FROM StoStrut WHERE IdDatabase=@p0 AND IdStorico IN (" + deviceList + ")", db));
            ds.Tables.Add(Db.Table(c, "RowScTcn", "IdStruttur i, NRiga i, Label s, Testo s",
                "SELECT IdStruttur, NRiga, Label, Testo FROM RowScTcn WHERE IdDatabase=@p0 ORDER BY IdStruttur, NRiga", db));
            foreach (var lookup in new[] { "Priorita", "Richiede", "MGuasti", "CsGuasti", "TipOpera" })
                ds.Tables.Add(Db.Table(c, lookup, "Id i, Codice s, Descrizione s", "SELECT Id, Codice, Descrizione FROM " + lookup + " WHERE IdDatabase=@p0 ORDER BY Id", db));
            ds.Tables.Add(Db.Table(c, "DocLavor", "IdCodLavor i, Pos i, Descrizione s, FileBinary s",
                "SELECT IdCodLavor, Pos, Descrizione, FileBinary FROM DocLavor WHERE IdDatabase=@p0", db));
            ds.Tables.Add(Db.Table(c, "Registrazioni",
                "Tipo i, Id i, IdStruttur i, Codice s, CodStruttur s, TAG s, IdContAss i, CodContAss s, MinVal d, MaxVal d, DescStruttur s, TAGStruttur s",
                "SELECT r.Tipo, r.Id, r.IdStruttur, r.Codice, s.Codice AS CodStruttur, COALESCE(s.TAG, '') AS TAG, r.IdContAss, r.CodContAss, r.MinVal, r.MaxVal, " +
                "s.Descrizione AS DescStruttur, s.TAG AS TAGStruttur FROM Registrazioni r LEFT JOIN Struttur s ON s.IdDatabase=r.IdDatabase AND s.Id=r.IdStruttur " +
                "WHERE r.IdDatabase=@p0 ORDER BY r.Tipo, r.Id", db));
            ds.Tables.Add(Db.Table(c, "CER", "Id i, Codice s, Descrizione s, UnitaMis s, Qta d, F_Allarme i, QtaRich i",
                // QtaRich: the quantity in the CER lines of the open pickup requests; F_Allarme: the stock
                // left outside them has reached the code's threshold
                "SELECT Id, Codice, Descrizione, UnitaMis, Qta, CASE WHEN Qta - Rich >= Soglia THEN 1 ELSE 0 END AS F_Allarme, CAST(ROUND(Rich) AS INTEGER) AS QtaRich FROM " +
                "(SELECT k.*, (SELECT COALESCE(SUM(x.Qta), 0) FROM Ritiri_CER x JOIN Ritiri r ON r.IdDatabase=x.IdDatabase AND r.Id=x.IdRichRitiro " +
                "WHERE x.IdDatabase=k.IdDatabase AND x.IdCer=k.Id AND r.F_Stato < 3) AS Rich FROM CER k WHERE k.IdDatabase=@p0) ORDER BY Codice", db));
            ds.Tables.Add(Db.Table(c, "Magazzini", "Id i, Codice s", "SELECT Id, Codice FROM Magazzini WHERE IdDatabase=@p0 ORDER BY Id", db));
            ds.Tables.Add(Db.Table(c, "Prelievi", "IdStorico i, IdCodRicam i, IdMagazzini i, Qta d",
                "SELECT IdStorico, IdCodRicam, IdMagazzini, COALESCE(Qta, 0) AS Qta FROM Prelievi WHERE IdDatabase=@p0 AND IdStorico IN (" + deviceList + ")", db));
            ds.Tables.Add(Db.Table(c, "QtaStoDoc", "IdStorico i, Qta i",
                "SELECT IdStorico, COUNT(*) AS Qta FROM StoDoc WHERE IdDatabase=@p0 AND IdStorico IN (" + deviceList + ") GROUP BY IdStorico", db));

            // orders and their children
            var storico = Db.NewTable("Storico",
                "Id i, RifAlfDoc s, RifNumDoc i, IdStruttur i, F_Stato i, F_TipMan i, F_TipPreve i, CodTemplPre s, DescTemplPre s, " +
                "DataRichiesta t, DataConferma t, DataInizioPrev t, DataFinePrev t, DataInizio t, DataFine t, DataInizioEff t, " +
                "UidRic s, NomeRic s, UidConf s, IdPriorita i, IdRichied i, IdCsGuasto i, IdGuasto i, NotaRic s, F_New i, F_Isp i, IdTemplPre i, " +
                "F_Aggrega i, Campione d, Completamento i, F_FermoMEff i, FermoEff i, F_Sospeso i, ValUltRilevaz d, DataUltRilevaz i, UMis s, " +
                "NotaConf s, F_Approvato i, DataApprov t, NoteApprov s, F_Validazione i, F_ProgDaApprovare i, F_ProgApprovata i");
            var nuove = new HashSet<int>(Up("NuoveMan").Select(r => I(r, "Id") ?? 0));
            foreach (var r in sent)
            {
                int id = r.Int("Id");
                bool delivered = Db.Scalar(c, "SELECT 1 FROM Consegne WHERE IdDatabase=@p0 AND IdStorico=@p1 AND IdUtente=@p2", db, id, userId) != null;
                r["F_New"] = (!delivered || nuove.Contains(id)) ? 1 : 0;
                if (!delivered) Db.Exec(c, "INSERT INTO Consegne (IdDatabase, IdStorico, IdUtente, Data) VALUES (@p0, @p1, @p2, @p3)", db, id, userId, Db.Now());
                Db.AddRow(storico, r);
            }
            ds.Tables.Add(storico);
            sentOrders = sent.Count;

            string w = " WHERE x.IdDatabase=@p0 AND x.IdStorico IN (" + sentList + ")";
            ds.Tables.Add(Db.Table(c, "StoLavor",
                "UniId i, Id i, Codice s, Descrizione s, Nota s, F_TipoDato i, Componente s, Pos i, IdStorico i, F_Do i, F_ConsObbl i, " +
                "Valore d, CodMisura s, UMMisura s, IdContAss i, CodContAss s, ValoreCont d, Lettura d, CodContatore s, UMConta s",
                "SELECT x.UniId, x.IdCodLavor AS Id, x.Codice, x.Descrizione, x.Nota, x.F_TipoDato, x.Componente, x.Pos, x.IdStorico, x.F_Do, x.F_ConsObbl, " +
                "x.Valore, x.CodMisura, x.UMMisura, x.IdContAss, x.CodContAss, x.ValoreCont, x.Lettura, x.CodContatore, x.UMConta FROM StoLavor x" + w + " ORDER BY x.IdStorico, x.Pos", db));
            ds.Tables.Add(Db.Table(c, "StoOper", "UniId i, Id i, Matricola s, Nome s, Cognome s, CodForni s, DescForni s, IdStorico i, Pos i, F_Esterno i, F_Resp i",
                "SELECT x.UniId, x.IdAnaPers AS Id, COALESCE(u.Matricola, '') AS Matricola, COALESCE(u.Nome, '') AS Nome, COALESCE(u.Cognome, '') AS Cognome, " +
                "COALESCE(f.Codice, '') AS CodForni, COALESCE(f.Descrizione, '') AS DescForni, x.IdStorico, x.Pos, x.F_Esterno, x.F_Resp FROM StoOper x " +
                "LEFT JOIN Utenti u ON u.IdDatabase=x.IdDatabase AND u.Id=x.IdAnaPers LEFT JOIN Fornitori f ON f.IdDatabase=x.IdDatabase AND f.Id=u.IdForni" + w + " ORDER BY x.IdStorico, x.Pos", db));
            ds.Tables.Add(Db.Table(c, "StoRicam",
                "UniId i, Id i, Codice s, Descrizione s, CodUM s, DescUM s, CodUbicMag s, DescUbicMag s, CodCostr s, DescCostr s, Pos i, IdStorico i, IdMagDef i",
                "SELECT x.UniId, x.IdCodRicam AS Id, x.Codice, x.Descrizione, x.CodUM, x.DescUM, x.CodUbicMag, x.DescUbicMag, x.CodCostr, x.DescCostr, x.Pos, x.IdStorico, x.IdMagDef " +
                "FROM StoRicam x" + w + " ORDER BY x.IdStorico, x.Pos", db));
            ds.Tables.Add(Db.Table(c, "StoTipOp", "IdTipOp i, Codice s, Descrizione s, IdStorico i, Qta i",
                "SELECT x.IdTipOp, COALESCE(t.Codice, '') AS Codice, COALESCE(t.Descrizione, '') AS Descrizione, x.IdStorico, x.Qta FROM StoTipOp x " +
                "LEFT JOIN TipOpera t ON t.IdDatabase=x.IdDatabase AND t.Id=x.IdTipOp" + w, db));
            ds.Tables.Add(Db.Table(c, "StoMiCo",
                "IdMiCo i, IdStorico i, Codice s, Descrizione s, F_Conta i, UMis s, CodiceContAss s, DescrizioneContAss s, UMisContAss s, DataReg t, Valore d, IdReg i, IdContAss i, ValoreContAss d",
                "SELECT x.* FROM StoMiCo x" + w, db));
            ds.Tables.Add(Db.Table(c, "StoSosp", "IdStorico i, IdCausaliS i, DataInizio t, DataFine t", "SELECT x.* FROM StoSosp x" + w, db));
            ds.Tables.Add(Db.Table(c, "StoLav_Ope", "IdStorico i, IdCodLavor i, IdStoOper i", "SELECT x.* FROM StoLav_Ope x" + w, db));
            ds.Tables.Add(Db.Table(c, "StoLav_Crc", "IdStorico i, IdCodLavor i, IdCodRicam i", "SELECT x.* FROM StoLav_Crc x" + w, db));
            ds.Tables.Add(Db.Table(c, "Resi", "IdCodRicam i, IdStorico i, IdMagazzinoDa i, IdMagazzinoA i, Qta d",
                "SELECT x.IdCodRicam, x.IdStorico, COALESCE(x.IdMagazzinoDa, -1) AS IdMagazzinoDa, COALESCE(x.IdMagazzinoA, -1) AS IdMagazzinoA, COALESCE(x.Qta, 0) AS Qta FROM Resi x" + w, db));
            ds.Tables.Add(Db.Table(c, "StoFirme", "IdStorico i, Ruolo s", "SELECT x.IdStorico, x.Ruolo FROM StoFirme x" + w, db));

            // pickups (waste module)
            bool waste = user.Int("MIGWaste") == 1;
            string rw = " WHERE x.IdDatabase=@p0 AND @p1 = 1 AND x.IdRichRitiro IN (SELECT Id FROM Ritiri WHERE IdDatabase=@p0 AND F_Stato < 3)";
            ds.Tables.Add(Db.Table(c, "Ritiri",
                "Id i, F_Stato i, RifAlfDoc s, RifNumDoc s, CodAfoTrasp s, CodAfoInter s, CodAfoDest s, DataEmissione t, DataConferma t, DataProgramma t, DataInvio t, DataRitiro t, Nota s",
                "SELECT * FROM Ritiri WHERE IdDatabase=@p0 AND @p1 = 1 AND F_Stato < 3 ORDER BY Id", db, waste ? 1 : 0));
            ds.Tables.Add(Db.Table(c, "Ritiri_CER",
                "IdCer i, IdRichRitiro i, CodCer s, DescCer s, Qta d, F_Peso i, F_Dest i, NumColli i, NumForm s, CodUnitaMis s, DataFormulario t, PesoVer d",
                "SELECT x.IdCer, x.IdRichRitiro, k.Codice AS CodCer, k.Descrizione AS DescCer, x.Qta, x.F_Peso, x.F_Dest, x.NumColli, x.NumForm, k.UnitaMis AS CodUnitaMis, " +
                "x.DataFormulario, x.PesoVer FROM Ritiri_CER x JOIN CER k ON k.IdDatabase=x.IdDatabase AND k.Id=x.IdCer" + rw, db, waste ? 1 : 0));
            ds.Tables.Add(Db.Table(c, "Ritiri_CONT", "Id i, IdRichRitiro i, F_Stato i, Matricola s, Codice s, Descrizione s, Qta d, CodUnitaMis s",
                "SELECT x.Id, x.IdRichRitiro, x.F_Stato, k.Matricola, k.Codice, k.Descrizione, x.Qta, k.CodUnitaMis FROM Ritiri_CONT x " +
                "JOIN Contenitori k ON k.IdDatabase=x.IdDatabase AND k.Id=x.Id" + rw, db, waste ? 1 : 0));
            ds.Tables.Add(Db.Table(c, "Ritiri_PITT", "IdRichRitiro i, NomeFile s, FileBinary s, F_Escludi i", "SELECT x.* FROM Ritiri_PITT x" + rw, db, waste ? 1 : 0));
            return ds;
        }

        public string Summary()
        {
            return "Sincronizza " + username + ": inviati " + sentOrders + " ordini" +
                (created > 0 ? ", " + created + " nuovi dal dispositivo" : "") +
                (opened > 0 ? ", " + opened + " aperti" : "") +
                (closed > 0 ? ", " + closed + " chiusi" : "") +
                (toOpenLavor.Rows.Count > 0 ? ", " + toOpenLavor.Rows.Count + " chiusure respinte" : "") +
                (notValidated.Rows.Count > 0 ? ", " + notValidated.Rows.Count + " non validati" : "") +
                (readings > 0 ? ", " + readings + " letture" : "") +
                (tags > 0 ? ", " + tags + " TAG" : "") +
                (docs > 0 ? ", " + docs + " allegati" : "");
        }
    }
}
