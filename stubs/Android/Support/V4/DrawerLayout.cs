// Stand-in for the v4 support library's DrawerLayout (Xamarin: Android.Support.V4.Widget): content
// with a drawer that opens and closes.
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context iContext) : base(iContext)
        {
        }

        internal bool IsOpen { get; private set; }

        public void OpenDrawer(int iGravity)
        {
            IsOpen = true;
        }

        public void CloseDrawers()
        {
            IsOpen = false;
        }
    }
}
