// Replacement of the MIG server for development: the operations behind the asset screens of the
// maintenance lists (same proxy rules as MigAppService.cs: names, order and ref parameters as the
// proxy's Invoke calls): a new request sent from the device (NewReq) and an asset's history (Storico).
using System;
using System.Data;
using System.Web.Services;

namespace MigServer
{
    public partial class MigAppService
    {
        /// <summary>
        /// A new maintenance request (state 1, "RIC" numbering) on an element, with its attachments.
        /// Answers the server's id, letters, number and request date.
        /// </summary>
        [WebMethod]
        public bool NuovaRichiesta(int Database, string Username, string Password, ref int IdStorico, ref string RifAlf, ref int RifNum, int IdStruttur, int F_TipMan,
            ref DateTime DataRic, string NomeRich, int IdPriorita, int IdGuasto, int IdEnteRichiedente, string Nota, byte[][] ListDoc, string[] ListName, string[] ListDesc,
            ref string ErrorMsg)
        {
            string err = "";
            int id = IdStorico, num = RifNum;
            DateTime when = DataRic == DateTime.MinValue ? DateTime.Now : DataRic;
            bool ok = ForUser(Database, Username, Password, ref err, false, (c, u) =>
            {
                if (u.Int("CanCreate") != 1) { err = "L'utente " + u.Str("Username") + " non può creare richieste"; return false; }
                if (Db.Scalar(c, "SELECT Id FROM Struttur WHERE IdDatabase=@p0 AND Id=@p1", Database, IdStruttur) == null) { err = "Elemento " + IdStruttur + " sconosciuto"; return false; }
                Db.Exec(c, "BEGIN IMMEDIATE");
                try
                {
                    id = Convert.ToInt32(Db.Scalar(c, "SELECT COALESCE(MAX(Id), 0) + 1 FROM Storico"));
                    num = Convert.ToInt32(Db.Scalar(c, "SELECT COALESCE(MAX(RifNumDoc), 0) + 1 FROM Storico WHERE IdDatabase=@p0 AND RifAlfDoc='RIC'", Database));
                    Db.Exec(c, "INSERT INTO Storico (IdDatabase, Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, DataRichiesta, UidRic, NomeRic, NotaRic, IdPriorita, IdRichied, IdGuasto) " +
                        "VALUES (@p0, @p1, 'RIC', @p2, @p3, 1, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                        Database, id, num, IdStruttur, F_TipMan, when, u.Str("Username"), string.IsNullOrEmpty(NomeRich) ? u.Str("NomeEsteso") : NomeRich, Nota ?? "",
                        IdPriorita > 0 ? (object)IdPriorita : null, IdEnteRichiedente > 0 ? (object)IdEnteRichiedente : null, IdGuasto > 0 ? (object)IdGuasto : null);
                    Db.Exec(c, "INSERT INTO Consegne (IdDatabase, IdStorico, IdUtente, Data) VALUES (@p0, @p1, @p2, @p3)", Database, id, u.Int("Id"), Db.Now());
                    for (int i = 0; ListDoc != null && i < ListDoc.Length; i++)
                        Db.Exec(c, "INSERT INTO StoDoc (IdDatabase, IdStorico, NomeFile, DescrFile, FileBinary, Pos) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", Database, id,
                            ListName != null && i < ListName.Length ? ListName[i] : "", ListDesc != null && i < ListDesc.Length ? ListDesc[i] : "", Convert.ToBase64String(ListDoc[i] ?? new byte[0]), i + 1);
                    Db.Exec(c, "COMMIT");
                }
                catch
                {
                    Db.Exec(c, "ROLLBACK");
                    throw;
                }
                Db.Log(c, Database, Username, "Nuova richiesta RIC " + num + " (Id " + id + ") dall'app");
                return true;
            }, "NuovaRichiesta");
            ErrorMsg = err;
            if (ok) { IdStorico = id; RifAlf = "RIC"; RifNum = num; DataRic = when; }
            return ok;
        }

        /// <summary>
        /// The jobs of an element (its own and those that list it among their elements), newest
        /// first, with the state as the app's history shows it (1 request, 2 open, 3 done, 5
        /// suspended, 6 cancelled); table StoOper holds their operators.
        /// </summary>
        [WebMethod]
        public DataSet GetStoricoElem(int Database, string Username, string Password, int IdStruttur, ref string ErrorMsg)
        {
            return ForUser(Database, Username, Password, ref ErrorMsg, null, (c, u) =>
            {
                const string jobs = "FROM Storico s WHERE s.IdDatabase=@p0 AND (s.IdStruttur=@p1 OR s.Id IN (SELECT IdStorico FROM StoStrut WHERE IdDatabase=@p0 AND IdStruttur=@p1))";
                var ds = new DataSet("StoricoElem");
                ds.Tables.Add(Db.Table(c, "Storico", "Id i, RifAlfDoc s, RifNumDoc i, F_TipMan i, F_TipPrev i, DataRic t, F_Stato i, NotaRic s, NotaCons s",
                    "SELECT s.Id, s.RifAlfDoc, s.RifNumDoc, s.F_TipMan, s.F_TipPreve AS F_TipPrev, s.DataRichiesta AS DataRic, " +
                    "CASE WHEN s.F_Sospeso = 1 THEN 5 WHEN s.F_Stato = 1 THEN 1 WHEN s.F_Stato IN (2, 3) THEN 2 WHEN s.F_Stato = 4 THEN 3 ELSE 6 END AS F_Stato, " +
                    "s.NotaRic, s.NotaCons " + jobs + " ORDER BY s.DataRichiesta DESC, s.Id DESC", Database, IdStruttur));
                ds.Tables.Add(Db.Table(c, "StoOper", "IdStorico i, Matricola s, Nome s, Cognome s",
                    "SELECT o.IdStorico, u.Matricola, u.Nome, u.Cognome FROM StoOper o JOIN Utenti u ON u.IdDatabase=o.IdDatabase AND u.Id=o.IdAnaPers " +
                    "WHERE o.IdStorico IN (SELECT s.Id " + jobs + ") AND o.IdDatabase=@p0 ORDER BY o.IdStorico, o.Pos", Database, IdStruttur));
                return ds;
            }, "GetStoricoElem");
        }
    }
}
