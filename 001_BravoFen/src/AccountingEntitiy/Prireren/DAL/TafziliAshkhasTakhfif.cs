/*
 * Holds a MoneyFrom–MoneyTo decimal pair with a double Darsad, keyed by TakhfID and Bid.
 */
namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	public class TafziliAshkhasTakhfif
	{
		public long		TakhfID{ get; set; }
		public long		Bid { get; set; }
		public decimal MoneyFrom { get; set; }
		public decimal	MoneyTo { get; set; }
		public double	Darsad { get; set; }
	}
}
