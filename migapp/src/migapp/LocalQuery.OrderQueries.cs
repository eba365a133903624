/*
 * Reads and writes work-order records (the Storico table) and their linked tables by building SQL
 * text and running it through the shared Global.Gdbmgr manager, or through a DBManager passed in
 * by the caller. Every method composes one query, runs it with GetDataReader, GetDataSet,
 * GetOneData or Execute, then reads the manager's HasError flag to choose between the result and a
 * fallback such as null, false, "", "er", "Broked", -2 or F_Do.NonFatto. Numeric ids and values
 * that arrive as strings go through SqlInteger or SqlNumber, so malformed text throws before any
 * SQL is sent. Text values are instead quoted with doubled apostrophes. The Opzioni-backed
 * properties hold no cached state and query the database on every access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Xamarin.Essentials;

namespace migapp
{
    public static partial class LocalQuery
    {
        #region Get Man

        /// <summary>
        /// Returns one row per visible work order whose F_Stato is in stato, with lookup codes,
        /// counts and operator data already joined in, or null if the manager reports an error.
        /// newOnly and idstruttur narrow the result further.
        /// </summary>
        public static DataTable GetAllMan(int[] stato, bool newOnly = false, string idstruttur = null)
        {
            // Columns are declared in exactly the order of the object array passed to Rows.Add
            // below, so adding, removing or moving a column here needs the same change in that
            // array.
            DataTable Storico = new DataTable("StoricoTable");
            Storico.Columns.Add("CodPrior");
            Storico.Columns.Add("CodGuast");
            Storico.Columns.Add("CodStrut");
            Storico.Columns.Add("DescStrut");
            Storico.Columns.Add("PathId");
            Storico.Columns.Add("StoId", typeof(int));
            Storico.Columns.Add("F_Stato", typeof(int));
            Storico.Columns.Add("F_New", typeof(int));
            Storico.Columns.Add("F_Sospeso", typeof(int));
            Storico.Columns.Add("F_Validato", typeof(int));
            Storico.Columns.Add("F_ProgApprovata", typeof(int));
            Storico.Columns.Add("NoteValidazione");
            Storico.Columns.Add("NotaCons");
            Storico.Columns.Add("IdStruttur", typeof(int));
            Storico.Columns.Add("F_Aggrega", typeof(int));
            Storico.Columns.Add("IdTemplPre", typeof(int));
            Storico.Columns.Add("Campione", typeof(double));
            Storico.Columns.Add("Completamento", typeof(int));
            Storico.Columns.Add("IdPriorita", typeof(int));
            Storico.Columns.Add("F_TipMan", typeof(int));
            Storico.Columns.Add("IdModoGuas", typeof(int));
            Storico.Columns.Add("CodTemplPre");
            Storico.Columns.Add("F_TipPrev", typeof(int));
            Storico.Columns.Add("RifAlfDoc");
            Storico.Columns.Add("RifNumDoc", typeof(int));
            Storico.Columns.Add("NotaRic");
            Storico.Columns.Add("NotaConf");
            Storico.Columns.Add("CDataI");
            Storico.Columns.Add("COraI");
            Storico.Columns.Add("DataRic");
            Storico.Columns.Add("OraRic", typeof(int));
            Storico.Columns.Add("F_Approvato", typeof(int));
            Storico.Columns.Add("DataApprov", typeof(DateTime));
            Storico.Columns.Add("NoteApprov");
            Storico.Columns.Add("QtaElem", typeof(int));
            Storico.Columns.Add("DataSosp", typeof(DateTime));
            Storico.Columns.Add("ConcatOperatori");
            Storico.Columns.Add("IdResp", typeof(int));
            Storico.Columns.Add("Indirizzo");
            Storico.Columns.Add("Localita");



            // The correlated subqueries compute per-order values: QtaElem counts StoStrut rows,
            // DataSosp takes DataIni of one open suspension (DataFin IS NULL), ConcatOperatori
            // joins every IdAnaPers of StoOper into one comma-separated string, and IdResp picks
            // the operator flagged F_Resp=1.
            string query =
                "SELECT Priorita.Codice AS CodPrior, MGuasti.Codice AS CodGuast, Struttur.Codice AS CodStrut, Struttur.Descrizione AS DescStrut, Struttur.PathId, Storico.Id AS StoId, Storico.F_Stato, Storico.F_New, Storico.F_Sospeso, Storico.F_Validato, Storico.F_ProgApprovata, Storico.NoteValidazione, Storico.NotaCons, Storico.IdStruttur, Storico.F_Aggrega, Storico.IdTemplPre, Storico.Campione, Storico.Completamento, Storico.IdPriorita, Storico.F_TipMan, Storico.IdModoGuas, Storico.CodTemplPre, Storico.F_TipPrev, Storico.RifAlfDoc, Storico.RifNumDoc, Storico.NotaRic, Storico.NotaConf, Storico.CDataI, Storico.COraI, Storico.DataRic, Storico.OraRic, Storico.F_Approvato, Storico.DataApprov, Storico.NoteApprov, (SELECT COUNT(*) FROM StoStrut WHERE StoStrut.IdStorico= Storico.Id) AS QtaElem, (SELECT DataIni FROM StoSosp WHERE StoSosp.IdStorico=Storico.Id AND DataFin IS NULL LIMIT 1) AS DataSosp, (SELECT group_concat(IdAnaPers) FROM StoOper WHERE IdStorico=Storico.Id) AS ConcatOperatori, (SELECT IdAnaPers FROM StoOper WHERE IdStorico=Storico.Id AND F_Resp=1 LIMIT 1) AS IdResp ";
            // Address and locality columns are selected only when Global.Sicur is true. The row
            // builder checks the same flag, because those columns are absent from the reader
            // otherwise.
            if (Global.Sicur)
            {
                // NRiga 4 and 5 of RowScTcn are the same lines that GetIndirizzo and GetLocalita
                // read.
                query +=
                ", (SELECT Testo FROM RowScTcn WHERE RowScTcn.IdStruttur=Storico.IdStruttur AND NRiga=4) AS Indirizzo, (SELECT Testo FROM RowScTcn WHERE RowScTcn.IdStruttur=Storico.IdStruttur AND NRiga=5) AS Localita";
            }
            // The inner join drops orders whose structure is missing. The right joins keep orders
            // that have no failure mode or priority, and in that case CodGuast and CodPrior come
            // back as DBNull.
            string from =
                "FROM Priorita RIGHT JOIN (MGuasti RIGHT JOIN (Storico INNER JOIN Struttur ON Struttur.Id = Storico.IdStruttur) ON Storico.IdModoGuas = MGuasti.Id) ON Storico.IdPriorita = Priorita.Id ";
            // stato is inlined as a literal list, e.g. {1, 3} gives "WHERE Storico.F_Stato IN
            // (1,3) AND F_Visible = 1".
            string where =
                $"WHERE Storico.F_Stato IN ({string.Join(",", stato)}) AND F_Visible = 1";
            // Rows are sorted by state first, then new orders ahead of the rest, then the oldest
            // request date and hour first.
            string orderby =
                "ORDER BY F_Stato ASC, F_New DESC, DataRic ASC, OraRic ASC";
            // The extra filters are appended to where before the pieces are joined, so they always
            // land before ORDER BY.
            if (newOnly)
            {
                where += " AND F_New=1";
            }
            // SqlInteger throws on non-integer text, so the query is never run with an unparsed
            // structure id.
            if (!string.IsNullOrEmpty(idstruttur))
            {
                where += " AND Storico.IdStruttur=" + SqlInteger(idstruttur);
            }


            // The fragments are joined with single spaces, which is why none of them needs leading
            // or trailing spaces of its own.
            string querycomplete = $"{query} {from} {where} {orderby}";

            // The using block disposes the reader even if a conversion below throws partway
            // through the rows.
            using (var dr = Global.Gdbmgr.GetDataReader(querycomplete))
            {
            while (dr.Read())
            {
                // Text columns receive null and typed columns receive DBNull.Value when the source
                // is NULL. Integers come through Convert.ToInt32, so a stored value outside the
                // Int32 range throws instead of being truncated.
                Storico.Rows.Add(
                    new object[]
                    {
                        (dr["CodPrior"] != DBNull.Value) ? dr["CodPrior"].ToString() : null,
                        (dr["CodGuast"] != DBNull.Value) ? dr["CodGuast"].ToString() : null,
                        (dr["CodStrut"] != DBNull.Value) ? dr["CodStrut"].ToString() : null,
                        (dr["DescStrut"] != DBNull.Value) ? dr["DescStrut"].ToString() : null,
                        (dr["PathId"] != DBNull.Value) ? dr["PathId"].ToString() : null,
                        (dr["StoId"] != DBNull.Value) ? Convert.ToInt32(dr["StoId"]) : DBNull.Value,
                        (dr["F_Stato"] != DBNull.Value) ? Convert.ToInt32(dr["F_Stato"]) : DBNull.Value,
                        (dr["F_New"] != DBNull.Value) ? Convert.ToInt32(dr["F_New"]) : DBNull.Value,
                        (dr["F_Sospeso"] != DBNull.Value) ? Convert.ToInt32(dr["F_Sospeso"]) : DBNull.Value,
                        (dr["F_Validato"] != DBNull.Value) ? Convert.ToInt32(dr["F_Validato"]) : DBNull.Value,
                        (dr["F_ProgApprovata"] != DBNull.Value) ? Convert.ToInt32(dr["F_ProgApprovata"]) : DBNull.Value,
                        (dr["NoteValidazione"] != DBNull.Value) ? dr["NoteValidazione"].ToString() : null,
                        (dr["NotaCons"] != DBNull.Value) ? dr["NotaCons"].ToString() : null,
                        (dr["IdStruttur"] != DBNull.Value) ? Convert.ToInt32(dr["IdStruttur"]) : DBNull.Value,
                        (dr["F_Aggrega"] != DBNull.Value) ? Convert.ToInt32(dr["F_Aggrega"]) : DBNull.Value,
                        (dr["IdTemplPre"] != DBNull.Value) ? Convert.ToInt32(dr["IdTemplPre"]): DBNull.Value,
                        (dr["Campione"] != DBNull.Value) ? Convert.ToDouble(dr["Campione"]) : DBNull.Value,
                        (dr["Completamento"] != DBNull.Value) ? Convert.ToInt32(dr["Completamento"]) : DBNull.Value,
                        (dr["IdPriorita"] != DBNull.Value) ? Convert.ToInt32(dr["IdPriorita"]) : DBNull.Value,
                        (dr["F_TipMan"] != DBNull.Value) ? Convert.ToInt32(dr["F_TipMan"]) : DBNull.Value,
                        (dr["IdModoGuas"] != DBNull.Value) ? Convert.ToInt32(dr["IdModoGuas"]) : DBNull.Value,
                        (dr["CodTemplPre"] != DBNull.Value) ? dr["CodTemplPre"].ToString() : null,
                        (dr["F_TipPrev"] != DBNull.Value) ? Convert.ToInt32(dr["F_TipPrev"]) : DBNull.Value,
                        (dr["RifAlfDoc"] != DBNull.Value) ? dr["RifAlfDoc"].ToString() : null,
                        (dr["RifNumDoc"] != DBNull.Value) ? Convert.ToInt32(dr["RifNumDoc"]) : DBNull.Value,
                        (dr["NotaRic"] != DBNull.Value) ? dr["NotaRic"].ToString() : null,
                        (dr["NotaConf"] != DBNull.Value) ? dr["NotaConf"].ToString() : null,
                        (dr["CDataI"] != DBNull.Value) ? dr["CDataI"].ToString() : null,
                        (dr["COraI"] != DBNull.Value) ? dr["COraI"].ToString() : null,
                        (dr["DataRic"] != DBNull.Value) ? dr["DataRic"].ToString() : null,
                        (dr["OraRic"] != DBNull.Value) ? Convert.ToInt32(dr["OraRic"]) : DBNull.Value,
                        (dr["F_Approvato"] != DBNull.Value) ? Convert.ToInt32(dr["F_Approvato"]) : DBNull.Value,
                        (dr["DataApprov"] != DBNull.Value) ? Convert.ToDateTime(dr["DataApprov"]) : DBNull.Value,
                        (dr["NoteApprov"] != DBNull.Value) ? dr["NoteApprov"].ToString() : null,
                        (dr["QtaElem"] != DBNull.Value) ? Convert.ToInt32(dr["QtaElem"]) : DBNull.Value,
                        (dr["DataSosp"] != DBNull.Value) ? Convert.ToDateTime(dr["DataSosp"]) : DBNull.Value,
                        (dr["ConcatOperatori"] != DBNull.Value) ? dr["ConcatOperatori"].ToString() : null,
                        (dr["IdResp"] != DBNull.Value) ? Convert.ToInt32(dr["IdResp"]) : DBNull.Value,
                        Global.Sicur ? (dr["Indirizzo"] != DBNull.Value) ? dr["Indirizzo"].ToString() : null : null,
                        Global.Sicur ? (dr["Localita"] != DBNull.Value) ? dr["Localita"].ToString() : null : null
                    });
            }
            }

            // Rows already read are discarded when the manager reports an error, so callers see
            // either a complete table or null.
            return Global.Gdbmgr.HasError ? null : Storico;
        }

        /// <summary>
        /// Returns the start date of the order's open suspension (DataFin IS NULL). If the scalar
        /// comes back null, Convert.ToDateTime yields DateTime.MinValue instead of throwing.
        /// </summary>
        public static DateTime getLastDataSospensioneAttiva(int idMan)
        {
            return Convert.ToDateTime(Global.Gdbmgr.GetOneData($"SELECT DataIni FROM StoSosp WHERE IdStorico={idMan} AND DataFin IS NULL"));
        }

        public static string GetIndirizzoAndLocal(int IdStruttur)
        {
            string res = "";
            var ds = Global.Gdbmgr.GetDataSet($"SELECT Testo, NRiga FROM RowScTcn WHERE IdStruttur={IdStruttur} AND NRiga IN (4,5,6) AND Testo IS NOT NULL ORDER BY NRiga");
            if (Global.Gdbmgr.HasError || ds == null)
            {
                return null;
            }
            // lastValue starts empty, so a leading empty Testo adds nothing, and each line equal
            // to the one just before it is skipped.
            string lastValue = "";
            foreach (DataRow item in ds.Tables[0].Rows)
            {
                // Example: lines "Via Roma 1", "Milano", "Milano" give " Via Roma 1 Milano" here,
                // then "Via Roma 1 Milano" after Trim. Only consecutive repeats are dropped.
                if (lastValue != Convert.ToString(item["Testo"]))
                {
                    res += $" {Convert.ToString(item["Testo"])}";
                }
                lastValue = Convert.ToString(item["Testo"]);
            }
            return res.Trim();
        }

        public static string GetIndirizzo(int IdStruttur)
        {
            string res = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT Testo FROM RowScTcn WHERE IdStruttur={IdStruttur} AND NRiga=4"));
            if (Global.Gdbmgr.HasError || res == null)
            {
                return null;
            }
            return res.Trim();
        }

        public static string GetLocalita(int IdStruttur)
        {
            string res = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT Testo FROM RowScTcn WHERE IdStruttur={IdStruttur} AND NRiga=5"));
            if (Global.Gdbmgr.HasError || res == null)
            {
                return null;
            }
            return res.Trim();
        }
        /// <summary>
        /// Returns every suspension interval of the order, including open ones whose DataFin is
        /// NULL, with no error check.
        /// </summary>
        public static DataSet GetSospensioni(int IdStorico)
        {
            return Global.Gdbmgr.GetDataSet($"SELECT DataIni, DataFin FROM StoSosp WHERE IdStorico={IdStorico}");
        }
        /// <summary>
        /// Returns the Codice of row id in table, or the text "Broked" when the manager reports an
        /// error. table is inserted into the SQL as given.
        /// </summary>
        public static String GetCod(int id, String table)
        {
            var res = Global.Gdbmgr.GetOneData($"SELECT Codice FROM {table} WHERE Id={id}");
            return Global.Gdbmgr.HasError ? "Broked" : Convert.ToString(res);
        }
        /// <summary>
        /// Reads any column by Id. InvariantCulture makes numbers convert with a '.' decimal point
        /// whatever the device culture is.
        /// </summary>
        public static String GetCampo(String campo, int id, String table)
        {
            var res = Global.Gdbmgr.GetOneData($"SELECT {campo} FROM {table} WHERE Id={id}");
            return Global.Gdbmgr.HasError ? "Broked" : Convert.ToString(res, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Looks up campoDesiderato in the row where fromCampo equals value. isString chooses
        /// between a quoted text comparison and a numeric one.
        /// </summary>
        public static String GetCampoBy(String campoDesiderato, String fromCampo, String value, String table, bool isString = false)
        {
            object res;
            if (isString)
            {
                // Single quotes are doubled, e.g. O'Brien becomes 'O''Brien', so the value stays
                // one SQL string literal.
                res = Global.Gdbmgr.GetOneData($"SELECT {campoDesiderato} FROM {table} WHERE {fromCampo}='{value?.Replace("'", "''")}'");
            }
            else
            {
                // SqlNumber re-renders the number, e.g. "1e3" becomes 1000. Non-numeric text
                // throws before the query runs.
                res = Global.Gdbmgr.GetOneData($"SELECT {campoDesiderato} FROM {table} WHERE {fromCampo}={SqlNumber(value)}");
            }
            
            return Global.Gdbmgr.HasError ? "Broked" : Convert.ToString(res, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The where text is used verbatim, so the caller must supply its own quoting and number
        /// formatting.
        /// </summary>
        public static String GetCampoBy(String campoDesiderato, String where, String table)
        {
            var res = Global.Gdbmgr.GetOneData($"SELECT {campoDesiderato} FROM {table} WHERE {where}");
            return Global.Gdbmgr.HasError ? "Broked" : Convert.ToString(res, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the whole CsGuasti table, or null on error.
        /// </summary>
        public static DataSet GetCsGuasti()
        {
            DataSet dati = Global.Gdbmgr.GetDataSet("SELECT * FROM CsGuasti");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        /// <summary>
        /// Reads IdDatabase from Opzioni through the given manager, not Global.Gdbmgr. It returns
        /// -2 on error or when no value comes back.
        /// </summary>
        public static int GetDB(DBManager dbmgr)
        {
            object res = dbmgr.GetOneData("SELECT IdDatabase FROM Opzioni");
            return (dbmgr.HasError || res == null) ? -2 : Convert.ToInt32(res);
        }

        /// <summary>
        /// Returns {IdDatabase, CodDatabase} from the first Opzioni row, or null on error or when
        /// either value is NULL.
        /// </summary>
        public static string[] GetDBWCod()
        {
            DataSet dati = Global.Gdbmgr.GetDataSet("SELECT IdDatabase, CodDatabase FROM Opzioni");
            if (Global.Gdbmgr.HasError || dati == null)
                return null;

            // CodDatabase is cast directly, so it must come back as a string. IdDatabase is
            // converted from whatever type it has.
            if (dati.Tables[0].Rows[0]["IdDatabase"] != DBNull.Value && dati.Tables[0].Rows[0]["CodDatabase"] != DBNull.Value)
                return new[] { Convert.ToString(dati.Tables[0].Rows[0]["IdDatabase"]), (string)dati.Tables[0].Rows[0]["CodDatabase"] };
            else
                return null;
        }

        /// <summary>
        /// Backed by the LogWithAzure column of Opzioni with no caching: each get runs a query and
        /// each set runs an UPDATE.
        /// </summary>
        public static bool LogWithAzure
        {
            // Convert.ToInt32 turns a null scalar into 0, so a missing value reads as false.
            get => Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT LogWithAzure FROM Opzioni")) == 1;
            // The UPDATE has no WHERE clause, so it writes 1 or 0 into every Opzioni row.
            set => Global.Gdbmgr.Execute($"UPDATE Opzioni SET LogWithAzure = {(value ? 1 : 0)}");
        }

        /// <summary>
        /// Read-only flag from Opzioni.F_RilevazService, where only the value 1 counts as true.
        /// </summary>
        public static bool isRilevazService
        {
            get => Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT F_RilevazService FROM Opzioni")) == 1;
        }

        #region Get Descr
        /// <summary>
        /// Unlike GetCod, a missing description returns "" instead of an empty conversion. "Broked"
        /// still signals an error.
        /// </summary>
        public static String GetDescr(int id, String table)
        {
            var res = Global.Gdbmgr.GetOneData($"SELECT Descrizione FROM {table} WHERE Id={id}");
            return Global.Gdbmgr.HasError ? "Broked" : res is null ? "" : Convert.ToString(res);
        }
        #endregion Get Descr

        /// <summary>
        /// Returns the last access time as short date plus short time in the current culture ("g"),
        /// or "" on error or when the stored text is empty.
        /// </summary>
        public static String GetLastAccess(DBManager dbmgr)
        {
            object res = dbmgr.GetOneData("SELECT DataOraUltAcc FROM Opzioni");
            if (dbmgr.HasError)
                return "";
            // The value is cast to string, so DataOraUltAcc must be stored as text that
            // Global.SqlToDateTime can parse.
            if (res == null || (string)res == "")
                return "";

            return Global.SqlToDateTime((string)res).ToString("g");
        }

        /// <summary>
        /// Same as GetLastAccess but for DataOraSync.
        /// </summary>
        public static String GetLastSync(DBManager dbmgr)
        {
            object res = dbmgr.GetOneData("SELECT DataOraSync FROM Opzioni");
            if (dbmgr.HasError)
                return "";
            if (res == null || (string)res == "")
                return "";

            return Global.SqlToDateTime((string)res).ToString("g");
        }
        #region Get Man
        /// <summary>
        /// Loads the order row and its operator rows into one DataSet as tables named "Storico" and
        /// "StoOper". It returns null if HasError is set after the second load.
        /// </summary>
        public static DataSet GetMan(int id)
        {
            DataSet ds = new DataSet();
            Global.Gdbmgr.GetDataSetMultiTable(ds, $"SELECT * FROM Storico WHERE Id= {id}", "Storico");
            Global.Gdbmgr.GetDataSetMultiTable(ds, $"SELECT * FROM StoOper WHERE IdStorico={id}", "StoOper");
            return Global.Gdbmgr.HasError ? null : ds;
        }

        /// <summary>
        /// The order id arrives as text and goes through SqlInteger, which throws on non-integer
        /// input.
        /// </summary>
        public static DataSet GetStoOper(string IdMan)
        {
            return Global.Gdbmgr.GetDataSet($"SELECT * FROM StoOper WHERE IdStorico={SqlInteger(IdMan)}");
        }

        /// <summary>
        /// Returns the operators linked to one work item of one order.
        /// </summary>
        public static DataSet GetStoLavOperatori(string IdCodLavor, string IdStorico)
        {
            return Global.Gdbmgr.GetDataSet($"SELECT * FROM StoLav_Ope WHERE IdCodLavor={SqlInteger(IdCodLavor)} AND IdStorico={SqlInteger(IdStorico)}");
        }

        /// <summary>
        /// Adds one order/work-item/operator link and reports success as the inverse of HasError.
        /// </summary>
        public static bool InsertStoLav_Ope(string IdStorico, string IdCodLavor, string IdStoOper)
        {
            Global.Gdbmgr.Execute($"INSERT INTO StoLav_Ope (IdStorico, IdCodLavor, IdStoOper) VALUES ({SqlInteger(IdStorico)},{SqlInteger(IdCodLavor)},{SqlInteger(IdStoOper)})");
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Deletes every row matching all three ids, so duplicate links are removed together.
        /// </summary>
        public static bool RemoveStoLav_Ope(string IdStorico, string IdCodLavor, string IdStoOper)
        {
            Global.Gdbmgr.Execute($"DELETE FROM StoLav_Ope WHERE IdStorico={SqlInteger(IdStorico)} AND IdCodLavor={SqlInteger(IdCodLavor)} AND IdStoOper={SqlInteger(IdStoOper)}");
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Returns all spare-part rows of the order, unordered, with no error check.
        /// </summary>
        public static DataSet GetStoRicam(string IdMan)
        {
            return Global.Gdbmgr.GetDataSet($"SELECT * FROM StoRicam WHERE IdStorico={SqlInteger(IdMan)}");
        }

        /// <summary>
        /// Returns the spare parts linked to one work item of one order.
        /// </summary>
        public static DataSet GetStoLavRicambi(string IdCodLavor, string IdStorico)
        {
            return Global.Gdbmgr.GetDataSet($"SELECT * FROM StoLav_Crc WHERE IdCodLavor={SqlInteger(IdCodLavor)} AND IdStorico={SqlInteger(IdStorico)}");
        }

        /// <summary>
        /// Adds one order/work-item/spare-part link and reports success as the inverse of HasError.
        /// </summary>
        public static bool InsertStoLav_Crc(string IdStorico, string IdCodLavor, string IdCodRicam)
        {
            Global.Gdbmgr.Execute($"INSERT INTO StoLav_Crc (IdStorico, IdCodLavor, IdCodRicam) VALUES ({SqlInteger(IdStorico)},{SqlInteger(IdCodLavor)},{SqlInteger(IdCodRicam)})");
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Deletes every row matching all three ids.
        /// </summary>
        public static bool RemoveStoLav_Crc(string IdStorico, string IdCodLavor, string IdCodRicam)
        {
            Global.Gdbmgr.Execute($"DELETE FROM StoLav_Crc WHERE IdStorico={SqlInteger(IdStorico)} AND IdCodLavor={SqlInteger(IdCodLavor)} AND IdCodRicam={SqlInteger(IdCodRicam)}");
            return !Global.Gdbmgr.HasError;
        }

        /// <summary>
        /// Returns the order's attached file names, descriptions and positions, or null on error.
        /// </summary>
        public static DataSet GetOdlAllegati(int id)
        {
            DataSet dati = Global.Gdbmgr.GetDataSet($"SELECT NomeFile, DescrFile, Pos FROM StoDoc WHERE IdStorico={id}");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        /// <summary>
        /// Returns all failure modes sorted by Codice, or null on error.
        /// </summary>
        public static DataSet GetMGuasto()
        {
            DataSet dati = Global.Gdbmgr.GetDataSet("SELECT Id, Codice, Descrizione FROM MGuasti ORDER BY Codice");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        /// <summary>
        /// Returns the children of structure node ID, or null on error or when there are none, so
        /// callers can treat null as a leaf.
        /// </summary>
        public static DataSet GetNodes(int ID)
        {
            DataSet dati = Global.Gdbmgr.GetDataSet($"SELECT Id, Codice, Descrizione, F_Figlio FROM Struttur WHERE Padre= {ID} ORDER BY Codice");
            return (Global.Gdbmgr.HasError || dati is null || dati.Tables.Count == 0 || dati.Tables[0].Rows.Count == 0) ? null : dati;
        }

        /// <summary>
        /// IdStr is a dash-separated id list, e.g. "1-12-40" gives "Id IN (1,12,40)". Empty
        /// segments are dropped, so "-1--12-" still yields 1 and 12.
        /// </summary>
        public static DataSet GetNodes(string IdStr)
        {
            DataSet dati = Global.Gdbmgr.GetDataSet("SELECT Id, Codice, Descrizione, F_Figlio FROM Struttur WHERE Id IN (" + string.Join(",", IdStr.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Select(SqlInteger)) + ") ORDER BY Codice");
            return (Global.Gdbmgr.HasError || dati is null || dati.Tables.Count == 0 || dati.Tables[0].Rows.Count == 0) ? null : dati;
        }

        /// <summary>
        /// Returns the order's work items in Pos order. onlyWithId keeps only items with a positive
        /// IdCodLavor.
        /// </summary>
        public static DataSet GetOdlLavori(int id, bool onlyWithId = false)
        {
            DataSet dati;
            if (onlyWithId)
                dati = Global.Gdbmgr.GetDataSet($"SELECT Id, IdCodLavor, F_ConsObbl, Codice, Descrizione, Componente, F_Do, F_TipoDato, CodMisCont, Valore, CodUM, Message FROM StoLavor WHERE IdStorico= {id} AND IdCodLavor > 0 ORDER BY Pos");
            else
                dati = Global.Gdbmgr.GetDataSet($"SELECT Id, IdCodLavor, F_ConsObbl, Codice, Descrizione, Componente, F_Do, F_TipoDato, CodMisCont, Valore, CodUM, Message FROM StoLavor WHERE IdStorico= {id} ORDER BY Pos");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        public static DataSet GetOdlTipOp(int id)
        {
            DataSet dati = Global.Gdbmgr.GetDataSet($"SELECT * FROM StoTipOp WHERE IdStorico= {id}");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        public static DataSet GetOdlRegis(int id)
        {
            DataSet dati = Global.Gdbmgr.GetDataSet($"SELECT * FROM StoMiCo WHERE IdStorico={id}");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        /// <summary>
        /// Returns the F_Do state of one work item, or NonFatto on error or when no row is found.
        /// Any stored integer is cast to the enum, defined member or not.
        /// </summary>
        public static Global.F_Do GetOdlLavoro(int id, int idstorico)
        {
            object dati = Global.Gdbmgr.GetOneData($"SELECT F_Do FROM StoLavor WHERE IdCodLavor= {id} AND IdStorico={idstorico}");
            return (Global.Gdbmgr.HasError || dati == null) ? Global.F_Do.NonFatto : (Global.F_Do)Convert.ToInt32(dati);
        }

        /// <summary>
        /// True when the item found by code has a non-zero F_Do. A null scalar converts to 0 and so
        /// gives false.
        /// </summary>
        public static Boolean GetOdlLavoroByCode(string code, int idstorico)
        {
            int dati = Convert.ToInt32(Global.Gdbmgr.GetOneData($"SELECT F_Do FROM StoLavor WHERE codice= '{code?.Replace("'", "''")}' AND IdStorico={idstorico}"));
            return Global.Gdbmgr.HasError ? false : dati == 0 ? false : true;
        }

        /// <summary>
        /// Returns F_Do as a raw integer, or null only on error. A missing row gives 0.
        /// </summary>
        public static int? GetOdlLavoroISP(int id, int idstorico)
        {
            int dati = Convert.ToInt32(Global.Gdbmgr.GetOneData($"SELECT F_Do FROM StoLavor WHERE IdCodLavor= {id} AND IdStorico={idstorico}"));
            return Global.Gdbmgr.HasError ? (int?)null : dati;
        }

        /// <summary>
        /// Returns the stored Valore as invariant-culture text, or "er" on error.
        /// </summary>
        public static String GetOdlLavoroVal(int id, int idstorico)
        {
            String dati = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT Valore FROM StoLavor WHERE IdCodLavor= {id} AND IdStorico={idstorico}"), System.Globalization.CultureInfo.InvariantCulture);
            return Global.Gdbmgr.HasError ? "er" : dati;
        }
        /// <summary>
        /// Same as GetOdlLavoroVal but reads ValoreCont.
        /// </summary>
        public static String GetOdlLavorContatAss(int id, int idstorico)
        {
            String dati = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT ValoreCont FROM StoLavor WHERE IdCodLavor= {id} AND IdStorico={idstorico}"), System.Globalization.CultureInfo.InvariantCulture);
            return Global.Gdbmgr.HasError ? "er" : dati;
        }

        /// <summary>
        /// Returns the item's unit code, or "" on error.
        /// </summary>
        public static String GetOdlLavoroCodUM(int id, int idstorico)
        {
            String dati = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT CodUM FROM StoLavor WHERE IdCodLavor= {id} AND IdStorico={idstorico}"));
            return Global.Gdbmgr.HasError ? "" : dati;
        }

        /// <summary>
        /// Returns the order's spare parts in Pos order. onlyWithId keeps only parts with a
        /// positive IdCodRicam.
        /// </summary>
        public static DataSet GetOdlRicambi(int id, bool onlyWithId = false)
        {
            DataSet dati;
            if (onlyWithId)
                dati = Global.Gdbmgr.GetDataSet($"SELECT IdCodRicam, Codice, Descrizione, QtaEff, CodUM, IdMagDef FROM StoRicam WHERE IdStorico= {id} AND IdCodRicam > 0 ORDER BY Pos");
            else
                dati = Global.Gdbmgr.GetDataSet($"SELECT IdCodRicam, Codice, Descrizione, QtaEff, CodUM, IdMagDef FROM StoRicam WHERE IdStorico= {id} ORDER BY Pos");
            return Global.Gdbmgr.HasError ? null : dati;
        }

        /// <summary>
        /// Same query as GetNodes(int). It returns null on error or when there are no child rows.
        /// </summary>
        public static DataSet GetPadre(int padre)
        {
            DataSet ds = Global.Gdbmgr.GetDataSet($"SELECT Id, Codice, Descrizione, F_Figlio FROM Struttur WHERE Padre= {padre} ORDER BY Codice");
            return (Global.Gdbmgr.HasError || ds == null || ds.Tables[0].Rows.Count == 0) ? null : ds;
        }

        /// <summary>
        /// Resolves a structure node's PathId into the list of Codice values along the path, e.g.
        /// PathId "1-12-40" gives the codes of nodes 1, 12 and 40 in that order.
        /// </summary>
        public static List<string> GetPathCodice(int idstruttur)
        {
            List<string> pathCod = new List<string>();
            string pathId = Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT PathId FROM Struttur WHERE id={idstruttur}"));
            if (Global.Gdbmgr.HasError)
                return null;

            // One query runs per path segment. A node with no row contributes "", because
            // Convert.ToString of null returns an empty string.
            foreach (var item in pathId.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
            {
                pathCod.Add(Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT Codice FROM Struttur WHERE Id={SqlInteger(item)}")));
            }
            if (Global.Gdbmgr.HasError)
                return null;

            return pathCod;
        }
        /// <summary>
        /// Same lookup as GetPathCodice, but the caller supplies the PathId text, so no query is
        /// needed to read it.
        /// </summary>
        public static List<string> GetPathCodFromPathId(string PathId)
        {
            List<string> pathCod = new List<string>();
            foreach (var item in PathId.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
            {
                pathCod.Add(Convert.ToString(Global.Gdbmgr.GetOneData($"SELECT Codice FROM Struttur WHERE Id={SqlInteger(item)}")));
            }
            if (Global.Gdbmgr.HasError)
                return null;
            return pathCod;
        }

        /// <summary>
        /// Parses value as a 64-bit integer and prints it back in invariant form, e.g. " 42"
        /// becomes "42". Anything else throws before reaching SQL.
        /// </summary>
        private static string SqlInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses value as a decimal with exponent allowed and prints it with a '.' separator.
        /// Non-numeric text throws.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #endregion




        #endregion
    }
}
