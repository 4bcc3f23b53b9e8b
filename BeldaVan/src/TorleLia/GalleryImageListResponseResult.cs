using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// The picture URLs of a gallery: data.pictures.
    /// </summary>
    public class GalleryImageListResponseResult : ResponseResult
    {
        public GalleryImageListData data { get; set; }
    }

    public class GalleryImageListData
    {
        public List<string> pictures { get; set; }
    }
}
