using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace migapp
{
    public static partial class LocalQuery
    {
        /// <summary>
        /// One signature collected when an order is closed (ConsMan): who signed, the PNG image
        /// and the StoFirme role it fills (LocalQuery.ConsMan).
        /// </summary>
        public class Signature
        {
            public string Nominativo { get; set; }
            public byte[] Firma { get; set; }
            public string Ruolo { get; set; }
        }

        #region Sessione

        /// <summary>
        /// Stores the Autentica results of the logged-in user in the single Opzioni row, and the
        /// signing roles (Autentica table 1) in Firme. IdForni, CodForni, DescForni and DescOper
        /// have no local column and are not kept. On success the session fields in Global are set
        /// from the same values.
        /// </summary>
        public static bool SalvaInfo(string Username, string Pwd, string NomeEsteso, int IdOper, string CodOper, string DescOper,
            int IdForni, string CodForni, string DescForni, string LstIdStruttur,
            int CanSeeNewMan, int CanCreate, int CanConfirm, int CanOpen, int CanEditRich, int CanEditConf, int CanEditApe, int CanClose, int CanReadElem,
            int MIGIM, int MIGWaste, int MIGRCM, string MagIds, string MagCods,
            int LavListObb, int RicamListObb, int LavConsObb, int RicamConsObb, int AskFermo, int BarCodeInApe, int BarCodeInCons,
            int CanSignApertura, int CanSignConsuntivazione, int CanSignSospensione,
            int RequiredSignApertura, int RequiredSignConsuntivazione, int RequiredSignSospensione, int TAGRequired,
            int CanSignApprovazione, int RequiredSignApprovazione, int ApprovazioneEnabled, int RequiredApprovazione, int CanApprove,
            int CanValidate, int CanSignValidazione, int RequiredSignValidazione,
            int? IdEnteRichiedente, int PriorOblg, int CanApprovProgr, int CanSignApprovProgr, int RequiredSignApprovProgr,
            int RequiredNoteRich, int RequiredNoteConf,
            List<string> Firme, bool LogAzure, int F_RilevazService, ref string StrError, DBManager dbmgr)
        {
            // Each column sits next to its value; the SET list and the parameters are built from
            // this one array, so they cannot drift apart.
            (string, object)[] campi =
            {
                ("Username", Username), ("Pwd", Pwd), ("NomeEst", NomeEsteso), ("IdAnaPers", IdOper), ("CodiceAP", CodOper),
                ("LstIdStruttur", LstIdStruttur), ("MagIds", MagIds ?? ""), ("MagCods", MagCods ?? ""),
                ("IdEnteRichiedente", IdEnteRichiedente ?? -1), ("LogWithAzure", LogAzure ? 1 : 0), ("F_RilevazService", F_RilevazService),
                ("CanSeeNewMan", CanSeeNewMan), ("CanCreate", CanCreate), ("CanConfirm", CanConfirm), ("CanOpen", CanOpen),
                ("CanEdit", CanEditRich), ("CanEditConf", CanEditConf), ("CanEditApe", CanEditApe), ("CanClose", CanClose),
                ("CanReadElem", CanReadElem), ("MIGIM", MIGIM), ("MIGWASTE", MIGWaste), ("MIGRCM", MIGRCM),
                ("LavListObb", LavListObb), ("RicamListObb", RicamListObb), ("LavConsObb", LavConsObb), ("RicamConsObb", RicamConsObb),
                ("AskFermo", AskFermo), ("BarCodeInApe", BarCodeInApe), ("BarCodeInCons", BarCodeInCons),
                ("CanSignApertura", CanSignApertura), ("CanSignConsuntivazione", CanSignConsuntivazione), ("CanSignSospensione", CanSignSospensione),
                ("RequiredSignApertura", RequiredSignApertura), ("RequiredSignConsuntivazione", RequiredSignConsuntivazione),
                ("RequiredSignSospensione", RequiredSignSospensione), ("TAGRequired", TAGRequired),
                ("CanSignApprovazione", CanSignApprovazione), ("RequiredSignApprovazione", RequiredSignApprovazione),
                ("ApprovazioneEnabled", ApprovazioneEnabled), ("RequiredApprovazione", RequiredApprovazione), ("CanApprove", CanApprove),
                ("CanValidate", CanValidate), ("CanSignValidazione", CanSignValidazione), ("RequiredSignValidazione", RequiredSignValidazione),
                ("PriorOblg", PriorOblg), ("CanApprovProgr", CanApprovProgr), ("CanSignApprovProgr", CanSignApprovProgr),
                ("RequiredSignApprovProgr", RequiredSignApprovProgr), ("RequiredNoteRich", RequiredNoteRich), ("RequiredNoteConf", RequiredNoteConf)
            };

            dbmgr.BeginTrans();

            ParamExecute(dbmgr, "UPDATE Opzioni SET " + string.Join(", ", campi.Select((c, i) => c.Item1 + "=@p" + i.ToString())), campi.Select(c => c.Item2).ToArray());
            if (dbmgr.HasError) { StrError = ParamErrorMessage; dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Firme");
            if (dbmgr.HasError) { StrError = dbmgr.ErrorMessage; dbmgr.RollbackTrans(); return false; }

            foreach (string ruolo in Firme ?? new List<string>())
            {
                ParamExecute(dbmgr, "INSERT INTO Firme (Ruolo) VALUES (@p0)", ruolo);
                if (dbmgr.HasError) { StrError = ParamErrorMessage; dbmgr.RollbackTrans(); return false; }
            }

            if (!dbmgr.CommitTrans()) { StrError = dbmgr.ErrorMessage; return false; }

            Global.GIdAnaPers = IdOper;
            Global.GMatricola = CodOper;
            Global.GNomeEst = NomeEsteso;
            return true;
        }

        /// <summary>
        /// Reads the permission flags saved by SalvaInfo and publishes them as Global.GPermessi
        /// (its constructor sets Loaded). The connection is opened when the caller left it closed.
        /// </summary>
        public static Tuple<bool, string> LoadGPermessi(DBManager dbmgr)
        {
            if (dbmgr.ConnState == ConnectionState.Closed)
            {
                dbmgr.OpenConnection();
            }

            DataSet ds = dbmgr.GetDataSet("SELECT * FROM Opzioni");
            if (dbmgr.HasError || ds == null)
            {
                return new Tuple<bool, string>(false, dbmgr.ErrorMessage);
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                return new Tuple<bool, string>(false, "Opzioni is empty");
            }

            DataRow row = ds.Tables[0].Rows[0];
            // A NULL flag (PriorOblg may hold one) reads as 0, that is false.
            Func<string, int> n = c => row.IsNull(c) ? 0 : Convert.ToInt32(row[c]);
            Func<string, bool> f = c => n(c) == 1;

            Global.GPermessi = new Global.Permessi(f("CanSeeNewMan"), f("CanCreate"), f("CanConfirm"), f("CanOpen"), f("CanEdit"),
                f("CanEditConf"), f("CanEditApe"), f("CanClose"), f("CanReadElem"), f("MIGIM"), f("MIGWASTE"),
                f("MIGRCM"), f("LavListObb"), f("RicamListObb"), f("LavConsObb"), f("RicamConsObb"), f("AskFermo"), n("BarCodeInApe"), n("BarCodeInCons"),
                f("CanSignApertura"), f("CanSignConsuntivazione"), f("CanSignSospensione"),
                f("RequiredSignApertura"), f("RequiredSignConsuntivazione"), f("RequiredSignSospensione"),
                f("TAGRequired"), f("CanSignApprovazione"), f("RequiredSignApprovazione"), f("ApprovazioneEnabled"),
                f("RequiredApprovazione"), f("CanApprove"), f("CanValidate"), f("CanSignValidazione"),
                f("RequiredSignValidazione"), f("PriorOblg"), f("CanApprovProgr"), f("CanSignApprovProgr"),
                f("RequiredSignApprovProgr"), f("RequiredNoteRich"), f("RequiredNoteConf"));

            return new Tuple<bool, string>(true, "");
        }

        /// <summary>
        /// Refills the session fields of Global from Opzioni (the lazy getters of GIdAnaPers,
        /// GMatricola and GNomeEst call this). Only the setters are used, so no getter recurses.
        /// A missing text becomes "", which counts as loaded.
        /// </summary>
        public static void ReLoadMemoryInfo()
        {
            if (Global.Gdbmgr == null)
            {
                return;
            }

            DataSet ds = Global.Gdbmgr.GetDataSet("SELECT IdAnaPers, CodiceAP, NomeEst FROM Opzioni");
            if (Global.Gdbmgr.HasError || ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataRow row = ds.Tables[0].Rows[0];
            Global.GIdAnaPers = row.IsNull("IdAnaPers") ? 0 : Convert.ToInt32(row["IdAnaPers"]);
            Global.GMatricola = Convert.ToString(row["CodiceAP"]);
            Global.GNomeEst = Convert.ToString(row["NomeEst"]);
        }

        /// <summary>
        /// Gives back the credentials of the last login. False when none is saved (or on error);
        /// the two refs are then left as they were.
        /// </summary>
        public static bool TakeSavedData(ref string Username, ref string Pwd, DBManager dbmgr)
        {
            DataSet ds = dbmgr.GetDataSet("SELECT Username, Pwd FROM Opzioni");
            if (dbmgr.HasError || ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            DataRow row = ds.Tables[0].Rows[0];
            if (Convert.ToString(row["Username"]) == "")
            {
                return false;
            }

            Username = Convert.ToString(row["Username"]);
            Pwd = Convert.ToString(row["Pwd"]);
            return true;
        }

        /// <summary>
        /// Saves the database ("commessa") chosen at login; GetDB and GetDBWCod read it back.
        /// </summary>
        public static void SetDB(int IdDatabase, string CodDatabase, DBManager dbmgr)
        {
            ParamExecute(dbmgr, "UPDATE Opzioni SET IdDatabase=@p0, CodDatabase=@p1", IdDatabase, CodDatabase ?? "");
        }

        /// <summary>
        /// Writes now as 'yyyyMMdd HHmm', the form GetLastAccess parses.
        /// </summary>
        public static void SetLastAccess(DBManager dbmgr)
        {
            ParamExecute(dbmgr, "UPDATE Opzioni SET DataOraUltAcc=@p0", Global.DateTimeToSql(DateTime.Now));
        }

        /// <summary>
        /// Writes now as 'yyyyMMdd HHmm', the form GetLastSync parses.
        /// </summary>
        public static void SetLastSync(DBManager dbmgr)
        {
            ParamExecute(dbmgr, "UPDATE Opzioni SET DataOraSync=@p0", Global.DateTimeToSql(DateTime.Now));
        }

        #endregion

        #region Sync

        /// <summary>
        /// Ids of every order on the device, taken before a sync so NewManSync can tell which
        /// orders the sync brought. Null on error.
        /// </summary>
        public static List<int> GetAllManId(DBManager dbmgr)
        {
            DataSet ds = dbmgr.GetDataSet("SELECT Id FROM Storico");
            if (dbmgr.HasError || ds == null)
            {
                return null;
            }

            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])).ToList();
        }

        /// <summary>
        /// Counts the new, visible orders (F_New=1) that were not on the device before the sync.
        /// Item1 is the count, Item2 the order id when there is exactly one (else 0), for the
        /// notification that opens it. Without the earlier list nothing is counted.
        /// </summary>
        public static Tuple<int, int> NewManSync(List<int> OldIds, DBManager dbmgr)
        {
            DataSet ds = dbmgr.GetDataSet("SELECT Id FROM Storico WHERE F_New=1 AND F_Visible=1");
            if (OldIds == null || dbmgr.HasError || ds == null)
            {
                return new Tuple<int, int>(0, 0);
            }

            List<int> nuove = ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])).Where(id => !OldIds.Contains(id)).ToList();
            return new Tuple<int, int>(nuove.Count, nuove.Count == 1 ? nuove[0] : 0);
        }

        #endregion

        #region ODL

        /// <summary>
        /// Creates a request on the device (F_Stato=1, Id below zero, sent by the next sync),
        /// in the way ApriMan/ConfMan add the operator: when TipOper is not 0 the user goes on
        /// StoOper as responsible. Ids of -1 (priority, requesting body, failure mode) are stored
        /// as NULL. CanSee=false hides the order (F_Visible=0). Each attachment is (file path,
        /// name, description) and goes to StoDoc through AddAllegato. All or nothing.
        /// </summary>
        public static Tuple<bool, string> NewRequest(string UidRic, int Id, int IdAnaPers, string Matricola, int F_Esterno, int TipOper,
            string RifAlfDoc, int RifNumDoc, int IdStruttur, int F_TipMan, int IdPriorita, int IdEnteRichiedente, int IdModoGuas,
            DateTime DataRic, string NomeRic, string NotaRic, bool CanSee, List<(string Percorso, string Nome, string Descrizione)> Allegati)
        {
            string[] ric = Global.DateTimeToSql(DataRic).Split(Convert.ToChar(" "));

            Global.Gdbmgr.BeginTrans();

            ParamExecute(Global.Gdbmgr, "INSERT INTO Storico (Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, DataRic, OraRic, UidRic, NomeRic, NotaRic, IdPriorita, IdEnteRichiedente, IdModoGuas, F_New, F_Visible) " +
                                        "VALUES (@p0, @p1, @p2, @p3, 1, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 0, @p13)",
                         Id, RifAlfDoc, RifNumDoc, IdStruttur, F_TipMan, ric[0], Convert.ToInt32(ric[1]), UidRic, NomeRic, NotaRic ?? "",
                         IdPriorita == -1 ? null : (object)IdPriorita, IdEnteRichiedente == -1 ? null : (object)IdEnteRichiedente,
                         IdModoGuas == -1 ? null : (object)IdModoGuas, CanSee ? 1 : 0);
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return new Tuple<bool, string>(false, ParamErrorMessage);
            }

            if (TipOper != 0)
            {
                int largestPos = Convert.ToInt32(ParamScalar(Global.Gdbmgr, "SELECT MAX(Pos) FROM StoOper WHERE IdStorico=@p0", Id)) + 1;
                ParamExecute(Global.Gdbmgr, "INSERT INTO StoOper (IdAnaPers, Matricola, IdStorico, TipOper, F_Esterno, Pos, F_Resp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 1)",
                             IdAnaPers, Matricola, Id, TipOper, F_Esterno, largestPos);
                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return new Tuple<bool, string>(false, ParamErrorMessage);
                }
            }

            try
            {
                foreach (var allegato in Allegati ?? new List<(string Percorso, string Nome, string Descrizione)>())
                {
                    string name = allegato.Nome;
                    var res = AddAllegato(Id, File.ReadAllBytes(allegato.Percorso), allegato.Descrizione ?? "", Path.GetExtension(allegato.Percorso).TrimStart('.'), ref name, Global.Gdbmgr);
                    if (!res.Item1)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return res;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.Gdbmgr.RollbackTrans();
                return new Tuple<bool, string>(false, ex.Message);
            }

            Global.Gdbmgr.CommitTrans();
            return new Tuple<bool, string>(true, "");
        }

        /// <summary>
        /// Marks the new orders as read: they leave the unread count of GetQtaNewMan.
        /// </summary>
        public static bool SetNewAsRead()
        {
            Global.Gdbmgr.Execute("UPDATE Storico SET F_New=0 WHERE F_New=1");
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Elements of a multi-element order, with the element code as CodStr.
        /// </summary>
        public static DataSet GetODLStoStrut(string IdMan)
        {
            // The id is bound as text; the INTEGER column makes SQLite compare it as a number.
            return ParamFill(Global.Gdbmgr, new DataSet(), "Result", "SELECT StoStrut.IdStruttur, StoStrut.F_Do, Struttur.Codice AS CodStr FROM StoStrut LEFT JOIN Struttur ON Struttur.Id = StoStrut.IdStruttur WHERE StoStrut.IdStorico=@p0", IdMan);
        }

        /// <summary>
        /// F_Do of an element of the order: NULL not applicable, 1 done, 0 not done (the reading
        /// of ChaMan_Elem).
        /// </summary>
        public static bool SetStoStrutF_Do(string IdMan, string IdStruttur, Global.Elem_F_Do F_Do)
        {
            object value = F_Do == Global.Elem_F_Do.NA ? null : (object)(F_Do == Global.Elem_F_Do.Fatto ? 1 : 0);
            ParamExecute(Global.Gdbmgr, "UPDATE StoStrut SET F_Do=@p0 WHERE IdStorico=@p1 AND IdStruttur=@p2", value, IdMan, IdStruttur);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Imposta lo stato di una lavorazione
        /// </summary>
        public static bool SetOdlLavor(int IdMan, int IdCodLavor, Global.F_Do F_Do)
        {
            ParamExecute(Global.Gdbmgr, "UPDATE StoLavor SET F_Do=@p0 WHERE IdStorico=@p1 AND IdCodLavor=@p2", (int)F_Do, IdMan, IdCodLavor);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Imposta il valore rilevato di una lavorazione (misura/contatore). A value also stamps
        /// DataReg (yyyyMMdd) and OraReg (HHmm), which the sync uploads with it; "" clears all
        /// three. Text that is not a number gives false.
        /// </summary>
        public static bool SetOdlLavorVal(int IdMan, int IdCodLavor, string Valore)
        {
            object valore = ParamNumber(Valore, DBNull.Value);
            if (valore == null)
            {
                return false;
            }

            DateTime now = DateTime.Now;
            object dataReg = valore is DBNull ? null : (object)Convert.ToInt32(Global.DateToSql(now));
            object oraReg = valore is DBNull ? null : (object)(now.Hour * 100 + now.Minute);
            ParamExecute(Global.Gdbmgr, "UPDATE StoLavor SET Valore=@p0, DataReg=@p1, OraReg=@p2 WHERE IdStorico=@p3 AND IdCodLavor=@p4", valore, dataReg, oraReg, IdMan, IdCodLavor);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Imposta la quantità di una tipologia di operazione; "" clears it.
        /// </summary>
        public static bool SetOdlTipOpVal(int IdMan, int IdTipOp, string Qta)
        {
            object qta = ParamNumber(Qta, DBNull.Value);
            if (qta == null)
            {
                return false;
            }

            ParamExecute(Global.Gdbmgr, "UPDATE StoTipOp SET Qta=@p0 WHERE IdStorico=@p1 AND IdTipOp=@p2", qta, IdMan, IdTipOp);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Measures (Tipo=0) entered on the device and not yet sent: the rows AllSync uploads.
        /// </summary>
        public static int GetQtaMisu(DBManager dbmgr)
        {
            int qta = Convert.ToInt32(dbmgr.GetOneData("SELECT COUNT(*) FROM Registrazioni WHERE Tipo=0 AND Valore <> '' AND Data <> ''"));
            return dbmgr.HasError ? 0 : qta;
        }

        /// <summary>
        /// Counter readings (Tipo=1) entered on the device and not yet sent.
        /// </summary>
        public static int GetQtaConta(DBManager dbmgr)
        {
            int qta = Convert.ToInt32(dbmgr.GetOneData("SELECT COUNT(*) FROM Registrazioni WHERE Tipo=1 AND Valore <> '' AND Data <> ''"));
            return dbmgr.HasError ? 0 : qta;
        }

        /// <summary>
        /// The reading points received from the server (SyncRegis) replace Registrazioni, as after
        /// a sync, with no reading waiting. Null when stored, else the error.
        /// </summary>
        public static string SetRegistrazioni(DataTable punti)
        {
            var statements = new List<(string, object[])> { ("DELETE FROM Registrazioni", new object[0]) };
            statements.AddRange(punti.Rows.Cast<DataRow>().Select(r => (
                "INSERT INTO Registrazioni (Tipo, Id, IdStruttur, Codice, CodStruttur, TAG, IdContAss, CodContAss, MinVal, MaxVal, DescStruttur, TAGStruttur) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                new object[] { r["Tipo"], r["Id"], r["IdStruttur"], Convert.ToString(r["Codice"]), Convert.ToString(r["CodStruttur"]), Convert.ToString(r["TAG"]),
                               r.IsNull("IdContAss") ? -1 : r["IdContAss"], Convert.ToString(r["CodContAss"]), r["MinVal"], r["MaxVal"], r["DescStruttur"], r["TAGStruttur"] })));
            return ParamExecuteAll(Global.Gdbmgr, statements);
        }

        /// <summary>
        /// Keeps a reading taken offline (its value, the 'yyyyMMdd HHmm' date and the associated
        /// counter's value) until it is sent. Null when stored, else the error.
        /// </summary>
        public static string SetRegistrazione(int Tipo, int Id, int IdStruttur, string Valore, string Data, string ValoreCont)
        {
            ParamExecute(Global.Gdbmgr, "UPDATE Registrazioni SET Valore=@p0, Data=@p1, ValoreCont=@p2 WHERE Tipo=@p3 AND Id=@p4 AND IdStruttur=@p5", Valore, Data, ValoreCont, Tipo, Id, IdStruttur);
            return Global.Gdbmgr.HasError ? ParamErrorMessage : null;
        }

        #endregion

        #region Movimenti

        /// <summary>
        /// Warehouse movements still on the device (UploadMovimenti sends and deletes them).
        /// </summary>
        public static DataSet GetMovimenti(DBManager dbmgr)
        {
            DataSet ds = dbmgr.GetDataSet("SELECT * FROM Movimenti ORDER BY Id");
            return dbmgr.HasError ? null : ds;
        }

        public static int GetQtaMovimenti(DBManager dbmgr)
        {
            int qta = Convert.ToInt32(dbmgr.GetOneData("SELECT COUNT(*) FROM Movimenti"));
            return dbmgr.HasError ? 0 : qta;
        }

        /// <summary>
        /// Id of the movement with the same type, part code, day and warehouse, or -1 when there
        /// is none (or on error).
        /// </summary>
        public static int GetIdMovimento(Global.CausaliMovimenti Causale, string CodRicam, DateTime Data, string IdMag, DBManager dbmgr)
        {
            int magId;
            object res = ParamScalar(dbmgr, "SELECT Id FROM Movimenti WHERE TipMov=@p0 AND CodRicam=@p1 AND Data=@p2 AND MagId=@p3",
                                     (int)Causale, CodRicam, Global.DateToSql(Data), int.TryParse(IdMag, out magId) ? magId : -1);
            return (dbmgr.HasError || res == null) ? -1 : Convert.ToInt32(res);
        }

        /// <summary>
        /// Adds a movement dated Data (yyyyMMdd). Item3 is the new Id.
        /// </summary>
        public static Tuple<bool, string, int> InsertMovimento(Global.CausaliMovimenti Causale, string CodRicam, string IdMag, string CodMag, string Qta, DateTime Data, DBManager dbmgr)
        {
            object qta = ParamNumber(Qta, 0.0);
            if (qta == null)
            {
                return new Tuple<bool, string, int>(false, "Invalid quantity: " + Qta, -1);
            }

            int magId;
            ParamExecute(dbmgr, "INSERT INTO Movimenti (TipMov, Qta, CodRicam, Data, MagId, MagCod) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                         (int)Causale, qta, CodRicam ?? "", Global.DateToSql(Data), int.TryParse(IdMag, out magId) ? magId : -1, CodMag ?? "");
            if (dbmgr.HasError)
            {
                return new Tuple<bool, string, int>(false, ParamErrorMessage, -1);
            }

            int id = Convert.ToInt32(dbmgr.GetOneData("SELECT last_insert_rowid()"));
            return new Tuple<bool, string, int>(true, "", id);
        }

        /// <summary>
        /// Replaces the quantity of a movement.
        /// </summary>
        public static Tuple<bool, string> UpdateMovimento(int IdMov, string Qta, DBManager dbmgr)
        {
            object qta = ParamNumber(Qta, 0.0);
            if (qta == null)
            {
                return new Tuple<bool, string>(false, "Invalid quantity: " + Qta);
            }

            ParamExecute(dbmgr, "UPDATE Movimenti SET Qta=@p0 WHERE Id=@p1", qta, IdMov);
            return dbmgr.HasError ? new Tuple<bool, string>(false, ParamErrorMessage) : new Tuple<bool, string>(true, "");
        }

        public static Tuple<bool, string> DeleteMovimento(List<int> Ids, DBManager dbmgr)
        {
            string err = ParamExecuteAll(dbmgr, (Ids ?? new List<int>()).Select(id => ("DELETE FROM Movimenti WHERE Id=@p0", new object[] { id })));
            return new Tuple<bool, string>(err == null, err ?? "");
        }

        #endregion

        #region Ritiri

        /// <summary>
        /// A pickup request with its waste codes and containers, as the tables "Ritiri",
        /// "Ritiri_CER" and "Ritiri_CONT".
        /// </summary>
        public static DataSet GetRitiro(int IdRitiro)
        {
            DataSet ds = new DataSet();
            ParamFill(Global.Gdbmgr, ds, "Ritiri", "SELECT * FROM Ritiri WHERE Id=@p0", IdRitiro);
            if (Global.Gdbmgr.HasError) { return null; }
            ParamFill(Global.Gdbmgr, ds, "Ritiri_CER", "SELECT * FROM Ritiri_CER WHERE IdRichRitiro=@p0", IdRitiro);
            if (Global.Gdbmgr.HasError) { return null; }
            ParamFill(Global.Gdbmgr, ds, "Ritiri_CONT", "SELECT * FROM Ritiri_CONT WHERE IdRichRitiro=@p0", IdRitiro);
            return Global.Gdbmgr.HasError ? null : ds;
        }

        public static DataSet GetRitiroCONT(int IdRitiro)
        {
            return ParamFill(Global.Gdbmgr, new DataSet(), "Result", "SELECT * FROM Ritiri_CONT WHERE IdRichRitiro=@p0", IdRitiro);
        }

        /// <summary>
        /// Open pickup requests (before Chiuso) on the device.
        /// </summary>
        public static int GetQtaRitiri(DBManager dbmgr)
        {
            int qta = Convert.ToInt32(dbmgr.GetOneData("SELECT COUNT(*) FROM Ritiri WHERE F_Stato < 3"));
            return dbmgr.HasError ? 0 : qta;
        }

        /// <summary>
        /// Quantity of a waste code of the request, invariant text ("" when missing or on error).
        /// </summary>
        public static string GetQtaCER(int IdCer, int IdRitiro)
        {
            string qta = Convert.ToString(ParamScalar(Global.Gdbmgr, "SELECT Qta FROM Ritiri_CER WHERE IdCer=@p0 AND IdRichRitiro=@p1", IdCer, IdRitiro), CultureInfo.InvariantCulture);
            return Global.Gdbmgr.HasError ? "" : qta;
        }

        public static string GetQtaCONT(int IdCont, int IdRitiro)
        {
            string qta = Convert.ToString(ParamScalar(Global.Gdbmgr, "SELECT Qta FROM Ritiri_CONT WHERE Id=@p0 AND IdRichRitiro=@p1", IdCont, IdRitiro), CultureInfo.InvariantCulture);
            return Global.Gdbmgr.HasError ? "" : qta;
        }

        /// <summary>
        /// Pictograms/photos of the request: F_Escludi 0 the present set, 1 the absent set, in the
        /// order they were stored (the galleries append new ones, the viewer opens by position).
        /// </summary>
        public static DataSet GetPITT_Ritiri(int IdRitiro, int F_Escludi, DBManager dbmgr)
        {
            return ParamFill(dbmgr, new DataSet(), "Result", "SELECT NomeFile, FileBinary FROM Ritiri_PITT WHERE IdRichRitiro=@p0 AND F_Escludi=@p1 ORDER BY rowid", IdRitiro, F_Escludi);
        }

        public static int GetQtaPitPres(int IdRitiro)
        {
            int qta = Convert.ToInt32(ParamScalar(Global.Gdbmgr, "SELECT COUNT(*) FROM Ritiri_PITT WHERE IdRichRitiro=@p0 AND F_Escludi=0", IdRitiro));
            return Global.Gdbmgr.HasError ? 0 : qta;
        }

        public static int GetQtaPitAss(int IdRitiro)
        {
            int qta = Convert.ToInt32(ParamScalar(Global.Gdbmgr, "SELECT COUNT(*) FROM Ritiri_PITT WHERE IdRichRitiro=@p0 AND F_Escludi=1", IdRitiro));
            return Global.Gdbmgr.HasError ? 0 : qta;
        }

        /// <summary>
        /// Stores a JPEG as Base64 (the form AllSync and the galleries read). The unique index on
        /// (IdRichRitiro, F_Escludi, FileBinary) refuses the same image twice; Item2 then says
        /// "constraint violation", which ChangeRitiro looks for, else it is the SQLite message.
        /// </summary>
        public static Tuple<bool, string> AddPittogramma(int IdRitiro, int F_Escludi, byte[] array, string name, DBManager dbmgr)
        {
            string b64_string = Android.Util.Base64.EncodeToString(array, Android.Util.Base64Flags.Default);
            ParamExecute(dbmgr, "INSERT INTO Ritiri_PITT (IdRichRitiro, NomeFile, FileBinary, F_Escludi) VALUES (@p0, @p1, @p2, @p3)", IdRitiro, name ?? "", b64_string, F_Escludi);
            if (dbmgr.HasError)
            {
                return new Tuple<bool, string>(false, (ParamErrorCode == 19 ? "constraint violation: " : "") + ParamErrorMessage);
            }
            return new Tuple<bool, string>(true, "");
        }

        /// <summary>
        /// Removes a closed pickup request and everything under it.
        /// </summary>
        public static void DeleteRitiro(int IdRitiro)
        {
            ParamExecuteAll(Global.Gdbmgr, new[] { "DELETE FROM Ritiri_CER WHERE IdRichRitiro=@p0", "DELETE FROM Ritiri_CONT WHERE IdRichRitiro=@p0", "DELETE FROM Ritiri_PITT WHERE IdRichRitiro=@p0", "DELETE FROM Ritiri WHERE Id=@p0" }
                .Select(query => (query, new object[] { IdRitiro })));
        }

        /// <summary>
        /// Advances the state and stamps its date: Emesso DataEmis, Confermato DataConf,
        /// Programmato DataProg, Chiuso DataChiu (yyyyMMdd + HHmm text). Annullato has no date.
        /// </summary>
        public static bool AvanzaStatoRitiro(int IdRitiro, Global.StatoRitiro Stato, DateTime Data, ref string ErrMsg)
        {
            string col;
            switch (Stato)
            {
                case Global.StatoRitiro.Emesso:
                    col = "Emis";
                    break;
                case Global.StatoRitiro.Confermato:
                    col = "Conf";
                    break;
                case Global.StatoRitiro.Programmato:
                    col = "Prog";
                    break;
                case Global.StatoRitiro.Chiuso:
                    col = "Chiu";
                    break;
                default:
                    col = null;
                    break;
            }

            if (col == null)
            {
                ParamExecute(Global.Gdbmgr, "UPDATE Ritiri SET F_Stato=@p0 WHERE Id=@p1", (int)Stato, IdRitiro);
            }
            else
            {
                ParamExecute(Global.Gdbmgr, "UPDATE Ritiri SET F_Stato=@p0, Data" + col + "=@p1, Ora" + col + "=@p2 WHERE Id=@p3", (int)Stato, Global.DateToSql(Data), Data.ToString("HHmm"), IdRitiro);
            }

            if (Global.Gdbmgr.HasError)
            {
                ErrMsg = ParamErrorMessage;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Type 0 sets the dispatch date (DataInvio/OraInvio), 1 the pickup date
        /// (DataRitiro/OraRitiro); 2 and 3 clear them (the date passed is then ignored).
        /// </summary>
        public static bool SetDataInvioRitiro(int IdRitiro, DateTime Data, int Type, ref string ErrMsg)
        {
            if (Type < 0 || Type > 3)
            {
                ErrMsg = "SetDataInvioRitiro: unknown type " + Type.ToString();
                return false;
            }

            string col = (Type == 0 || Type == 2) ? "Invio" : "Ritiro";
            bool set = Type < 2;
            ParamExecute(Global.Gdbmgr, "UPDATE Ritiri SET Data" + col + "=@p0, Ora" + col + "=@p1 WHERE Id=@p2", set ? Global.DateToSql(Data) : "", set ? Data.ToString("HHmm") : "", IdRitiro);
            if (Global.Gdbmgr.HasError)
            {
                ErrMsg = ParamErrorMessage;
                return false;
            }
            return true;
        }

        public static bool SaveNotaRitiro(int IdRitiro, string Nota)
        {
            ParamExecute(Global.Gdbmgr, "UPDATE Ritiri SET Nota=@p0 WHERE Id=@p1", Nota ?? "", IdRitiro);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Type is the picker's Global.Archive value: 5 carrier (CodTrasp), 6 broker (CodInter),
        /// 7 destination (CodDest).
        /// </summary>
        public static bool SaveForniRitiro(int IdRitiro, string Codice, int Type)
        {
            string col = Type == (int)Global.Archive.RIF_ForniTrasp ? "CodTrasp" : Type == (int)Global.Archive.RIF_ForniInterm ? "CodInter" : Type == (int)Global.Archive.RIF_ForniDest ? "CodDest" : null;
            if (col == null)
            {
                return false;
            }

            ParamExecute(Global.Gdbmgr, "UPDATE Ritiri SET " + col + "=@p0 WHERE Id=@p1", Codice ?? "", IdRitiro);
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Adds the chosen waste codes to the request, each once; the unit comes from the CER
        /// table.
        /// </summary>
        public static bool InsertRitiroCER(int IdRitiro, List<int> IdCers, List<string> Codici, List<string> Descrizioni, ref string ErrMsg)
        {
            string err = ParamExecuteAll(Global.Gdbmgr, IdCers.Select((idCer, i) => (
                "INSERT INTO Ritiri_CER (IdCer, IdRichRitiro, CodCer, DescCer, UnitaMis) " +
                "SELECT @p0, @p1, @p2, @p3, IFNULL((SELECT UnitaMis FROM CER WHERE Id=@p0), '') " +
                "WHERE NOT EXISTS (SELECT 1 FROM Ritiri_CER WHERE IdCer=@p0 AND IdRichRitiro=@p1)",
                new object[] { idCer, IdRitiro, Codici[i] ?? "", Descrizioni[i] ?? "" })));
            ErrMsg = err ?? ErrMsg;
            return err == null;
        }

        /// <summary>
        /// Adds the chosen containers to the request, each once (F_Stato 0). The lists run in step
        /// with Ids.
        /// </summary>
        public static bool InsertRitiroCONT(int IdRitiro, List<int> Ids, List<string> Matricole, List<string> Codici, List<string> Descrizioni, List<string> Qta, List<string> CodUM, ref string ErrMsg)
        {
            object[] qta = Ids.Select((id, i) => ParamNumber(Qta[i], 0.0)).ToArray();
            int invalid = Array.IndexOf(qta, null);
            if (invalid >= 0)
            {
                ErrMsg = "Invalid quantity: " + Qta[invalid];
                return false;
            }

            string err = ParamExecuteAll(Global.Gdbmgr, Ids.Select((id, i) => (
                "INSERT INTO Ritiri_CONT (Id, IdRichRitiro, F_Stato, Matricola, Codice, Descrizione, Qta, UnitaMis) " +
                "SELECT @p0, @p1, 0, @p2, @p3, @p4, @p5, @p6 " +
                "WHERE NOT EXISTS (SELECT 1 FROM Ritiri_CONT WHERE Id=@p0 AND IdRichRitiro=@p1)",
                new object[] { id, IdRitiro, Matricole[i] ?? "", Codici[i] ?? "", Descrizioni[i] ?? "", qta[i], CodUM[i] ?? "" })));
            ErrMsg = err ?? ErrMsg;
            return err == null;
        }

        /// <summary>
        /// A new load into a deposit, dated now, with the containers that hold it (ids and
        /// quantities in step; a blank quantity is 0). Null when stored, else the error.
        /// </summary>
        public static string InsertCarico(string CodCER, string CodDEP, double Qta, string Note, int[] ContIds, string[] ContQta)
        {
            var statements = new List<(string, object[])> { ("INSERT INTO Carichi (Data, CodCER, CodDEP, Qta, Note) VALUES (@p0, @p1, @p2, @p3, @p4)",
                                                              new object[] { Global.DateTimeToSql(DateTime.Now), CodCER, CodDEP, Qta, Note ?? "" }) };
            // The load just added has the largest Id.
            statements.AddRange(ContIds.Select((id, i) => ("INSERT INTO Carichi_CONT (Id, IdCarico, Qta) VALUES (@p0, (SELECT MAX(Id) FROM Carichi), @p1)",
                                                           new object[] { id, ParamNumber(ContQta[i], 0.0) })));
            return ParamExecuteAll(Global.Gdbmgr, statements);
        }

        public static bool DeleteCER(List<int> IdCers, int IdRitiro)
        {
            return ParamExecuteAll(Global.Gdbmgr, IdCers.Select(idCer => ("DELETE FROM Ritiri_CER WHERE IdCer=@p0 AND IdRichRitiro=@p1", new object[] { idCer, IdRitiro }))) == null;
        }

        public static bool DeleteCONT(List<int> Ids, int IdRitiro)
        {
            return ParamExecuteAll(Global.Gdbmgr, Ids.Select(id => ("DELETE FROM Ritiri_CONT WHERE Id=@p0 AND IdRichRitiro=@p1", new object[] { id, IdRitiro }))) == null;
        }

        /// <summary>
        /// Quantity of a waste code; "" stores 0 (the column is NOT NULL).
        /// </summary>
        public static bool SetQtaCER(int IdRitiro, int IdCer, string Qta)
        {
            return SetRitiroCER(IdRitiro, IdCer, "Qta", ParamNumber(Qta, 0.0));
        }

        public static bool SetNumFormulario(int IdRitiro, int IdCer, string NumFormulario)
        {
            return SetRitiroCER(IdRitiro, IdCer, "NumFormulario", NumFormulario ?? "");
        }

        /// <summary>
        /// Number of packages; "" stores 0 (the column is NOT NULL).
        /// </summary>
        public static bool SetNColli(int IdRitiro, int IdCer, string NumColli)
        {
            return SetRitiroCER(IdRitiro, IdCer, "NumColli", ParamNumber(NumColli, 0.0));
        }

        /// <summary>
        /// Weight check, the spinner index of CerFragView (0 wrong, 1 OK, 2 empty).
        /// </summary>
        public static bool SetFPeso(int IdRitiro, int IdCer, int F_Peso)
        {
            return SetRitiroCER(IdRitiro, IdCer, "F_Peso", F_Peso);
        }

        /// <summary>
        /// Destination, the spinner index of CerFragView (0 recovery, 1 disposal, 2 none).
        /// </summary>
        public static bool SetFDest(int IdRitiro, int IdCer, int F_Dest)
        {
            return SetRitiroCER(IdRitiro, IdCer, "F_Dest", F_Dest);
        }

        /// <summary>
        /// Verified weight; "" clears it.
        /// </summary>
        public static bool SetPesoVer(int IdRitiro, int IdCer, string PesoVer)
        {
            return SetRitiroCER(IdRitiro, IdCer, "PesoVer", ParamNumber(PesoVer, DBNull.Value));
        }

        /// <summary>
        /// Date of the waste form, already as yyyyMMdd (Global.DateToSql); "" clears it.
        /// </summary>
        public static bool SetDataForm(int IdRitiro, int IdCer, string DataForm)
        {
            return SetRitiroCER(IdRitiro, IdCer, "DataForm", string.IsNullOrEmpty(DataForm) ? DBNull.Value : (object)DataForm);
        }

        /// <summary>
        /// Shared by the Set* of a waste-code row: col is one of the fixed names above, value
        /// null means an invalid number and writes nothing.
        /// </summary>
        private static bool SetRitiroCER(int IdRitiro, int IdCer, string col, object value)
        {
            if (value == null)
            {
                return false;
            }

            ParamExecute(Global.Gdbmgr, "UPDATE Ritiri_CER SET " + col + "=@p0 WHERE IdRichRitiro=@p1 AND IdCer=@p2", value, IdRitiro, IdCer);
            return !Global.Gdbmgr.HasError;
        }

        #endregion

        #region Parametri

        /// <summary>
        /// DBManager runs SQL text only, so the statements of this file that carry values go
        /// through ParamExecute, ParamScalar and ParamFill: a SqliteCommand on the manager's own
        /// connection, in its open transaction and with its timeout, the values bound in order as
        /// @p0, @p1, ... (null is bound as NULL). Like DBManager they never throw: they set
        /// HasError, and on failure the message is here, since DBManager.ErrorMessage can only be
        /// set by DBManager itself.
        /// </summary>
        [ThreadStatic]
        private static string ParamErrorMessage;

        /// <summary>
        /// The SQLite result code of the last failure (19 = SQLITE_CONSTRAINT), 0 when it was not
        /// an SQLite error.
        /// </summary>
        [ThreadStatic]
        private static int ParamErrorCode;

        private static T ParamRun<T>(DBManager dbmgr, string query, object[] values, Func<SqliteCommand, T> run)
        {
            try
            {
                using (SqliteCommand cmd = ((SqliteConnection)dbmgr.Connection).CreateCommand())
                {
                    cmd.CommandText = query;
                    cmd.CommandTimeout = dbmgr.CommandTimeout;
                    if (dbmgr.IsTransactionOpen)
                    {
                        cmd.Transaction = (SqliteTransaction)dbmgr.Transaction;
                    }
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i.ToString(), values[i] ?? DBNull.Value);
                    }

                    T res = run(cmd);
                    dbmgr.HasError = false;
                    return res;
                }
            }
            catch (Exception ex)
            {
                ParamErrorMessage = ex.Message;
                ParamErrorCode = ex is SqliteException ? ((SqliteException)ex).SqliteErrorCode : 0;
                dbmgr.HasError = true;
                return default(T);
            }
        }

        private static int ParamExecute(DBManager dbmgr, string query, params object[] values)
        {
            return ParamRun(dbmgr, query, values, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs the statements, each with its values, in one transaction. The first error undoes
        /// them all and its message is returned; null when all went well.
        /// </summary>
        private static string ParamExecuteAll(DBManager dbmgr, IEnumerable<(string Query, object[] Values)> statements)
        {
            dbmgr.BeginTrans();

            foreach (var statement in statements)
            {
                ParamExecute(dbmgr, statement.Query, statement.Values);
                if (dbmgr.HasError)
                {
                    dbmgr.RollbackTrans();
                    return ParamErrorMessage;
                }
            }

            dbmgr.CommitTrans();
            return null;
        }

        /// <summary>
        /// Like GetOneData: null for no row, an SQL NULL or an error.
        /// </summary>
        private static object ParamScalar(DBManager dbmgr, string query, params object[] values)
        {
            return ParamRun(dbmgr, query, values, cmd =>
            {
                object res = cmd.ExecuteScalar();
                return res == DBNull.Value ? null : res;
            });
        }

        /// <summary>
        /// Like GetDataSetMultiTable: loads the result into the named table of ds (made if
        /// missing) and returns ds, or null on error.
        /// </summary>
        private static DataSet ParamFill(DBManager dbmgr, DataSet ds, string tableName, string query, params object[] values)
        {
            return ParamRun(dbmgr, query, values, cmd =>
            {
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (!ds.Tables.Contains(tableName)) { ds.Tables.Add(tableName); }

                    ds.Tables[tableName].Load(reader);
                }
                return ds;
            });
        }

        /// <summary>
        /// A number typed or received as text, ready to bind: blank gives empty (DBNull.Value or
        /// 0 for NOT NULL columns), a comma works as the decimal point ("2,5" gives 2.5), and text
        /// that is no number gives null, which the callers refuse.
        /// </summary>
        private static object ParamNumber(string value, object empty)
        {
            double number;
            if (string.IsNullOrWhiteSpace(value))
            {
                return empty;
            }

            return double.TryParse(value.Trim().ToNum(), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : null;
        }

        #endregion
    }
}
