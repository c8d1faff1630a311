/*
 * Carrier with no logic that ties a FactorId to vehicle and driver details and the Kol, Moeen,
 * Taf1 and Taf2 codes. Every field except Id is nullable.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL
{
    public partial class VwDriverFactor
    {
        public long Id { get; set; }
        public long? FactorId { get; set; }
        public int? YearCode { get; set; }
        public int? Kol { get; set; }
        public int? Moeen { get; set; }
        /// <summary>
        /// Taf1 and Taf2 are long? while Kol and Moeen are int?, the same widths the other records
        /// use.
        /// </summary>
        public long? Taf1 { get; set; }
        public long? Taf2 { get; set; }
        public string? CarNumber { get; set; }
        public string? BarNumber { get; set; }
        public string? TakhliehAddress { get; set; }
        public string? DriverName { get; set; }
        public string? DriverMobile { get; set; }
        public string? DriverAddress { get; set; }
    }
}
