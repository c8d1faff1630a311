/*
 * Describes a message with sender details, subject, body, reply link and status. Status is text
 * and MStatus is numeric, and nothing here ties them together.
 */
namespace GaldaTec.ViewModels.Message
{
    public class MessageView
    {
        public int ID { get; set; }
        public string SenderName { get; set; }
        public int SenderID { get; set; }
        public string SenderType { get; set; }
        public string SenderDate { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public int ReplayTo { get; set; }
        public int DataID { get; set; }
        public string Status { get; set; }
        public int MStatus { get; set; }
    }
}
