/*
 * Brings the app's local SQLite schema up to date when the installed app's version code is higher
 * than the version stored in the Opzioni table. The stored number picks a starting point in a
 * fixed, ascending chain of migration blocks, and each block runs only when the stored version is
 * below its threshold. All blocks share one transaction on Global.Gdbmgr: any statement that
 * reports an error rolls back everything done so far and returns false with the error text. On
 * success the new version number is written and the transaction is committed. One block also
 * backfills content hashes for StoDoc rows with SHA-512.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.Content.PM;
using System;
using System.Data;
using System.Security.Cryptography;

namespace migapp
{
    public static partial class LocalQuery
    {
        /// <summary>
        /// Returns (true, "Database updated") after a committed upgrade, (true, "") when nothing
        /// needed doing, or (false, error message) after a rollback. The empty message is the only
        /// way to tell "already current" apart from "just upgraded". Callers must run this before
        /// any code that reads the columns and tables added here.
        /// </summary>
        public static Tuple<bool,string> UpdateDB()
        {
            // The stored schema version comes back from a single-value query and is converted to
            // int. If GetOneData yields null, Convert.ToInt32 gives 0, so every migration block
            // below would run on that database.
            int db_version = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT Versione FROM Opzioni"));
            // Declared long because the newer Android API returns a 64-bit version code. The int
            // db_version is widened to long for the comparison below.
            long app_version;
            // Before API level 28 only the int VersionCode property exists. From 28 on,
            // PackageInfoCompat.GetLongVersionCode returns the combined 64-bit code, with the
            // major part in the upper 32 bits and VersionCode in the lower 32. Both branches read
            // the package info of the running app itself.
            if((int)Build.VERSION.SdkInt < 28)
                app_version = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode;
            else
                app_version = PackageInfoCompat.GetLongVersionCode(Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0));

            // app_version only decides whether any upgrade happens and is the number written at
            // the end. The individual blocks compare thresholds against db_version alone. For
            // example, with db_version 205 and app_version 306, every block from "< 211" onward
            // runs and Versione becomes 306.
            if (db_version < app_version)
            {
                // One transaction spans every block and the final version update. A half-finished
                // upgrade is therefore never committed, and after a rollback the old Versione is
                // still in place, so the next call starts again from the same point.
                Global.Gdbmgr.BeginTrans();

                // The blocks must stay in ascending threshold order. Later blocks alter tables
                // that earlier blocks create, for example Ritiri_CER in the "< 185" block or
                // Movimenti in the "< 192" block. On an old database those tables exist only
                // because the earlier block ran first in this same transaction.
                if (db_version < 12)
                {
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD F_New INTEGER NOT NULL DEFAULT 0");
                    // Every Execute in this method is followed by this same check. If the check
                    // were missing after a new statement, a failure there would go unnoticed, and
                    // the later statements plus the version bump would still be committed.
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        // The error text is read after RollbackTrans, so it must still hold the
                        // message from the failed statement at that point.
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // In SQLite, ALTER TABLE ADD with a default already fills existing rows with
                    // that default. This UPDATE sets F_New to 0 on every Storico row explicitly as
                    // well.
                    Global.Gdbmgr.Execute("UPDATE Storico SET F_New = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 166)
                {
                    // DocLavor is created empty. Its NOT NULL defaults mean an insert that names
                    // only some columns still gets 0 or '' for the rest.
                    Global.Gdbmgr.Execute("CREATE TABLE DocLavor(IdCodLavor INTEGER NOT NULL DEFAULT 0, Pos INTEGER NOT NULL DEFAULT 0, Descrizione TEXT NOT NULL DEFAULT '', FileBinary TEXT NOT NULL DEFAULT '')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // StoLavor is moved aside before a new table with the same name can be
                    // created. The rename has to come before the CREATE below, or the CREATE would
                    // fail on the name clash.
                    Global.Gdbmgr.Execute("ALTER TABLE StoLavor RENAME TO _StoLavor_old");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // The rebuilt StoLavor declares its columns without NOT NULL or DEFAULT. Rows
                    // copied over, and later inserts that skip a column, hold NULL there.
                    Global.Gdbmgr.Execute("CREATE TABLE StoLavor (IdCodLavor INTEGER, Codice TEXT, Descrizione TEXT, Nota TEXT, CommentoEff TEXT, F_Do INTEGER,F_TipoDato INTEGER,Componente TEXT,IdStorico INTEGER,Pos INTEGER,Valore REAL,DataReg INTEGER,OraReg INTEGER,CodUM TEXT,CodMisCont TEXT,Message TEXT)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }


                    // Only the listed columns are copied. Nota, Valore, DataReg, OraReg, CodUM,
                    // CodMisCont and Message are NULL on every migrated row. The old F_Isp values
                    // go into F_TipoDato, matched by position in the column lists. The source rows
                    // stay in _StoLavor_old.
                    Global.Gdbmgr.Execute("INSERT INTO StoLavor (IdCodLavor, Codice, Descrizione, CommentoEff, F_Do, F_TipoDato, Componente, IdStorico, Pos) SELECT IdCodLavor, Codice, Descrizione, CommentoEff, F_Do, F_Isp, Componente, IdStorico, Pos FROM _StoLavor_old");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                // This block and the blocks after it run for any database whose stored version is
                // 169 or lower. A database already at 170 skips it and starts at the "< 171"
                // block.
                if (db_version < 170)
                {
                    // One Execute call receives several ALTER statements separated by semicolons,
                    // each adding an Opzioni column that defaults to 1. The single HasError check
                    // after it covers the whole string.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD CanSeeNewMan INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanCreate INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanConfirm INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanOpen INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanEdit INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanClose INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanReadElem INTEGER NOT NULL DEFAULT 1;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // This sets every Opzioni row to 1 for all seven new columns, the same value
                    // the column defaults gave existing rows.
                    Global.Gdbmgr.Execute("UPDATE Opzioni SET CanSeeNewMan=1, CanCreate=1, CanConfirm=1, CanOpen=1, CanEdit=1, CanClose=1, CanReadElem=1");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // New Storico rows get F_Visible 1 unless an insert gives another value. The
                    // UPDATE below sets all existing rows to 1 explicitly.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD F_Visible INTEGER NOT NULL DEFAULT 1");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("UPDATE Storico SET F_Visible = 1");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // DataOraSync starts as an empty string, not NULL, on every existing Opzioni
                    // row because of the NOT NULL DEFAULT ''.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD DataOraSync TEXT NOT NULL DEFAULT ''");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 171)
                {
                    // Hash is added without a default, so every existing StoDoc row starts with a
                    // NULL Hash until the backfill loop below sets one. F_Server starts at 0 on
                    // every existing row.
                    Global.Gdbmgr.Execute("ALTER TABLE StoDoc ADD Hash TEXT;ALTER TABLE StoDoc ADD F_Server INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // The index is built while every Hash is still NULL. SQLite treats NULLs as
                    // distinct in a unique index, so the build succeeds. Two rows with the same
                    // IdStorico and identical FileBinary would get the same hash, so only one of
                    // them is hashed below and the others keep a NULL Hash.
                    Global.Gdbmgr.Execute("CREATE UNIQUE INDEX 'StoDoc_IDX' ON 'StoDoc' ('IdStorico','Hash')");
                    // Once the index exists, any later insert or update that gives two StoDoc rows
                    // the same IdStorico and the same non-NULL Hash fails with a constraint error.
                    // Code that adds documents has to expect that.
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // DISTINCT hashes each file content once. The UPDATE then tags one row per
                    // IdStorico that holds that content. An empty StoDoc table means no iterations
                    // and no hashes.
                    using (DataSet ds = Global.Gdbmgr.GetDataSet("SELECT DISTINCT FileBinary FROM StoDoc"))
                    using (SHA512CryptoServiceProvider shaM = new SHA512CryptoServiceProvider())
                    {
                        // The loop runs once per distinct FileBinary text. shaM is reused across
                        // iterations, and each ComputeHash call hashes only the bytes passed to
                        // it.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // FileBinary holds base64 text. It is decoded with default flags, and
                            // the hash is taken over the decoded bytes, not over the text.
                            byte[] file = Android.Util.Base64.Decode(row["FileBinary"].ToString(), 0);
                            // SHA-512 yields 64 bytes. Base64 turns these into 88 characters: 21
                            // full 3-byte groups give 84 characters, and the last byte gives 4
                            // more ending in "==".
                            string hash_file = Convert.ToBase64String(shaM.ComputeHash(file));

                            // Both literals have their single quotes doubled so they stay valid
                            // SQL strings. MIN(rowid) per IdStorico group picks one row per group.
                            // For example, rows with rowid 3 and 7 under IdStorico 10 and rowid 9
                            // under IdStorico 11, all holding the same content, get the hash on
                            // rows 3 and 9 only.
                            Global.Gdbmgr.Execute("UPDATE StoDoc SET Hash='"+ hash_file.Replace("'", "''") + "' WHERE rowid IN (SELECT MIN(rowid) FROM StoDoc WHERE FileBinary='" + row["FileBinary"].ToString().Replace("'", "''") + "' GROUP BY IdStorico)");
                            if (Global.Gdbmgr.HasError)
                            {
                                // A return from inside the two using blocks still disposes the
                                // DataSet and the hash provider before the failure result reaches
                                // the caller.
                                Global.Gdbmgr.RollbackTrans();
                                return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                            }
                        }
                    }
                }

                if (db_version < 172)
                {
                    // Id INTEGER PRIMARY KEY makes Id the table's rowid. An insert without an Id
                    // gets the next rowid automatically.
                    Global.Gdbmgr.Execute("CREATE TABLE Movimenti(Id INTEGER PRIMARY KEY, TipMov INTEGER NOT NULL DEFAULT 0, Qta REAL NOT NULL DEFAULT 0, CodRicam TEXT NOT NULL DEFAULT '',Data TEXT)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 173)
                {
                    // The trailing semicolon and space follow the single ALTER statement. The
                    // UPDATE below then sets MIGIM to 0 on every Opzioni row.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD MIGIM INTEGER NOT NULL DEFAULT 0; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("UPDATE Opzioni SET MIGIM = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 174)
                {
                    // MIGWASTE follows the same add-then-update pattern as MIGIM in the previous
                    // block. Carichi is created in the same step, so a database at 173 gets both.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD MIGWASTE INTEGER NOT NULL DEFAULT 0; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("UPDATE Opzioni SET MIGWASTE = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // Carichi.Id is an INTEGER PRIMARY KEY, so it aliases rowid like Movimenti.Id.
                    // The text columns default to '' and Qta to 0.
                    Global.Gdbmgr.Execute("CREATE TABLE Carichi(Id INTEGER PRIMARY KEY, Data TEXT NOT NULL DEFAULT '', CodCER TEXT NOT NULL DEFAULT '',CodDEP TEXT NOT NULL DEFAULT '',Qta REAL NOT NULL DEFAULT 0,Note TEXT NOT NULL DEFAULT '')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 175)
                {
                    // The composite primary key rejects a second row with the same Tipo, Id and
                    // IdStruttur, so inserts that repeat all three values fail.
                    Global.Gdbmgr.Execute("CREATE TABLE Registrazioni(Tipo INTEGER NOT NULL, Id INTEGER NOT NULL, IdStruttur INTEGER NOT NULL, Codice TEXT NOT NULL DEFAULT '',CodStruttur TEXT NOT NULL DEFAULT '',TAG TEXT NOT NULL DEFAULT '',Data TEXT NOT NULL DEFAULT '',Valore TEXT NOT NULL DEFAULT '',PRIMARY KEY (Tipo, Id, IdStruttur))");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 176)
                {
                    // MIGRCM is added with default 0, and the UPDATE below sets every existing
                    // Opzioni row to 0 as well.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD MIGRCM INTEGER NOT NULL DEFAULT 0; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("UPDATE Opzioni SET MIGRCM = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 177)
                {
                    // Ritiri has no primary key or unique index, so nothing in the schema stops
                    // duplicate Id values. Every date and time column is TEXT with default ''.
                    Global.Gdbmgr.Execute("CREATE TABLE Ritiri(Id INTEGER NOT NULL, F_Stato INTEGER NOT NULL, RifAlfDoc TEXT NOT NULL DEFAULT '',RifNumDoc TEXT NOT NULL DEFAULT '',CodTrasp TEXT NOT NULL DEFAULT '',CodInter TEXT NOT NULL DEFAULT '',CodDest TEXT NOT NULL DEFAULT '',DataEmis TEXT NOT NULL DEFAULT '',DataConf TEXT NOT NULL DEFAULT '',DataProg TEXT NOT NULL DEFAULT '',DataChiu TEXT NOT NULL DEFAULT '',DataInvio TEXT NOT NULL DEFAULT '',DataRitiro TEXT NOT NULL DEFAULT '',OraEmis TEXT NOT NULL DEFAULT '',OraConf TEXT NOT NULL DEFAULT '',OraProg TEXT NOT NULL DEFAULT '',OraChiu TEXT NOT NULL DEFAULT '',OraInvio TEXT NOT NULL DEFAULT '',OraRitiro TEXT NOT NULL DEFAULT '',Nota TEXT NOT NULL DEFAULT '')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // F_Peso and F_Dest are the only Ritiri_CER columns that are nullable and have
                    // no default. Rows inserted without them hold NULL.
                    Global.Gdbmgr.Execute("CREATE TABLE Ritiri_CER(IdCer INTEGER NOT NULL, IdRichRitiro INTEGER NOT NULL, CodCer TEXT NOT NULL DEFAULT '',DescCer TEXT NOT NULL DEFAULT '',Qta REAL NOT NULL DEFAULT 0,F_Peso INTEGER,F_Dest INTEGER,NumColli INTEGER NOT NULL DEFAULT 0,NumFormulario TEXT NOT NULL DEFAULT '')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("CREATE TABLE Ritiri_CONT(Id INTEGER NOT NULL, IdRichRitiro INTEGER NOT NULL, F_Stato INTEGER NOT NULL,Matricola TEXT NOT NULL DEFAULT '',Codice TEXT NOT NULL DEFAULT '',Descrizione TEXT NOT NULL DEFAULT '',UnitaMis TEXT NOT NULL DEFAULT '',Qta REAL NOT NULL DEFAULT 0)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // Ritiri_PITT is created here so the unique index in the next step has a table
                    // to attach to.
                    Global.Gdbmgr.Execute("CREATE TABLE Ritiri_PITT(IdRichRitiro INTEGER NOT NULL, NomeFile TEXT NOT NULL DEFAULT '', FileBinary TEXT NOT NULL DEFAULT '', F_Escludi INTEGER NOT NULL DEFAULT 0 )");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // A second row with the same IdRichRitiro, F_Escludi and FileBinary is
                    // rejected. The same file can still be stored twice under one IdRichRitiro if
                    // the two rows differ in F_Escludi.
                    Global.Gdbmgr.Execute("CREATE UNIQUE INDEX 'Ritiri_PITT_IDX' ON 'Ritiri_PITT' ('IdRichRitiro', 'F_Escludi', 'FileBinary')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                }

                if (db_version < 180)
                {
                    // The flag columns get 0 through their defaults. IdTemplPre, Campione and
                    // Completamento have no default and stay NULL on every existing Storico row.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD F_Isp INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD F_CheckIsp INTEGER NOT NULL DEFAULT 0;ALTER TABLE Storico ADD IdTemplPre INTEGER;ALTER TABLE Storico ADD F_Aggrega INTEGER NOT NULL DEFAULT 0;ALTER TABLE Storico ADD Campione REAL;ALTER TABLE Storico ADD Completamento INTEGER");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // This sets the three new Storico flags to 0 on every row, the same value
                    // their defaults already gave.
                    Global.Gdbmgr.Execute("UPDATE Storico SET F_Isp = 0, F_CheckIsp = 0, F_Aggrega = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 182)
                {
                    // Carichi_CONT has no key or index. It joins to Carichi only through IdCarico
                    // values written by the app.
                    Global.Gdbmgr.Execute("CREATE TABLE Carichi_CONT(Id INTEGER NOT NULL, IdCarico INTEGER NOT NULL, Qta REAL NOT NULL DEFAULT 0)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 185)
                {
                    // Ritiri_CER exists here either from an earlier upgrade or from the "< 177"
                    // block that ran earlier in this transaction.
                    Global.Gdbmgr.Execute("ALTER TABLE Ritiri_CER ADD UnitaMis TEXT NOT NULL DEFAULT ''; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 186)
                {
                    // Registrazioni and StoLavor both get IdContAss default -1 and CodContAss
                    // default ''. ValoreCont is TEXT in Registrazioni but REAL without a default
                    // in StoLavor, so on StoLavor it is NULL for existing rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Registrazioni ADD IdContAss INTEGER NOT NULL DEFAULT -1; ALTER TABLE Registrazioni ADD CodContAss TEXT NOT NULL DEFAULT '';ALTER TABLE Registrazioni ADD ValoreCont TEXT NOT NULL DEFAULT '';ALTER TABLE StoLavor ADD IdContAss INTEGER NOT NULL DEFAULT -1;ALTER TABLE StoLavor ADD CodContAss TEXT NOT NULL DEFAULT '';ALTER TABLE StoLavor ADD ValoreCont REAL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 188)
                {
                    // CER is created empty. QtaRich is declared INTEGER while Qta is REAL.
                    Global.Gdbmgr.Execute("CREATE TABLE CER (Id INTEGER NOT NULL, Codice TEXT NOT NULL DEFAULT '', Descrizione TEXT NOT NULL DEFAULT '', UnitaMis TEXT NOT NULL DEFAULT '', Qta REAL NOT NULL DEFAULT 0, F_Allarme INTEGER NOT NULL DEFAULT 0, QtaRich INTEGER NOT NULL DEFAULT 0 )");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 190)
                {
                    // MinVal and MaxVal default to NULL, so existing Registrazioni rows have no
                    // bounds until a value is written.
                    Global.Gdbmgr.Execute("ALTER TABLE Registrazioni ADD MinVal REAL DEFAULT NULL; ALTER TABLE Registrazioni ADD MaxVal REAL DEFAULT NULL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 192)
                {
                    // Movimenti comes from the "< 172" block. Its new MagId column defaults to -1
                    // and MagCod to ''. The Opzioni columns MagIds and MagCods are nullable text
                    // defaulting to ''.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD MagIds TEXT DEFAULT ''; ALTER TABLE Opzioni ADD MagCods TEXT DEFAULT '';ALTER TABLE Movimenti ADD MagId INTEGER DEFAULT -1;ALTER TABLE Movimenti ADD MagCod TEXT DEFAULT '';");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 194)
                {
                    // Magazzini has no constraints at all. Both columns accept NULL.
                    Global.Gdbmgr.Execute("CREATE TABLE Magazzini (Id INTEGER, Codice TEXT)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // Here Prelievi.Qta is NOT NULL DEFAULT 0. The "< 198" block rebuilds the
                    // table to drop that constraint.
                    Global.Gdbmgr.Execute("CREATE TABLE Prelievi (IdStorico INTEGER, IdCodRicam INTEGER, CodRicam TEXT NOT NULL DEFAULT '', IdMagazzini INTEGER, Qta REAL NOT NULL DEFAULT 0 )");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 195)
                {
                    // F_FermoMEff defaults to 0, while FermoEff has no default and stays NULL on
                    // existing Storico rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD F_FermoMEff INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD FermoEff INTEGER");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 197)
                {
                    // The four new Opzioni flags all start at 0 through their NOT NULL defaults.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD LavListObb INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RicamListObb INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD LavConsObb INTEGER NOT NULL DEFAULT 0;ALTER TABLE Opzioni ADD RicamConsObb INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 198)
                {
                    // ALTER TABLE cannot change a column's NOT NULL constraint in SQLite, so
                    // Prelievi is rebuilt. Prelievi2 matches Prelievi column for column, except
                    // that Qta is now nullable with default NULL.
                    Global.Gdbmgr.Execute("CREATE TABLE Prelievi2 (IdStorico INTEGER, IdCodRicam INTEGER, CodRicam TEXT NOT NULL DEFAULT '', IdMagazzini INTEGER, Qta REAL DEFAULT NULL)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // SELECT * copies by column position, which only works because both tables
                    // list the same five columns in the same order. If Prelievi was created
                    // earlier in this same transaction, the copy moves zero rows.
                    Global.Gdbmgr.Execute("INSERT INTO Prelievi2 SELECT * FROM Prelievi");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // The drop must come after the copy and before the rename. Renaming first
                    // would clash with the existing Prelievi name.
                    Global.Gdbmgr.Execute("DROP TABLE Prelievi");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("ALTER TABLE Prelievi2 RENAME TO Prelievi");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 199)
                {
                    // FiltroPers is filled with one row right away, so code reading it finds a row
                    // from the first start on. Periodo defaults to 2.
                    Global.Gdbmgr.Execute("CREATE TABLE FiltroPers (CodElem TEXT NOT NULL DEFAULT '', NumMan TEXT NOT NULL DEFAULT '', Periodo INTEGER NOT NULL DEFAULT 2 );");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // DEFAULT VALUES inserts one row with CodElem '', NumMan '' and Periodo 2.
                    Global.Gdbmgr.Execute("INSERT INTO FiltroPers DEFAULT VALUES");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 200)
                {
                    // AskFermo starts at 0 on every Opzioni row through its NOT NULL default.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD AskFermo INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 201)
                {
                    // This step touches two tables. Struttur gets TAG and CodUbicazio as empty
                    // strings, and Opzioni gets BarCodeInApe and BarCodeInCons as 0.
                    Global.Gdbmgr.Execute("ALTER TABLE Struttur ADD TAG TEXT NOT NULL DEFAULT '';ALTER TABLE Struttur ADD CodUbicazio TEXT NOT NULL DEFAULT '';ALTER TABLE Opzioni ADD BarCodeInApe INTEGER NOT NULL DEFAULT 0;ALTER TABLE Opzioni ADD BarCodeInCons INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 204)
                {
                    // StoStrut has no key. Duplicate (IdStorico, IdStruttur) pairs are not blocked
                    // by the schema.
                    Global.Gdbmgr.Execute("CREATE TABLE StoStrut(IdStorico INTEGER, IdStruttur INTEGER, F_Do INTEGER)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // On a database below 199, FiltroPers holds the single default row inserted
                    // earlier in this transaction, and that row gets AValle 0 here.
                    Global.Gdbmgr.Execute("ALTER TABLE FiltroPers ADD AValle INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("UPDATE FiltroPers SET AValle = 0");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 205)
                {
                    // ToSync starts at 0 for every existing Struttur row.
                    Global.Gdbmgr.Execute("ALTER TABLE Struttur ADD ToSync INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                    // GLog is created with Data and Testo only. The "< 248" block later adds the
                    // Local column.
                    Global.Gdbmgr.Execute("CREATE TABLE GLog(Data TEXT NOT NULL DEFAULT '', Testo TEXT NOT NULL DEFAULT '')");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 211)
                {
                    // DataForm and PesoVer have no default and stay NULL on existing Ritiri_CER
                    // rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Ritiri_CER ADD DataForm TEXT;ALTER TABLE Ritiri_CER ADD PesoVer REAL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 212)
                {
                    // F_ConsObbl is 0 on every existing StoLavor row through its NOT NULL default.
                    Global.Gdbmgr.Execute("ALTER TABLE StoLavor ADD F_ConsObbl INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 216)
                {
                    Global.Gdbmgr.Execute("ALTER TABLE StoOper ADD F_Resp INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // IF NOT EXISTS lets this pass when an index with that name is already
                    // present. If Storico already holds duplicate Id values, the index build
                    // fails, and the whole upgrade rolls back through the check below.
                    Global.Gdbmgr.Execute("CREATE UNIQUE INDEX IF NOT EXISTS StoricoIdIndex ON Storico(Id)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // DataFin defaults to NULL, so a row inserted with only a start time has no
                    // end time. The DATETIME columns use SQLite's numeric type affinity.
                    Global.Gdbmgr.Execute("CREATE TABLE StoSosp(IdStorico INTEGER, IdCausaliS TEXT NOT NULL DEFAULT '', DataIni DATETIME, DataFin DATETIME DEFAULT NULL);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // F_Sospeso is 0 on every existing Storico row through its NOT NULL default.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD F_Sospeso INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 218)
                {
                    // SSL starts at 0 on every Opzioni row.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD SSL INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 220)
                {
                    // DescStruttur stays NULL on existing Registrazioni rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Registrazioni ADD DescStruttur TEXT DEFAULT NULL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 223)
                {
                    // All four new Storico columns default to NULL. ValUltRilevaz and Rilevaz are
                    // REAL, while DataUltRilevaz and UMis are TEXT.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD ValUltRilevaz REAL DEFAULT NULL;ALTER TABLE Storico ADD DataUltRilevaz TEXT DEFAULT NULL;ALTER TABLE Storico ADD UMis TEXT DEFAULT NULL;ALTER TABLE Storico ADD Rilevaz REAL DEFAULT NULL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 227)
                {
                    // AUTOINCREMENT makes SQLite track the highest Id in sqlite_sequence, so an Id
                    // is never handed out again after its row is deleted. IdCodRicam and Qta are
                    // declared TEXT here.
                    Global.Gdbmgr.Execute("CREATE TABLE RdA(Id INTEGER PRIMARY KEY AUTOINCREMENT, IdFornitore INTEGER, IdCodRicam TEXT, Data TEXT,Qta TEXT,Nota TEXT);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 231)
                {
                    // IdMiCo, IdStorico and Codice are NOT NULL without defaults, so an insert
                    // must supply all three or it fails. F_Server defaults to 0 but is nullable.
                    Global.Gdbmgr.Execute("CREATE TABLE StoMiCo(IdMiCo INTEGER NOT NULL, IdStorico INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT, F_Conta INTEGER NOT NULL DEFAULT 0, UMis TEXT,DataReg DATETIME,Valore REAL,IdReg INTEGER,IdContAss INTEGER,CodiceContAss TEXT,DescrizioneContAss TEXT,ValoreContAss REAL,UMisContAss TEXT,F_Server INTEGER DEFAULT 0,Message TEXT)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 233)
                {
                    // TAGStruttur is NULL on existing Registrazioni rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Registrazioni ADD TAGStruttur TEXT;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 235)
                {
                    // NotaConf is NULL on existing Storico rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD NotaConf TEXT;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 238)
                {
                    // All seven new Opzioni columns start at 0 through their NOT NULL defaults.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD CanSignApertura INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD CanSignConsuntivazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD CanSignSospensione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignApertura INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignConsuntivazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignSospensione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD TAGRequired INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 239)
                {
                    // Storico.Message has no default and is NULL on existing rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Storico ADD Message TEXT");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 244)
                {
                    // This single call adds five Opzioni columns and three Storico columns. The
                    // two tables are changed together, so one failure rolls back both. F_Approvato
                    // is 0, while DataApprov and NoteApprov stay NULL.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD CanSignApprovazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignApprovazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD ApprovazioneEnabled INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredApprovazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD CanApprove INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD F_Approvato INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD DataApprov DATETIME; ALTER TABLE Storico ADD NoteApprov TEXT;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 248)
                {
                    // Existing GLog rows get Local 1 through the NOT NULL default.
                    Global.Gdbmgr.Execute("ALTER TABLE GLog ADD Local INTEGER NOT NULL DEFAULT 1;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 249)
                {
                    // TelegramId and TelegramUsername are nullable with no default. The remaining
                    // Opzioni and Storico flags start at 0, and the Storico date, note and user
                    // columns stay NULL.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD TelegramId TEXT;ALTER TABLE Opzioni ADD TelegramUsername TEXT;ALTER TABLE Opzioni ADD CanValidate INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD CanSignValidazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignValidazione INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD DataValidazione DATETIME;ALTER TABLE Storico ADD NoteValidazione TEXT;ALTER TABLE Storico ADD UserValidatore TEXT;ALTER TABLE Storico ADD F_Validazione INTEGER NOT NULL DEFAULT 0;ALTER TABLE Storico ADD F_Validato INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 258)
                {
                    // IdMagDef is NULL on existing StoRicam rows.
                    Global.Gdbmgr.Execute("ALTER TABLE StoRicam ADD IdMagDef INTEGER DEFAULT NULL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 259)
                {
                    // The two new columns differ on existing rows: Opzioni.IdEnteRichiedente is
                    // -1, while Storico.IdEnteRichiedente is NULL.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD IdEnteRichiedente INTEGER DEFAULT -1;ALTER TABLE Storico ADD IdEnteRichiedente INTEGER DEFAULT NULL;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // Richiede is created empty, with no key or constraints.
                    Global.Gdbmgr.Execute("CREATE TABLE Richiede (Id INTEGER, Codice TEXT, Descrizione TEXT);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 260)
                {
                    // StoLav_Ope starts with three link columns. The "< 266" block adds IdCodLavor
                    // to it.
                    Global.Gdbmgr.Execute("CREATE TABLE StoLav_Ope (IdStorico INTEGER, IdStoLavor INTEGER, IdStoOper INTEGER);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // The new Id column is NULL on every existing StoLavor row until something
                    // writes it.
                    Global.Gdbmgr.Execute("ALTER TABLE StoLavor ADD Id INTEGER;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // StoOper likewise gets an Id column that is NULL on existing rows.
                    Global.Gdbmgr.Execute("ALTER TABLE StoOper ADD Id INTEGER;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 263)
                {
                    // Resi has no constraints, and every column is nullable.
                    Global.Gdbmgr.Execute("CREATE TABLE Resi (IdCodRicam INTEGER, IdStorico INTEGER, IdMagazzinoDa INTEGER, IdMagazzinoA INTEGER, Qta REAL);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 266)
                {
                    // StoLav_Crc has no key. Repeated (IdStorico, IdCodLavor, IdCodRicam) rows are
                    // allowed.
                    Global.Gdbmgr.Execute("CREATE TABLE StoLav_Crc (IdStorico INTEGER, IdCodLavor INTEGER, IdCodRicam INTEGER);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("ALTER TABLE StoRicam ADD Id INTEGER;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // StoLav_Ope comes from the "< 260" block, which has already run in this
                    // transaction whenever db_version is below 260.
                    Global.Gdbmgr.Execute("ALTER TABLE StoLav_Ope ADD IdCodLavor INTEGER;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    // StoFirme and Firme are created empty. Firma is stored as TEXT.
                    Global.Gdbmgr.Execute("CREATE TABLE StoFirme (IdStorico INTEGER, Ruolo TEXT, Nominativo TEXT, Firma TEXT);");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }

                    Global.Gdbmgr.Execute("CREATE TABLE Firme (Ruolo TEXT)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 268)
                {
                    // PriorOblg has DEFAULT 0 but no NOT NULL, so an explicit NULL can still be
                    // stored.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD PriorOblg INTEGER DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 269)
                {
                    // The Opzioni flags and the Storico flags F_ProgDaApprovare and
                    // F_ProgApprovata start at 0. The three new Storico date, note and user
                    // columns stay NULL on existing rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD CanApprovProgr INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD CanSignApprovProgr INTEGER NOT NULL DEFAULT 0; ALTER TABLE Opzioni ADD RequiredSignApprovProgr INTEGER NOT NULL DEFAULT 0; ALTER TABLE Storico ADD DataApprovProgr DATETIME;ALTER TABLE Storico ADD NoteApprovProgr TEXT;ALTER TABLE Storico ADD UserApprovProgr TEXT;ALTER TABLE Storico ADD F_ProgDaApprovare INTEGER NOT NULL DEFAULT 0;ALTER TABLE Storico ADD F_ProgApprovata INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 273)
                {
                    // Qta is INTEGER here, and the table has no key.
                    Global.Gdbmgr.Execute("CREATE TABLE StoTipOp (IdTipOp INTEGER, Codice TEXT, Descrizione TEXT, IdStorico INTEGER,Qta INTEGER)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 274)
                {
                    // CanEditConf and CanEditApe default to 1, unlike the signing flags above,
                    // which default to 0.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD CanEditConf INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD CanEditApe INTEGER NOT NULL DEFAULT 1; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 275)
                {
                    // RequiredNoteRich and RequiredNoteConf also default to 1 on existing Opzioni
                    // rows.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD RequiredNoteRich INTEGER NOT NULL DEFAULT 1; ALTER TABLE Opzioni ADD RequiredNoteConf INTEGER NOT NULL DEFAULT 1; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 279)
                {
                    // AppId and TenantId start as empty strings and LogWithAzure as 0.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD AppId TEXT NOT NULL DEFAULT ''; ALTER TABLE Opzioni ADD TenantId TEXT NOT NULL DEFAULT ''; ALTER TABLE Opzioni ADD LogWithAzure INTEGER NOT NULL DEFAULT 0; ");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 286)
                {
                    // F_RilevazService starts at 0 on every Opzioni row.
                    Global.Gdbmgr.Execute("ALTER TABLE Opzioni ADD F_RilevazService INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 297)
                {
                    // Assegnamento and FinoA become 0, Tipologia and Stato become '', and Data
                    // stays NULL on the FiltroPers row.
                    Global.Gdbmgr.Execute("ALTER TABLE FiltroPers ADD Assegnamento INTEGER NOT NULL DEFAULT 0;ALTER TABLE FiltroPers ADD Tipologia TEXT NOT NULL DEFAULT '';ALTER TABLE FiltroPers ADD Stato TEXT NOT NULL DEFAULT '';ALTER TABLE FiltroPers ADD Data DATETIME;ALTER TABLE FiltroPers ADD FinoA INTEGER NOT NULL DEFAULT 0;");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                if (db_version < 306)
                {
                    // QtaStoDoc is created empty and is the last schema step before the version
                    // update.
                    Global.Gdbmgr.Execute("CREATE TABLE QtaStoDoc (IdStorico INTEGER, Qta INTEGER)");
                    if (Global.Gdbmgr.HasError)
                    {
                        Global.Gdbmgr.RollbackTrans();
                        return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                    }
                }

                // The new version goes in as a quoted literal inside the same transaction as the
                // schema changes. A failure before this point leaves the old number, so a retry
                // reruns the same blocks. With app_version 306 the stored value becomes '306',
                // which Convert.ToInt32 reads back as 306.
                Global.Gdbmgr.Execute("UPDATE Opzioni SET Versione='" + app_version.ToString() + "'");
                if (Global.Gdbmgr.HasError)
                {
                    Global.Gdbmgr.RollbackTrans();
                    return new Tuple<bool, string>(false, Global.Gdbmgr.ErrorMessage);
                }

                // Nothing is permanent until this commit. If the process stops before it, no
                // schema change or version update is committed.
                Global.Gdbmgr.CommitTrans();
                return new Tuple<bool, string>(true, "Database updated");
            }
            // This path is reached when the stored version is equal to or higher than the app's
            // version code. No transaction is opened, and the empty message marks that no upgrade
            // happened.
            return new Tuple<bool, string>(true, "");
        }
    }
}
