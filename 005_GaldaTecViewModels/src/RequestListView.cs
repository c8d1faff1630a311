/*
 * Leaner list form of a request. Unlike RequestView it has no request or answer text, and its
 * numeric fields are nullable.
 */
namespace GaldaTec.ViewModels
{
    public class RequestListView
    {
        public int ID { get; set; }
        public int? Sender { get; set; }
        public int? Reciver { get; set; }
        public int? Code { get; set; }
        public string Status { get; set; }
        public int? Priority { get; set; }
        public string FullName { get; set; }
        public string LastAccessDate { get; set; }
    }
}
