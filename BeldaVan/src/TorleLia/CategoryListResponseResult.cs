using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// One page of the categories of a type: data.categories.
    /// </summary>
    public class CategoryListResponseResult : ResponseResult
    {
        public CategoryListData data { get; set; }
    }

    public class CategoryListData
    {
        public List<CategoryModel> categories { get; set; }
    }

    /// <summary>
    /// img is an absolute image URL.
    /// </summary>
    public class CategoryModel
    {
        public string id { get; set; }
        public string label { get; set; }
        public string img { get; set; }
    }
}
