/*
 * Reads the element id from the "Id" extra, fills the action bar from the Struttur code and
 * description, and flattens TAG, note and sheet rows into one list of label/text pairs shown by a
 * RecyclerView. The attachments button checks the connection on a worker thread, then continues on
 * the UI thread and opens AllegatoElem only when online.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// Technical sheet of the element Id: its TAG and note, then the sheet rows (label and text)
    /// from RowScTcn. The attachments button opens the element's documents (AllegatoElem).
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ScTcn : InitActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ScTcn);

            // -1 marks a missing extra; in that case an error dialog is shown and setup stops, so
            // the title, list and button handler are never set.
            int id = Intent.GetIntExtra("Id", -1);
            if (id == -1)
            {
                Global.PopDialog(this, "Error GetIntExtra", true);
                return;
            }
            ActionBar.Title = LocalQuery.GetCod(id, "Struttur");
            ActionBar.Subtitle = LocalQuery.GetDescr(id, "Struttur");

            var items = new List<SimpleData>();
            string tag = LocalQuery.GetTAGStruttur(id);
            // Each entry takes the current list size as its ID before it is added, so IDs run 0,
            // 1, 2… in display order; with no TAG, the note gets ID 0.
            if (!string.IsNullOrEmpty(tag))
                items.Add(new SimpleData { ID = items.Count, First = "TAG", Second = tag });
            string nota = LocalQuery.GetNotaStruttur(id);
            if (!string.IsNullOrEmpty(nota))
                items.Add(new SimpleData { ID = items.Count, First = GetString(Resource.String.Note), Second = nota });
            DataSet sheet = LocalQuery.GetDataSheet(id);
            // Only the first table of the data set is read, and Convert.ToString turns a DBNull
            // cell into an empty string.
            if (sheet != null)
                foreach (DataRow r in sheet.Tables[0].Rows)
                    items.Add(new SimpleData { ID = items.Count, First = Convert.ToString(r["Label"]), Second = Convert.ToString(r["Testo"]) });

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            Recycler.SetAdapter(new SimpleHolderAdapter(this, items, Recycler));

            // The attachments are listed by the server, so the connection is checked first, as
            // ChaMan_Dettagli does for the history.
            FindViewById<View>(Resource.Id.BtnAllegati).Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                // Global.IsConn runs off the UI thread, and its result is passed back through
                // RunOnUiThread, which dismisses the loader before either outcome.
                new Thread(new ThreadStart(() =>
                {
                    bool IsConn = Global.IsConn();
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        if (!IsConn)
                        {
                            Global.PopDialog(this, GetString(Resource.String.sin_inet), false);
                            return;
                        }
                        Intent intent = new Intent(this, typeof(AllegatoElem));
                        // The id travels under the key "IdStr" here, not "Id".
                        intent.PutExtra("IdStr", id);
                        StartActivity(intent);
                    });
                })).Start();
            };
        }

        /// <summary>
        /// Scanned tags are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
