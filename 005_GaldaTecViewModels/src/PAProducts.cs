/*
 * Describes one product: its code, name, optional CPrice, APrice and CDiscount, a status and a VAT
 * percentage. Nullable doubles let a missing price stay distinct from zero.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace GaldaTec.ViewModels
{
    public class PAProducts
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public double? CPrice { get; set; }
        public double? CDiscount { get; set; }
        public string Des { get; set; }
        public string Features { get; set; }
        public double? APrice { get; set; }
        public string Parent { get; set; }
        public string DefaultUsers { get; set; }
        public string Type { get; set; }
        public bool Status { get; set; }
        public string AccCode { get; set; }
        public string SerialSoft { get; set; }
       
        /// <summary>
        /// The column type holds at most 999.99, with two decimals, such as 9.00.
        /// </summary>
        [Column(TypeName = "decimal(5, 2)")]
        public decimal? VatPercent { get; set; }
    }
}
