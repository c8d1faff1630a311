/*
 * Carries a customer's account code, name and Remain balance, stored as double rather than
 * decimal.
 */
namespace BravoFen.Domains.Crm
{
    public class CustomersByFactor : Entity<CustomersByFactor>
    {
        public string HesabName { get; set; }
        public string AccCode { get; set; }
        public double Remain { get; set; }
    }
}
