/*
 * Defines filter parameter classes that share an empty BaseParameter type, one for
 * customer-by-factor reports and one for factor header ranges.
 */
using System.Linq;
using System.Text;

namespace BravoFen.Model.Filters
{
    public class BaseParameter
    {
    }

    public class CustomersByFactorParameters : BaseParameter
    {
        public string sdate { get; set; }
        public string edate { get; set; }
        public int factortype { get; set; }
        public int factoreCode { get; set; }
        public bool hasRemain { get; set; }
        public bool hasfactor { get; set; }

        public string hcode { get; set; } = string.Empty;
        public string groupCode { get; set; } = string.Empty;
        public string Name { get; set; } = "انتخاب حساب معین";
        public string typeTitle { get; set; } = string.Empty;
        public string groupName { get; set; } = "گروه کالا";
        public string factorTitle { get; set; } = string.Empty;

        /// <summary>
        /// Builds a comma-terminated label of the active filters in fixed order: Name when hcode is
        /// set, groupName when groupCode is set, factorTitle when factoreCode is positive. For
        /// example, only hcode set with default names gives "انتخاب حساب معین,", and no filter
        /// gives an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (hcode.Length > 0)
            {
                stringBuilder.Append(Name + ",");
            }
            if (groupCode.Length > 0)
            {
                stringBuilder.Append(groupName + ",");
            }
            if (factoreCode > 0)
            {
                stringBuilder.Append(factorTitle + ",");
            }
            return stringBuilder.ToString();
        }
    }
    public class FactorHeadParameters : BaseParameter
    {
        public int num { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public int FactorCode { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }

    }
}
