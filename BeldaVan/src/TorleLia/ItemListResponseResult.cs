using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// One page of the items of a category: data.items.
    /// </summary>
    public class ItemListResponseResult : ResponseResult
    {
        public ItemListData data { get; set; }
    }

    public class ItemListData
    {
        public List<ItemModel> items { get; set; }
    }

    /// <summary>
    /// An item of a list, also a gallery of an article. color1 and color2 are "#RRGGBB".
    /// </summary>
    public class ItemModel
    {
        public string id { get; set; }
        public string label { get; set; }
        public string img { get; set; }
        public string color1 { get; set; }
        public string color2 { get; set; }
    }
}
