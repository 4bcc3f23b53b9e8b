// Stand-in for android.view.View and ViewGroup (Xamarin: Android.Views): the view tree the device
// builds from layout XML, prints on the console screen and clicks from typed commands.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        Start = 8388611
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 16
    }

    /// <summary>
    /// Stand-in for android.view.MotionEvent: here a swipe that asks a pager for a page.
    /// </summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(int iPage)
        {
            Page = iPage;
        }

        internal int Page { get; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context iContext)
        {
            Context = iContext;
        }

        public Context Context { get; }

        /// <summary>
        /// Starts at 0, where Android's default is NO_ID (-1); so Find(0) here can match a view
        /// that was never given an id, while Android's lookup with NO_ID gives null.
        /// </summary>
        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        internal ViewGroup Parent { get; set; }

        internal Color? Background { get; private set; }

        internal bool Clickable
        {
            // True only while Click has handlers; Android keeps a separate clickable flag, which
            // SetOnClickListener turns on and removing the listener does not turn off.
            get { return Click != null; }
        }

        public void SetBackgroundColor(Color iColor)
        {
            Background = iColor;
        }

        public T FindViewById<T>(int iId) where T : View
        {
            return (T)Find(iId);
        }

        public virtual bool OnTouchEvent(MotionEvent iEvent)
        {
            return false;
        }

        internal virtual View Find(int iId)
        {
            return Id == iId ? this : null;
        }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> m_lChildren = new List<View>();

        public ViewGroup(Context iContext) : base(iContext)
        {
        }

        internal IReadOnlyList<View> Children
        {
            get { return m_lChildren; }
        }

        public void AddView(View iChild)
        {
            if (iChild.LayoutParameters == null)
                iChild.LayoutParameters = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // A child that already has a parent is moved here; Android throws
            // IllegalStateException and asks for RemoveView on the old parent first.
            iChild.Parent?.RemoveView(iChild);
            iChild.Parent = this;
            m_lChildren.Add(iChild);
        }

        public void AddView(View iChild, int iWidth, int iHeight)
        {
            iChild.LayoutParameters = new LayoutParams(iWidth, iHeight);
            AddView(iChild);
        }

        public void RemoveView(View iChild)
        {
            if (m_lChildren.Remove(iChild))
                iChild.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (View vChild in m_lChildren)
                vChild.Parent = null;
            m_lChildren.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent iEvent)
        {
            return false;
        }

        internal override View Find(int iId)
        {
            if (Id == iId)
                return this;
            foreach (View vChild in m_lChildren)
            {
                View vFound = vChild.Find(iId);
                if (vFound != null)
                    return vFound;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int iWidth, int iHeight)
            {
                Width = iWidth;
                Height = iHeight;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context m_cContext;

        internal LayoutInflater(Context iContext)
        {
            m_cContext = iContext;
        }

        public View Inflate(int iResource, ViewGroup iRoot)
        {
            return Inflate(iResource, iRoot, iRoot != null);
        }

        /// <summary>
        /// Builds the layout's views; without a root the top view keeps no layout parameters, as
        /// on Android.
        /// </summary>
        public View Inflate(int iResource, ViewGroup iRoot, bool iAttachToRoot)
        {
            View vTop = App.ActivityThread.Process.Table.InflateLayout(iResource, m_cContext);
            if (iRoot == null)
                vTop.LayoutParameters = null;
            if (iRoot != null && iAttachToRoot)
            {
                iRoot.AddView(vTop);
                return iRoot;
            }
            return vTop;
        }
    }
}
