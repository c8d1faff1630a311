namespace BravoFen.Domains.Accounts
{
    /// <summary>
    /// A user of the accounting package.
    /// </summary>
    public class AccUser : Entity<AccUser>
    {
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string Mobile { get; set; }
    }
}
