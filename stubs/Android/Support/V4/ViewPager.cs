// Stand-in for the v4 support library's ViewPager and PagerAdapter (Xamarin: Android.Support.V4.View):
// pages come from the adapter, the current one and its neighbours (Android's offscreen limit 1);
// a swipe goes through the pager's touch handling, so a subclass can refuse it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup iContainer, int iPosition)
        {
            // Android throws UnsupportedOperationException here; this stub throws the base
            // Java.Lang.Exception with the same message.
            throw new Java.Lang.Exception("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup iContainer, int iPosition, Java.Lang.Object iObject)
        {
            throw new Java.Lang.Exception("Required method destroyItem was not overridden");
        }

        public abstract bool IsViewFromObject(Android.Views.View iView, Java.Lang.Object iObject);

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int iPosition)
        {
            return null;
        }

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Java.Lang.Object> m_dPages = new Dictionary<int, Java.Lang.Object>();
        PagerAdapter m_paAdapter;
        int m_iCurrent;
        bool m_bPending;

        public ViewPager(Context iContext) : base(iContext)
        {
        }

        public PagerAdapter Adapter
        {
            get { return m_paAdapter; }
            set
            {
                if (m_paAdapter != null)
                {
                    m_paAdapter.Changed -= RequestPopulate;
                    foreach (KeyValuePair<int, Java.Lang.Object> kvPage in m_dPages.ToList())
                        m_paAdapter.DestroyItem(this, kvPage.Key, kvPage.Value);
                    m_dPages.Clear();
                }
                m_paAdapter = value;
                m_iCurrent = 0;
                if (value != null)
                {
                    value.Changed += RequestPopulate;
                    RequestPopulate();
                }
            }
        }

        public int CurrentItem
        {
            get { return m_iCurrent; }
            set
            {
                if (m_paAdapter == null)
                    return;
                m_iCurrent = Math.Max(0, Math.Min(value, m_paAdapter.Count - 1));
                Populate();
            }
        }

        /// <summary>
        /// The view of the page on screen.
        /// </summary>
        internal Android.Views.View CurrentPageView
        {
            get
            {
                if (m_paAdapter == null || !m_dPages.TryGetValue(m_iCurrent, out Java.Lang.Object oPage))
                    return null;
                return Children.FirstOrDefault(v => m_paAdapter.IsViewFromObject(v, oPage));
            }
        }

        /// <summary>
        /// A horizontal drag: the pager takes it when it has pages to go to.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent iEvent)
        {
            // Takes every event whenever there are two or more pages; Android's ViewPager
            // intercepts only after a horizontal drag passes the touch slop.
            return m_paAdapter != null && m_paAdapter.Count > 1;
        }

        public override bool OnTouchEvent(MotionEvent iEvent)
        {
            if (m_paAdapter == null)
                return false;
            // Jumps straight to the page the event names, clamped by CurrentItem, so page 7 with
            // three pages gives 2; Android works out the target page from drag distance and speed
            // instead.
            CurrentItem = iEvent.Page;
            return true;
        }

        void RequestPopulate()
        {
            if (m_bPending)
                return;
            m_bPending = true;
            global::Android.App.ActivityThread.Process.Post(() =>
            {
                m_bPending = false;
                Populate();
            });
        }

        void Populate()
        {
            if (m_paAdapter == null)
                return;
            int iCount = m_paAdapter.Count;
            m_iCurrent = Math.Max(0, Math.Min(m_iCurrent, iCount - 1));
            foreach (KeyValuePair<int, Java.Lang.Object> kvPage in m_dPages.ToList())
            {
                if (kvPage.Key < m_iCurrent - 1 || kvPage.Key > m_iCurrent + 1 || kvPage.Key >= iCount)
                {
                    m_dPages.Remove(kvPage.Key);
                    m_paAdapter.DestroyItem(this, kvPage.Key, kvPage.Value);
                }
            }
            for (int iPos = Math.Max(0, m_iCurrent - 1); iPos <= Math.Min(iCount - 1, m_iCurrent + 1); ++iPos)
                if (!m_dPages.ContainsKey(iPos))
                    m_dPages[iPos] = m_paAdapter.InstantiateItem(this, iPos);
        }
    }
}
