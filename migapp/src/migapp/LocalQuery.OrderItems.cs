/*
 * Reads and writes rows tied to a Storico record (IdStorico) through the shared Global.Gdbmgr
 * manager. Two counters instead use a DBManager passed in by the caller. Every statement is built
 * as SQL text: integer ids go through int.ToString or SqlNumericId, and text goes through ToSql
 * inside quotes. HasError is checked after each step, and most writers wrap their work in
 * BeginTrans/CommitTrans, calling RollbackTrans and returning false at the first error. The
 * Prelievi setters recompute StoRicam.QtaEff from the per-warehouse cells, and the item inserters
 * create one Prelievi row per Magazzini row so those cells exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace migapp
{
    public static partial class LocalQuery
    {
        /// <summary>
        /// Legge la lista righe della scheda della struttura dal DB
        /// </summary>
        public static DataSet GetDataSheet(int idstruttur)
        {
            // idstruttur is an int, so its ToString adds only digits to the SQL. Rows come back in
            // NRiga order.
            DataSet dsetSheet = Global.Gdbmgr.GetDataSet("SELECT * FROM RowScTcn WHERE idStruttur=" + idstruttur.ToString() + " ORDER BY NRiga");

            // Both a database error and a null dataset give null, so callers must test for null
            // and cannot tell the two cases apart.
            if (Global.Gdbmgr.HasError || dsetSheet == null)
            {
                return null;
            }

            return dsetSheet;
        }

        /// <summary>
        /// Legge lista Priorita 
        /// </summary>
        public static DataSet GetPriorita()
        {
            // The list is ordered by Codice and has only the Id, Codice and Descrizione columns.
            DataSet dsetPrior = Global.Gdbmgr.GetDataSet("SELECT Id, Codice, Descrizione FROM Priorita ORDER BY Codice");

            if (Global.Gdbmgr.HasError || dsetPrior == null)
            {
                return null;
            }

            return dsetPrior;

        }

        /// <summary>
        /// Legge lista Enti richiedenti
        /// </summary>
        public static DataSet GetEnteRichiedente()
        {
            // Same shape as GetPriorita but reads the Richiede table, again returning null on
            // error or on a null dataset.
            DataSet dsetEnte = Global.Gdbmgr.GetDataSet("SELECT Id, Codice, Descrizione FROM Richiede ORDER BY Codice");

            if (Global.Gdbmgr.HasError || dsetEnte == null)
            {
                return null;
            }

            return dsetEnte;
        }

        public static int GetUserEnteRich()
        {
            // Only the value GetOneData returns is used, so Opzioni is read as holding a single
            // relevant row.
            object oEnte = Global.Gdbmgr.GetOneData("SELECT IdEnteRichiedente FROM Opzioni");

            // A null result maps to -1. Any other value goes through Convert.ToInt32, so the
            // column must hold something numeric.
            if (oEnte == null)
            {
                return -1; // nessun ente richeidente associato
            }

            return Convert.ToInt32(oEnte);
        }

        /// <summary>
        /// Legge qta errore e qta da aprire dallo storico
        /// </summary>
        public static long[] GetQtaMan(DBManager dbmgr)
        {
            // The counts come from the caller's dbmgr rather than Global.Gdbmgr. counts[0] holds
            // rows with F_Stato 1, and counts[1] holds rows with F_Stato 2 or 3.
            long[] counts = new long[2];

            counts[0] = Convert.ToInt64(dbmgr.GetOneData("SELECT COUNT(Id) FROM Storico WHERE F_Stato = 1 AND F_Visible = 1"));

            // An error on either query discards the whole array and returns null, even if the
            // first count had succeeded.
            if (dbmgr.HasError)
            {
                return null;
            }


            // The parentheses make F_Visible = 1 apply to both states. Without them, F_Stato = 3
            // rows would be counted whatever their F_Visible.
            counts[1] = Convert.ToInt64(dbmgr.GetOneData("SELECT COUNT(Id) FROM Storico WHERE (F_Stato = 2 OR F_Stato = 3) AND F_Visible = 1"));

            if (dbmgr.HasError)
            {
                return null;
            }

            return counts;

        }

        /// <summary>
        /// Legge qta errore e qta da aprire dallo storico per i nuovi
        /// </summary>
        public static long[] GetQtaNewMan(DBManager dbmgr)
        {
            // Same two counts as GetQtaMan, but filtered on F_New = 1 instead of F_Visible = 1.
            long[] counts = new long[2];

            counts[0] = Convert.ToInt64(dbmgr.GetOneData("SELECT COUNT(Id) FROM Storico WHERE F_Stato = 1 AND F_New = 1"));

            if (dbmgr.HasError)
            {
                return null;
            }


            // As in GetQtaMan, the OR is in parentheses so the F_New filter covers both states 2
            // and 3.
            counts[1] = Convert.ToInt64(dbmgr.GetOneData("SELECT COUNT(Id) FROM Storico WHERE (F_Stato = 2 OR F_Stato = 3) AND F_New = 1"));

            if (dbmgr.HasError)
            {
                return null;
            }

            return counts;

        }

        /// <summary>
        /// Legge quantità effettiva dallo storico ricambi
        /// </summary>
        public static string GetQtaRicam(int id, int idstorico)
        {
            // InvariantCulture makes a fractional QtaEff such as 2.5 come back as "2.5" whatever
            // the machine's locale. A null or DBNull result becomes "" through Convert.ToString.
            string retStr = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT QtaEff FROM StoRicam WHERE IdCodRicam=" + id.ToString() + " AND IdStorico=" + idstorico.ToString()), CultureInfo.InvariantCulture);

            // An error also returns "", so an empty result may mean no row, a NULL quantity or a
            // failed query.
            if (Global.Gdbmgr.HasError)
            {
                return "";
            }

            return retStr;
        }

        public static string GetQtaRicamByCode(string code, int idstorico)
        {
            // This variant matches the item by its Codice text; a null code is treated as an empty
            // string before ToSql.
            string retStr = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT QtaEff FROM StoRicam WHERE Codice='" + (code ?? "").ToSql() + "' AND IdStorico=" + idstorico.ToString()), CultureInfo.InvariantCulture);

            if (Global.Gdbmgr.HasError)
            {
                return "";
            }

            return retStr;
        }

        /// <summary>
        /// Legge le tipologie di operaziojne
        /// </summary>
        public static DataSet GetTipOpera()
        {
            DataSet dsetTipOp = Global.Gdbmgr.GetDataSet("SELECT * FROM TipOpera");

            // Unlike the other list readers, only HasError is tested here; a null dataset is
            // passed back unchanged.
            if (Global.Gdbmgr.HasError)
            {
                return null;
            }

            return dsetTipOp;
        }

        /// <summary>
        /// Legge Nota Struttura dalla struttura
        /// </summary>
        public static string GetNotaStruttur(int idstruttur)
        {
            // Convert.ToString turns a missing or NULL Nota into "", so "" means no note and null
            // means the query failed.
            string retStr = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Nota FROM Struttur WHERE Id=" + idstruttur.ToString()));

            if (Global.Gdbmgr.HasError)
            {
                return null;
            }

            return retStr;
        }

        /// <summary>
        /// Legge TAG da struttura
        /// </summary>
        public static string GetTAGStruttur(int idStruttur)
        {
            // Same contract as GetNotaStruttur: "" for no TAG, null on error.
            string retStr = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT TAG FROM Struttur WHERE Id=" + idStruttur.ToString()));
            if (Global.Gdbmgr.HasError)
            {
                return null;
            }

            return retStr;
        }

        /// <summary>
        /// Setta TAG su struttura
        /// </summary>
        public static bool SetTAGStruttur(int idStruttur, string TAG)
        {
            // The TAG and ToSync = 1 are written by one UPDATE inside a transaction.
            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Struttur SET TAG='" + TAG.ToSql() + "', ToSync=1 WHERE Id=" + idStruttur.ToString());
            Global.Gdbmgr.CommitTrans();

            // HasError is read only after CommitTrans, so the result reflects the manager's state
            // once the commit has been issued.
            if (Global.Gdbmgr.HasError) return false;

            return true;
        }

        /// <summary>
        /// Inserisce le ricambi fatti da offline
        /// </summary>
        public static bool InsertRicamOffline(string cod, int idStorico, ref string StrErr)
        {

            // The duplicate check uses Codice within the same IdStorico and runs before the
            // transaction starts; "" means no existing row.
            string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoRicam WHERE IdStorico=" + idStorico.ToString() + " AND Codice='" + cod.ToSql() + "'"));

            // For an existing item the method stops with "Already present" and writes nothing.
            if (CurVal != "")
            {
                StrErr = "Already present";
                return false;
            }

            // The transaction covers the StoRicam insert and every Prelievi insert, so a failure
            // at any point rolls back the item together with any warehouse rows already added.
            Global.Gdbmgr.BeginTrans();
            Global.Gdbmgr.Execute("INSERT INTO StoRicam (Codice, IdStorico) VALUES ('" + cod.ToSql() + "'," + idStorico.ToString() + ")");

            if (Global.Gdbmgr.HasError)
            {
                StrErr = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            // Legge magazzini disponibili
            DataSet dsetRmag = Global.Gdbmgr.GetDataSet("SELECT Id FROM Magazzini");

            // Aggiunge passaggi in tabella prelievi
            foreach (DataRow row in dsetRmag.Tables[0].Rows)
            {
                // One Prelievi row is added per Magazzini Id, keyed by CodRicam, with Qta left
                // out. With three warehouses this makes three rows; with none, only the StoRicam
                // row is stored. The ByCode readers and setters look these rows up.
                Global.Gdbmgr.Execute("INSERT INTO Prelievi (IdStorico, CodRicam, IdMagazzini) VALUES (" + idStorico.ToString() + ",'" + cod.ToSql() + "', " + row[0]?.ToString() + ")");

                if (Global.Gdbmgr.HasError)
                {
                    StrErr = Global.Gdbmgr.ErrorMessage;
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }

            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Inserisce le ricambi fatti
        /// </summary>
        public static bool InsertRicamOnline(int idricam, string cod, string descr, int idStorico, string codUM, int? idMagDef, ref string StrErr)
        {

            // The duplicate check uses Codice, but the new rows are linked by idricam through
            // IdCodRicam.
            string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoRicam WHERE IdStorico=" + idStorico.ToString() + " AND Codice='" + cod.ToSql() + "'"));

            if (CurVal != "")
            {
                // For an existing item, IdMagDef is still updated, outside any transaction. The
                // method then returns false with "Already present", so false does not mean nothing
                // was written.
                StrErr = "Already present";
                Global.Gdbmgr.Execute("UPDATE StoRicam SET IdMagDef=" + (idMagDef.HasValue ? idMagDef.Value.ToString() : "NULL") + " WHERE IdStorico=" + idStorico.ToString() + " AND Codice='" + cod.ToSql() + "'");
                return false;
            }

            Global.Gdbmgr.BeginTrans();
            // A null idMagDef is written as SQL NULL, and a null codUM as an empty string.
            Global.Gdbmgr.Execute("INSERT INTO StoRicam (IdCodRicam, Codice, Descrizione, IdStorico, CodUM, IdMagDef) VALUES (" + idricam.ToString() + ", '" + cod.ToSql() + "','" + descr.ToSql() + "'," + idStorico.ToString() + ",'" + (codUM ?? "").ToSql() + "'," + (idMagDef.HasValue ? idMagDef.Value.ToString() : "NULL") + ")");

            if (Global.Gdbmgr.HasError)
            {
                StrErr = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            // Legge magazzini disponibili
            DataSet dsetRmag = Global.Gdbmgr.GetDataSet("SELECT Id FROM Magazzini");

            // Aggiunge passaggi in tabella prelievi
            foreach (DataRow row in dsetRmag.Tables[0].Rows)
            {
                // Prelievi rows here are keyed by IdCodRicam, not CodRicam as in
                // InsertRicamOffline, so GetPrelevMagValue and SetPrelevValue are the matching
                // accessors.
                Global.Gdbmgr.Execute("INSERT INTO Prelievi (IdStorico, IdCodRicam, IdMagazzini) VALUES (" + idStorico.ToString() + "," + idricam.ToString() + ", " + row[0]?.ToString() + ")");

                if (Global.Gdbmgr.HasError)
                {
                    StrErr = Global.Gdbmgr.ErrorMessage;
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }

            }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Inserisce le ricambi fatti con ottimizzazione su più record per aumentare velocità operazione
        /// </summary>
        public static bool InsertRicamsOnline(List<int> idricams, List<string> cods, List<string> descrs, int idStorico, List<string> codUMs, List<int?> MagIdDef, ref string StrErr)
        {

            // Legge magazzini disponibili
            DataSet dsetRmag = Global.Gdbmgr.GetDataSet("SELECT Id FROM Magazzini");

            // The warehouse list is read once, before the transaction, and reused for every new
            // item. The lists are read in parallel by index i, so cods, descrs, codUMs and
            // MagIdDef need at least as many entries as idricams.
            Global.Gdbmgr.BeginTrans();
            int i = 0;

            foreach (int idricam in idricams)
            {

                // The existence check is by Codice within the Storico, as in the single-item
                // methods.
                string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoRicam WHERE IdStorico=" + idStorico.ToString() + " AND Codice='" + cods[i].ToSql() + "'"));

                if (CurVal != "")
                {
                    // An existing item is not an error here. Only its IdMagDef is refreshed, and
                    // no Prelievi rows are added for it.
                    Global.Gdbmgr.Execute("UPDATE StoRicam SET IdMagDef=" + (MagIdDef[i].HasValue ? MagIdDef[i].Value.ToString() : "NULL") + " WHERE IdStorico=" + idStorico.ToString() + " AND Codice='" + cods[i].ToSql() + "'");
                }
                else
                {
                    // non presente lo creo
                    Global.Gdbmgr.Execute("INSERT INTO StoRicam (IdCodRicam, Codice, Descrizione, IdStorico, CodUM, IdMagDef) VALUES (" + idricam.ToString() + ", '" + cods[i].ToSql() + "','" + descrs[i].ToSql() + "'," + idStorico.ToString() + ",'" + (codUMs[i] ?? "").ToSql() + "'," + (MagIdDef[i].HasValue ? MagIdDef[i].Value.ToString() : "NULL") + ")");

                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }

                    // Aggiunge passaggi in tabella prelievi
                    foreach (DataRow row in dsetRmag.Tables[0].Rows)
                    {
                        // Only newly inserted items get their per-warehouse Prelievi rows, keyed
                        // by IdCodRicam.
                        Global.Gdbmgr.Execute("INSERT INTO Prelievi (IdStorico, IdCodRicam, IdMagazzini) VALUES (" + idStorico.ToString() + "," + idricam.ToString() + ", " + row[0]?.ToString() + ")");

                        if (Global.Gdbmgr.HasError)
                        {
                            StrErr = Global.Gdbmgr.ErrorMessage;
                            Global.Gdbmgr.RollbackTrans();
                            return false;
                        }
                    }

                }
                // i advances in both branches so every parallel list stays aligned with idricams.
                i += 1;
            }

            // The whole batch shares one transaction, so any failure above also discards items
            // inserted earlier in the same call.
            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Cancella poarti i materiali
        /// </summary>
        public static bool DeleteRicam(List<string> ricambi, int IdStorico)
        {
            // Each id goes through SqlNumericId. A non-integer such as "abc" becomes NULL, and
            // IdCodRicam=NULL matches no row in SQL, so that entry deletes nothing.
            Global.Gdbmgr.BeginTrans();

            foreach (string idricam in ricambi)
            {
                // For each item, rows are removed from StoRicam, StoLav_Crc and Prelievi in that
                // order. An error at any of the three rolls back every deletion made so far.
                Global.Gdbmgr.Execute("DELETE FROM StoRicam WHERE IdCodRicam=" + SqlNumericId(idricam) + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }

                Global.Gdbmgr.Execute("DELETE FROM StoLav_Crc WHERE IdCodRicam=" + SqlNumericId(idricam) + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }

                Global.Gdbmgr.Execute("DELETE FROM Prelievi WHERE IdCodRicam=" + SqlNumericId(idricam) + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }

            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Cancella poarti i rif. misure e contatori
        /// </summary>
        public static bool DeleteODLRegis(List<string> regis, List<bool> regF_Conta, int IdStorico)
        {
            // regis and regF_Conta are read in parallel. The flag is needed because the same
            // IdMiCo can exist as a measure (F_Conta 0, from InsertODLMisure) and as a counter
            // (F_Conta 1, from InsertODLContatori).
            Global.Gdbmgr.BeginTrans();

            int i = 0;                
            foreach (string idmiCo in regis)
            {
                // A true flag becomes 1 and false becomes 0, so only the row of the matching kind
                // is deleted.
                Global.Gdbmgr.Execute("DELETE FROM StoMiCo WHERE IdMiCo=" + SqlNumericId(idmiCo) + " AND F_Conta=" + (regF_Conta[i] ? "1": "0") + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }
                // i follows the position in regis, so regF_Conta must have at least as many
                // entries.
                i++;
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Inserisce le misure fatte
        /// </summary>
        public static bool InsertODLMisure(List<int> idMisure, List<string> CodMisure, List<string> DescMisure, List<string> CodUMis, List<string> IdContAss, List<string> CodContAss, List<string> DescContAss, List<string> UMisContAss, int idStorico, ref string StrErr)
        {

            // Uso transazioni per velocizzare la procedura
            Global.Gdbmgr.BeginTrans();

            // All eight string lists are indexed in parallel with idMisure, so each must be at
            // least as long.
            int i = 0;
            foreach (int idMis in idMisure)
            {

                // The check only looks at measure rows (F_Conta=0), so a counter with the same
                // IdMiCo does not block the insert.
                string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoMiCo WHERE IdStorico=" + idStorico.ToString() +" AND IdMiCo=" + idMis.ToString() + " AND F_Conta=0"));

                // Existing measures are skipped silently. New ones are written with F_Conta 0 and
                // F_Server 0, and IdContAss passes through Global.EmptyNumberDBNull and then
                // SqlNumericId, so any result that is not an integer is stored as NULL.
                if (CurVal == "")
                {
                    // non presente lo creo
                    Global.Gdbmgr.Execute("INSERT INTO StoMiCo (IdMiCo, IdStorico, Codice, Descrizione, UMis, IdContAss, CodiceContAss, DescrizioneContAss, UMisContAss, F_Conta, F_Server) VALUES (" + idMis.ToString() + ", " + idStorico.ToString() + ", '" + CodMisure[i].ToSql() + "','" + 
                        DescMisure[i].ToSql() + "','" + CodUMis[i].ToSql() + "'," + SqlNumericId(Global.EmptyNumberDBNull(IdContAss[i].ToString())) + ",'" + CodContAss[i].ToSql() + "','" + DescContAss[i].ToSql() + "','" + UMisContAss[i].ToSql() + "', 0, 0)");

                    // The first failed insert rolls back every measure added earlier in the call.
                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }
                }

                // i advances for skipped and inserted measures alike.
                i++;
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// This is the counter counterpart of InsertODLMisure. It writes F_Conta 1 and F_Server 0
        /// and leaves the associated-counter columns out.
        /// </summary>
        public static bool InsertODLContatori(List<int> idContatori, List<string> CodContatori, List<string> DescContatori, List<string> CodUMis, int idStorico, ref string StrErr)
        {

            // Uso transazioni per velocizzare la procedura
            Global.Gdbmgr.BeginTrans();

            int i = 0;
            foreach (int idCon in idContatori)
            {

                // The existence check looks only at counter rows (F_Conta=1) for this Storico.
                string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoMiCo WHERE IdStorico=" + idStorico.ToString() + " AND IdMiCo=" + idCon.ToString() + " AND F_Conta=1"));

                // Counters already present are skipped without error.
                if (CurVal == "")
                {
                    // non presente lo creo
                    Global.Gdbmgr.Execute("INSERT INTO StoMiCo (IdMiCo, IdStorico, Codice, Descrizione, UMis, F_Conta, F_Server) VALUES (" + idCon.ToString() + ", " + idStorico.ToString() + ", '" + CodContatori[i].ToSql() + "','" + DescContatori[i].ToSql() + "','" + CodUMis[i].ToSql() + "', 1, 0)");

                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }
                }

                // i keeps CodContatori, DescContatori and CodUMis aligned with idContatori.
                i++;
            }

            Global.Gdbmgr.CommitTrans();
            return true;

        }

        /// <summary>
        /// Legge il valore celle tabella prelievi
        /// </summary>
        public static string GetPrelevMagValue(string IdSto, string IdRicam, string IdMag)
        {

            // All three ids go through SqlNumericId; if any is not an integer, the condition
            // matches nothing. The Qta value is formatted with InvariantCulture, and no value
            // gives "".
            return Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Qta FROM Prelievi WHERE IdStorico=" + SqlNumericId(IdSto) + " AND IdCodRicam=" + SqlNumericId(IdRicam) + " AND IdMagazzini=" + SqlNumericId(IdMag)), CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Legge il valore celle tabella prelievi per codice ricambio
        /// </summary>
        public static string GetPrelevMagValueByCode(string IdSto, string CodRicam, string IdMag)
        {

            // This reads cells keyed by CodRicam, which is how InsertRicamOffline creates its
            // Prelievi rows.
            return Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Qta FROM Prelievi WHERE IdStorico=" + SqlNumericId(IdSto) + " AND CodRicam='" + CodRicam.ToSql() + "' AND IdMagazzini=" + SqlNumericId(IdMag)), CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Aggiorna la casella in tabella prelievi
        /// </summary>
        public static bool SetPrelevValue(string IdSto, string IdRicam, string IdMag, string value)
        {

            // The ids are normalised once and reused in every statement below.
            IdSto = SqlNumericId(IdSto);
            IdRicam = SqlNumericId(IdRicam);
            IdMag = SqlNumericId(IdMag);
            // If any id is not an integer, nothing is touched and false is returned before a
            // transaction is opened.
            if (IdSto == "NULL" || IdRicam == "NULL" || IdMag == "NULL")
            {
                return false;
            }

            // If ToNum yields an empty string, the cell is written as SQL NULL, which the total
            // below counts as an empty cell.
            value = value.ToNum();
            if (value == "")
            {
                value = "NULL";
            }

            // The cell write and the QtaEff update share one transaction, so the total can never
            // be committed out of step with the cell.
            Global.Gdbmgr.BeginTrans();

            // An existing cell is updated; otherwise the cell is created, so this also works for
            // warehouses that had no row yet.
            if (Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT COUNT(*) FROM Prelievi WHERE IdCodRicam = " + IdRicam + " AND IdStorico = " + IdSto + " AND IdMagazzini = " + IdMag)) > 0)
            {
                Global.Gdbmgr.Execute("UPDATE Prelievi SET Qta=" + value + " WHERE IdCodRicam=" + IdRicam + " AND IdStorico=" + IdSto + " AND IdMagazzini=" + IdMag);
            }
            else
            {
                Global.Gdbmgr.Execute("INSERT INTO Prelievi (IdCodRicam, IdStorico, IdMagazzini, Qta) VALUES (" + IdRicam + ", " + IdSto + ", " + IdMag + ", " + value + ")");
            }

            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            // effettua totale e aggiorna storico
            DataSet dset = Global.Gdbmgr.GetDataSet("SELECT Qta FROM Prelievi WHERE IdCodRicam=" + IdRicam + " AND IdStorico=" + IdSto);
            // The total covers every warehouse cell of this item and Storico, summing non-NULL
            // quantities and counting the NULL ones.
            double sum = 0.0;
            int sumnull = 0;

            foreach (DataRow row in dset.Tables[0].Rows)
            {
                if (row.IsNull(0))
                {
                    sumnull++;
                }
                else
                {
                    sum = sum + Convert.ToDouble(row[0]);
                }
            }

            // sum.ToString() uses the current culture, and the text is passed through ToNum before
            // it goes into the SQL.
            string sNum = sum.ToString().ToNum();
            // Cells 2, NULL and 3 give a sum of 5 and QtaEff 5. Cells NULL and NULL give a sum of
            // 0 with 2 nulls out of 2 rows, so QtaEff becomes Null. Cells 0 and NULL give only 1
            // null out of 2 rows, so QtaEff becomes 0.
            if (sum == 0 && sumnull == dset.Tables[0].Rows.Count)
            {
                sNum = "Null";
            }

            // The StoRicam row is found by IdCodRicam, the same key the Prelievi rows use here.
            Global.Gdbmgr.Execute("UPDATE StoRicam SET QtaEff=" + sNum + " WHERE IdCodRicam=" + IdRicam + " AND IdStorico=" + IdSto);

            // A failure here also undoes the cell change made above.
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Aggiorna la casella in tabella prelievi
        /// </summary>
        public static bool SetPrelevValueByCode(string IdSto, string CodRicam, string IdMag, string value)
        {

            // Only the two numeric ids are validated; CodRicam is used as text, passed through
            // ToSql inside quotes.
            IdSto = SqlNumericId(IdSto);
            IdMag = SqlNumericId(IdMag);
            if (IdSto == "NULL" || IdMag == "NULL")
            {
                return false;
            }

            value = value.ToNum();
            if (value == "")
            {
                value = "NULL";
            }

            Global.Gdbmgr.BeginTrans();

            // Cells are looked up by CodRicam, so they match rows created by InsertRicamOffline or
            // by an earlier insert below.
            if (Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT COUNT(*) FROM Prelievi WHERE CodRicam='" + CodRicam.ToSql() + "' AND IdStorico = " + IdSto + " AND IdMagazzini = " + IdMag)) > 0)
            {
                Global.Gdbmgr.Execute("UPDATE Prelievi SET Qta=" + value + " WHERE CodRicam='" + CodRicam.ToSql() + "' AND IdStorico=" + IdSto + " AND IdMagazzini=" + IdMag);
            }
            else
            {
                Global.Gdbmgr.Execute("INSERT INTO Prelievi (CodRicam, IdStorico, IdMagazzini, Qta) VALUES ('" + CodRicam.ToSql() + "', " + IdSto + ", " + IdMag + ", " + value + ")");
            }

            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            // effettua totale e aggiorna storico
            DataSet dset = Global.Gdbmgr.GetDataSet("SELECT Qta FROM Prelievi WHERE CodRicam='" + CodRicam.ToSql() + "' AND IdStorico=" + IdSto);
            double sum = 0.0;
            int sumnull = 0;

            foreach (DataRow row in dset.Tables[0].Rows)
            {
                if (row.IsNull(0))
                {
                    sumnull++;
                }
                else
                {
                    sum = sum + Convert.ToDouble(row[0]);
                }
            }

            string sNum = sum.ToString().ToNum();
            // The rule matches SetPrelevValue: QtaEff becomes Null only when every cell is NULL,
            // or when there are no cells at all.
            if (sum == 0 && sumnull == dset.Tables[0].Rows.Count)
            {
                sNum = "Null";
            }

            // StoRicam is matched on Codice, the same key the insert methods use for their
            // duplicate checks.
            Global.Gdbmgr.Execute("UPDATE StoRicam SET QtaEff=" + sNum + " WHERE Codice='" + CodRicam.ToSql() + "' AND IdStorico=" + IdSto);

            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Inserisce le lavorazioni fatte
        /// </summary>
        public static bool InsertLavorOnline(int idlavor, string cod, string descr, string componente, int idStorico, int F_TipoDato, string CodMisCont, string CodUM, int F_ConsObbl, ref string StrErr, string IdContAss = "", string CodContAss = "")
        {

            // Here duplicates are detected by IdCodLavor, not by Codice.
            string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoLavor WHERE IdStorico=" + idStorico.ToString() + " AND IdCodLavor=" + idlavor.ToString()));

            // An existing lavorazione fails with "Already present" and nothing is written.
            if (CurVal != "")
            {
                StrErr = "Already present";
                return false;
            }

            // With the default empty IdContAss, the shorter insert leaves out IdContAss and
            // CodContAss. A non-empty but non-integer IdContAss is stored as NULL while CodContAss
            // is still written.
            if (IdContAss != "")
            {
                Global.Gdbmgr.Execute("INSERT INTO StoLavor (IdCodLavor, Codice, Descrizione, Componente, IdStorico, F_TipoDato, CodMisCont, CodUM, IdContAss, CodContAss, F_ConsObbl) VALUES (" + idlavor.ToString() + ", '" + cod.ToSql() + "','" + descr.ToSql() + "','" + componente.ToSql() + "'," + idStorico.ToString() + "," + F_TipoDato.ToString() + ", '" + (CodMisCont ?? "").ToSql() +"', '" + (CodUM ?? "").ToSql() + "', " + SqlNumericId(IdContAss) + ", '" + CodContAss.ToSql() + "'," + F_ConsObbl.ToString() + ")");
            }
            else
            {
                Global.Gdbmgr.Execute("INSERT INTO StoLavor (IdCodLavor, Codice, Descrizione, Componente, IdStorico, F_TipoDato, CodMisCont, CodUM, F_ConsObbl) VALUES (" + idlavor.ToString() + ", '" + cod.ToSql() + "','" + descr.ToSql() + "','" + componente.ToSql() + "'," + idStorico.ToString() + "," + F_TipoDato.ToString() + ", '" + (CodMisCont ?? "").ToSql() + "', '" + (CodUM ?? "").ToSql() + "'," + F_ConsObbl.ToString() + ")");
            }
            

            // There is no transaction in this method, so on error only the message is copied and
            // false returned.
            if (Global.Gdbmgr.HasError)
            {
                StrErr = Global.Gdbmgr.ErrorMessage;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Inserisce le tipologie di operazione
        /// </summary>
        public static bool InsertStoTipOpOnline(List<int> IdTipOps, List<string> cods, List<string> descrs, int idStorico, ref string StrErr)
        {

            // Existing IdTipOp rows are skipped silently; cods and descrs are read in parallel by
            // index i.
            Global.Gdbmgr.BeginTrans();
            int i = 0;

            foreach (int idtipop in IdTipOps)
            {

                string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoTipOp WHERE IdStorico=" + idStorico.ToString() + " AND IdTipOp=" + idtipop.ToString()));

                // Only missing operation types are inserted; CurVal is "" when no row exists.
                if (CurVal == "")
                {
                    string sql1 = "INSERT INTO StoTipOp (IdTipOp, Codice, Descrizione, IdStorico) VALUES (" + idtipop.ToString() + ",'" + cods[i].ToSql() + "','" + descrs[i].ToSql() + "'," + idStorico.ToString() + ")";

                    Global.Gdbmgr.Execute(sql1);

                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }
                }

                // i advances even for skipped entries, keeping cods and descrs aligned.
                i += 1;
            }

            Global.Gdbmgr.CommitTrans();

            return true;
        }

        /// <summary>
        /// Inserisce le lavorazioni fatte con ottimizzazione su più record per aumentare velocità operazione
        /// </summary>
        public static bool InsertLavorsOnline(string[] UniIds, List<int> idlavors, List<string> cods, List<string> descrs, List<string> componente, int idStorico, List<int> F_TipoDatos, List<string> CodMisConts, List<string> CodUMs, List<int> F_ConsObbls, ref string StrErr, List<string> IdContAss = null, List<string> CodContAss = null)
        {

            // UniIds is optional, and the optional IdContAss and CodContAss lists may be null. The
            // other lists are read in parallel with idlavors.
            Global.Gdbmgr.BeginTrans();
            int i = 0;

            foreach (int idlavor in idlavors)
            {
                // With UniIds {"12", " 7 ", "x"}, the values become 12, 7 and NULL through
                // SqlNumericId; a null UniIds gives NULL for every row.
                string uid = (UniIds == null) ? "NULL" : SqlNumericId(UniIds[i]);

                string CurVal = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Codice FROM StoLavor WHERE IdStorico=" + idStorico.ToString() + " AND IdCodLavor=" + idlavor.ToString()));

                // An existing lavorazione is not an error here. Its Id is overwritten with uid,
                // which is NULL when UniIds is null.
                if (CurVal != "")
                {
                    // già presente aggiorna casomai Uid
                    Global.Gdbmgr.Execute("UPDATE StoLavor SET Id=" + uid + " WHERE IdStorico=" + idStorico.ToString() + " AND IdCodLavor=" + idlavor.ToString());

                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }
                }
                else
                {
                    // non presente lo creo    
                    string sql = "";

                    // The associated-counter columns are used only if IdContAss exists, has an
                    // entry at index i, and that entry is not empty. CodContAss must then also
                    // have index i, since it is not checked.
                    if (IdContAss != null && IdContAss.Count >= i + 1 && !String.IsNullOrEmpty(IdContAss[i]))
                    {
                        sql = "INSERT INTO StoLavor (Id, IdCodLavor, Codice, Descrizione, Componente, IdStorico, F_TipoDato, CodMisCont, CodUM, IdContAss, CodContAss, F_ConsObbl) VALUES (" + uid + ", " + idlavor.ToString() + ", '" + cods[i].ToSql() + "','" + descrs[i].ToSql() + "','" + componente[i].ToSql() + "'," + idStorico.ToString() + "," + F_TipoDatos[i].ToString() + ", '" + (CodMisConts[i] ?? "").ToSql() + "', '" + (CodUMs[i] ?? "").ToSql() + "', " + SqlNumericId(IdContAss[i]) + ", '" + CodContAss[i].ToSql() + "'," + F_ConsObbls[i].ToString() + ")";
                    }
                    else
                    {
                        sql = "INSERT INTO StoLavor (Id, IdCodLavor, Codice, Descrizione, Componente, IdStorico, F_TipoDato, CodMisCont, CodUM, F_ConsObbl) VALUES (" + uid + ", " + idlavor.ToString() + ", '" + cods[i].ToSql() + "','" + descrs[i].ToSql() + "','" + componente[i].ToSql() + "'," + idStorico.ToString() + "," + F_TipoDatos[i].ToString() + ", '" + (CodMisConts[i] ?? "").ToSql() + "', '" + (CodUMs[i] ?? "").ToSql() + "'," + F_ConsObbls[i].ToString() + ")";
                    }

                    // Both INSERT forms write the Id column explicitly, using the uid computed
                    // above.
                    Global.Gdbmgr.Execute(sql);

                    // Any failed insert or update rolls back the whole batch.
                    if (Global.Gdbmgr.HasError)
                    {
                        StrErr = Global.Gdbmgr.ErrorMessage;
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }
                }

                // i advances in both branches, keeping every list aligned with idlavors.
                i += 1;
            }

            Global.Gdbmgr.CommitTrans();

            return true;
        }

        /// <summary>
        /// Cancella una o più lavorazioni
        /// </summary>
        public static bool DeleteLavor(List<string> lavori, int IdStorico)
        {
            // Each id goes through SqlNumericId; a non-integer deletes nothing. All deletions
            // share one transaction.
            Global.Gdbmgr.BeginTrans();

            foreach (string idmiCo in lavori)
            {
                Global.Gdbmgr.Execute("DELETE FROM StoLavor WHERE IdCodLavor=" + SqlNumericId(idmiCo) + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Cancella una o più tipologie di operazioni
        /// </summary>
        public static bool DeleteTipOp(List<string> TipOps, int IdStorico)
        {
            Global.Gdbmgr.BeginTrans();

            foreach (string idmiCo in TipOps)
            {
                // Same pattern as DeleteLavor, on StoTipOp by IdTipOp.
                Global.Gdbmgr.Execute("DELETE FROM StoTipOp WHERE IdTipOp=" + SqlNumericId(idmiCo) + " AND IdStorico=" + IdStorico.ToString());

                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }
            }

            Global.Gdbmgr.CommitTrans();

            return true;

        }

        /// <summary>
        /// Calcolo Valore id storico non sincronizzato, 0 se nessuno.
        /// </summary>
        public static bool LastID(ref int idOk)
        {
            // The lowest Storico Id is read. On a query error, false is returned and idOk is left
            // unchanged.
            object fieldvalue = Global.Gdbmgr.GetOneData("SELECT MIN(Id) FROM Storico");
            if (Global.Gdbmgr.HasError)
            {
                return false;
            }

            // No value or a positive minimum gives 0. A minimum of zero or less is passed through,
            // so Ids -3, -1 and 5 give -3, while Ids 4 and 9 give 0.
            if (fieldvalue == null)
            {
                idOk = 0;
            }
            else if (Convert.ToInt32(fieldvalue) > 0)
            {
                idOk = 0;
            }
            else
            {
                idOk = Convert.ToInt32(fieldvalue);
            }

            return true;
        }

        /// <summary>
        /// Returns canonical integer text or the literal "NULL", ready to concatenate into SQL. The
        /// input is trimmed and parsed with NumberStyles.Integer, which allows a leading sign. " 42
        /// " gives "42" and "-5" gives "-5". "4.2", "", null, or digits beyond the range of long
        /// give "NULL". SetPrelevValue compares against that literal.
        /// </summary>
        private static string SqlNumericId(string value)
        {
            long id;
            if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return id.ToString(CultureInfo.InvariantCulture);
            }

            return "NULL";
        }

    }
}
