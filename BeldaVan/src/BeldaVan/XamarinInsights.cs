namespace BeldaVan
{
    class XamarinInsights
    {
        // IMPORTANT: The API key needs to be set
        public const string ApiKey = "YOUR_INSIGHTS_API_KEY";
    }
}
