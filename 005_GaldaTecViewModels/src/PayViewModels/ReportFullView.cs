/*
 * One summary line of a report: two titles plus totals, where SumVat is a decimal and the other
 * sums are doubles.
 */
namespace GaldaTec.ViewModels.PayViewModels
{
    public class ReportFullView
    {
        public string TTtitle { get; set; }
        public string ResultTitle { get; set; }
        public double SumKol { get; set; }
        public double SumDiscount { get; set; }
        public decimal SumVat { get; set; }
        public double SumPure { get; set; }
        public double SumAgent { get; set; }
    }
}
