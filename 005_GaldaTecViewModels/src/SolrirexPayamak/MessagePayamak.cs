/*
 * One message with uname, pass, from, msg and a to list of recipients, plus a credentials-only
 * UserPayamak; no attribute renames these lower-case members.
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels.SolrirexPayamak
{
    public class MessagePayamak
    {
        public string uname { get; set; }
        public string pass { get; set; }
        public string from { get; set; }
        public string msg { get; set; }
        public List<string> to { get; set; }
    }

    public class UserPayamak
    {
        public string uname { get; set; }
        public string pass { get; set; }
    }
}
