// Stand-in for the PhotoView library's zoomable image (ImageViews.Photo.PhotoView).
using Android.Content;
using Android.Widget;

namespace ImageViews.Photo
{
    public class PhotoView : ImageView
    {
        public PhotoView(Context iContext) : base(iContext)
        {
        }
    }
}
