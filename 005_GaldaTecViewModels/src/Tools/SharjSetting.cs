/*
 * A coded yearly setting with Year, AccYear, a selection flag and a list of Price entries, each a
 * string code with a double value.
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Tools
{
    public class SharjSetting
    {
        public int Code { get; set; }
        public string Year { get; set; }
        public string AccYear { get; set; }
        public bool IsSelected { get; set; }
        public List<Price> Prices { get; set; }
    }

    public class Price
    {
        public string Code { get; set; }
        public double Value { get; set; }
    }


}
