namespace BravoFen.Domains.Accounts
{
    /// <summary>
    /// An account group (Moeen); Code and Parent use the Tafsili-Moeen-Kol layout.
    /// </summary>
    public class AccountCategory
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public int ChieldCount { get; set; }
    }
}
