namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	/// <summary>
	/// Unit of count; _default maps to the column "default".
	/// </summary>
	public class CountVolumes
	{
		public long		CID			{ get; set; }
		public string	Cname		{ get; set; }
		public bool?	_default	{ get; set; }
	}
}
