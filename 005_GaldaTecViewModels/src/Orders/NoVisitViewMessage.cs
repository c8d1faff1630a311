/*
 * Holds only the reason, HCode, next date and time, all as strings.
 */
namespace GaldaTec.ViewModels.Orders
{
    public class NoVisitViewMessage
    {
        public string Reason { get; set; }
        public string HCode { get; set; }
        public string NextDate { get; set; }
        public string Time { get; set; }
    }
}
