/*
 * Hosts a search screen as a two-page swiper with matching tabs. OnCreate reads an integer mode
 * from the starting intent, creates two tabs titled from string resources, and hands the mode to
 * the pager adapter that builds the pages. A tab mediator then links the tab strip and the pager,
 * so that tapping a tab and swiping a page keep each other in step.
 */
using Android.App;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using migapp.Adapter;
using System;
using System.Collections.Generic;

namespace migapp
{
    [Activity(Label = "", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class SearchElem : InitFragActivity
    {
        public override void TAGScanned(string result)
        {
        }

        private TabLayout tabLayout;
        private ViewPager2 viewPager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SearchElemLayout);

            ActionBar.Title = GetString(Resource.String.search_element);
            ActionBar.Subtitle = GetString(Resource.String.search);

            // Falls back to 1 when the caller put no "Mode" extra; the value is only passed on to
            // the adapter.
            int mode = Intent.GetIntExtra("Mode", 1);
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);

            TabLayout.Tab tabElette = tabLayout.NewTab();
            TabLayout.Tab tabGruppi = tabLayout.NewTab();
            var tabs = new List<string>
            {
                GetString(Resource.String.elemento),
                GetString(Resource.String.raggruppamento)
            };

            tabLayout.AddTab(tabElette, 0);
            tabLayout.AddTab(tabGruppi, 1);
            tabElette.SetText(tabs[0]);
            tabGruppi.SetText(tabs[1]);

            var adapter = new SearchElemLayoutAdapter(SupportFragmentManager, Lifecycle, mode);
            viewPager.Adapter = adapter;

            // The strategy gets the same two-title list, so title index 0 and 1 line up with the
            // adapter's pages 0 and 1.
            var tabLayoutMediator = new TabLayoutMediator(tabLayout, viewPager, new SearchElemTabConfigurationStrategy(this, tabs));
            tabLayoutMediator.Attach();
        }
    }
}
