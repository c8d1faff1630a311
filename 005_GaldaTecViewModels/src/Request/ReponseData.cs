/*
 * Stored data for a company and code, with its update time held in two strings, UpdateDateTime and
 * UpdateDateTimeFa.
 */
namespace GaldaTec.ViewModels.Request
{
    public class ReponseData
    {
        public int ID { get; set; }
        public int CompanyID { get; set; }
        public int Code { get; set; }
        public string Data { get; set; }
        public string UpdateDateTime { get; set; }
        public string UpdateDateTimeFa { get; set; }
    }
}
