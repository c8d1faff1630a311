/*
 * Lists an order with its visitor, customer, total, time, location, type, status and sales manager
 * fields. Unlike OrderView, it has no Message, its CompanyID is nullable and its GrigorianDate is
 * a string.
 */
namespace GaldaTec.ViewModels.Orders
{
    public class OrderListView
    {
        public int ID { get; set; }
        public int? CompanyID { get; set; }
        public int? VisitorID { get; set; }
        public string VisirorName { get; set; }
        public string Customer { get; set; }
        /// <summary>
        /// Sum is nullable, so a row may carry no total at all.
        /// </summary>
        public decimal? Sum { get; set; }
        public string FDateTime { get; set; }
        public string status { get; set; }
        public string LatLong { get; set; }
        public short? Type { get; set; }
        public string TypeTitle { get; set; }
        public string StatusTitle { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        public string CustomerID { get; set; }
        public int SaleMangerId { get; set; }
        public string SaleMangerName { get; set; }
        public string GrigorianDate { get; set; }
    }
}
