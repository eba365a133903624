/*
 * Shows the work entries of the record passed in the IdMan extra as swipeable pages. The activity
 * reads its inputs from the launching intent, and the adapter loads the list of work codes once
 * from the local database. The adapter then builds one LavorFragment per code on demand. Editing
 * is passed down to every page as a single flag decided at startup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using AndroidX.ViewPager2.Widget;
using migapp.Helpers;

namespace migapp
{
    [Activity(Label = "MIGApp", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Icon = "@drawable/Icon", Theme = "@style/MIGTheme")]
    public class LavorFragView : InitFragActivity
    {
        ViewPager2 mPager;
        global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter mPageAdapter;

        private int Man;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_viewpaglav);

            // Falls back to 0 when the caller omits IdMan, and that value is still used for both
            // local queries below.
            Man = Intent.GetIntExtra("IdMan", 0);
            // Editing needs both the caller's CanEdit flag and an F_Stato of 3 on the first row of
            // the Storico table. For example, CanEdit true with F_Stato 2 gives false, so every
            // page opens read-only.
            bool CanEdit = Intent.GetBooleanExtra("CanEdit", false) && Convert.ToInt32(LocalQuery.GetMan(Man).Tables["Storico"].Rows[0]["F_Stato"]) == 3;

            ActionBar.Title = GetString(Resource.String.lblWOrk) + " " + GetString(Resource.String.lblODL) + " " + Intent.GetStringExtra("CodMan");

            mPager = (ViewPager2)FindViewById(Resource.Id.viewpagLav);
            // The adapter reads the work list synchronously in its constructor, so the data is
            // ready before the pager is attached.
            mPageAdapter = new LavorFragAdapter(SupportFragmentManager, Lifecycle, Man, CanEdit);
            mPager.Adapter = mPageAdapter;

            // Nothing loads asynchronously here, so the progress bar is hidden straight away.
            Android.Widget.ProgressBar Progress = (Android.Widget.ProgressBar)this.FindViewById(Resource.Id.prbGenFrag);
            Progress.Visibility = ViewStates.Gone;
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    // A result of -1 is Android's RESULT_OK, so the caller sees an OK result even
                    // when leaving with Back.
                    SetResult((Result)(-1));
                    Finish();
                    return false;
            }

            return base.OnKeyDown(keyCode, e);
        }
        public override void TAGScanned(string text)
        {
        }
    }

    public class LavorFragAdapter : FragmentStateAdapter
    {
        private List<int> LavorList;
        readonly int idMan;
        bool canEdit;

        public LavorFragAdapter(AndroidX.Fragment.App.FragmentManager fm, Lifecycle lifecycle, int idMan, bool canEdit) : base(fm, lifecycle)
        {
            // Page order follows the row order returned by GetOdlLavori. Each page index maps to
            // one IdCodLavor.
            LavorList = new List<int>();
            DataSet ds = LocalQuery.GetOdlLavori(idMan);
            foreach (DataRow dr in ds.Tables[0].Rows)
                LavorList.Add(Convert.ToInt32(dr["IdCodLavor"]));

            this.idMan = idMan;
            this.canEdit = canEdit;
        }

        public override int ItemCount => LavorList.Count();

        public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
        {
            // Passing ItemCount and the position lets each page know where it sits, e.g. page
            // index 1 of 4.
            return LavorFragment.NewInstance(LavorList[p0], idMan, ItemCount, p0, canEdit);
        }
    }
}
