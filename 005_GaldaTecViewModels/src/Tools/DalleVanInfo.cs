/*
 * Contact details held as plain strings: two phones, three mobiles, two addresses, email, website,
 * chatroom and a note. Every number except tel1 has a matching field ending in call, and the
 * coordinates sit in one LatLang string.
 */
namespace GaldaTec.ViewModels.Tools
{
    public class DalleVanInfo
    {
        public string tel1 { get; set; }
        public string tel2 { get; set; }
        public string tel2call { get; set; }
        public string mobile1 { get; set; }
        public string mobile1call { get; set; }
        public string mobile2 { get; set; }
        public string mobile2call { get; set; }
        public string mobile3 { get; set; }
        public string mobile3call { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string email { get; set; }
        public string website { get; set; }
        public string chatroom { get; set; }
        public string des { get; set; }
        public string LatLang { get; set; }
    }
}
