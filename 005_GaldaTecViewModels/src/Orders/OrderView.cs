/*
 * Describes one order with OrderListView's fields plus Message, a non-nullable CompanyID and a
 * DateTime GrigorianDate.
 */
using System;

namespace GaldaTec.ViewModels.Orders
{
    public class OrderView
    {
        public int ID { get; set; }
        public int CompanyID { get; set; }
        public int? VisitorID { get; set; }
        public string VisirorName { get; set; }
        public string Customer { get; set; }
        public decimal? Sum { get; set; }
        public string FDateTime { get; set; }
        public string Message { get; set; }
        public string status { get; set; }
        public string LatLong { get; set; }
        public short? Type { get; set; }
        public string TypeTitle { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        public string CustomerID { get; set; }
        public int SaleMangerId { get; set; }
        public string SaleMangerName { get; set; }
        /// <summary>
        /// GrigorianDate is a non-nullable DateTime, so it stays DateTime.MinValue when not set,
        /// while FDateTime keeps its own date as text.
        /// </summary>
        public DateTime GrigorianDate { get; set; }
    }
}
