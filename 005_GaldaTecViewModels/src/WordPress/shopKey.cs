/*
 * Holds one shop entry: id, title, base_url, and the ck and cs strings.
 */
namespace GaldaTec.ViewModels.WordPress
{
    public class shopKey
    {
        public string id { get; set; }
        public string ck { get; set; }
        public string cs { get; set; }
        public string base_url { get; set; }
        public string title { get; set; }
    }
}
