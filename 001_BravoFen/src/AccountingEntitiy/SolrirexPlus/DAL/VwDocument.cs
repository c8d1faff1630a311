/*
 * Flat carrier for a document record with no logic: sanad-level fields (YearCode through Rasmi)
 * and line-level fields (Id through GroupTafCode) sit together in one object. Because the class is
 * partial, other declarations can add members to it.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL
{
    public partial class VwDocument
    {
        public int YearCode { get; set; }
        public long SanadId { get; set; }
        public long SanadNum { get; set; }
        /// <summary>
        /// SanadDate is a non-nullable string with no initializer, so a new instance holds null
        /// here until it is assigned. Dates are kept as text, so any ordering on them is string
        /// ordering.
        /// </summary>
        public string SanadDate { get; set; }
        public int? SanadMonth { get; set; }
        public string? SanadComment { get; set; }
        public int? SanadKind { get; set; }
        public bool? SanadTaraz { get; set; }
        public bool? Editable { get; set; }
        public long? FactorId { get; set; }
        public long? PayId { get; set; }
        public bool? SabtDaem { get; set; }
        public bool? Rasmi { get; set; }
        public long Id { get; set; }
        public int Kol { get; set; }
        public int Moeen { get; set; }
        public long FirstTaf { get; set; }
        public long SecondTaf { get; set; }
        public string? HesabName { get; set; }
        public string? Taf1Name { get; set; }
        public int? CostCode { get; set; }
        public string? CostName { get; set; }
        public string? Comment { get; set; }
        /// <summary>
        /// Bed and Bes are non-nullable decimal, so an unset value reads as 0 rather than null.
        /// </summary>
        public decimal Bed { get; set; }
        public decimal Bes { get; set; }
        public bool? Tik { get; set; }
        public bool? RizGardesh { get; set; }
        public long? CheckGuid { get; set; }
        public int? UserIdReg { get; set; }
        public string? DateTimeReg { get; set; }
        public int? UserIdEdit { get; set; }
        public string? DateTimeEdit { get; set; }
        public long? FactorNumber { get; set; }
        public int? GroupTafCode { get; set; }
    }
}
