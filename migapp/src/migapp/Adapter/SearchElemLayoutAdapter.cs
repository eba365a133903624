using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;

namespace migapp.Adapter
{
    /// <summary>
    /// The two tabs of the asset finder: the structure tree (0) and the server search (1), both in
    /// the given mode.
    /// </summary>
    public class SearchElemLayoutAdapter : FragmentStateAdapter
    {
        private readonly int mode;

        public SearchElemLayoutAdapter(FragmentManager fm, Lifecycle lifecycle, int mode) : base(fm, lifecycle)
        {
            this.mode = mode;
        }

        public override int ItemCount => 2;

        public override Fragment CreateFragment(int position)
        {
            if (position == 0)
                return new SearchElem_Tree(mode);
            return new SearchElem_Search(mode);
        }
    }
}
