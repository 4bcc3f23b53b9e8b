// Stand-in for android.widget.ImageView and ImageButton (Xamarin: Android.Widget): what image the
// view shows, a drawable or a fetched bitmap.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context iContext) : base(iContext)
        {
        }

        /// <summary>
        /// What the console shows of the image.
        /// </summary>
        internal string Image { get; private set; }

        internal Bitmap Bitmap { get; private set; }

        public void SetImageResource(int iResId)
        {
            Bitmap = null;
            Image = App.ActivityThread.Process.Table.Name(iResId) ?? "drawable #" + iResId;
        }

        public void SetImageBitmap(Bitmap iBitmap)
        {
            Bitmap = iBitmap;
            Image = iBitmap == null ? null : "image " + iBitmap.Bytes.Length + " bytes";
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context iContext) : base(iContext)
        {
        }
    }
}
