/*
 * One request between a Sender and a Reciver, both int ids, with its text, answer, status and
 * priority. StatusTitle and CodeTitle are display text set by whoever fills the view.
 */
namespace GaldaTec.ViewModels.Request
{
    public class RequestView
    {
        public int ID { get; set; }
        public int Sender { get; set; }
        public int Reciver { get; set; }
        public int Code { get; set; }
        public string Request { get; set; }
        public string Answer { get; set; }
        public string Status { get; set; }
        public int Priority { get; set; }
        public string LastAccessDate { get; set; }
        public string FullName { get; set; }
        public string StatusTitle { get; set; }
        public string CodeTitle { get; set; }
    }
}
