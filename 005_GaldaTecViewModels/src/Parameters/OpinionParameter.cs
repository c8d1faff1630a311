/*
 * Adds sender, read, status and date-range filters to the inherited paging fields. DateFilter is a
 * flag separate from the two nullable dates.
 */
using GaldaTec.Parameters;
using System;

namespace GaldaTec.ViewModels.Parameters
{
    public class OpinionParameter:BaseListParameter
    {       
        public int? SenderID { get; set; }
        public string SenderType { get; set; }
        public Boolean DateFilter { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? UserRead { get; set; }
        public string Status { get; set; }
    }
}
