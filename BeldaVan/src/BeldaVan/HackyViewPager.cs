using Android.Content;
using Android.Views;

namespace BeldaVan
{
    /// <summary>
    /// ViewPager for the image gallery that can be locked, so a zoomed picture can be panned
    /// without turning the page. It is built in code, not inflated from a layout.
    /// </summary>
    public class HackyViewPager : Android.Support.V4.View.ViewPager
    {
        /// <summary>
        /// While true the pager ignores touches, so it stays on the current page.
        /// </summary>
        private bool m_bIsLocked;

        public HackyViewPager(Context iContext)
            : base(iContext)
        {
            m_bIsLocked = false;
        }

        public bool IsLocked
        {
            get { return m_bIsLocked; }
            set { m_bIsLocked = value; }
        }

        public void ToggleLock()
        {
            m_bIsLocked = !m_bIsLocked;
        }

        /// <summary>
        /// A locked pager never takes a swipe away from the page's own view.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (m_bIsLocked)
                return false;

            return base.OnInterceptTouchEvent(ev);
        }

        /// <summary>
        /// A locked pager does not handle a swipe either, so no page change starts.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent ev)
        {
            if (m_bIsLocked)
                return false;

            return base.OnTouchEvent(ev);
        }
    }
}
