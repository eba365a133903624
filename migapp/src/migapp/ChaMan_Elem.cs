/*
 * Lists the structures of a work order, but only when IsOdlSing is true; otherwise it returns the
 * bare layout. Rows from LocalQuery.GetODLStoStrut are mapped to list items whose status comes
 * from F_Do, and they are bound to an ElemODLListAdapter. Each status change raised by the adapter
 * is written back at once through SetStoStrutF_Do, and an error dialog is shown if the write
 * fails.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Data;
using static migapp.ElemODLListAdapter;

namespace migapp
{
    public class ChaMan_Elem : InitFragment
    {
        public override void TAGScanned(string result)
        {
        }

        private int idman;
        private int F_stato;
        private int idstr;
        private int tipman;
        private string CodMan;
        private int F_Isp;
        private bool MultiMag;
        private bool IsOdlSing;
        private Android.App.Dialog Load;

        private bool CanEditMan;

        private ElemODLListAdapter ElemAdapter;

        public ChaMan_Elem(int idman, int f_stato, int idstr, int tipman, string codMan, int f_Isp, bool multiMag, bool isOdlSing, bool CanEditMan, Android.App.Dialog load)
        {
            this.idman = idman;
            F_stato = f_stato;
            this.idstr = idstr;
            this.tipman = tipman;
            CodMan = codMan;
            F_Isp = f_Isp;
            MultiMag = multiMag;
            IsOdlSing = isOdlSing;
            Load = load;
            this.CanEditMan = CanEditMan;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.ChaMan_Elem, container, false);

            // Without IsOdlSing the recycler view is never given a layout manager or adapter.
            if (IsOdlSing)
            {
                RecyclerView rv = v.FindViewById<RecyclerView>(Resource.Id.rvElem);
                LinearLayoutManager llm = new LinearLayoutManager(RequireActivity());
                rv.SetLayoutManager(llm);

                List<ElemODLItem> item = new List<ElemODLItem>();

                DataSet ds = LocalQuery.GetODLStoStrut(idman.ToString());
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var elem = new ElemODLItem();
                    elem.Id = Convert.ToInt32(row["IdStruttur"]);
                    elem.Codice = LocalQuery.GetCod(Convert.ToInt32(row["IdStruttur"]), "Struttur");
                    elem.Descrizione = LocalQuery.GetDescr(Convert.ToInt32(row["IdStruttur"]), "Struttur").Trim();
                    // A null F_Do maps to NA, 1 maps to Fatto, and any other value maps to
                    // NonFatto.
                    if (row.IsNull("F_Do"))
                    {
                        elem.Status = Global.Elem_F_Do.NA;
                    }
                    else if (Convert.ToInt32(row["F_Do"]) == 1)
                    {
                        elem.Status = Global.Elem_F_Do.Fatto;
                    }
                    else
                    {
                        elem.Status = Global.Elem_F_Do.NonFatto;
                    }

                    item.Add(elem);
                }

                // The fourth argument is false only when F_stato is exactly 3 and CanEditMan is
                // true; the fifth is true for F_stato 3 and above.
                ElemAdapter = new ElemODLListAdapter(RequireActivity(), rv, item, F_stato != 3 || !CanEditMan, F_stato >= 3);
                rv.SetAdapter(ElemAdapter);

                // The handler does not touch the adapter, so after a failed write the list keeps
                // the new status while storage keeps the old one.
                ElemAdapter.StatusChanged += delegate (object s, ElemStatusChangedEventArgs e) {
                    if (!LocalQuery.SetStoStrutF_Do(idman.ToString(), e.Id.ToString(), e.status))
                    {
                        Global.PopDialog(RequireActivity(), "Error SetStoStrut" + " - " + Global.Gdbmgr.ErrorMessage, true);
                    }
                };
            }

            return v;
        }
    }
}
