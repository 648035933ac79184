namespace Shared.Connect.Controller
{
    /// <summary>A news item from the server; Type 1 is a plain news text, 2 a picture with a link.</summary>
    public class News
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string ExternalLink { get; set; }
        public int Type { get; set; }
    }

    public class NewsV3
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string ExternalLink { get; set; }
        public Constant.NewsType Type { get; set; }
    }
}
