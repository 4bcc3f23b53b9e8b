using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// An article and its galleries: data.article, data.galleries.
    /// </summary>
    public class ArticleDetailResponseResult : ResponseResult
    {
        public ArticleDetailData data { get; set; }
    }

    public class ArticleDetailData
    {
        public ArticleModel article { get; set; }
        public List<ItemModel> galleries { get; set; }
    }

    /// <summary>
    /// category is the label of the article's category; img is an absolute image URL.
    /// </summary>
    public class ArticleModel
    {
        public string color1 { get; set; }
        public string color2 { get; set; }
        public string description { get; set; }
        public string slogan { get; set; }
        public string category { get; set; }
        public string img { get; set; }
    }
}
