using System.Data;

namespace migapp
{
    public static partial class LocalQuery
    {
        /// <summary>
        /// The spare parts of one order (StoRicam), for the return of a part (ResoDialog) from the
        /// order screen.
        /// </summary>
        public static DataSet GetOdlRicambi(int IdMan)
        {
            return ParamFill(Global.Gdbmgr, new DataSet(), "StoRicam", "SELECT IdCodRicam, Codice, Descrizione FROM StoRicam WHERE IdStorico=@p0 ORDER BY Pos", IdMan);
        }
    }
}
