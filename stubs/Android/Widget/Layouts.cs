// Stand-in for android.widget.LinearLayout, RelativeLayout, FrameLayout and ScrollView
// (Xamarin: Android.Widget): containers; the console screen lists what they hold.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context iContext) : base(iContext)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context iContext) : base(iContext)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context iContext) : base(iContext)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context iContext) : base(iContext)
        {
        }
    }
}
