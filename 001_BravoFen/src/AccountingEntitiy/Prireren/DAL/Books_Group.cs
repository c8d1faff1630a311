namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	/// <summary>
	/// Group of ledger rows; srcbid is -1 when the group has no source book.
	/// </summary>
	public class Books_Group
	{
		public long		gid			{ get; set; }
		public string	gtext		{ get; set; }
		public string	grealText	{ get; set; }
		public string	gcolor		{ get; set; }
		public string	allgroup	{ get; set; }
		public string	gstr		{ get; set; }
		public long?	srcbid		{ get; set; }
	}
}
