/*
 * Builds the pickup list from two local tables: the Ritiri rows and their CER codes in Ritiri_CER.
 * The two are joined in memory by request id. The adapter's click starts ChangeRitiro with that
 * request's id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// The local waste pickup requests (Ritiri), newest first; a tap opens the request. ChangeRitiro
    /// and ChiudiRitiro come back here with a new start, so this screen closes when it opens one.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ListaRichiesteRifiuti : InitActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ListaRichiesteRifiuti);
            ActionBar.Title = GetString(Resource.String.RichiesteRitiro);

            // Newest first: the date sorts before the time, both descending.
            DataTable ritiri = Global.Gdbmgr.GetDataTable("SELECT Id, RifAlfDoc, RifNumDoc, F_Stato, DataEmis, OraEmis, CodTrasp, CodInter, CodDest FROM Ritiri ORDER BY DataEmis DESC, OraEmis DESC");
            DataTable cer = Global.Gdbmgr.GetDataTable("SELECT IdRichRitiro, CodCer FROM Ritiri_CER");
            // If either query fails, the screen shows the error and stays empty.
            if (ritiri == null || cer == null)
            {
                Global.PopDialog(this, "Error GetRitiri - " + Global.Gdbmgr.ErrorMessage, true);
                return;
            }

            List<Ritiro> items = new List<Ritiro>();
            foreach (DataRow r in ritiri.Rows)
            {
                int id = Convert.ToInt32(r["Id"]);
                // An empty date (not sent by the server) shows as the minimum date.
                DateTime data = Convert.ToString(r["DataEmis"]) == "" ? DateTime.MinValue : Global.SqlToDateTime(r["DataEmis"] + " " + r["OraEmis"]);
                // For each request the whole CER table is scanned again. A request with no CER
                // rows gets an empty list.
                List<string> codCer = cer.Rows.Cast<DataRow>().Where(c => Convert.ToInt32(c["IdRichRitiro"]) == id).Select(c => Convert.ToString(c["CodCer"])).ToList();
                items.Add(new Ritiro(id, Convert.ToString(r["RifAlfDoc"]), Convert.ToString(r["RifNumDoc"]), Convert.ToInt32(r["F_Stato"]), data,
                    Convert.ToString(r["CodTrasp"]), Convert.ToString(r["CodInter"]), Convert.ToString(r["CodDest"]), codCer));
            }

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            RitiriListAdapter adapter = new RitiriListAdapter(this, items);
            Recycler.SetAdapter(adapter);
            // pos indexes the same items list the adapter was built with, so this list must not be
            // reordered apart from the adapter.
            adapter.ItemClick += (s, pos) =>
            {
                Intent intent = new Intent(this, typeof(ChangeRitiro));
                intent.PutExtra("IdRitiro", items[pos].Id);
                StartActivity(intent);
                Finish();
            };
        }

        /// <summary>
        /// Scanned tags are ignored here.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
