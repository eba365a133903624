using System.Collections.Generic;
using Android.Content;
using Google.Android.Material.Tabs;

namespace migapp.Adapter
{
    /// <summary>
    /// Titles the tabs rebuilt by TabLayoutMediator from the same list the callers add them with.
    /// The third argument is passed as null by its only caller and is not used.
    /// </summary>
    public class SearchElemTabConfigurationStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
    {
        private readonly Context context;
        private readonly List<string> titles;

        public SearchElemTabConfigurationStrategy(Context context, List<string> titles, object third = null)
        {
            this.context = context;
            this.titles = titles;
        }

        public void OnConfigureTab(TabLayout.Tab tab, int position)
        {
            if (position < titles.Count)
                tab.SetText(titles[position]);
        }
    }
}
