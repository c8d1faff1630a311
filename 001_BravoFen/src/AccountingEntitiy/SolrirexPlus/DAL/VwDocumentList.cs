/*
 * Carrier with no logic for one document summary entry. It holds header fields and the name
 * strings (SanadTarazName, SabtDaemName, RasmiName, DocKindName) next to their flags, plus the
 * totals Sbed and Sbes.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL
{
    public partial class VwDocumentList
    {
        public int YearCode { get; set; }
        public long SanadId { get; set; }
        public long SanadNum { get; set; }
        /// <summary>
        /// Like VwDocument.SanadDate, this non-nullable string has no initializer and stays null
        /// until it is set.
        /// </summary>
        public string SanadDate { get; set; }
        public string? SanadComment { get; set; }
        public int? SanadKind { get; set; }
        public bool? SanadTaraz { get; set; }
        public bool? Editable { get; set; }
        public long? PayId { get; set; }
        public long? FactorId { get; set; }
        public int? UserIdReg { get; set; }
        public string? DateTimeReg { get; set; }
        public int? UserIdEdit { get; set; }
        public string? DateTimeEdit { get; set; }
        /// <summary>
        /// Registration and edit moments have separate time strings here (TimeReg, TimeEdit)
        /// alongside DateTimeReg and DateTimeEdit, which VwDocument lacks.
        /// </summary>
        public string? TimeReg { get; set; }
        public string? TimeEdit { get; set; }
        public bool? SabtDaem { get; set; }
        public bool? Rasmi { get; set; }
        public long? FactorNumber { get; set; }
        public int? TitleCode { get; set; }
        public string? FactorName { get; set; }
        /// <summary>
        /// Sbed and Sbes are decimal?, so arithmetic with a null total yields null: 500m + null
        /// gives null, not 500.
        /// </summary>
        public decimal? Sbed { get; set; }
        public decimal? Sbes { get; set; }
        public string? SanadTarazName { get; set; }
        public string? SabtDaemName { get; set; }
        public string? RasmiName { get; set; }
        public string? DocKindName { get; set; }
        public string? UserReg { get; set; }
        public string? UserEdit { get; set; }
    }
}
