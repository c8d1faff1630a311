/*
 * Tracks a message's status for one receiver, holding the status as a nullable code and as a
 * title. The nullable ids mean any of them may be absent.
 */
namespace GaldaTec.ViewModels.Message
{
    public class MessageStatusView
    {
        public int ID { get; set; }
        public int? MesageID { get; set; }
        public short? Status { get; set; }
        public string StatusTitle { get; set; }
        public int? RecivierID { get; set; }
        public string RecivierName { get; set; }
        public string RecivierType { get; set; }
        public string LastActionDateTime { get; set; }
    }
}
