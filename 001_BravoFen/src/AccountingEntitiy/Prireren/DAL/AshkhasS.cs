/*
 * Plain data holder with the same person columns as Ashkhas except IsVisitor, for a second table;
 * Bid links a row to a ledger book.
 */
namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	/// <summary>
	/// Second person table with the Ashkhas columns except IsVisitor; Bid is a Books.BID.
	/// </summary>
	public class AshkhasS
	{
		public long		Bid			{ get; set; }
		public string	Address	{ get; set; }
		/// <summary>
		/// CalcPercent, Checky and Naghdy are nullable decimals; only Bid has a non-nullable type.
		/// </summary>
		public decimal?	CalcPercent	{ get; set; }
		public decimal?	Checky	{ get; set; }
		public string	CompanyName	{ get; set; }
		public string	CorporateCode	{ get; set; }
		public string	Email	{ get; set; }
		public string	Fax	{ get; set; }
		public string	Manager	{ get; set; }
		public decimal?	Naghdy	{ get; set; }
		public string	Nme	{ get; set; }
		public string	Pishshomare	{ get; set; }
		public string	Properties	{ get; set; }
		public string	Region	{ get; set; }
		public string	SMS	{ get; set; }
		public string	Tel1	{ get; set; }
		public string	Tel2	{ get; set; }
		public string	city	{ get; set; }
		public string	job	{ get; set; }
		public string	mellinum	{ get; set; }
		/// <summary>
		/// portalid and wooid are nullable decimals, so missing values stay null rather than 0.
		/// </summary>
		public decimal?	portalid	{ get; set; }
		public string	postal	{ get; set; }
		public string	statecity	{ get; set; }
		public decimal?	wooid	{ get; set; }
	}
}
