// Replacement of the MIG server for development: the warehouse operations behind the movement
// and stock screens (RdA/MovMag, ArchivList's parts list, ListaGiacenze), with the proxy's names,
// order and ref parameters. Stock = the opening stock in Giacenze (data/warehouse.sql) with the
// movements received by UploadMovimenti applied in the order they came.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;

namespace MigServer
{
    public partial class MigAppService
    {
        /// <summary>
        /// The parts catalogue filtered by code or description (F_Str), leaving out the codes or
        /// ids in Colricam. F_Tipo and IsOdlSing do not narrow the list here.
        /// </summary>
        [WebMethod]
        public DataSet GetRicambi(int Database, string Username, string Password, int F_Tipo, string F_Str, string[] Colricam, bool IsOdlSing, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                var t = Db.Table(c, "Ricambi", "Id i, Codice s, Descrizione s, UnitaMis s, CodAltern s",
                    "SELECT Id, Codice, Descrizione, CodUM AS UnitaMis, CodAltern FROM Ricambi WHERE IdDatabase=@p0 " +
                    "AND (Codice LIKE @p1 OR Descrizione LIKE @p1 OR CodAltern LIKE @p1) ORDER BY Codice", Database, "%" + (F_Str ?? "").Trim() + "%");
                var left = new HashSet<string>(Colricam ?? new string[0], StringComparer.OrdinalIgnoreCase);
                foreach (var dr in t.Rows.Cast<DataRow>().Where(r => left.Contains(Convert.ToString(r["Id"])) || left.Contains((string)r["Codice"])).ToList())
                    t.Rows.Remove(dr);
                return One(t);
            }, "GetRicambi");
        }

        /// <summary>The stock of one of the user's warehouses (MagId): each part held or moved there.</summary>
        [WebMethod]
        public DataSet GetGRicambi(int Database, string Username, string Password, string MagId, ref string ErrorMsg)
        {
            string err = "";
            var ds = ForUser(Database, Username, Password, ref err, null, (c, u) =>
            {
                int mag;
                if (!int.TryParse(MagId, out mag) || !u.Str("MagIds").Split('|').Contains(mag.ToString(CultureInfo.InvariantCulture)))
                {
                    err = "Magazzino " + MagId + " non assegnato a " + Username;
                    return null;
                }
                var parts = Db.Rows(c, "SELECT r.Id, r.Codice, r.Descrizione, r.CodUM AS UnitaMis, r.CodAltern, g.Qta FROM Ricambi r " +
                    "LEFT JOIN Giacenze g ON g.IdDatabase=r.IdDatabase AND g.IdRicambio=r.Id AND g.IdMagazzino=@p1 WHERE r.IdDatabase=@p0 ORDER BY r.Codice", Database, mag);
                var qta = parts.Where(p => p["Qta"] != null).ToDictionary(p => p.Str("Codice").ToUpperInvariant(), p => Convert.ToDecimal(p["Qta"], CultureInfo.InvariantCulture));
                foreach (var m in Db.Rows(c, "SELECT TipMov, Qta, CodRicam FROM Movimenti WHERE IdDatabase=@p0 AND MagId=@p1 ORDER BY Id", Database, mag))
                {
                    string cod = m.Str("CodRicam").ToUpperInvariant();
                    decimal q = Convert.ToDecimal(m["Qta"], CultureInfo.InvariantCulture), had;
                    qta.TryGetValue(cod, out had);
                    switch (m.Int("TipMov"))
                    {
                        case 0: qta[cod] = had + q; break;   // other receipts
                        case 1: qta[cod] = had - q; break;   // other issues
                        case 2: qta[cod] = q; break;         // balance update
                    }
                }
                var t = Db.NewTable("Giacenze", "Id i, Codice s, Descrizione s, UnitaMis s, CodAltern s, Qta d");
                foreach (var p in parts.Where(p => qta.ContainsKey(p.Str("Codice").ToUpperInvariant())))
                {
                    p["Qta"] = qta[p.Str("Codice").ToUpperInvariant()];
                    Db.AddRow(t, p);
                }
                return One(t);
            }, "GetGRicambi");
            ErrorMsg = err;
            return ds;
        }
    }
}
