/*
 * Lists the spare parts of one work order and saves the quantities typed for them. OnCreateView
 * reads the parts with LocalQuery.GetOdlRicambi, turns each row into a RicambioItem and gives them
 * to a RicambiListAdapter. The adapter's TextChanged event then writes each edit for this order
 * through LocalQuery.SetPrelevValue. A failed write shows the database manager's last error
 * message in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using com.dorlelor.migapp;

namespace migapp
{
    /// <summary>
    /// Spare parts of the order (StoRicam, LQ.GetOdlRicambi) in a RicambiListAdapter; a quantity
    /// typed on an opened order goes to the part's default warehouse through LQ.SetPrelevValue.
    /// </summary>
    public class ChaMan_Ricambi : InitFragment
    {
        /// <summary>
        /// Order id and its state, fixed at construction; together with CanEditMan they decide the
        /// flag passed to the adapter.
        /// </summary>
        private readonly int idman, F_stato;
        private readonly bool CanEditMan;

        public ChaMan_Ricambi(int idman, int f_stato, bool canEditMan)
        {
            this.idman = idman;
            F_stato = f_stato;
            CanEditMan = canEditMan;
        }

        /// <summary>
        /// Scanned codes are ignored on this page.
        /// </summary>
        public override void TAGScanned(string result)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.ChaMan_Ricambi, container, false);
            RecyclerView rv = v.FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            rv.SetLayoutManager(new LinearLayoutManager(RequireActivity()));

            var items = new List<RicambioItem>();
            // A null DataSet leaves the list empty; a null quantity or default warehouse stays
            // null rather than becoming 0.
            DataSet ds = LocalQuery.GetOdlRicambi(idman, false);
            if (ds != null)
                foreach (DataRow r in ds.Tables[0].Rows)
                    items.Add(new RicambioItem
                    {
                        Id = Convert.ToInt32(r["IdCodRicam"]),
                        Codice = Convert.ToString(r["Codice"]),
                        Descrizione = Convert.ToString(r["Descrizione"]),
                        Qta = r.IsNull("QtaEff") ? (decimal?)null : Convert.ToDecimal(r["QtaEff"]),
                        UMis = Convert.ToString(r["CodUM"]),
                        DefMag = r.IsNull("IdMagDef") ? (int?)null : Convert.ToInt32(r["IdMagDef"])
                    });

            // The flag is true unless the order is opened (state 3) and the user may edit it. For
            // example, a confirmed order (state 2) gives true whatever the permission, and so does
            // an opened order without the edit right.
            var adapter = new RicambiListAdapter(RequireActivity(), rv, items, F_stato != 3 || !CanEditMan, false);
            adapter.TextChanged += (s, e) =>
            {
                // Ids are passed as strings; when the event carries no default warehouse, null
                // goes in its place. The handler runs once per edit, so each change is written on
                // its own.
                if (!LocalQuery.SetPrelevValue(idman.ToString(), e.Id.ToString(), e.defMag?.ToString(), e.text))
                    Global.PopDialog(RequireActivity(), "Error SetPrelevValue - " + Global.Gdbmgr.ErrorMessage, true);
            };
            rv.SetAdapter(adapter);
            return v;
        }
    }
}
