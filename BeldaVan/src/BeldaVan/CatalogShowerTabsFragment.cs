/*
 * Builds a two-tab catalog screen: a view pager holding two ItemsListCategoryFragment pages, one
 * set to LC_PRODUCTS and one to LC_APPLICATIONS, linked to a tab strip whose labels come from
 * string resources. OnCreateView inflates the layout and wires pager and tabs only on its first
 * call, then keeps returning the same cached view. setupViewPager creates the nested Adapter once,
 * fills its parallel fragment and title lists, and attaches it to the pager. On destroy the shared
 * AndHUD indicator for the hosting activity is dismissed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using TorleLia;
using AndroidHUD;
using Android.Support.V4.App;

namespace BeldaVan
{
    public class CatalogShowerTabsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Root view inflated on the first OnCreateView and handed back unchanged on every later
        /// call.
        /// </summary>
        View m_vView;
        Adapter m_aViewPagerAdapter;

        /// <summary>
        /// Set after the first inflate; while true, OnCreateView neither inflates nor rebuilds the
        /// pager.
        /// </summary>
        bool m_bAlreadyFilled = false;

        public CatalogShowerTabsFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (m_bAlreadyFilled == false)
            {
                m_vView = inflater.Inflate(Resource.Layout.main_fragment_layout, container, false);

                ViewPager viewPager = m_vView.FindViewById<ViewPager>(Resource.Id.viewpager);
                if (viewPager != null)
                {
                    setupViewPager(viewPager);
                }

                TabLayout tabLayout = m_vView.FindViewById<TabLayout>(Resource.Id.tabs);
                // The tab titles are read from the adapter's GetPageTitleFormatted, so the tabs
                // show the two resource strings in the order the pages were added.
                tabLayout.SetupWithViewPager(viewPager);

                m_bAlreadyFilled = true;
            }

            return m_vView;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            AndHUD.Shared.Dismiss(this.Activity);
        }

        void setupViewPager(ViewPager viewPager)
        {
            // Guard so the two pages are added once per fragment instance; a second call with the
            // adapter already set leaves the pager untouched.
            if (m_aViewPagerAdapter == null)
            {
                m_aViewPagerAdapter = new Adapter(this.Activity.SupportFragmentManager);

                ItemsListCategoryFragment productsListCategoryFragment = new ItemsListCategoryFragment();
                productsListCategoryFragment.ListType = ItemsListCategoryFragment.LIST_CATEGORY.LC_PRODUCTS;

                ItemsListCategoryFragment applicationsListCategoryFragment = new ItemsListCategoryFragment();
                applicationsListCategoryFragment.ListType = ItemsListCategoryFragment.LIST_CATEGORY.LC_APPLICATIONS;

                // The order of adding fixes each page's position: products is page 0 and
                // applications is page 1.
                m_aViewPagerAdapter.AddFragment(productsListCategoryFragment,
                    Resources.GetString(Resource.String.catalog_fragment_section_products));
                m_aViewPagerAdapter.AddFragment(applicationsListCategoryFragment,
                    Resources.GetString(Resource.String.catalog_fragment_section_applications));

                viewPager.Adapter = m_aViewPagerAdapter;
                viewPager.Adapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Pager adapter backed by two lists that AddFragment keeps parallel, so index i in the
        /// fragment list matches index i in the title list.
        /// </summary>
        class Adapter : FragmentStatePagerAdapter
        {
            List<Android.Support.V4.App.Fragment> fragments = new List<Android.Support.V4.App.Fragment>();
            List<string> fragmentTitles = new List<string>();

            public Adapter(Android.Support.V4.App.FragmentManager fm) : base(fm) {}

            public void AddFragment(Android.Support.V4.App.Fragment fragment, string title)
            {
                fragments.Add(fragment);
                fragmentTitles.Add(title);
            }

            public override Android.Support.V4.App.Fragment GetItem(int position)
            {
                // Hands back the same instance that was added; a position equal to Count or higher
                // throws from the list indexer.
                return fragments[position];
            }

            public override int Count
            {
                get
                {
                    return fragments.Count;
                }
            }

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                return new Java.Lang.String(fragmentTitles[position]);
            }
        }
    }
}
