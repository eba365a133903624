/*
 * Search section that holds a Tree tab and a Search tab over a ViewPager2. The pages come from
 * SearchElemLayoutAdapter, which is created with ChildFragmentManager and mode 1, so its pages are
 * nested inside this fragment. TabLayoutMediator keeps the selected tab and the shown page in
 * step, using the titles list. DoWork is empty because this section has no counter to refresh.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Tabs;
using migapp.Adapter;
using migapp._7Interfaces;
using System;
using System.Collections.Generic;

namespace migapp
{
    public class Second_Search : InitFragment,IMIGFragment
    {
        private SearchElemLayoutAdapter adapter;

        public Second_Search()
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Second_Search, container, false);
            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabInElem);
            AndroidX.ViewPager2.Widget.ViewPager2 viewPager = view.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerInElemSearch);
            var tabTree = tabLayout.NewTab();
            var tabSearch = tabLayout.NewTab();
            List<string> titles = new List<string>() {RequireActivity().GetString(Resource.String.Tree),RequireActivity().GetString(Resource.String.SearchString) };
            tabLayout.AddTab(tabTree, 0);
            tabLayout.AddTab(tabSearch, 1);
            tabTree.SetText(titles[0]);
            tabSearch.SetText(titles[1]);
            adapter = new SearchElemLayoutAdapter(ChildFragmentManager, Lifecycle, 1);
            viewPager.Adapter = adapter;
            // Attach rebuilds the tab row from the adapter's pages, so the tabs added by hand
            // above are replaced at this point.
            var mediator = new TabLayoutMediator(tabLayout, viewPager, new SearchElemTabConfigurationStrategy(RequireActivity(),titles, null));
            mediator.Attach();
            return view;
        }

        public override void TAGScanned(string text)
        {
        }

        public void DoWork()
        {
        }
    }
}
