/*
 * Runs the app's main screen: a bottom navigation bar and a swipeable pager whose pages and menu
 * items depend on four permission flags held in Global.GPermessi. The options menu opens the
 * manual, opens settings, starts a sync, or signs out. A Sync object is created in OnCreate and
 * used by OnStart and the menu; when a sync finishes, its event asks the pager adapter to refresh
 * its fragments. OnCreate also stores the values from the intent's "telegram" bundle and schedules
 * a background job, while the back button needs two presses within two seconds to close the app.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.BottomNavigation;
using migapp.Adapter;
using migapp.Helpers;
using com.dorlelor.mig7app;
using System;
using System.Linq;
using static migapp.Global;

namespace migapp
{
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class SecondActivity : InitFragActivity
    {
        public override void TAGScanned(string result)
        {
        }

        /// <summary>
        /// Armed by the first back press and cleared by a delayed callback two seconds later; a
        /// second press while armed closes the app.
        /// </summary>
        private bool doubleBackToExitPressedOnce;
        private ViewPager2 pagger;
        /// <summary>
        /// Created in OnCreate, which Android runs before OnStart, so OnStart and the menu handlers
        /// can use it.
        /// </summary>
        private Sync sync;

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Clearing first keeps repeated menu preparation from adding the same items twice.
            menu.Clear();
            MenuInflater.Inflate(Resource.Menu.menu, menu);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.infomanuale)
            {
                Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://docs.example/MIGAppManuale.pdf"));
                StartActivity(i);
            }
            else if (item.ItemId == Resource.Id.infosettings)
            {
                Intent i = new Intent(this, typeof(SettingsView));
                StartActivity(i);
            }
            else if (item.ItemId == Resource.Id.infositi)
            {
                // SyncDone, subscribed in OnCreate, refreshes the pages when this finishes.
                sync.StartSyncro(0, true);
            }
            else if (item.ItemId == Resource.Id.signout)
            {
                try
                {
                    if (Global.identityClient != null)
                    {
                        // Waits synchronously on each call and re-reads the account list after
                        // every removal, so the loop ends only when no account is left; any
                        // exception is swallowed so sign-out still goes on to MainActivity.
                        var accounts = Global.identityClient.GetAccountsAsync().Result;
                        while (accounts.Any())
                        {
                            Global.identityClient.RemoveAsync(accounts.FirstOrDefault()).Wait();
                            accounts = Global.identityClient.GetAccountsAsync().Result;
                        }
                    }
                }
                catch { }

                Intent i = new Intent(this, typeof(MainActivity));
                i.PutExtra("OUT", true);
                StartActivity(i);
                // Finishing here keeps the back button from returning to the signed-out screen.
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // A sync starts when online and not yet run in this session, or whenever one is
            // pending, even offline; setting GSessionSyncDone afterwards makes later starts, such
            // as returning from settings, skip it unless a sync is pending.
            if ((GOnline && GSessionSyncDone == false) || IsSyncPending)
            {
                sync.StartSyncro(0, true);
                GSessionSyncDone = true;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.SecondLayout);
            ActionBar.Title = "MIGApp";

            sync = new Sync(this);
            // Removing before adding keeps at most one SyncDone subscription on this Sync.
            sync.SyncEventDone -= SyncDone;
            sync.SyncEventDone += SyncDone;

            // A null or empty GNomeEst falls back to the username.
            if (Global.GNomeEst != null && Global.GNomeEst != "")
                ActionBar.Subtitle = Global.GNomeEst;
            else
                ActionBar.Subtitle = Settings.Username;

            var nav = (BottomNavigationView)FindViewById(Resource.Id.bottomNavigationView);
            pagger = FindViewById<ViewPager2>(Resource.Id.viewpager);
            // The adapter gets the same four flags that decide below which menu items remain, and
            // it supplies the page indices the navigation handler jumps to.
            var adapter = new SecondPagerAdapter(this.SupportFragmentManager, Lifecycle, Global.GPermessi.MIGIM, Global.GPermessi.MIGWaste, Global.GPermessi.MIGRCM, Global.GPermessi.CanReadElem);
            pagger.Adapter = adapter;

            var bundle = this.Intent.GetBundleExtra("telegram");
            if (bundle != null)
            {
                // Single quotes are doubled because the values are pasted into SQL string
                // literals, so a'b becomes a''b in the statement and is stored as a'b; a missing
                // key becomes an empty string.
                string telegramId = (bundle.GetString("Id") ?? "").Replace("'", "''");
                string telegramUsername = (bundle.GetString("Username") ?? "").Replace("'", "''");
                // With no WHERE clause every row of Opzioni receives these values.
                Global.Gdbmgr.Execute("UPDATE Opzioni SET TelegramId='" + telegramId + "', TelegramUsername='" + telegramUsername + "'");
                if (Global.Gdbmgr.HasError)
                    Global.PopDialog(this, "Error SET TelegramInfo: " + Global.Gdbmgr.ErrorMessage, true);
                else
                    Global.PopToast(this, "Telegram info successfully associated", ToastLength.Short, Color.Green, GravityFlags.Top | GravityFlags.CenterHorizontal);
            }

            if (Global.GPermessi.MIGIM == false)
                nav.Menu.RemoveItem(Resource.Id.action_intervento);
            if (Global.GPermessi.MIGWaste == false)
                nav.Menu.RemoveItem(Resource.Id.action_waste);
            if (Global.GPermessi.MIGRCM == false)
                nav.Menu.RemoveItem(Resource.Id.action_rcm);
            if (Global.GPermessi.CanReadElem == false)
                nav.Menu.RemoveItem(Resource.Id.action_catalogo);

            // With all four flags false, the navigation bar is hidden altogether.
            if (!Global.GPermessi.MIGIM && !Global.GPermessi.MIGWaste && !Global.GPermessi.MIGRCM && !Global.GPermessi.CanReadElem)
            {
                nav.Visibility = ViewStates.Gone;
            }

            pagger.RegisterOnPageChangeCallback(new OnPageChangeCallback(nav));
            nav.ItemSelected += (s, e) =>
            {
                switch (e.Item.ItemId)
                {
                    case Resource.Id.action_home:
                        pagger.SetCurrentItem(0, true);
                        break;
                    case Resource.Id.action_intervento:
                        // Positions other than home's 0 come from the adapter rather than from
                        // fixed numbers.
                        pagger.SetCurrentItem(adapter.NumMag, true);
                        break;
                    case Resource.Id.action_waste:
                        pagger.SetCurrentItem(adapter.NumRif, true);
                        break;
                    case Resource.Id.action_rcm:
                        pagger.SetCurrentItem(adapter.NumReg, true);
                        break;
                    case Resource.Id.action_catalogo:
                        pagger.SetCurrentItem(adapter.NumElements, true);
                        break;
                }
            };

            // Starts the bar on the home item, which matches the pager's first page.
            nav.SelectedItemId = Resource.Id.action_home;

            try
            {
                // A failure while scheduling is shown as an error dialog instead of stopping the
                // screen.
                StartBackgroundDataRefreshService(this);
            }
            catch (Exception ex)
            {
                RunOnUiThread(() =>
                {
                    PopDialog(this, ex.Message, true);
                });
            }
        }

        public override void OnBackPressed()
        {
            if (doubleBackToExitPressedOnce)
            {
                FinishAffinity();
            }
            doubleBackToExitPressedOnce = true;
            PopToast(this, GetString(Resource.String.doubleback), ToastLength.Short, Color.White, GravityFlags.Bottom | GravityFlags.CenterHorizontal, 0, 40);
            // Posted to the main looper, so the reset runs on the UI thread 2000 ms later.
            new Android.OS.Handler(Looper.MainLooper).PostDelayed(() =>
            {
                doubleBackToExitPressedOnce = false;
            }, 2000);
        }

        public static void StartBackgroundDataRefreshService(Context context)
        {
            var javaClass = Java.Lang.Class.FromType(typeof(BackgroundService));
            var componentName = new ComponentName(context, javaClass);
            // Job id 123 is fixed, so scheduling again with that id replaces the earlier job
            // rather than adding another.
            var jobInfo = new Android.App.Job.JobInfo.Builder(123, componentName);
            // The job waits at least 600000 ms (10 minutes) and must run by 900000 ms (15 minutes)
            // after scheduling; it needs some network connection and is kept across reboots.
            jobInfo.SetMinimumLatency(1000 * 60 * 10);
            jobInfo.SetOverrideDeadline(1000 * 60 * 15);
            jobInfo.SetRequiredNetworkType(Android.App.Job.NetworkType.Any);
            jobInfo.SetPersisted(true);

            var info = jobInfo.Build();
            var jobScheduler = (Android.App.Job.JobScheduler)context.GetSystemService(JobSchedulerService);
            var result = jobScheduler.Schedule(info);

            // Only the scheduler's success code counts; any other result is logged and reported in
            // a dialog.
            if (result == Android.App.Job.JobScheduler.ResultSuccess)
                Android.Util.Log.Debug("MIGAppService", "SCHEDULED");
            else
            {
                Android.Util.Log.Debug("MIGAppService", "SCHEDULE FAILED");
                PopDialog(context, "Error Starting Service - Job not scheduled", true);
            }
        }

        public void RefreshFragments()
        {
            // The cast relies on OnCreate having set a SecondPagerAdapter on the pager.
            var adapter = (SecondPagerAdapter)pagger.Adapter;

            adapter.RefreshFragments();
        }

        /// <summary>
        /// The result flag is ignored: pages are refreshed after both successful and failed syncs.
        /// </summary>
        private void SyncDone(bool positive)
        {
            RefreshFragments();
        }
    }
}
