using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Tabs;
using Google.Android.Material.TextField;
using migapp.Adapter;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Work order screen: tabs with the details, the assets of a multi-asset order, the work steps
    /// and the operation types (the ChaMan_* pages). The pages start the archive picker through
    /// this activity, so the picked steps (code 5) and operation types (code 8) are added here;
    /// the screen then restarts on the same tab, because the pages build their lists once.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ChangeManNew : InitFragActivity
    {
        private int idman;
        private TabLayout tabLayout;
        private Dialog Load;
        private int posLavori, posTipOp;
        private readonly Dictionary<int, int> badges = new Dictionary<int, int>();

        /// <summary>
        /// Downtime field of the details page, handed over by ChaMan_Dettagli; checked before
        /// closing when downtime is required.
        /// </summary>
        public TextInputEditText TxtFermo { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChangeManNew);

            idman = Intent.GetIntExtra("IdMan", 0);
            DataSet ds = LocalQuery.GetMan(idman);
            if (ds == null || ds.Tables["Storico"].Rows.Count == 0)
            {
                Global.PopDialog(this, "Error GetMan", true);
                return;
            }
            DataRow Dettagli = ds.Tables["Storico"].Rows[0];

            int F_stato = Convert.ToInt32(Dettagli["F_Stato"]);
            int idstr = Dettagli.IsNull("IdStruttur") ? 0 : Convert.ToInt32(Dettagli["IdStruttur"]);
            int tipman = Convert.ToInt32(Dettagli["F_TipMan"]);
            int F_Isp = Convert.ToInt32(Dettagli["F_Isp"]);
            // "*" stands for no alphanumeric reference, as in ManList.
            string CodMan = (Convert.ToString(Dettagli["RifAlfDoc"]) == "*" ? "" : Dettagli["RifAlfDoc"] + " ") + Convert.ToString(Dettagli["RifNumDoc"]);
            bool MultiMag = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT MagIds FROM Opzioni")).Split('|').Length > 1;
            // An order with rows in StoStrut covers several assets (ManList's ODLSing).
            DataSet dsStrut = LocalQuery.GetODLStoStrut(idman.ToString());
            bool IsOdlSing = dsStrut != null && dsStrut.Tables[0].Rows.Count > 0;
            bool CanEditMan = Global.GPermessi.CanEditApe;
            Load = Global.Loading(this, GetString(Resource.String.Loading));

            // ODL 0 is the request list (TIPOMAN.ODS).
            ActionBar.Title = GetString(Intent.GetIntExtra("ODL", 1) == (int)TIPOMAN.ODS ? Resource.String.Richiesta : Resource.String.lblODL) + " " + CodMan;
            Android.Graphics.Color color = Android.Graphics.Color.Black;
            int stato = Global.GeneraStatoMan(F_stato, ref color);
            if (stato != -1)
                ActionBar.Subtitle = GetString(stato);

            var pages = new List<AndroidX.Fragment.App.Fragment>();
            var titles = new List<string>();
            pages.Add(new ChaMan_Dettagli(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load, Dettagli));
            titles.Add(GetString(Resource.String.Dettagli));
            if (IsOdlSing)
            {
                pages.Add(new ChaMan_Elem(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load));
                titles.Add(GetString(Resource.String.Elementi));
            }
            posLavori = pages.Count;
            pages.Add(new ChaMan_Lavori(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load));
            titles.Add(GetString(Resource.String.Lavor));
            posTipOp = pages.Count;
            pages.Add(new ChaMan_TipOp(idman, F_stato, idstr, CodMan, CanEditMan, Load));
            titles.Add(GetString(Resource.String.TipOp));

            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            ViewPager2 viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
            viewPager.Adapter = new PageAdapter(SupportFragmentManager, Lifecycle, pages);
            // Every page is kept alive, so the step and type counts reach their badges at once.
            viewPager.OffscreenPageLimit = pages.Count;
            new TabLayoutMediator(tabLayout, viewPager, new SearchElemTabConfigurationStrategy(this, titles)).Attach();
            ShowBadge(posLavori);
            ShowBadge(posTipOp);
            viewPager.SetCurrentItem(Intent.GetIntExtra("Tab", 0), false);

            // Closing (ConsMan) is offered on an opened order; ConsMan comes back here itself.
            MaterialButton BtnCons = FindViewById<MaterialButton>(Resource.Id.btncons);
            if (F_stato != 3 || !Global.GPermessi.CanClose || !CanEditMan)
                BtnCons.Visibility = ViewStates.Gone;
            BtnCons.Click += delegate
            {
                if (Global.GPermessi.AskFermo && !IsOdlSing && TxtFermo != null && ((Android.Widget.TextView)TxtFermo).Text.Length == 0)
                {
                    Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                    return;
                }
                Intent intent = new Intent(this, typeof(ConsMan));
                intent.PutExtra("IdMan", idman);
                StartActivity(intent);
                Finish();
            };
        }

        public void updateBadgeLavor(int count)
        {
            badges[posLavori] = count;
            ShowBadge(posLavori);
        }

        public void updateBadgeTipOp(int count)
        {
            badges[posTipOp] = count;
            ShowBadge(posTipOp);
        }

        /// <summary>
        /// The pages may report their count before the mediator has built the tabs, so the count
        /// is kept and shown again once the tabs exist.
        /// </summary>
        private void ShowBadge(int pos)
        {
            TabLayout.Tab tab = tabLayout?.GetTabAt(pos);
            if (tab == null || !badges.ContainsKey(pos))
                return;
            if (badges[pos] > 0)
                tab.OrCreateBadge.Number = badges[pos];
            else
                tab.RemoveBadge();
        }

        /// <summary>
        /// Code 5: steps picked in ArchivList (with data) or LavorFragView closed (without).
        /// Code 8: operation types picked in ArchivList. Additions go to the server first, then
        /// to the local copy, as the pages do for a scanned code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok)
                return;

            if (requestCode == 5 && data == null)
            {
                Reload(posLavori);
                return;
            }
            if (data == null || (requestCode != 5 && requestCode != 8))
                return;

            int[] ids = data.GetIntArrayExtra("Id");
            if (ids == null || ids.Length == 0)
                return;
            List<string> cods = data.GetStringArrayExtra("Codice").ToList();
            List<string> descs = data.GetStringArrayExtra("Descrizione").ToList();

            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                string err = "";
                bool ok;
                if (requestCode == 5)
                {
                    string[] UniIds = Global.GlobalService.InsertStoLavors(Settings.Database, Settings.Username, Settings.Password, idman, ids, ref err);
                    ok = UniIds != null && LocalQuery.InsertLavorsOnline(UniIds, ids.ToList(), cods, descs, data.GetStringArrayExtra("Componente").ToList(), idman,
                        data.GetIntArrayExtra("F_TipoDato").ToList(), data.GetStringArrayExtra("CodMisCont").ToList(), data.GetStringArrayExtra("CodUM").ToList(),
                        data.GetIntArrayExtra("F_ConsObbl").ToList(), ref err, data.GetStringArrayExtra("IdContAss").ToList(), data.GetStringArrayExtra("CodContAss").ToList());
                }
                else
                {
                    ok = Global.GlobalService.InsertStoTipOp(Settings.Database, Settings.Username, Settings.Password, idman, ids, ref err)
                        && LocalQuery.InsertStoTipOpOnline(ids.ToList(), cods, descs, idman, ref err);
                }
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    if (ok)
                        Reload(requestCode == 5 ? posLavori : posTipOp);
                    else
                        Global.PopDialog(this, err, true);
                });
            })).Start();
        }

        /// <summary>
        /// Restarts with the same extras on the given tab, as ChangeRitiro does after an addition.
        /// </summary>
        private void Reload(int tab)
        {
            Intent.PutExtra("Tab", tab);
            StartActivity(Intent);
            Finish();
        }

        public override void TAGScanned(string text)
        {
        }

        private class PageAdapter : FragmentStateAdapter
        {
            private readonly List<AndroidX.Fragment.App.Fragment> pages;

            public PageAdapter(AndroidX.Fragment.App.FragmentManager fm, Lifecycle lifecycle, List<AndroidX.Fragment.App.Fragment> pages) : base(fm, lifecycle)
            {
                this.pages = pages;
            }

            public override int ItemCount => pages.Count;

            public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
            {
                return pages[position];
            }
        }
    }
}
