namespace TorleLia
{
    /// <summary>
    /// An HTML page (static page, tech table or notification): data.article.
    /// </summary>
    public class WebViewResponseResult : ResponseResult
    {
        public WebViewData data { get; set; }
    }

    public class WebViewData
    {
        public string article { get; set; }
    }
}
