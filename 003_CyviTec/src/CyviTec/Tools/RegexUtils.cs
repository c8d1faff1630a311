using System.Text.RegularExpressions;

namespace CyviTec.Tools
{
    public static class RegexUtils
    {
        /// <summary>Iranian mobile number: 09 and nine digits.</summary>
        public static bool CheckMobileNumberFormat(string number) =>
            number != null && Regex.IsMatch(number.Trim(), "^09[0-9]{9}$");

        /// <summary>Landline with its area code: 0, two-digit area code (not 9), eight digits.</summary>
        public static bool CheckTelNumberFormatwithCode(string number) =>
            number != null && Regex.IsMatch(number.Trim(), "^0[1-8][0-9]{9}$");
    }
}
