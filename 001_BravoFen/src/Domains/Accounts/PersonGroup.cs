/*
 * Links a group code to a KolCode. Name defaults to empty rather than null.
 */
namespace BravoFen.Domains.Accounts
{
    public class PersonGroup
    {
        public int KolCode { get; set; }
        public int GroupCode { get; set; }
        public string Name { get; set; } = string.Empty;
    }
}
