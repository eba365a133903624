using AndroidX.ViewPager2.Widget;
using Google.Android.Material.BottomNavigation;

namespace migapp.Adapter
{
    /// <summary>
    /// Keeps the bottom navigation in step with a swipe of SecondActivity's pager. Menu items and
    /// pages are removed for the same permissions, so the item at the page's index is its item.
    /// </summary>
    public class OnPageChangeCallback : ViewPager2.OnPageChangeCallback
    {
        private readonly BottomNavigationView nav;

        public OnPageChangeCallback(BottomNavigationView nav)
        {
            this.nav = nav;
        }

        public override void OnPageSelected(int position)
        {
            base.OnPageSelected(position);
            // Checking the item does not raise ItemSelected, so the pager is not moved again.
            if (position < nav.Menu.Size())
                nav.Menu.GetItem(position).SetChecked(true);
        }
    }
}
