/*
 * Synchronises the local SQLite database, reached through DBManager, with a remote service in two
 * directions. It first gathers pending local rows into one DataSet, compresses it and sends it
 * through servizio.Sincronizza together with the Ids of Storico rows at F_Stato 3. It then
 * rewrites the local tables from the DataSet the service returns. The upload side is a series of
 * read-only queries, each followed by a HasError check that ends the call with code -1. The
 * download side runs inside one transaction on dbmgr: most tables are emptied or filtered and then
 * refilled row by row, and any failing statement rolls the whole reload back. The order of steps
 * matters because many deletes pick their rows through subqueries on Storico and StoOper, and
 * those two tables are themselves replaced later in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;

using AndroidX.AppCompat.App;
using Microsoft.Data.Sqlite;

namespace migapp
{
    public static partial class LocalQuery
    {
        #region sync
        /// <summary>
        /// Returns a four-item tuple: Item1 is the outcome code, Item2 an error message, Item3 the
        /// query that failed and Item4 the text the service wrote into result. Codes 0 to 3 mean
        /// the full reload was committed. Code -1 means failure; the failing path commits nothing.
        /// Code -2 means the service sent no usable data but set binary to 2, after which the
        /// uploaded F_Stato=5 records are purged locally. Sdiag is optional; when it is given, its
        /// percentage field advances from 1 to 100 as the work proceeds.
        /// </summary>
        public static Tuple<int, string, string, string> AllSync(MigService.WebServC servizio, DBManager dbmgr, int GDatabase, string GUsername, string GPassword, SyncDialog Sdiag = null)
        {
            #region controllo connessione
            //controllo che la connessione sia aperta
            if (dbmgr.Connection.State == ConnectionState.Closed)
            {
                // The connection is opened only when its state is Closed; in any other state the
                // existing connection is used as it is.
                dbmgr.OpenConnection();
            }
            // Filled by the service through the ref argument of Sincronizza. It stays empty on
            // every early return before that call. It is passed back as Item4 on every later
            // return except the successful ones, which return empty strings.
            string result = "";
            // Also set by Sincronizza through ref. Only the value 2 is tested: when the service
            // sends no usable DataSet and binary is 2, the records uploaded with F_Stato=5 are
            // deleted locally and -2 is returned; any other value leads to -1.
            int binary = 0;
            // This single Opzioni value identifies the local user in every StoOper filter below
            // (IdAnaPers with F_Resp=0). Convert.ToInt32 turns a null result into 0, and those
            // filters then match only StoOper rows whose IdAnaPers is 0.
            int IdAnaPers = Convert.ToInt32(dbmgr.GetOneData("SELECT IdAnaPers FROM Opzioni"));
            #endregion
            #region preparazione del dataset da inviare al server
            // One DataSet carries every uploaded table. Each GetDataSetMultiTable call fills it
            // under the name given as its last argument, so the service finds Struttur, Storico,
            // NuoveMan, StoOper and the rest by those names.
            DataSet ds = new();
            // Progress steps 1 to 12 cover the local queries, 13 to 40 the compression and the
            // service call, and 41 to 100 the reload. The values are written only when a dialog
            // was passed.
            if (Sdiag != null) Sdiag.percentage = 1;
            // Only Struttur rows flagged ToSync=1 are sent. The whole table is later deleted and
            // rebuilt from the Struttur table of the reply.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Struttur WHERE ToSync=1", "Struttur");
            // Each upload query is checked on its own, so the first failure stops the call. Item3
            // then carries dbmgr.LastQuery, and Item4 is empty because the service has not been
            // called yet.
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 2;
            // Storico rows sent are those with a negative Id whose F_Stato is not 3, and those
            // with a positive Id whose F_Stato is 3 or 5. For example, Id -4 at F_Stato 5 is sent,
            // Id -4 at F_Stato 3 is not, and Id 12 at F_Stato 4 is not.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Storico WHERE (Id < 0 AND F_Stato <> 3) OR (Id > 0 AND F_Stato = 5) OR (Id > 0 AND F_Stato = 3)", "Storico");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 3;
            // NuoveMan holds only the Ids of Storico rows with F_New=1. The reload writes F_New=2,
            // so rows reopened by the service do not show up here on the next run.
            dbmgr.GetDataSetMultiTable(ds, $"SELECT Id FROM Storico WHERE F_New= 1", "NuoveMan");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 4;
            // StoLav_Ope, StoLav_Crc, Resi, StoLavor, StoTipOp and StoFirme are sent only for
            // Storico rows at F_Stato=5. That is the same set the binary==2 branches delete
            // further down.
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdStorico, IdCodLavor, IdStoOper FROM StoLav_Ope WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)", "StoLav_Ope");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdStorico, IdCodLavor, IdCodRicam FROM StoLav_Crc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)", "StoLav_Crc");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            // Resi rows also need IdMagazzinoDa greater than -2, so a row with -2 or lower stays
            // local and is never sent.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Resi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5) AND IdMagazzinoDa > -2", "Resi");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdCodLavor, F_Do, F_ConsObbl, F_TipoDato, IdStorico, Valore, DataReg, OraReg, ValoreCont FROM StoLavor WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)", "StoLavor");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdTipOp, IdStorico, Qta FROM StoTipOp WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)", "StoTipOp");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdStorico, Ruolo, Firma, Nominativo FROM StoFirme WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)", "StoFirme");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 5;
            // StoOper, StoRicam and StoMiCo use F_Stato > 3 instead of = 5. A Storico row at
            // F_Stato 4 therefore contributes rows here even though its StoLavor rows were not
            // sent.
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdAnaPers, OreEff, IdStorico, F_Esterno, F_Resp FROM StoOper WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato > 3)", "StoOper");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 6;
            dbmgr.GetDataSetMultiTable(ds, "SELECT IdCodRicam, Codice, QtaEff, IdStorico FROM StoRicam WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato > 3) ", "StoRicam");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 7;
            // F_Server=0 limits the upload to StoMiCo rows written on the device. Rows inserted
            // during the reload get F_Server=1, so they are never sent back.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM StoMiCo WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato > 3) AND F_Server=0", "StoMiCo");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 8;
            // StoDoc rows go with Storico rows whose F_Stato is above 3, and also with negative-Id
            // rows whose F_Stato is below 3. A negative-Id row at exactly 3 contributes no StoDoc
            // rows.
            dbmgr.GetDataSetMultiTable(ds, "SELECT StoDoc.* FROM StoDoc INNER JOIN Storico ON StoDoc.IdStorico = Storico.Id WHERE Storico.F_Stato > 3 OR (Storico.F_Stato < 3 AND Storico.Id < 0)", "StoDoc");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 9;
            // StoSosp rows are sent only for negative-Id Storico rows whose F_Stato is above 3.
            dbmgr.GetDataSetMultiTable(ds, $"SELECT StoSosp.* FROM StoSosp INNER JOIN Storico ON StoSosp.IdStorico = Storico.Id WHERE Storico.F_Stato > 3 AND Storico.Id < 0", "StoSosp");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 10;
            // Registrazioni rows with an empty Valore or Data are left out. The binary==2 branches
            // later delete exactly the rows this condition selects.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Registrazioni WHERE Valore <> '' AND Data <> '' ", "Registrazioni");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            // StoStrut, the four Ritiri tables and Prelievi are sent whole, with no filter.
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM StoStrut", "StoStrut");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Ritiri", "Ritiri");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Ritiri_CER", "Ritiri_CER");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Ritiri_CONT", "Ritiri_CONT");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Ritiri_PITT", "Ritiri_PITT");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            dbmgr.GetDataSetMultiTable(ds, "SELECT * FROM Prelievi", "Prelievi");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            // Only one Opzioni column is sent. After a successful reload it is set to NULL
            // together with a second Opzioni column.
            dbmgr.GetDataSetMultiTable(ds, "SELECT TelegramId FROM Opzioni", "Opzioni");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 11;
            #endregion
            #region estrapolazione dei manuali in sospeso per identificare dalla tabella storico
            // Selects Storico rows at F_Stato 3 with a positive Id, except those where the local
            // user has a StoOper row with F_Resp=0. IdAnaPers is joined into the SQL text as an
            // integer. The Ids go to the service as a string array, not as a DataSet table.
            DataSet sos = dbmgr.GetDataSet($"SELECT Id FROM Storico WHERE F_Stato = 3 AND Id > 0 AND Id NOT IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            if (Sdiag != null) Sdiag.percentage = 12;
            // An empty list is passed when the query returns no table or no rows, so the service
            // always receives an array, possibly of length zero.
            List<string> SosMan = new();
            if (sos != null && sos.Tables.Count > 0 && sos.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in sos.Tables[0].Rows)
                {
                    SosMan.Add(Convert.ToString(dr["Id"]));
                }
            }
            if (dbmgr.HasError)
            {
                return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, "");
            }
            #endregion
            #region sincronizza
            if (Sdiag != null) Sdiag.percentage = 13;
            // Records whether BeginTrans has run. On an exception the catch block then rolls back
            // only when a transaction was opened, unless dbmgr already reports an error.
            bool transOpen = false;
            try
            {
                // Selects the binary form for the DataSet's serialisation before it is handed to
                // Global.Compress. The reply is turned back into a DataSet by Global.DSDecompress.
                ds.RemotingFormat = SerializationFormat.Binary;
                byte[] dati = migapp.Global.Compress(ds);
                if (Sdiag != null) Sdiag.percentage = 20;
                // The service receives the database number, the credentials, the compressed upload
                // and the Id list, and writes binary and result through ref.
                byte[] returnbytes = servizio.Sincronizza(GDatabase, GUsername, GPassword, dati, SosMan.ToArray(), ref binary, ref result);
                if (Sdiag != null) Sdiag.percentage = 40;
                // A null reply and a reply that decompresses to null take separate paths, but both
                // share the binary==2 purge of F_Stato=5 records.
                if (returnbytes != null)
                {
                    #region decompress e aggiornamento tabelle
                    // DSDecompress may yield null. That case is handled after the reload block by
                    // the binary==2 test, with the transaction already open.
                    DataSet ret = Global.DSDecompress(returnbytes);
                    if (Sdiag != null) Sdiag.percentage = 41;
                    // Every change from here to the commit belongs to one transaction. A failure
                    // at any table leaves the local database as it was before the reload started.
                    dbmgr.BeginTrans();
                    transOpen = true;
                    // Every table named below must exist in the reply. A missing one is returned
                    // as null by the Tables indexer, and the resulting exception lands in the
                    // catch block, which rolls back.
                    if (ret != null)
                    {
                        #region aggiornamenti server
                        //aggiorna lo stato dei manuali che si sono chiusi nel server
                        foreach (DataRow dr in ret.Tables["ToChangeStatus"].Rows)
                        {
                            // Server-side status changes are applied first. They move rows into or
                            // out of F_Stato 3, and that decides which local rows survive the
                            // filtered deletes that follow. A row changed here from 3 to 5 is
                            // later deleted together with its children.
                            dbmgr.Execute("UPDATE Storico SET F_Stato=" + dr["F_Stato"].ToString() + " WHERE Id=" + dr["Id"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        // Becomes true as soon as any of ToOpenLavor, ToOpenMan or ToOpenStoMiCo
                        // has a row. It selects the odd return codes 1 and 3.
                        bool hasNewOrders = false;
                        //aggiorna i manuali e/o la misura contatori aperti nel server
                        foreach (DataRow dr in ret.Tables["ToOpenLavor"].Rows)
                        {
                            hasNewOrders = true;
                            // Reopening sets F_Stato=3 and F_New=2, which keeps the row through
                            // the later deletes of rows not at 3, unless the local user has a
                            // StoOper row with F_Resp=0 on it. For a positive Id, the message is
                            // stored on the StoLavor line with the matching IdCodLavor; a negative
                            // Id gets only the status change.
                            dbmgr.Execute("UPDATE Storico SET F_Stato=3, F_New=2 WHERE Id=" + dr["Id"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                            if (Convert.ToInt32(dr["Id"]) > 0)
                            {
                                dbmgr.Execute("UPDATE StoLavor SET Message='" + Extensions.ToSql(dr["Message"].ToString()) + "' WHERE IdStorico=" + dr["Id"] + " AND IdCodLavor=" + dr["IdCodLavor"]);
                                if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                            }
                        }
                        foreach (DataRow dr in ret.Tables["ToOpenMan"].Rows)
                        {
                            hasNewOrders = true;
                            // ToOpenMan stores its Message on the Storico row itself, passing it
                            // through Extensions.ToSql before placing it between quotes.
                            dbmgr.Execute("UPDATE Storico SET F_Stato=3, F_New=2, Message='" + Extensions.ToSql(dr["Message"].ToString()) + "' WHERE Id=" + dr["Id"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        foreach (DataRow dr in ret.Tables["ToOpenStoMiCo"].Rows)
                        {
                            hasNewOrders = true;
                            // ToOpenStoMiCo rows point to Storico through IdStorico rather than
                            // Id. For positive Ids, the message lands on the StoMiCo row that
                            // matches IdStorico, IdMiCo and F_Conta together.
                            dbmgr.Execute("UPDATE Storico SET F_Stato=3, F_New=2 WHERE Id=" + dr["IdStorico"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                            if (Convert.ToInt32(dr["IdStorico"]) > 0)
                            {
                                dbmgr.Execute("UPDATE StoMiCo SET Message='" + Extensions.ToSql(dr["Message"].ToString()) + "' WHERE IdStorico=" + dr["IdStorico"] + " AND IdMiCo=" + dr["IdMiCo"] + " AND F_Conta=" + dr["F_Conta"]);
                                if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                            }
                        }
                        if (Sdiag != null) Sdiag.percentage = 42;
                        //aggiorna la tabella "Struttur"
                        dbmgr.Execute("DELETE FROM Struttur");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Struttur is emptied and rebuilt entirely from the reply. The reply's
                        // CodTipStrut and DescTipStrut columns are stored as CodTipStr and
                        // DescrTipStr. Codice is cast straight to string, so a DBNull value throws
                        // and ends in the catch block.
                        foreach (DataRow dr in ret.Tables["Struttur"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Struttur (Id, Codice, Descrizione, Nota, F_Figlio, PathId, CodTipStr, DescrTipStr, Padre, TAG, CodUbicazio) " +
                                "VALUES (" + dr["Id"] + ",'" + Extensions.ToSql((string)dr["Codice"]) + "','" + Extensions.ToSql(dr["Descrizione"].ToString()) + "','" + Extensions.ToSql(dr["Nota"].ToString()) + "'," + dr["F_Figlio"] + ",'" + Extensions.ToSql(dr["PathId"].ToString()) + "','" + Extensions.ToSql(dr["CodTipStrut"].ToString()) + "','" + Extensions.ToSql(dr["DescTipStrut"].ToString()) + "'," + dr["Padre"] + ",'" + Extensions.ToSql(dr["TAG"].ToString()) + "','" + Extensions.ToSql(dr["CodUbicazio"].ToString()) + "') ");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 60;
                        //aggiorna la tabella "StoStrut"
                        dbmgr.Execute("DELETE FROM StoStrut");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["StoStrut"].Rows)
                        {
                            // A null F_Do becomes the bare SQL word Null, so the column gets a
                            // database null rather than text; any other value is inserted
                            // unquoted.
                            string F_Do = "";
                            if (dr.IsNull("F_Do"))
                            {
                                F_Do = "Null";
                            }
                            else
                            {
                                F_Do = dr["F_Do"].ToString();
                            }
                            dbmgr.Execute("INSERT INTO StoStrut (IdStruttur, IdStorico, F_Do) " +
                                "VALUES (" + dr["IdStruttur"] + "," + dr["IdStorico"] + "," + F_Do + ") ");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 63;
                        //aggiorna la tabella "RowScTcn"
                        dbmgr.Execute("DELETE FROM RowScTcn");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // RowScTcn is rebuilt whole. Label and Testo are quoted after
                        // Extensions.ToSql, while IdStruttur and NRiga go in as bare values.
                        foreach (DataRow dr in ret.Tables["RowScTcn"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO RowScTcn (IdStruttur, NRiga, Label, Testo) " +
                                " VALUES (" + dr["IdStruttur"] + "," + dr["NRiga"] + ",'" + Extensions.ToSql(dr["Label"].ToString()) + "','" + Extensions.ToSql(dr["Testo"].ToString()) + "') ");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 65;
                        //aggiorna la tabella "Priorita"
                        dbmgr.Execute("DELETE FROM Priorita");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Priorita, Richiede, MGuasti and CsGuasti share one pattern: delete all
                        // rows, then insert Id, Codice and Descrizione for each row of the reply.
                        // An empty table in the reply leaves the local table empty.
                        foreach (DataRow dr in ret.Tables["Priorita"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Priorita (Id, Codice, Descrizione) VALUES (" + dr["Id"] + ", '" + Extensions.ToSql(dr["Codice"].ToString()) + "', '" + Extensions.ToSql(dr["Descrizione"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiorna la tabella "Enti richiedenti"
                        dbmgr.Execute("DELETE FROM Richiede");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["Richiede"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Richiede (Id, Codice, Descrizione) VALUES (" + dr["Id"] + ", '" + Extensions.ToSql(dr["Codice"].ToString()) + "', '" + Extensions.ToSql(dr["Descrizione"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 66;
                        //aggiorna la tabella "Guasti"
                        dbmgr.Execute("DELETE FROM MGuasti");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["MGuasti"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO MGuasti (Id, Codice, Descrizione) VALUES (" + dr["Id"] + ", '" + Extensions.ToSql(dr["Codice"].ToString()) + "', '" + Extensions.ToSql(dr["Descrizione"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 67;
                        //aggiorna la tabella "CsGuasti"
                        dbmgr.Execute("DELETE FROM CsGuasti");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["CsGuasti"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO CsGuasti (Id, Codice, Descrizione) VALUES (" + dr["Id"] + ", '" + Extensions.ToSql(dr["Codice"].ToString()) + "', '" + Extensions.ToSql(dr["Descrizione"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 68;
                        //aggiornamento della tabella "StoSosp"
                        dbmgr.Execute("DELETE FROM StoSosp WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // The StoSosp delete runs before StoOper is reloaded, so its IdAnaPers
                        // subquery reads the operator rows as they were before the sync. It keeps
                        // suspensions only for rows still at F_Stato 3 where the user has no
                        // StoOper row with F_Resp=0. Example: a row reopened at 3 where the user's
                        // StoOper row has F_Resp=1 keeps its suspensions; the same row with
                        // F_Resp=0 loses them.
                        foreach (DataRow dr in ret.Tables["StoSosp"].Rows)
                        {
                            // DataInizio is cast directly to DateTime, so every returned row must
                            // carry it. DataFine may be null and is then written as NULL. Both
                            // dates are formatted as yyyy-MM-dd HH:mm:ss inside quotes.
                            DateTime DataIni = (DateTime)dr["DataInizio"];
                            string DataInizio = "'" + DataIni.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                            string DataFine = "NULL";
                            if (!dr.IsNull("DataFine"))
                            {
                                DataFine = "'" + ((DateTime)dr["DataFine"]).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                            }
                            dbmgr.Execute("INSERT INTO StoSosp (IdStorico, IdCausaliS, DataIni, DataFin) VALUES (" + dr["IdStorico"] + ", " + dr["IdCausaliS"] + ", " + DataInizio + ", " + DataFine + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 69;
                        //aggiornamento della tabella "StoLav_Ope"
                        dbmgr.Execute("DELETE FROM StoLav_Ope WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // StoLav_Ope uses the same filtered delete as StoSosp and then inserts the
                        // three link columns as returned.
                        foreach (DataRow dr in ret.Tables["StoLav_Ope"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO StoLav_Ope (IdStorico, IdCodLavor, IdStoOper) VALUES (" + dr["IdStorico"] + ", " + dr["IdCodLavor"] + ", " + dr["IdStoOper"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiornamento della tabella "Resi"
                        dbmgr.Execute("DELETE FROM Resi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Resi uses the same filter. Qta goes through Extensions.ToNum and is
                        // inserted unquoted.
                        foreach (DataRow dr in ret.Tables["Resi"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Resi (IdCodRicam, IdStorico, IdMagazzinoDa, IdMagazzinoA, Qta) VALUES (" + dr["IdCodRicam"] + ", " + dr["IdStorico"] + ", " + dr["IdMagazzinoDa"] + ", " + dr["IdMagazzinoA"] + ", " + Extensions.ToNum(dr["Qta"].ToString()) + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiornamento della tabella "StoLavor"
                        dbmgr.Execute("DELETE FROM StoLavor WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // In the StoLavor reply, UniId becomes the local Id and the reply's Id
                        // becomes IdCodLavor. The columns read for the value depend on F_TipoDato,
                        // so the reply must carry the columns used by each type present.
                        foreach (DataRow dr in ret.Tables["StoLavor"].Rows)
                        {
                            string Reading = "";
                            string CodMisCont = "";
                            string UMisCont = "";
                            // Defaults for a row that is neither a measure with a linked counter
                            // nor a counter: IdContAss -1, empty CodContAss and NULL ValoreCont.
                            // Reading stays empty for any type other than 2 or 3 and is turned
                            // into NULL below.
                            string IdRegCollegato = "-1";
                            string CodiceRegCollegato = "";
                            string ValoreCont = "NULL";
                            int TipoDato = Convert.ToInt32(dr["F_TipoDato"]);
                            // Type 2 takes its value from Valore, together with CodMisura and
                            // UMMisura. If IdContAss is not empty, the linked counter's Id, its
                            // code and, when present, ValoreCont are copied too. Type 3 takes
                            // Lettura with CodContatore and UMConta.
                            if (TipoDato == 2) //misura
                            {
                                Reading = Extensions.ToNum(Convert.ToString(dr["Valore"]));
                                CodMisCont = Convert.ToString(dr["CodMisura"]);
                                UMisCont = Convert.ToString(dr["UMMisura"]);
                                if (dr["IdContAss"].ToString() != "")
                                {
                                    IdRegCollegato = dr["IdContAss"].ToString();
                                    CodiceRegCollegato = dr["CodContAss"].ToString();
                                    if (dr["ValoreCont"].ToString() != "")
                                    {
                                        ValoreCont = Extensions.ToNum(dr["ValoreCont"].ToString());
                                    }
                                }
                            }
                            else if (TipoDato == 3) //contatore
                            {
                                Reading = Extensions.ToNum(Convert.ToString(dr["Lettura"]));
                                CodMisCont = Convert.ToString(dr["CodContatore"]);
                                UMisCont = Convert.ToString(dr["UMConta"]);
                            }
                            // An empty reading becomes NULL, so the unquoted slot in the INSERT is
                            // still valid SQL.
                            if (Reading == "")
                            {
                                Reading = "NULL";
                            }
                            // Text here is escaped with Global.TxtToSql rather than
                            // Extensions.ToSql. An empty F_Do becomes NULL, and UMisCont is stored
                            // in CodUM. Codice is cast to string, so a DBNull value throws into
                            // the catch block.
                            dbmgr.Execute("INSERT INTO StoLavor (Id, IdCodLavor, Codice, Descrizione, Nota, F_TipoDato, Componente, Pos, IdStorico, F_Do, Valore, CodUM, CodMisCont, IdContAss, CodContAss, ValoreCont, F_ConsObbl) " +
                                "VALUES (" + dr["UniId"] + "," + dr["Id"] + ", '" + Global.TxtToSql((string)dr["Codice"])
                                + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', '" + Global.TxtToSql(dr["Nota"].ToString()) + "'," + dr["F_TipoDato"]
                                + ", '" + Global.TxtToSql(dr["Componente"].ToString()) + "', " + dr["Pos"] + ", " + dr["IdStorico"] + ", " + (dr["F_Do"].ToString() == "" ? "NULL" : dr["F_Do"])
                                + ", " + Reading + ",'" + Global.TxtToSql(UMisCont) + "', '" + Global.TxtToSql(CodMisCont) + "'," + IdRegCollegato + ", '" + Global.TxtToSql(CodiceRegCollegato) + "'," + ValoreCont
                                + "," + dr["F_ConsObbl"] + ")");

                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiornamento della tabella "StoTipOp"
                        dbmgr.Execute("DELETE FROM StoTipOp WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // StoTipOp is deleted with the same filter as the other child tables. Rows
                        // are re-inserted only after two extra checks, made against local Storico
                        // as it stands before its own reload.
                        foreach (DataRow dr in ret.Tables["StoTipOp"].Rows)
                        {
                            // Qta is NULL when empty; otherwise it is inserted as its raw text,
                            // without Extensions.ToNum.
                            string Qta = "NULL";
                            if (!string.IsNullOrEmpty(dr["Qta"].ToString()))
                            {
                                Qta = dr["Qta"].ToString();
                            }
                            // A row is skipped when its Storico row exists locally at F_Stato 3. A
                            // missing row (null) or any other state lets it through. Example:
                            // IdStorico 12 at F_Stato 5 passes, while IdStorico 12 at F_Stato 3
                            // does not.
                            object stato = dbmgr.GetOneData("SELECT F_Stato FROM Storico WHERE Id=" + dr["IdStorico"]);
                            if (stato == null || Convert.ToString(stato) != "3")
                            {
                                // The insert happens only if no StoTipOp row yet has the same
                                // IdTipOp and IdStorico, so a pair that survived the filtered
                                // delete is not written twice.
                                object count = dbmgr.GetOneData("SELECT COUNT(*) FROM StoTipOp WHERE IdTipOp=" + dr["IdTipOp"] + " AND IdStorico=" + dr["IdStorico"]);
                                if (count == null || Convert.ToString(count).Equals("0"))
                                {
                                    dbmgr.Execute("INSERT INTO StoTipOp (IdTipOp, Codice, Descrizione, IdStorico, Qta) VALUES (" + dr["IdTipOp"] + ", '" + Global.TxtToSql((string)dr["Codice"]) + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', " + dr["IdStorico"] + "," + Qta + ")");
                                    if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                                }
                            }
                        }
                        if (Sdiag != null) Sdiag.percentage = 70;
                        //aggiornamento della tabella "StoMiCo"
                        dbmgr.Execute("DELETE FROM StoMiCo WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // StoMiCo rows are rebuilt from the reply after the same filtered delete.
                        // Each one is marked F_Server=1, so the upload query never picks it up
                        // again.
                        foreach (DataRow dr in ret.Tables["StoMiCo"].Rows)
                        {
                            // Text columns are wrapped in quotes after Extensions.ToSql, numeric
                            // ones are left bare, and the five optional columns start as the word
                            // NULL.
                            string IdMiCo = dr["IdMiCo"].ToString();
                            string IdStorico = dr["IdStorico"].ToString();
                            string Codice = "'" + Extensions.ToSql(dr["Codice"].ToString()) + "'";
                            string Descrizione = "'" + Extensions.ToSql(dr["Descrizione"].ToString()) + "'";
                            string F_Conta = dr["F_Conta"].ToString();
                            string UMis = "'" + Extensions.ToSql(dr["UMis"].ToString()) + "'";
                            string CodiceContAss = "'" + Extensions.ToSql(dr["CodiceContAss"].ToString()) + "'";
                            string DescrizioneContAss = "'" + Extensions.ToSql(dr["DescrizioneContAss"].ToString()) + "'";
                            string UMisContAss = "'" + Extensions.ToSql(dr["UMisContAss"].ToString()) + "'";
                            string DataReg = "NULL";
                            string Valore = "NULL";
                            string IdReg = "NULL";
                            string IdContAss = "NULL";
                            string ValoreContAss = "NULL";
                            // An optional column is filled only when it is neither DBNull nor an
                            // empty string. DataReg goes through Extensions.ToSQLDate and is
                            // quoted. Valore and ValoreContAss go through Extensions.ToNum, and
                            // IdReg and IdContAss are copied as they are.
                            if (!dr.IsNull("DataReg") && !string.IsNullOrEmpty(dr["DataReg"].ToString()))
                            {
                                DataReg = "'" + Extensions.ToSQLDate(Convert.ToDateTime(dr["DataReg"])) + "'";
                            }
                            if (!dr.IsNull("Valore") && !string.IsNullOrEmpty(dr["Valore"].ToString()))
                            {
                                Valore = Extensions.ToNum(dr["Valore"].ToString());
                            }
                            if (!dr.IsNull("IdReg") && !string.IsNullOrEmpty(dr["IdReg"].ToString()))
                            {
                                IdReg = dr["IdReg"].ToString();
                            }
                            if (!dr.IsNull("IdContAss") && !string.IsNullOrEmpty(dr["IdContAss"].ToString()))
                            {
                                IdContAss = dr["IdContAss"].ToString();
                            }
                            if (!dr.IsNull("ValoreContAss") && !string.IsNullOrEmpty(dr["ValoreContAss"].ToString()))
                            {
                                ValoreContAss = Extensions.ToNum(dr["ValoreContAss"].ToString());
                            }
                            dbmgr.Execute("INSERT INTO StoMiCo (IdMiCo, IdStorico, Codice, Descrizione, F_Conta, UMis, CodiceContAss, DescrizioneContAss, UMisContAss, DataReg, Valore, IdReg, IdContAss, ValoreContAss, F_Server) VALUES (" + IdMiCo + ", " + IdStorico + ", " + Codice + ", " + Descrizione + "," + F_Conta + "," + UMis + "," + CodiceContAss + "," + DescrizioneContAss + "," + UMisContAss + "," + DataReg + "," + Valore + "," + IdReg + "," + IdContAss + "," + ValoreContAss + ", 1)");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 71;
                        //aggiornamento della tabella DocLavor
                        dbmgr.Execute("DELETE FROM DocLavor");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // DocLavor is replaced whole. FileBinary is read with ToString and stored
                        // as quoted text through Global.TxtToSql, so the reply must deliver it in
                        // text form.
                        foreach (DataRow dr in ret.Tables["DocLavor"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO DocLavor (IdCodLavor, Pos, Descrizione, FileBinary) " +
                                "VALUES (" + dr["IdCodLavor"] + ", " + dr["Pos"] + ", '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', '" + Global.TxtToSql(dr["FileBinary"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 72;
                        //aggiornamento della tabella StoDoc
                        foreach (DataRow dr in ret.Tables["ToUpdate"].Rows)
                        {
                            // Moves local StoDoc rows from IdOld to IdNew as listed in ToUpdate,
                            // before the delete below and before Storico is rebuilt. Example: a
                            // document stored under IdStorico -7 with a ToUpdate row of IdOld -7
                            // and IdNew 310 ends up under 310.
                            dbmgr.Execute("UPDATE StoDoc SET IdStorico=" + dr["IdNew"] + " WHERE IdStorico=" + dr["IdOld"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiorna la tabella "StoDoc"
                        dbmgr.Execute("DELETE FROM StoDoc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        // StoDoc rows of records at F_Stato 5 are dropped. No StoDoc table is read
                        // from the reply, so documents of other records stay as they are.
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        if (Sdiag != null) Sdiag.percentage = 73;
                        //aggiornamento della tabella StoRicam
                        dbmgr.Execute("DELETE FROM StoRicam WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3) OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // For StoRicam, UniId becomes Id and the reply's Id becomes IdCodRicam.
                        // DescUM is stored as DescrUM and DescCostr as NomeCostr, and IdMagDef
                        // goes through Global.NumberDbNull.
                        foreach (DataRow dr in ret.Tables["StoRicam"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO StoRicam (Id, IdCodRicam, Codice, Descrizione, CodUM, DescrUM, CodUbicMag, DescUbicMag, CodCostr, NomeCostr, Pos, IdStorico, IdMagDef) " +
                                "VALUES (" + dr["UniId"] + "," + dr["Id"] + ", '" + Global.TxtToSql(dr["Codice"].ToString()) + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', '" + Global.TxtToSql(dr["CodUM"].ToString()) + "','" + Global.TxtToSql(dr["DescUM"].ToString()) + "', '" + Global.TxtToSql(dr["CodUbicMag"].ToString()) + "', '" + Global.TxtToSql(dr["DescUbicMag"].ToString()) + "', '" + Global.TxtToSql(dr["CodCostr"].ToString()) + "', '" + Global.TxtToSql(dr["DescCostr"].ToString()) + "', " + dr["Pos"] + ", " + dr["IdStorico"] + "," + Global.NumberDbNull(dr["IdMagDef"]) + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM StoLav_Crc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // StoLav_Crc is the last child table cleared with the Storico and StoOper
                        // filter. Like the others, it must run before Storico and StoOper are
                        // replaced, or the subqueries would read the reply's rows.
                        foreach (DataRow dr in ret.Tables["StoLav_Crc"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO StoLav_Crc (IdStorico, IdCodLavor, IdCodRicam) VALUES (" + dr["IdStorico"] + ", " + dr["IdCodLavor"] + ", " + dr["IdCodRicam"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 80;
                        //aggiorna la tabella "TipOpera"
                        dbmgr.Execute("DELETE FROM TipOpera");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // TipOpera is replaced whole. Codice is cast to string, so a DBNull value
                        // ends in the catch block.
                        foreach (DataRow dr in ret.Tables["TipOpera"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO TipOpera (Id, Codice, Descrizione) VALUES (" + dr["Id"] + ", '" + Global.TxtToSql((string)dr["Codice"]) + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 85;
                        //aggiorna la tabella "Storico"
                        dbmgr.Execute("DELETE FROM Storico WHERE F_Stato <> 3 OR Id IN(SELECT Storico.Id FROM StoOper INNER JOIN Storico ON Storico.Id = StoOper.IdStorico WHERE StoOper.IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // The Storico delete keeps only rows still at F_Stato 3 where the local
                        // user has no StoOper row with F_Resp=0. The child-table deletes above
                        // used the same kind of filter, so the children of the rows removed here
                        // are already gone. Every Storico row of the reply is then inserted.
                        foreach (DataRow dr in ret.Tables["Storico"].Rows)
                        {
                            // Each DateTime from the server is split into a yyyyMMdd date and an
                            // HHmm time. Dates go in quoted and default to an empty string. Most
                            // times go in unquoted and default to the bare word null, while COraI
                            // and COraF are quoted and default to an empty string.
                            string DataRic = !dr.IsNull("DataRichiesta") ? ((DateTime)dr["DataRichiesta"]).ToString("yyyyMMdd") : "";
                            string OraRic = !dr.IsNull("DataRichiesta") ? ((DateTime)dr["DataRichiesta"]).ToString("HHmm") : "null";
                            string DataConf = !dr.IsNull("DataConferma") ? ((DateTime)dr["DataConferma"]).ToString("yyyyMMdd") : "";
                            string OraConf = !dr.IsNull("DataConferma") ? ((DateTime)dr["DataConferma"]).ToString("HHmm") : "null";
                            string InizioPrev = !dr.IsNull("DataInizioPrev") ? ((DateTime)dr["DataInizioPrev"]).ToString("yyyyMMdd") : "";
                            string OraInizioPrev = !dr.IsNull("DataInizioPrev") ? ((DateTime)dr["DataInizioPrev"]).ToString("HHmm") : "null";
                            string FinePrev = !dr.IsNull("DataFinePrev") ? ((DateTime)dr["DataFinePrev"]).ToString("yyyyMMdd") : "";
                            string OraFinePrev = !dr.IsNull("DataFinePrev") ? ((DateTime)dr["DataFinePrev"]).ToString("HHmm") : "null";
                            string DataI = !dr.IsNull("DataInizio") ? ((DateTime)dr["DataInizio"]).ToString("yyyyMMdd") : "";
                            string COraI = !dr.IsNull("DataInizio") ? ((DateTime)dr["DataInizio"]).ToString("HHmm") : "";
                            string DataF = !dr.IsNull("DataFine") ? ((DateTime)dr["DataFine"]).ToString("yyyyMMdd") : "";
                            string COraF = !dr.IsNull("DataFine") ? ((DateTime)dr["DataFine"]).ToString("HHmm") : "";
                            string InizioEff = !dr.IsNull("DataInizioEff") ? ((DateTime)dr["DataInizioEff"]).ToString("yyyyMMdd") : "";
                            string OraInizioEff = !dr.IsNull("DataInizioEff") ? ((DateTime)dr["DataInizioEff"]).ToString("HHmm") : "null";
                            // Names differ between reply and table: F_TipPreve goes to F_TipPrev,
                            // DescTemplPre to DescrTemplPre, IdRichied to IdEnteRichiedente and
                            // IdGuasto to IdModoGuas. A null F_Aggrega becomes 0. DataApprov is
                            // quoted as yyyy-MM-dd HH:mm:ss or written as NULL.
                            dbmgr.Execute("INSERT INTO Storico (Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, F_TipPrev, CodTemplPre, DescrTemplPre, DataRic, OraRic, UidRic, NomeRic, DataConf, OraConf, UidConf, InizioPrev, FinePrev, OraInizioPrev, OraFinePrev, IdPriorita, IdEnteRichiedente, IdCsGuasto, IdModoGuas, NotaRic, CDataI, COraI, CDataF, COraF, InizioEff, OraInizioEff, F_New, F_Isp, IdTemplPre, F_Aggrega, Campione, Completamento, F_FermoMEff, FermoEff, F_Sospeso, ValUltRilevaz, DataUltRilevaz, UMis,  NotaConf, F_Approvato, DataApprov, NoteApprov, F_Validazione, F_ProgDaApprovare, F_ProgApprovata) " +
                                "VALUES (" + dr["Id"] + ",'" + Global.TxtToSql((string)dr["RifAlfDoc"]) + "'," + dr["RifNumDoc"] + "," + dr["IdStruttur"] + "," + dr["F_Stato"] + "," + dr["F_TipMan"] + "," + Global.NumberDbNull(dr["F_TipPreve"]) + ",'" + Global.TxtToSql(dr["CodTemplPre"].ToString()) + "','" + Global.TxtToSql(dr["DescTemplPre"].ToString()) + "','" + DataRic + "'," + OraRic + ",'" + Global.TxtToSql(dr["UidRic"].ToString()) + "','" + Global.TxtToSql(dr["NomeRic"].ToString()) + "','" + DataConf + "'," + OraConf + ",'" + Global.TxtToSql(dr["UidConf"].ToString()) + "','" + InizioPrev + "','" + FinePrev + "'," + OraInizioPrev + "," + OraFinePrev + "," + Global.NumberDbNull(dr["IdPriorita"]) + "," + Global.NumberDbNull(dr["IdRichied"]) + "," + Global.NumberDbNull(dr["IdCsGuasto"]) + "," + Global.NumberDbNull(dr["IdGuasto"]) + ",'" + Global.TxtToSql(dr["NotaRic"].ToString()) + "','" + DataI + "', '" + COraI + "','" + DataF + "','" + COraF + "','" + InizioEff + "'," + OraInizioEff + "," + dr["F_New"] + "," + dr["F_Isp"] + "," + (dr.IsNull("IdTemplPre") ? "NULL" : dr["IdTemplPre"]) + "," + (dr.IsNull("F_Aggrega") ? "0" : dr["F_Aggrega"]) + "," + (dr.IsNull("Campione") ? "NULL" : dr["Campione"]) + "," + (dr.IsNull("Completamento") ? "NULL" : dr["Completamento"]) + "," + dr["F_FermoMEff"] + "," + Global.NumberDbNull(dr["FermoEff"]) + ", " + dr["F_Sospeso"] + "," + Global.NumberDbNull(dr["ValUltRilevaz"]) + ", " + (dr.IsNull("DataUltRilevaz") ? "NULL" : dr["DataUltRilevaz"]) + "," + (dr.IsNull("UMis") ? "NULL" : ("'" + Global.TxtToSql(dr["UMis"].ToString()) + "'")) + ", '" + Global.TxtToSql(dr["NotaConf"].ToString()) + "'," + dr["F_Approvato"] + "," + (dr.IsNull("DataApprov") ? "NULL" : ("'" + Convert.ToDateTime(dr["DataApprov"]).ToString("yyyy-MM-dd HH:mm:ss") + "'")) + ",'" + Extensions.ToSql(dr["NoteApprov"].ToString()) + "', " + dr["F_Validazione"] + ", " + dr["F_ProgDaApprovare"] + ", " + dr["F_ProgApprovata"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        foreach (DataRow dr in ret.Tables["ToDelete"].Rows)
                        {
                            // The F_Stato = 3 condition limits each ToDelete removal to rows at
                            // that state. Only such rows could have survived the delete above,
                            // besides rows the reply just inserted at 3.
                            dbmgr.Execute("DELETE FROM STORICO WHERE F_Stato = 3 AND Id = " + dr["Id"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 95;
                        //aggiornamento dei manuali chiusi prelevati e non chiusi (non validati)
                        bool notvalidated = false;
                        foreach (DataRow dr in ret.Tables["NotValidated"].Rows)
                        {
                            notvalidated = true;
                            // Each NotValidated row sets F_New=2 and the service's message on the
                            // Storico row named by IdStorico. Any row in this table makes
                            // notvalidated true, which selects return codes 2 or 3.
                            dbmgr.Execute("UPDATE Storico SET F_New=2, Message='" + Extensions.ToSql(dr["Message"].ToString()) + "' WHERE Id=" + dr["IdStorico"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        //aggiornamento della tabella dei tecnici operanti sui manuali
                        dbmgr.Execute("DELETE FROM StoOper WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3)  OR (IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Unlike the child deletes above, this StoOper delete runs after Storico
                        // was rebuilt, so its subquery reads the rows from the reply. It also
                        // removes every row of the local user with F_Resp=0, whatever the record.
                        // All StoOper rows of the reply are then inserted, with UniId as Id and
                        // the reply's Id as IdAnaPers.
                        foreach (DataRow dr in ret.Tables["StoOper"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO StoOper (Id, IdAnaPers, Matricola, Nome, Cognome, CodForni, DescForni, IdStorico, Pos, F_Esterno, F_Resp) " +
                                "VALUES (" + dr["UniId"] + "," + dr["Id"] + ", '" + Global.TxtToSql((string)dr["Matricola"]) + "', '" + Global.TxtToSql(dr["Nome"].ToString()) + "', '" + Global.TxtToSql(dr["Cognome"].ToString()) + "','" + Global.TxtToSql((string)dr["CodForni"]) + "', '" + Global.TxtToSql(dr["DescForni"].ToString()) + "', " + dr["IdStorico"] + ", " + dr["Pos"] + ", " + dr["F_Esterno"] + ", " + dr["F_Resp"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        if (Sdiag != null) Sdiag.percentage = 99;
                        //aggiornamento della tabella "Registrazioni"
                        dbmgr.Execute("DELETE FROM Registrazioni");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Registrazioni is replaced whole. Blank optional fields get defaults:
                        // IdContAss becomes -1 and CodContAss empty text, while MinVal, MaxVal,
                        // DescStruttur and TAGStruttur become NULL.
                        foreach (DataRow dr in ret.Tables["Registrazioni"].Rows)
                        {
                            string IdCont = string.IsNullOrWhiteSpace(dr["IdContAss"].ToString()) ? "-1" : dr["IdContAss"].ToString();
                            string CodCont = string.IsNullOrWhiteSpace(dr["CodContAss"].ToString()) ? "" : Global.TxtToSql(dr["CodContAss"].ToString());
                            string MinVal = string.IsNullOrWhiteSpace(dr["MinVal"].ToString()) ? "NULL" : Extensions.ToNum(dr["MinVal"].ToString());
                            string MaxVal = string.IsNullOrWhiteSpace(dr["MaxVal"].ToString()) ? "NULL" : Extensions.ToNum(dr["MaxVal"].ToString());
                            // DescStruttur and TAGStruttur carry their own quotes only when
                            // present, so a missing value is written as a real NULL, not as quoted
                            // text.
                            string DescrStruttur = string.IsNullOrWhiteSpace(dr["DescStruttur"].ToString()) ? "NULL" : "'" + Extensions.ToSql(dr["DescStruttur"].ToString()) + "'";
                            string TagStruttur = string.IsNullOrWhiteSpace(dr["TAGStruttur"].ToString()) ? "NULL" : "'" + Extensions.ToSql(dr["TAGStruttur"].ToString()) + "'";
                            dbmgr.Execute("INSERT INTO Registrazioni (Tipo, Id, IdStruttur, Codice, CodStruttur, TAG, IdContAss, CodContAss, MinVal, MaxVal, DescStruttur, TAGStruttur) " +
                                "VALUES (" + dr["Tipo"] + ", " + dr["Id"] + ", " + dr["IdStruttur"] + " ,'" + Global.TxtToSql((string)dr["Codice"]) + "', '" + Global.TxtToSql(dr["CodStruttur"].ToString()) + "', '" + Global.TxtToSql(Convert.ToString(dr["TAG"])) + "'," + IdCont + ",'" + CodCont + "', " + MinVal + ", " + MaxVal + ", " + DescrStruttur + ", " + TagStruttur + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM CER");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // CER is replaced whole. Qta and QtaRich pass through Extensions.ToNum,
                        // and F_Allarme is inserted bare.
                        foreach (DataRow dr in ret.Tables["CER"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO CER (Id, Codice, Descrizione, UnitaMis, Qta, F_Allarme, QtaRich) " +
                                "VALUES (" + dr["Id"] + ", '" + Global.TxtToSql(dr["Codice"].ToString()) + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', '" + Global.TxtToSql(dr["UnitaMis"].ToString()) + "', " + Extensions.ToNum(dr["Qta"].ToString()) + ", " + dr["F_Allarme"] + ", " + Extensions.ToNum(dr["QtaRich"].ToString()) + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Ritiri");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Ritiri uses the same date split as Storico, but here both the yyyyMMdd
                        // dates and the HHmm times are quoted and default to empty strings.
                        // CodAfoTrasp, CodAfoInter and CodAfoDest are stored as CodTrasp, CodInter
                        // and CodDest.
                        foreach (DataRow dr in ret.Tables["Ritiri"].Rows)
                        {
                            string DataEmiss = !dr.IsNull("DataEmissione") ? ((DateTime)dr["DataEmissione"]).ToString("yyyyMMdd") : "";
                            string OraEmiss = !dr.IsNull("DataEmissione") ? ((DateTime)dr["DataEmissione"]).ToString("HHmm") : "";
                            string DataConferma = !dr.IsNull("DataConferma") ? ((DateTime)dr["DataConferma"]).ToString("yyyyMMdd") : "";
                            string OraConferma = !dr.IsNull("DataConferma") ? ((DateTime)dr["DataConferma"]).ToString("HHmm") : "";
                            string DataProgr = !dr.IsNull("DataProgramma") ? ((DateTime)dr["DataProgramma"]).ToString("yyyyMMdd") : "";
                            string OraProgr = !dr.IsNull("DataProgramma") ? ((DateTime)dr["DataProgramma"]).ToString("HHmm") : "";
                            string DataInvio = !dr.IsNull("DataInvio") ? ((DateTime)dr["DataInvio"]).ToString("yyyyMMdd") : "";
                            string OraInvio = !dr.IsNull("DataInvio") ? ((DateTime)dr["DataInvio"]).ToString("HHmm") : "";
                            string DataRitiro = !dr.IsNull("DataRitiro") ? ((DateTime)dr["DataRitiro"]).ToString("yyyyMMdd") : "";
                            string OraRitiro = !dr.IsNull("DataRitiro") ? ((DateTime)dr["DataRitiro"]).ToString("HHmm") : "";
                            dbmgr.Execute("INSERT INTO Ritiri (Id, F_Stato, RifAlfDoc, RifNumDoc, CodTrasp, CodInter, CodDest, DataEmis, DataConf, DataProg, DataInvio, DataRitiro, OraEmis, OraConf, OraProg, OraInvio, OraRitiro, Nota) " +
                                "VALUES (" + dr["Id"] + ", " + dr["F_Stato"] + ", '" + Global.TxtToSql(dr["RifAlfDoc"].ToString()) + "', '" + Global.TxtToSql(dr["RifNumDoc"].ToString()) + "', '" + Global.TxtToSql(dr["CodAfoTrasp"].ToString()) + "', '" + Global.TxtToSql(dr["CodAfoInter"].ToString()) + "', '" + Global.TxtToSql(dr["CodAfoDest"].ToString()) + "', '" + DataEmiss + "', '" + DataConferma + "', '" + DataProgr + "', '" + DataInvio + "', '" + DataRitiro + "', '" + OraEmiss + "', '" + OraConferma + "', '" + OraProgr + "', '" + OraInvio + "', '" + OraRitiro + "', '" + Global.TxtToSql(dr["Nota"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Ritiri_CER");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["Ritiri_CER"].Rows)
                        {
                            // Only the date part of DataFormulario is kept, as yyyyMMdd or an
                            // empty string. NumForm maps to NumFormulario and CodUnitaMis to
                            // UnitaMis, and PesoVer goes through Global.NumberDbNull.
                            string DataForm = !dr.IsNull("DataFormulario") ? ((DateTime)dr["DataFormulario"]).ToString("yyyyMMdd") : "";
                            dbmgr.Execute("INSERT INTO Ritiri_CER (IdCer, IdRichRitiro, CodCer, DescCer, Qta, F_Peso, F_Dest, NumColli, NumFormulario, UnitaMis, DataForm, PesoVer) " +
                                "VALUES (" + dr["IdCer"] + ", " + dr["IdRichRitiro"] + ", '" + Global.TxtToSql(dr["CodCer"].ToString()) + "', '" + Global.TxtToSql(dr["DescCer"].ToString()) + "', " + Extensions.ToNum(dr["Qta"].ToString()) + ", " + dr["F_Peso"] + ", " + dr["F_Dest"] + ", " + dr["NumColli"] + ", '" + Global.TxtToSql(dr["NumForm"].ToString()) + "','" + Global.TxtToSql(dr["CodUnitaMis"].ToString()) + "','" + DataForm + "', " + Global.NumberDbNull(dr["PesoVer"]) + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Ritiri_CONT");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Ritiri_CONT is replaced whole. Qta passes through Extensions.ToNum, and
                        // CodUnitaMis is stored as UnitaMis.
                        foreach (DataRow dr in ret.Tables["Ritiri_CONT"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Ritiri_CONT (Id, IdRichRitiro, F_Stato, Matricola, Codice, Descrizione, Qta, UnitaMis) " +
                                "VALUES (" + dr["Id"] + ", " + dr["IdRichRitiro"] + ", " + dr["F_Stato"] + ", '" + Global.TxtToSql(dr["Matricola"].ToString()) + "', '" + Global.TxtToSql(dr["Codice"].ToString()) + "', '" + Global.TxtToSql(dr["Descrizione"].ToString()) + "', " + Extensions.ToNum(dr["Qta"].ToString()) + ", '" + Global.TxtToSql(dr["CodUnitaMis"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Ritiri_PITT");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Ritiri_PITT stores FileBinary as quoted text, as DocLavor does.
                        foreach (DataRow dr in ret.Tables["Ritiri_PITT"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Ritiri_PITT (IdRichRitiro, NomeFile, FileBinary, F_Escludi) " +
                                "VALUES (" + dr["IdRichRitiro"] + ", '" + Global.TxtToSql(dr["NomeFile"].ToString()) + "', '" + Global.TxtToSql(dr["FileBinary"].ToString()) + "', " + dr["F_Escludi"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Magazzini");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Magazzini and then Prelievi are replaced whole. Prelievi.Qta passes
                        // through Extensions.ToNum.
                        foreach (DataRow dr in ret.Tables["Magazzini"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Magazzini (Id, Codice) VALUES (" + dr["Id"] + ", '" + Extensions.ToSql(dr["Codice"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM Prelievi");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        foreach (DataRow dr in ret.Tables["Prelievi"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO Prelievi (IdStorico, IdCodRicam, IdMagazzini, Qta)  VALUES (" + dr["IdStorico"] + ", " + dr["IdCodRicam"] + ", " + dr["IdMagazzini"] + ", " + Extensions.ToNum(dr["Qta"].ToString()) + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM StoFirme WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato <> 3) OR IdStorico IN(SELECT IdStorico FROM StoOper WHERE IdAnaPers = " + IdAnaPers + " AND F_Resp=0)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // After the filtered delete, a second pass removes every signature of each
                        // IdStorico named in the reply. These deletes run in their own loop before
                        // any insert, so that two reply rows for the same IdStorico both survive.
                        // Only IdStorico and Ruolo are written.
                        foreach (DataRow dr in ret.Tables["StoFirme"].Rows)
                        {
                            dbmgr.Execute("DELETE FROM StoFirme WHERE IdStorico=" + dr["IdStorico"]);
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        foreach (DataRow dr in ret.Tables["StoFirme"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO StoFirme (IdStorico, Ruolo) VALUES (" + dr["IdStorico"] + ", '" + Extensions.ToSql(dr["Ruolo"].ToString()) + "')");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        dbmgr.Execute("DELETE FROM QtaStoDoc");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // QtaStoDoc is replaced whole. Qta is inserted as raw text, without
                        // Extensions.ToNum.
                        foreach (DataRow dr in ret.Tables["QtaStoDoc"].Rows)
                        {
                            dbmgr.Execute("INSERT INTO QtaStoDoc (IdStorico, Qta) VALUES (" + dr["IdStorico"] + ", " + dr["Qta"] + ")");
                            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        }
                        // Runs last and inside the transaction, so the two Opzioni columns are
                        // cleared only when the reload as a whole commits.
                        dbmgr.Execute("UPDATE Opzioni SET TelegramId=NULL, TelegramUsername=NULL");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        #endregion
                        if (Sdiag != null) Sdiag.percentage = 100;
                        // The commit makes the whole reload visible at once. Until this point, a
                        // rollback restores the state the upload queries read.
                        dbmgr.CommitTrans();
                        // The return code combines two flags: reopened work adds 1 and
                        // not-validated records add 2. Example: one ToOpenMan row with an empty
                        // NotValidated gives 1, both non-empty gives 3, and neither gives 0.
                        if (hasNewOrders)
                            return new Tuple<int, string, string, string>(notvalidated ? 3 : 1, "", "", "");
                        return new Tuple<int, string, string, string>(notvalidated ? 2 : 0, "", "", "");
                    }
                    // Reached when the reply could not be turned into a DataSet while a
                    // transaction is open. With binary 2 the uploaded F_Stato=5 records are purged
                    // and committed; otherwise the transaction is rolled back and -1 is returned.
                    if (binary == 2)
                    {
                        // Children are deleted before the Storico rows. Each delete picks its rows
                        // through the subquery on Storico F_Stato=5, which would match nothing
                        // once those Storico rows were gone.
                        dbmgr.Execute("DELETE FROM StoDoc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoFirme WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLav_Ope WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLav_Crc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Resi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLavor WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoTipOp WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoOper WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoRicam WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoMiCo WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Registrazioni rows with both Valore and Data set, the same set that was
                        // uploaded, are cleared together with the F_Stato=5 records.
                        dbmgr.Execute("DELETE FROM Registrazioni WHERE Valore <> '' AND Data <> ''");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Prelievi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        // Storico rows at F_Stato 5 are removed last, after every child table has
                        // used them in its subquery.
                        dbmgr.Execute("DELETE FROM Storico WHERE F_Stato = 5");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.CommitTrans();
                        // -2 tells the caller the purge was committed. Item2 still reports the
                        // missing DataSet, and Item4 carries the service text.
                        return new Tuple<int, string, string, string>(-2, "Dataset is null", "", result);
                    }
                    dbmgr.RollbackTrans();
                    return new Tuple<int, string, string, string>(-1, "Dataset is null", "", result);
                    #endregion
                }
                else
                {
                    // The same purge as in the null-DataSet case above, reached here when the
                    // service returned no bytes at all.
                    if (binary == 2)
                    {
                        dbmgr.Execute("DELETE FROM StoDoc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoFirme WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLav_Ope WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLav_Crc WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Resi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoLavor WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoTipOp WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoOper WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoRicam WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM StoMiCo WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Registrazioni WHERE Valore <> '' AND Data <> ''");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Prelievi WHERE IdStorico IN (SELECT Id FROM Storico WHERE F_Stato = 5)");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.Execute("DELETE FROM Storico WHERE F_Stato = 5");
                        if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                        dbmgr.CommitTrans();
                        // This -2 differs from the other -2 only in Item2, which names the missing
                        // bytes instead of the missing DataSet.
                        return new Tuple<int, string, string, string>(-2, "Binary is null", "", result);
                    }
                    // With any other binary value nothing has been written locally, and -1 is
                    // returned with the service text in Item4.
                    return new Tuple<int, string, string, string>(-1, "Binary is null", "", result);
                }
            }
            catch (Exception ex)
            {
                // When an exception follows a failed dbmgr call, that call's message and query are
                // returned. Otherwise the exception message is returned, and the transaction is
                // rolled back only if it was opened.
                if (dbmgr.HasError) { dbmgr.RollbackTrans(); return new Tuple<int, string, string, string>(-1, dbmgr.ErrorMessage, dbmgr.LastQuery, result); }
                if (transOpen) dbmgr.RollbackTrans();
                // Item3 is empty here because the failure did not come from a dbmgr query.
                // Examples are a cast of a DBNull Codice or a table missing from the reply.
                return new Tuple<int, string, string, string>(-1, ex.Message, "", result);
            }
            #endregion
        }
        #endregion
    }
}
