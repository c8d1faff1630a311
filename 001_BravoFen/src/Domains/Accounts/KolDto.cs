/*
 * Pairs an integer Code with a Name, adding them to the integer ID that Entity supplies.
 */
namespace BravoFen.Domains.Accounts
{
    public class KolDto : Entity<KolDto>
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
