/*
 * Holds one record: a non-nullable long Aid and four optional strings.
 */
namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	public class Stores
	{
		public long		Aid			{ get; set; }
		public string?AName			{ get; set; }
		public string? Aworker		{ get; set; }
		public string? Ainfo			{ get; set; }
		public string? ADesc			{ get; set; }
	}
}
