// Stand-in for the PullToRefresharp library's ListView (PullToRefresharp.Android.Widget.ListView):
// a list that a pull (`refresh ID`) asks to refresh.
using System;
using Android.Content;

namespace PullToRefresharp.Android.Widget
{
    public class ListView : global::Android.Widget.ListView
    {
        public ListView(Context iContext) : base(iContext)
        {
        }

        public event EventHandler RefreshActivated;

        internal bool Refreshing { get; private set; }

        public void OnRefreshCompleted()
        {
            Refreshing = false;
        }

        internal void Pull()
        {
            Refreshing = true;
            RefreshActivated?.Invoke(this, EventArgs.Empty);
        }
    }
}
