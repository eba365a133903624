/*
 * Writes the lifecycle of a maintenance order, the Storico row, and its child tables: opening,
 * confirming, closing, suspending, approving, deleting. It also covers the GLog error log,
 * returned parts and structure download. Most methods use the shared Global.Gdbmgr and check
 * HasError after each Execute. Several wrap their steps in BeginTrans/RollbackTrans/CommitTrans,
 * so that a failed step undoes the earlier ones. ConsMan and DropAll take a DBManager from the
 * caller instead. The GLog methods open and close their own DBManager. Values are concatenated
 * into SQL text, with text escaped by ToSql or TxtToSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using migapp.Helpers;

namespace migapp
{
    public static partial class LocalQuery
    {
        public static DataTable GetStoFirme(string idstorico)
        {
            // The id goes through SqlValue, so a numeric string lands unquoted and anything else
            // is quoted.
            return Global.Gdbmgr.GetDataTable("SELECT * FROM StoFirme WHERE IdStorico=" + SqlValue(idstorico));
        }

        /// <summary>
        /// Turns a string into an SQL literal. null, or "NULL" in any case with spaces around it,
        /// gives the SQL keyword NULL. Text that parses as a decimal under the invariant culture
        /// with float style is returned trimmed and unquoted, so " 12.5 " gives 12.5 and "1e3"
        /// stays 1e3. Everything else, such as "12,5" or "A7", is escaped with ToSql and wrapped in
        /// single quotes.
        /// </summary>
        private static string SqlValue(string value)
        {
            if (value == null || value.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
            {
                return "NULL";
            }

            decimal number;
            if (decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }

            return "'" + value.ToSql() + "'";
        }

        public static void WriteErrorOnDB(string text, DateTime? data = null, bool local = true)
        {
            // The timestamp is built as text in "yyyyMMdd HHmm" form, with no seconds. With no
            // date passed, the current time is used.
            string dataString = data == null ? DateTime.Now.ToString("yyyyMMdd HHmm") : data.Value.ToString("yyyyMMdd HHmm");
            // A fresh DBManager is used instead of Global.Gdbmgr, so logging does not depend on
            // the shared connection or its open transaction.
            DBManager dbmgr = new DBManager();

            try
            {
                dbmgr.AutoInit();
                dbmgr.OpenConnection();
                // local chooses the Local flag, 1 or 0. The Get and Delete pairs below split the
                // log on that flag.
                dbmgr.Execute(
                    "INSERT INTO GLog(Data, Testo, Local) VALUES " +
                    "('" + dataString + "'" +
                    ", '" + text.ToSql() + "'" +
                    "," + (local ? "1" : "0") + ") "
                    );
                dbmgr.CloseConnection();
            }
            catch
            {
                dbmgr.CloseConnection();
            }
        }

        public static DataSet GetLocalErrorFromDB()
        {
            DataSet ds;
            DBManager dbmgr = new DBManager();

            try
            {
                dbmgr.AutoInit();
                dbmgr.OpenConnection();
                // Returns the device-side entries, Local=1. On an exception the caller gets null
                // rather than an empty set.
                ds = dbmgr.GetDataSet("SELECT * FROM GLog WHERE Local=1");
                dbmgr.CloseConnection();
                return ds;
            }
            catch
            {
                dbmgr.CloseConnection();
                return null;
            }

        }

        public static void DeleteLocalErrorFromDB()
        {
            DBManager dbmgr = new DBManager();

            try
            {
                dbmgr.AutoInit();
                dbmgr.OpenConnection();
                // Removes every Local=1 entry at once. Failures are ignored.
                dbmgr.Execute("DELETE FROM GLog WHERE Local=1");
                dbmgr.CloseConnection();
            }
            catch
            {
                dbmgr.CloseConnection();
            }
        }

        public static DataSet GetServerErrorFromDB()
        {
            DataSet ds;
            DBManager dbmgr = new DBManager();

            try
            {
                dbmgr.AutoInit();
                dbmgr.OpenConnection();
                // Same as the local read but for Local=0 entries.
                ds = dbmgr.GetDataSet("SELECT * FROM GLog WHERE Local=0");
                dbmgr.CloseConnection();
                return ds;
            }
            catch
            {
                dbmgr.CloseConnection();
                return null;
            }
        }

        public static void DeleteServerErrorFromDB()
        {
            DBManager dbmgr = new DBManager();

            try
            {
                dbmgr.AutoInit();
                dbmgr.OpenConnection();
                // Removes every Local=0 entry. Failures are ignored.
                dbmgr.Execute("DELETE FROM GLog WHERE Local=0");
                dbmgr.CloseConnection();
            }
            catch
            {
                dbmgr.CloseConnection();
            }
        }

        public static bool InsertReso(int IdCodRicam, int IdStorico, int MagDa, int MagA, double Qta)
        {
            // The quantity goes through ToNum before being placed in the SQL. The result only
            // reports whether the database manager flagged an error.
            Global.Gdbmgr.Execute("INSERT INTO Resi " +
                                "(IdCodRicam, IdStorico, IdMagazzinoDa, IdMagazzinoA, Qta) VALUES" +
                                "(" + IdCodRicam.ToString() +
                                "," + IdStorico.ToString() +
                                "," + MagDa.ToString() +
                                "," + MagA.ToString() +
                                "," + Qta.ToString().ToNum() + ")");
            if (Global.Gdbmgr.HasError)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads structure rows for PathId from the web service. Only rows whose Id is not yet
        /// in Struttur are inserted. Then the technical-sheet lines (RowScTcn) of the last inserted
        /// structure are replaced with a fresh copy from the service. A null service result returns
        /// false before anything is written.
        /// </summary>
        public static bool AddStruttur(string PathId)
        {
            string errorMessage = "";
            DataSet ds = Global.GlobalService.GetStruttur(Settings.Database,
                                                            Settings.Username,
                                                            Settings.Password,
                                                            PathId, ref errorMessage);
            if (ds == null)
            {
                return false;
            }

            // This stays 0 if every row already exists. In that case the delete and the GetScTcn
            // request below run for structure id 0.
            int lastIdStruttura = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Global.Gdbmgr.BeginTrans();
                // Existence is checked by Id, so a row already downloaded is skipped, not updated.
                int count = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT COUNT(Id) FROM Struttur WHERE ID=" + Convert.ToString(row["Id"])));
                if (count == 0)
                {
                    Global.Gdbmgr.Execute("INSERT INTO Struttur " +
                                          "(Id, Codice, Descrizione, Nota, F_Figlio, PathId, CodTipStr, DescrTipStr, Padre, TAG, CodUbicazio)" +
                                          " VALUES (" +
                                          row["Id"]?.ToString() +
                                          ",'" + Global.TxtToSql((string)row["Codice"]) + "'" +
                                          ",'" + Global.TxtToSql(row["Descrizione"].ToString()) + "'" +
                                          ",'" + Global.TxtToSql(row["Nota"].ToString()) + "'" +
                                          "," + row["F_Figlio"]?.ToString() +
                                          ",'" + row["PathId"]?.ToString().ToSql() + "'" +
                                          ",'" + Global.TxtToSql(row["CodTipStrut"].ToString()) + "'" +
                                          ",'" + Global.TxtToSql(row["DescTipStrut"].ToString()) + "'" +
                                          "," + row["Padre"]?.ToString() +
                                          ",'" + row["TAG"].ToString().ToSql() + "'" +
                                          ",'" + row["CodUbicazio"].ToString().ToSql() + "') ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return false;
                    }

                    // This only tracks the last newly inserted row, in service order. That id
                    // decides which sheet lines are reloaded.
                    lastIdStruttura = Convert.ToInt32(row["Id"]);
                }
            }

            // Old sheet lines are deleted before the new ones are inserted, so a structure never
            // ends with both sets.
            Global.Gdbmgr.Execute("DELETE FROM RowScTcn WHERE IdStruttur = " + Convert.ToString(lastIdStruttura));
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            DataSet dsScTcn = Global.GlobalService.GetScTcn(Settings.Database,
                                                         Settings.Username,
                                                         Settings.Password,
                                                         lastIdStruttura,
                                                         ref errorMessage);
            if (dsScTcn == null)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            foreach (DataRow row in dsScTcn.Tables[0].Rows)
            {
                Global.Gdbmgr.Execute("INSERT INTO RowScTcn " +
                                      "(IdStruttur, NRiga, Label, Testo) " +
                                      " VALUES (" +
                                      row["IdStruttur"]?.ToString() +
                                      "," + row["NRiga"]?.ToString() +
                                      ",'" + Global.TxtToSql(row["Label"].ToString()) + "'" +
                                      ",'" + Global.TxtToSql(row["Testo"].ToString()) + "') ");
                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return false;
                }
            }

            // The method reports the commit's own result.
            return Global.Gdbmgr.CommitTrans();
        }

        /// <summary>
        /// Deletes one order with all of its child rows. The order is attachments, operators per
        /// step, checks per step, steps, operators, parts, then StoMiCo, and the Storico row last.
        /// Any failed delete rolls back the whole transaction and returns false.
        /// </summary>
        public static bool DropMan(int idman)
        {
            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("DELETE FROM StoDoc WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoLav_Ope WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoLav_Crc WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoLavor WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoOper WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoRicam WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM StoMiCo WHERE IdStorico=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.Execute("DELETE FROM Storico WHERE Id=" + idman.ToString());
            if (Global.Gdbmgr.HasError)
            {
                Global.Gdbmgr.RollbackTrans();
                return false;
            }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Clears every local working table in one transaction on the given manager. Children such
        /// as StoDoc and StoLavor go before Storico, and Ritiri before its CER, container and
        /// pictogram tables. The first failure rolls everything back.
        /// </summary>
        public static bool DropAll(DBManager dbmgr)
        {
            dbmgr.BeginTrans();
            dbmgr.Execute("DELETE FROM StoDoc");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoFirme");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }
            dbmgr.Execute("DELETE FROM Firme");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoLavor");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoOper");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoLav_Ope");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoLav_Crc");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoRicam");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM StoMiCo");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Storico");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Struttur");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM CsGuasti");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM MGuasti");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Priorita");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Richiede");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM TipOpera");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM DocLavor");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Movimenti");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Carichi");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Registrazioni");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Ritiri");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Ritiri_CER");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Ritiri_CONT");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }

            dbmgr.Execute("DELETE FROM Ritiri_PITT");
            if (dbmgr.HasError) { dbmgr.RollbackTrans(); return false; }


            dbmgr.CommitTrans();

            return true;
        }

        /// <summary>
        /// Opens an order. It sets F_Stato 3, records who opened it and the start date/time, and
        /// clears the end. When TipOper is non-zero it also makes IdAnaPers the responsible
        /// operator. Both steps share one transaction, and ErrMsg gets the database message on
        /// failure.
        /// </summary>
        public static bool ApriMan(int id, DateTime CDataI, ref string ErrMsg, int IdAnaPers, string Matricola, int F_Esterno, int TipOper, int UniIdStoOper)
        {
            // DateTimeToSql's result is split at the space into date and time parts. The time part
            // is also parsed with Convert.ToInt32, so it must be digits only or the call throws.
            string[] Data = Global.DateTimeToSql(CDataI).Split(Convert.ToChar(" "));
            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Storico SET " +
                                  "F_Stato=3" +
                                  ", UidAper='" + Settings.Username?.ToSql() + "'" +
                                  ", NomeAper='" + Global.GNomeEst?.ToSql() + "'" +
                                  ", CDataI='" + Data[0] + "', COraI='" + Data[1] + "'" +
                                  ", CDataF='', COraF=''" +
                                  ", InizioEff='" + Data[0] + "',OraInizioEff=" + Convert.ToInt32(Data[1]).ToString() +
                                  " WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError)
            {
                ErrMsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }

            // TipOper 0 skips the operator step, so only the Storico row changes.
            if (TipOper != 0)
            {
                // Pos is taken per order here, unlike ConfMan, which takes the highest Pos over
                // the whole StoOper table.
                int largestPos = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT MAX(Pos) From StoOper WHERE IdStorico =" + id.ToString())) + 1;
                int count = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT COUNT(*) FROM StoOper WHERE IdStorico=" + id.ToString() + " AND IdAnaPers=" + IdAnaPers.ToString()));
                // An operator already on the order is only marked responsible. Otherwise a new row
                // is inserted with the id given by the caller in UniIdStoOper.
                if (count > 0)
                {
                    Global.Gdbmgr.Execute("UPDATE StoOper SET F_Resp = 1 WHERE IdAnaPers=" + IdAnaPers.ToString() + " AND IdStorico=" + id.ToString());
                }
                else
                {
                    Global.Gdbmgr.Execute("INSERT INTO StoOper " +
                                          "(Id, IdAnaPers, Matricola, IdStorico, TipOper, F_Esterno, Pos, F_Resp) " +
                                          " VALUES (" +
                                          UniIdStoOper.ToString() +
                                          "," + IdAnaPers.ToString() +
                                          ",'" + Matricola?.ToSql() + "'" +
                                          "," + id.ToString() +
                                          ", " + TipOper.ToString() +
                                          "," + F_Esterno.ToString() +
                                          "," + largestPos.ToString() +
                                          ", 1) ");
                }

                if (Global.Gdbmgr.HasError)
                {
                    ErrMsg = Global.Gdbmgr.ErrorMessage;
                    Global.Gdbmgr.RollbackTrans(); return false;
                }
            }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Puts back a state and both date/time pairs supplied by the caller. It has a single
        /// statement inside the transaction.
        /// </summary>
        public static bool AnnullaApertura(int id, int F_Stato, DateTime CdataI, DateTime CdataF, ref string ErrMsg)
        {
            string[] dataInizio = Global.DateTimeToSql(CdataI).Split(Convert.ToChar(" "));
            string[] dataFine = Global.DateTimeToSql(CdataF).Split(Convert.ToChar(" "));

            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Storico SET " +
                                  "F_Stato=" + F_Stato.ToString() +
                                  ", CDataI='" + dataInizio[0] + "', COraI='" + dataInizio[1] + "'" +
                                  ", CDataF='" + dataFine[0] + "', COraF='" + dataFine[1] + "'" +
                                  " WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError)
            {
                ErrMsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        public static bool SetFlagFermoMach(int id, bool flag)
        {
            // Switching the flag on sets the downtime to 0, and switching it off sets it to NULL.
            Global.Gdbmgr.Execute("UPDATE Storico SET F_FermoMEff=" + (flag ? "1" : "0") + ", FermoEff=" + (flag ? "0" : "NULL") + " WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError) { return false; }

            return true;
        }

        /// <summary>
        /// Stores machine downtime in minutes from an hours value typed by the user. A blank value
        /// clears the flag and stores NULL. A value that does not parse as a double returns false
        /// without writing. Any exception also returns false.
        /// </summary>
        public static bool SetFermoMach(int id, string value)
        {
            try
            {
                string hm;
                string f_fermoma = "1";
                if (value.Trim() == "")
                {
                    f_fermoma = "0";
                    hm = "NULL";
                }
                else
                {
                    double tempCheck = 0;
                    if (!double.TryParse(value, out tempCheck))
                    {
                        return false;
                    }

                    // When the value after ToNum contains a point, the part before it counts as
                    // hours and the part after is added as minutes. For example, "2.30" gives
                    // 2*60+30 = 150. A whole number n gives n*60, so "3" gives 180.
                    if (value.ToNum().Contains("."))
                    {
                        string[] splitNumber = value.ToNum().Split('.');
                        // dato in ore con la virgola
                        hm = (Convert.ToInt32(splitNumber[0]) * 60 + Convert.ToInt32(splitNumber[1])).ToString().ToNum();
                    }
                    else
                    {
                        // dato in ore
                        hm = (Convert.ToInt32(value) * 60).ToString().ToNum();
                    }
                }

                Global.Gdbmgr.Execute("UPDATE Storico SET F_FermoMEff=" + f_fermoma + ", FermoEff =" + hm + " WHERE Id=" + id.ToString());
                if (Global.Gdbmgr.HasError) { return false; }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GetFermoMach(int id)
        {
            // A null result or DBNull becomes an empty string through Convert.ToString, and a
            // query error also gives "".
            String ret = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT FermoEff FROM Storico WHERE Id=" + id.ToString()), CultureInfo.InvariantCulture);
            if (Global.Gdbmgr.HasError) { return ""; }

            return ret;
        }

        /// <summary>
        /// Checks the login against the first row of Opzioni only. Username, password and service
        /// must all be non-null and equal by exact, case-sensitive comparison. On a match, the
        /// user's name, code and person id are copied into Global for later writes such as ApriMan
        /// and ConfMan. No row, or a failed query, returns false.
        /// </summary>
        public static bool Autentica(string Username, string Pwd, string Service, DBManager dbmgr)
        {
            DataSet ds = dbmgr.GetDataSet("SELECT Username, Pwd, IdAnaPers, CodiceAP, NomeEst, Service FROM Opzioni");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];

                if (row["Username"] is DBNull == false && (string)row["Username"] == Username &&
                    row["Pwd"] is DBNull == false && (string)row["Pwd"] == Pwd &&
                    row["Service"] is DBNull == false && (string)row["Service"] == Service)
                {
                    Global.GNomeEst = (string)row["NomeEst"];
                    Global.GMatricola = (string)row["CodiceAP"];
                    Global.GIdAnaPers = Convert.ToInt32(row["IdAnaPers"]);
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        public static string GetServiceIp()
        {
            // Returns the Service column of Opzioni as text.
            String ret = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Service FROM Opzioni"));
            if (ret == null) { return ""; }

            return ret;
        }
        public static bool ApprovaMan(int id, DateTime now, string nota, ref string errmsg)
        {
            Global.Gdbmgr.BeginTrans();

            // The approval time is written as "yyyy-MM-dd HH:mm:ss" text, not split into separate
            // date and time fields like the state changes.
            Global.Gdbmgr.Execute("UPDATE Storico SET F_Approvato=1, DataApprov='" + now.ToString("yyyy-MM-dd HH:mm:ss") + "', NoteApprov='" + nota.ToSql() + "' WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError)
            {
                errmsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }
            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Like ApprovaMan, but it sets the validation flag and also stores who validated.
        /// </summary>
        public static bool ValidaMan(int id, DateTime now, string nota, string username, ref string errmsg)
        {
            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Storico SET F_Validato=1" +
                ", DataValidazione='" + now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                ", NoteValidazione='" + nota.ToSql() + "'" +
                ", UserValidatore='" + username.ToSql() + "'" +
                " WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError)
            {
                errmsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }
            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Same pattern for approving the planning, with its own flag, date, note and user columns.
        /// </summary>
        public static bool ApprovaProgr(int id, DateTime now, string nota, string username, ref string errmsg)
        {
            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Storico SET F_ProgApprovata=1" +
                ", DataApprovProgr='" + now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                ", NoteApprovProgr='" + nota.ToSql() + "'" +
                ", UserApprovProgr='" + username.ToSql() + "'" +
                " WHERE Id=" + id.ToString());
            if (Global.Gdbmgr.HasError)
            {
                errmsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }
            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Confirms an order as planned, setting F_Stato 2. Start and planned end fall on the same
        /// day, with the end fixed at 2359. For example, a start date/time of D and 0830 gives an
        /// end of D at 2359 and a planned time of 830 to 2359. The confirmation time comes from
        /// now. A person id of 0 is rejected before any write.
        /// </summary>
        public static bool ConfMan(int id, DateTime CDataI, DateTime now, int TipOper, ref string errmsg, int IdAnaPers, string Matricola, int F_Esterno, string notaConf)
        {
            if (IdAnaPers == 0)
            {
                errmsg = "IdAnapers 0";
                return false;
            }

            string[] sent = Global.DateTimeToSql(CDataI).Split(Convert.ToChar(" "));
            string[] confDateTime = Global.DateTimeToSql(now).Split(Convert.ToChar(" "));

            Global.Gdbmgr.BeginTrans();

            Global.Gdbmgr.Execute("UPDATE Storico SET " +
                                  "F_Stato=2" +
                                  ", UidConf='" + Settings.Username?.ToSql() + "'" +
                                  ", NomeConf='" + Global.GNomeEst?.ToSql() + "'" +
                                  ", CDataI='" + sent[0] + "', COraI='" + sent[1] + "'" +
                                  ", CDataF='" + sent[0] + "', COraF='2359'" +
                                  ", InizioPrev='" + sent[0] + "', FinePrev='" + sent[0] + "'" +
                                  ", OraInizioPrev=" + Convert.ToInt32(sent[1]).ToString() +
                                  ", OraFinePrev=" + "2359" + "" +
                                  ",DataConf='" + confDateTime[0] + "', OraConf=" + Convert.ToInt32(confDateTime[1]).ToString() +
                                  ", NotaConf='" + notaConf.ToSql() + "'" +
                                  " WHERE Id=" + id.ToString());

            if (Global.Gdbmgr.HasError)
            {
                errmsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }

            // The new operator's Pos is one above the highest Pos in the whole StoOper table, not
            // per order.
            int largestPos = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT MAX(Pos) From StoOper")) + 1;
            int count = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT COUNT(*) FROM StoOper WHERE IdStorico=" + id.ToString() + " AND IdAnaPers=" + IdAnaPers.ToString()));
            if (count > 0)
            {
                Global.Gdbmgr.Execute("UPDATE StoOper SET F_Resp = 1 WHERE IdAnaPers=" + IdAnaPers.ToString() + " AND IdStorico=" + id.ToString());
            }
            else
            {
                Global.Gdbmgr.Execute("INSERT INTO StoOper " +
                                      "(IdAnaPers, Matricola, IdStorico, TipOper, F_Esterno, Pos, F_Resp) " +
                                      " VALUES (" +
                                      IdAnaPers.ToString() +
                                      ",'" + Matricola?.ToSql() + "'" +
                                      "," + id.ToString() +
                                      ", " + TipOper.ToString() +
                                      "," + F_Esterno.ToString() +
                                      "," + largestPos.ToString() +
                                      ", 1) ");
            }

            if (Global.Gdbmgr.HasError)
            {
                errmsg = Global.Gdbmgr.ErrorMessage;
                Global.Gdbmgr.RollbackTrans(); return false;
            }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        /// <summary>
        /// Closes an order (F_Stato 5) on the caller's DBManager, without a transaction of its own,
        /// so earlier writes stay if a later one fails. The error text starts with "0 ", "2 " or "1
        /// " to show which step failed: the order row, a signature or the team time.
        /// </summary>
        public static bool ConsMan(int id, DateTime CDataF,
            string idCsguasto, string notecons, int SicurMinutes, bool F_CheckIsp,
            DBManager dbmgr, int IdAnaPers,
            string rilev, DateTime dataRilevaz,
            List<Signature> Firme,
            ref string error)
        {
            if (IdAnaPers == 0)
            {
                error = "IdAnaPers 0";
                return false;
            }

            string[] chiusura = Global.DateTimeToSql(CDataF).Split(Convert.ToChar(" "));

            string rilevQuery = "";
            // The reading is written only when one was entered. SqlValue leaves a numeric value
            // unquoted and quotes anything else.
            if (rilev.Length > 0)
            {
                rilevQuery = ", Rilevaz=" + SqlValue(rilev.ToNum());
            }

            // solo la singola istanza di Storico tiene memoria di UidCons e NomeCons che è
            // chi chiude, mentre su StoOper ci mettiamo l'intera squadra.
            string q = ("UPDATE Storico SET " +
                        "F_Stato=5" +
                        ", UidCons='" + Settings.Username?.ToSql() + "'" +
                        ", NomeCons='" + Global.GNomeEst?.ToSql() + "'" +
                        ", IdCsGuasto=" + SqlValue(idCsguasto) +
                        ", CDataF='" + chiusura[0] + "', COraF='" + chiusura[1] + "'" +
                        ", FineEff='" + chiusura[0] + "', OraFineEff=" + Convert.ToInt32(chiusura[1]).ToString() +
                        ", NotaCons='" + Global.TxtToSql(notecons) + "'" +
                        ", F_CheckIsp=" + (F_CheckIsp ? "1" : "0") +
                        rilevQuery +
                        " WHERE Id=" + id.ToString());

            dbmgr.Execute(q);
            if (dbmgr.HasError) { error = "0 " + dbmgr.ErrorMessage; return false; }

            foreach (var Firma in Firme)
            {
                string firmaString = Android.Util.Base64.EncodeToString(Firma.Firma, Android.Util.Base64Flags.Default);
                // Signatures only update the existing StoFirme row for that role. A role with no
                // row changes nothing and raises no error.
                dbmgr.Execute("UPDATE StoFirme SET Nominativo='" + Firma.Nominativo.ToSql() + "', Firma='" + firmaString.ToSql() + "' WHERE IdStorico=" + id.ToString() + " AND Ruolo='" + Firma.Ruolo.ToSql() + "'");
                if (dbmgr.HasError) { error = "2 " + dbmgr.ErrorMessage; return false; }
            }

            // imposta il tempo di riferimento per squadra
            dbmgr.Execute("UPDATE StoOper SET OreEff=" + SicurMinutes.ToString() + " WHERE IdStorico=" + id.ToString());
            if (dbmgr.HasError) { error = "1 " + dbmgr.ErrorMessage; return false; }

            return true;
        }

        /// <summary>
        /// Starts a suspension by adding an open StoSosp row and setting F_Sospeso. There is no
        /// transaction, so if the flag update fails the inserted row remains.
        /// </summary>
        public static bool SospMan(string id, DateTime DataIni, string IdCausale)
        {
            string DInizio = DataIni.ToString("yyyy-MM-dd HH:mm:ss");

            Global.Gdbmgr.Execute("INSERT INTO StoSosp (IdStorico, IdCausaliS, DataIni) VALUES (" + SqlValue(id) + ",'" + IdCausale?.ToSql() + "', '" + DInizio + "'" + ");");
            if (Global.Gdbmgr.HasError) { return false; }

            Global.Gdbmgr.Execute("UPDATE Storico SET F_Sospeso=1 WHERE Id=" + SqlValue(id) + ";");
            if (Global.Gdbmgr.HasError) { return false; }

            return true;
        }

        public static bool RiprendiMan(int id, DateTime DataFin)
        {
            string DFine = DataFin.ToString("yyyy-MM-dd HH:mm:ss");

            Global.Gdbmgr.BeginTrans();
            // Every open suspension of the order, where DataFin is NULL, is closed with the same
            // end time.
            Global.Gdbmgr.Execute("UPDATE StoSosp SET DataFin='" + DFine + "' WHERE IdStorico=" + id.ToString() + " AND DataFin IS NULL;");
            if (Global.Gdbmgr.HasError) { Global.Gdbmgr.RollbackTrans(); return false; }

            Global.Gdbmgr.Execute("UPDATE Storico SET F_Sospeso=0 WHERE Id=" + id.ToString() + ";");
            if (Global.Gdbmgr.HasError) { Global.Gdbmgr.RollbackTrans(); return false; }

            Global.Gdbmgr.CommitTrans();
            return true;
        }

        public static bool ManExist(DBManager dbmgr, int manId)
        {
            // True when at least one Storico row has this id.
            int count = Convert.ToInt32(dbmgr.GetOneData("SELECT COUNT(*) FROM Storico WHERE Id=" + manId.ToString()));

            return count > 0;
        }

        public static DataSet GetAllegati(int id)
        {
            // Attachments come back in Pos order, and null means the query failed.
            DataSet dt = Global.Gdbmgr.GetDataSet("SELECT NomeFile, DescrFile, FileBinary FROM StoDoc WHERE IdStorico=" + id.ToString() + " ORDER BY Pos");
            if (Global.Gdbmgr.HasError)
            {
                return null;
            }
            return dt;
        }
    }
}
