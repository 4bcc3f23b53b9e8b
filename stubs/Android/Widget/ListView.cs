// Stand-in for android.widget.AdapterView, AbsListView, ListView and BaseAdapter
// (Xamarin: Android.Widget): rows come from the adapter's GetView, recycling the row views; only
// the first rows are visible until the list is scrolled to its end.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum ScrollState
    {
        /// <summary>
        /// Android also has TouchScroll and Fling; this stub defines only Idle.
        /// </summary>
        Idle = 0
    }

    public interface IListAdapter
    {
        int Count { get; }

        View GetView(int iPosition, View iConvertView, ViewGroup iParent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public abstract long GetItemId(int iPosition);

        public abstract View GetView(int iPosition, View iConvertView, ViewGroup iParent);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int iPosition] { get; }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context iContext) : base(iContext)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(int iPosition)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(iPosition));
        }

        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// Position only; Xamarin's item click arguments also carry the parent, the clicked
            /// view and the row id.
            /// </summary>
            public ItemClickEventArgs(int iPosition)
            {
                Position = iPosition;
            }

            public int Position { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context iContext) : base(iContext)
        {
        }

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        internal void RaiseScrollStateChanged(ScrollState iState)
        {
            ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(iState));
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(ScrollState iScrollState)
            {
                ScrollState = iScrollState;
            }

            public ScrollState ScrollState { get; }
        }
    }

    public class ListView : AbsListView
    {
        /// <summary>
        /// Rows a phone screen shows before the list is scrolled.
        /// </summary>
        internal const int VisibleRows = 6;

        IListAdapter m_laAdapter;
        int m_iScrolledTo = -1;
        bool m_bLayoutPending;

        public ListView(Context iContext) : base(iContext)
        {
        }

        public IListAdapter Adapter
        {
            get { return m_laAdapter; }
            set
            {
                if (m_laAdapter is BaseAdapter baOld)
                    baOld.Changed -= RequestLayout;
                m_laAdapter = value;
                if (value is BaseAdapter baNew)
                    baNew.Changed += RequestLayout;
                m_iScrolledTo = -1;
                RequestLayout();
            }
        }

        public int LastVisiblePosition
        {
            get
            {
                if (m_laAdapter == null)
                    return -1;
                int iCount = m_laAdapter.Count;
                // Unlike Android, this is not read from laid-out rows. Six rows count as visible
                // until ScrollToEnd, so 10 rows give 5, then 9.
                return Math.Min(iCount - 1, Math.Max(m_iScrolledTo, Math.Min(iCount, VisibleRows) - 1));
            }
        }

        /// <summary>
        /// The rows as laid out.
        /// </summary>
        internal IReadOnlyList<View> Rows
        {
            get { return Children; }
        }

        /// <summary>
        /// The console's scroll: to the last row, where the list comes to rest.
        /// </summary>
        internal void ScrollToEnd()
        {
            m_iScrolledTo = m_laAdapter == null ? -1 : m_laAdapter.Count - 1;
            RaiseScrollStateChanged(ScrollState.Idle);
        }

        /// <summary>
        /// As on Android, rows are laid out on the next pass of the device thread.
        /// </summary>
        void RequestLayout()
        {
            if (m_bLayoutPending)
                return;
            m_bLayoutPending = true;
            App.ActivityThread.Process.Post(Layout);
        }

        void Layout()
        {
            m_bLayoutPending = false;
            List<View> lOld = new List<View>(Children);
            RemoveAllViews();
            int iCount = m_laAdapter == null ? 0 : m_laAdapter.Count;
            // Unlike Android, every row is built. The convert view is the old child at the same
            // position, not a recycled one.
            for (int i = 0; i < iCount; ++i)
                AddView(m_laAdapter.GetView(i, i < lOld.Count ? lOld[i] : null, this));
        }
    }
}
