/*
 * One payment row: Money and Discount as nullable longs, Count as a nullable double, and the VAT
 * figures as decimals. VatValue allows 18 digits with 2 after the point, while VatPecent tops out
 * at 999.99.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace GaldaTec.ViewModels.PayViewModels
{
    public class PayRowView
    {
        public int ID { get; set; }
        public int? HeadID { get; set; }
        public int? PID { get; set; }
        public string Title { get; set; }
        public long? Money { get; set; }
        public string Des { get; set; }
        public long? Discount { get; set; }
        public short? Status { get; set; }
        public double? Count { get; set; }
        public string Action { get; set; }
        public string AccCode { get; set; }
        [Column(TypeName = "decimal(18, 2)")]
        public decimal? VatValue { get; set; }
        [Column(TypeName = "decimal(5, 2)")]
        public decimal? VatPecent { get; set; }
    }
}
