using System.Collections.Generic;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using migapp._7Interfaces;

namespace migapp.Adapter
{
    /// <summary>
    /// Pages of SecondActivity: home (Second_Man) always at 0, then warehouse, waste, readings and
    /// catalogue, each only with its permission. The Num* indexes tell the bottom navigation where
    /// each section landed (-1 when absent); the page order follows the menu items' order.
    /// </summary>
    public class SecondPagerAdapter : FragmentStateAdapter
    {
        private readonly List<int> pages = new List<int>();
        private readonly Dictionary<int, Fragment> created = new Dictionary<int, Fragment>();

        public int NumMag { get; private set; } = -1;
        public int NumRif { get; private set; } = -1;
        public int NumReg { get; private set; } = -1;
        public int NumElements { get; private set; } = -1;

        public SecondPagerAdapter(FragmentManager fm, Lifecycle lifecycle, bool MIGIM, bool MIGWaste, bool MIGRCM, bool CanReadElem) : base(fm, lifecycle)
        {
            pages.Add(0);
            if (MIGIM)
            {
                NumMag = pages.Count;
                pages.Add(1);
            }
            if (MIGWaste)
            {
                NumRif = pages.Count;
                pages.Add(2);
            }
            if (MIGRCM)
            {
                NumReg = pages.Count;
                pages.Add(3);
            }
            if (CanReadElem)
            {
                NumElements = pages.Count;
                pages.Add(4);
            }
        }

        public override int ItemCount => pages.Count;

        public override Fragment CreateFragment(int position)
        {
            Fragment fragment;
            switch (pages[position])
            {
                case 1:
                    fragment = new Second_Mag();
                    break;
                case 2:
                    fragment = new Second_Rif();
                    break;
                case 3:
                    fragment = new Second_Reg();
                    break;
                case 4:
                    fragment = new Second_Search();
                    break;
                default:
                    fragment = new Second_Man();
                    break;
            }
            created[position] = fragment;
            return fragment;
        }

        /// <summary>
        /// Reloads the pages whose view exists; DoWork reads RequireView, which throws before
        /// OnCreateView.
        /// </summary>
        public void RefreshFragments()
        {
            foreach (Fragment fragment in created.Values)
            {
                if (fragment is IMIGFragment page && fragment.View != null)
                    page.DoWork();
            }
        }
    }
}
