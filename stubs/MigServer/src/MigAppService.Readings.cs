// Replacement of the MIG server for development: the readings screen's operations (RegMisure,
// proxy WebServC.UploadsAndWaste.cs): one measure/counter reading sent as it is taken (SetRegis), and the
// readings kept on the device sent together, answered with the database's reading points
// (SyncRegis). Same proxy rules as MigAppService.cs: names, order and ref parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace MigServer
{
    public partial class MigAppService
    {
        /// <summary>Stores one reading of a measure (Tipo 0) or counter (1) point of an element.</summary>
        [WebMethod]
        public bool SetRegis(int Database, string Username, string Password, ref string ErrorMsg, int Tipo, string Id, string IdStruttur, DateTime Data, double Valore, double ValoreCont)
        {
            string err = "";
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                err = StoreReading(c, Database, u, Tipo, Id, IdStruttur, Data, Valore.ToString("R", CultureInfo.InvariantCulture), ValoreCont.ToString("R", CultureInfo.InvariantCulture));
                Db.Log(c, Database, Username, "SetRegis " + Username + ": " + (err == "" ? "lettura " + Tipo + "/" + Id + " dell'elemento " + IdStruttur : err));
                return err == "";
            }, "SetRegis");
            ErrorMsg = err;
            return ok;
        }

        /// <summary>
        /// Stores the readings of DsReg (the device's Registrazioni rows with Valore and Data), all or
        /// none, and answers in DsReg the reading points of the database, as Sincronizza does.
        /// </summary>
        [WebMethod]
        public bool SyncRegis(int Database, string Username, string Password, ref string ErrorMsg, ref DataSet DsReg)
        {
            DataSet sent = DsReg, points = null;
            string err = "";
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                int n = 0;
                using (var tr = c.BeginTransaction())
                {
                    foreach (DataTable t in sent != null ? sent.Tables : new DataSet().Tables)
                        foreach (DataRow r in t.Rows)
                        {
                            Func<string, string> col = k => t.Columns.Contains(k) ? Convert.ToString(r[k], CultureInfo.InvariantCulture) : "";
                            int tipo;
                            err = int.TryParse(col("Tipo"), out tipo) ? StoreReading(c, Database, u, tipo, col("Id"), col("IdStruttur"), Db.ParseDate(col("Data")), col("Valore"), col("ValoreCont"))
                                : "Tipo di registrazione mancante";
                            if (err != "")
                            {
                                Db.Log(c, Database, Username, "SyncRegis " + Username + ": " + err);
                                return false;
                            }
                            n++;
                        }
                    tr.Commit();
                }
                Db.Log(c, Database, Username, "SyncRegis " + Username + ": ricevute " + n + " letture");
                points = new DataSet("Registrazioni");
                points.Tables.Add(Db.Table(c, "Registrazioni",
                    "Tipo i, Id i, IdStruttur i, Codice s, CodStruttur s, TAG s, IdContAss i, CodContAss s, MinVal d, MaxVal d, DescStruttur s, TAGStruttur s",
                    "SELECT r.Tipo, r.Id, r.IdStruttur, r.Codice, s.Codice AS CodStruttur, COALESCE(s.TAG, '') AS TAG, r.IdContAss, r.CodContAss, r.MinVal, r.MaxVal, " +
                    "s.Descrizione AS DescStruttur, s.TAG AS TAGStruttur FROM Registrazioni r LEFT JOIN Struttur s ON s.IdDatabase=r.IdDatabase AND s.Id=r.IdStruttur " +
                    "WHERE r.IdDatabase=@p0 ORDER BY r.Tipo, r.Id", Database));
                return true;
            }, "SyncRegis");
            ErrorMsg = err;
            DsReg = points;
            return ok;
        }

        /// <summary>Checks and stores one reading; "" when it is stored, else the refusal.</summary>
        static string StoreReading(SqliteConnection c, int database, Row user, int tipo, string id, string idStruttur, DateTime? data, string valore, string valoreCont)
        {
            if (user.Int("MIGRCM") != 1) return "L'utente " + user.Str("Username") + " non è abilitato alle registrazioni";
            int idReg, idElem;
            var point = int.TryParse(id, out idReg) && int.TryParse(idStruttur, out idElem)
                ? Db.First(c, "SELECT * FROM Registrazioni WHERE IdDatabase=@p0 AND Tipo=@p1 AND Id=@p2 AND IdStruttur=@p3", database, tipo, idReg, idElem) : null;
            if (point == null) return "Registrazione " + tipo + "/" + id + " dell'elemento " + idStruttur + " sconosciuta sul server";
            decimal? value = Number(valore), cont = point["IdContAss"] != null ? Number(valoreCont) : null;
            if (value == null) return "Valore non valido per " + point.Str("Codice") + ": " + valore;
            if (data == null) return "Data mancante per " + point.Str("Codice");
            Db.Exec(c, "INSERT INTO RegistrazioniValori (IdDatabase, Tipo, IdReg, IdStruttur, Data, Valore, ValoreCont, Username, DataRicezione) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                database, tipo, point.Int("Id"), point.Int("IdStruttur"), data.Value, (double)value.Value, cont == null ? null : (object)(double)cont.Value, user.Str("Username"), Db.Now());
            return "";
        }

        static decimal? Number(string s)
        {
            decimal d;
            return decimal.TryParse((s ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
        }
    }
}
