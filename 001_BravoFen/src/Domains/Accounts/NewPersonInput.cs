namespace BravoFen.Domains.Accounts
{
    /// <summary>
    /// A person to create under KolCode and GroupCode (the Moeen, or the person group).
    /// </summary>
    public class NewPersonInput
    {
        public string Name { get; set; }
        public int KolCode { get; set; }
        public int GroupCode { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string Other { get; set; }
        public string CodeNat { get; set; }
        public string CodePost { get; set; }
        public string CodeEco { get; set; }
        public string LatLang { get; set; }
        public decimal FirstRemain { get; set; }
        public decimal MaxCredit { get; set; }
    }
}
