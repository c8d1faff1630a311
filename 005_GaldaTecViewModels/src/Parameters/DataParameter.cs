/*
 * Request input naming a company, a code, a user, a LastData cut-off time, and a Limits string.
 */
using System;

namespace GaldaTec.ViewModels.Parameters
{
    public class DataParameter
    {
        public int Code { get; set; }
        public int CompanyID { get; set; }
        public DateTime LastData { get; set; }
        public string UserName { get; set; }
        public string Limits { get; set; }
    }
}
