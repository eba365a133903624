/*
 * Lists the measures and counters recorded on one work order. OnCreateView reads them with
 * LocalQuery.GetOdlRegis, turns each row into a RegisODLItem and hands the list to a
 * RegisODLListAdapter on the page's RecyclerView. The query runs each time the view is created, so
 * the list shows the local data as it stands at that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// Measures and counters of the order (StoMiCo, LQ.GetOdlRegis) in a RegisODLListAdapter,
    /// read-only: no local query writes a StoMiCo value.
    /// </summary>
    public class ChaMan_Regis : InitFragment
    {
        /// <summary>
        /// Order whose rows are read; set once by the constructor and never changed.
        /// </summary>
        private readonly int idman;

        public ChaMan_Regis(int idman)
        {
            this.idman = idman;
        }

        /// <summary>
        /// Scanned codes are ignored on this page.
        /// </summary>
        public override void TAGScanned(string result)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.ChaMan_Regis, container, false);
            RecyclerView rv = v.FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            rv.SetLayoutManager(new LinearLayoutManager(RequireActivity()));

            var items = new List<RegisODLItem>();
            // A null DataSet leaves the list empty, so the page shows no rows instead of failing;
            // only the first table of the set is read.
            DataSet ds = LocalQuery.GetOdlRegis(idman);
            // Nullable columns (value, counter id and counter value) stay null rather than 0, so a
            // missing reading is kept apart from a reading of zero; text columns go through
            // Convert.ToString, which turns DBNull into an empty string.
            if (ds != null)
                foreach (DataRow r in ds.Tables[0].Rows)
                    items.Add(new RegisODLItem
                    {
                        Id = Convert.ToInt32(r["IdMiCo"]),
                        F_Conta = Convert.ToBoolean(r["F_Conta"]),
                        CodiceMiCo = Convert.ToString(r["Codice"]),
                        DescrizioneMiCo = Convert.ToString(r["Descrizione"]),
                        Val = r.IsNull("Valore") ? (decimal?)null : Convert.ToDecimal(r["Valore"]),
                        UMis = Convert.ToString(r["UMis"]),
                        IdConta = r.IsNull("IdContAss") ? (int?)null : Convert.ToInt32(r["IdContAss"]),
                        CodiceConta = Convert.ToString(r["CodiceContAss"]),
                        DescrizioneConta = Convert.ToString(r["DescrizioneContAss"]),
                        ValConta = r.IsNull("ValoreContAss") ? (decimal?)null : Convert.ToDecimal(r["ValoreContAss"]),
                        UMisConta = Convert.ToString(r["UMisContAss"]),
                        ErrorMessage = Convert.ToString(r["Message"])
                    });

            // Both adapter flags are fixed here, while the spare-parts page works out its first
            // flag from the order state and the edit right.
            rv.SetAdapter(new RegisODLListAdapter(RequireActivity(), rv, items, true, false));
            return v;
        }
    }
}
