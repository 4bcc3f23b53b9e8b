// Stand-in for the design support library's TabLayout and NavigationView
// (Xamarin: Android.Support.Design.Widget).
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    /// <summary>
    /// Tabs titled by the pager's adapter; a tab selects its page.
    /// </summary>
    public class TabLayout : ViewGroup
    {
        public TabLayout(Context iContext) : base(iContext)
        {
        }

        internal V4.View.ViewPager Pager { get; private set; }

        public void SetupWithViewPager(V4.View.ViewPager iViewPager)
        {
            Pager = iViewPager;
        }
    }

    /// <summary>
    /// The drawer's menu, from the layout's app:menu.
    /// </summary>
    public class NavigationView : FrameLayout
    {
        readonly Android.Views.Menu m_mMenu = new Android.Views.Menu();

        public NavigationView(Context iContext) : base(iContext)
        {
        }

        public IMenu Menu
        {
            get { return m_mMenu; }
        }

        internal Android.Views.Menu Items
        {
            get { return m_mMenu; }
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        internal void Select(IMenuItem iItem)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(iItem));
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem iMenuItem)
            {
                MenuItem = iMenuItem;
            }

            public IMenuItem MenuItem { get; }
        }
    }
}
