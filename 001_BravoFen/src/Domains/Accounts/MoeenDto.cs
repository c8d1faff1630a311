namespace BravoFen.Domains.Accounts
{
    /// <summary>
    /// A Moeen under KolCode; Code is unique only together with KolCode.
    /// </summary>
    public class MoeenDto : Entity<MoeenDto>
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public int KolCode { get; set; }
        public int Parent { get; set; }
    }
}
