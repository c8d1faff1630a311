namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	/// <summary>
	/// Ledger tree row (Kol, Moeen or Tafzili). strCode is the path of BIDs, e.g. "\110500\1150\12";
	/// KBID and MBID point at the Kol and Moeen above the row.
	/// </summary>
	public class Books
	{
		public long		BID			{ get; set; }
		public long?	Bcode		{ get; set; }
		public string	BName		{ get; set; }
		public string	BShortName	{ get; set; }
		public string	BDaste		{ get; set; }
		public string	BGroup		{ get; set; }
		public byte[]?	BImg		{ get; set; }
		public string	mahiat		{ get; set; }
		public string	strCode		{ get; set; }
		public bool?	IsBase		{ get; set; }
		public bool?	IsMoeen		{ get; set; }
		public bool?	IsTafzili	{ get; set; }
		public long?	KBID		{ get; set; }
		public long?	MBID		{ get; set; }
		public int?		Bsath		{ get; set; }
		public decimal?	Remain		{ get; set; }
	}
}
