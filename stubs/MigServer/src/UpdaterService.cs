// Replacement of the MIG server for development: the service updater
// (/MIGAppServiceUpdater/WebService.asmx, proxy migapp.MIGAppServiceUpdater.WebService, namespace
// of the maker's IxtaNixServiceUpdater). CheckVersion answers 1/2 when the service is older than
// the app; this service "installs" the newest available service version recorded in the data.
using System;
using System.Web.Services;

namespace MigServer
{
    [WebService(Namespace = "http://dorlelor.com/IxtaNixServiceUpdater/", Name = "WebService")]
    public class UpdaterService : WebService
    {
        [WebMethod]
        public bool IsOnline()
        {
            using (var c = Db.Open())
                return Db.Scalar(c, "SELECT COUNT(*) FROM Impostazioni") != null;
        }

        /// <summary>
        /// Updates the MIG service of the installation whose login (GetHexLogin) is given: the service
        /// version becomes Impostazioni.ServiceVersionAvailable and a row of AggiornamentiServizio
        /// records it. An unknown login, or no newer version available, answers false.
        /// </summary>
        [WebMethod]
        public bool UpdateIxtaNixService(string Login)
        {
            try
            {
                using (var c = Db.Open())
                {
                    if (!string.Equals(Login ?? "", MigAppService.HexLogin(c), StringComparison.OrdinalIgnoreCase))
                    {
                        Db.Log(c, null, null, "Aggiornamento servizio rifiutato: installazione sconosciuta (" + Login + ")");
                        return false;
                    }
                    string before = Db.Setting(c, "ServiceVersion");
                    string available = Db.Setting(c, "ServiceVersionAvailable");
                    var vb = Db.ParseVersion(before);
                    var va = Db.ParseVersion(available);
                    if (va == null || (vb != null && va <= vb))
                    {
                        Db.Log(c, null, null, "Aggiornamento servizio: nessuna versione più recente della " + before);
                        return false;
                    }
                    Db.Exec(c, "BEGIN IMMEDIATE");
                    Db.Exec(c, "INSERT OR REPLACE INTO Impostazioni (Chiave, Valore) VALUES ('ServiceVersion', @p0)", available);
                    Db.Exec(c, "INSERT INTO AggiornamentiServizio (Data, Login, VersionePrima, VersioneDopo) VALUES (@p0, @p1, @p2, @p3)", Db.Now(), Login, before, available);
                    Db.Exec(c, "COMMIT");
                    Db.Log(c, null, null, "Servizio aggiornato dalla versione " + before + " alla " + available);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Db.Log(null, null, "UpdateIxtaNixService: " + ex.Message);
                return false;
            }
        }
    }
}
