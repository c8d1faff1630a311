/*
 * Describes a no-visit record with visitor, customer, time, location and type. It also holds the
 * Reason, HCode, NextDate and Time fields that NoVisitViewMessage carries on their own.
 */
namespace GaldaTec.ViewModels.Orders
{
    public class NoVisitView
    {
        public int ID { get; set; }
        public int CompanyID { get; set; }
        public int? VisitorID { get; set; }
        public string VisirorName { get; set; }
        public string Customer { get; set; }
        public string FDateTime { get; set; }
        public string Message { get; set; }
        public string status { get; set; }
        public string LatLong { get; set; }
        public short? Type { get; set; }
        public string TypeTitle { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// CustomerID is a string here, unlike the int ids elsewhere in this class.
        /// </summary>
        public string CustomerID { get; set; }
        public string Reason { get; set; }
        public string HCode { get; set; }
        public string NextDate { get; set; }
        public string Time { get; set; }
    }
}
