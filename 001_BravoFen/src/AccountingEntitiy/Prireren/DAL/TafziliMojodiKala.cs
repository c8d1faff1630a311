/*
 * A flat record of settable properties with no behaviour or validation. Every member except Bid
 * and AutoCalc is nullable, so callers must accept null for all other fields. Prices repeat in
 * numbered groups, and VolId, the V flags and the T/TA fields use the same suffixes 1 to 3.
 */
namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	public class TafziliMojodiKala
	{
		/// <summary>
		/// This is a non-nullable long, so an instance built without setting it carries 0, never
		/// null.
		/// </summary>
		public long		Bid			{ get; set; }
		public string?	FrasiName		{ get; set; } 
		public string?	EnglishName	{ get; set; }
		public string?	FanyNo			{ get; set; }
		public string?	Properties		{ get; set; }
		public decimal? BazaryabPercent { get; set; }
		public decimal? ArzeshAfzodePercent { get; set; }
		/// <summary>
		/// The Sell, Buy, Hamkar and Second prices repeat with suffixes 1, 2 and 3. Each2Equal1 and
		/// Each1Equal3 are plain decimals, and this class applies no conversion between the groups.
		/// </summary>
		public decimal? SellPrice1					{ get; set; }
		public decimal? BuyPrice1		{ get; set; }
		public decimal? HamkarPrice1	{ get; set; }
		public decimal? SecondPrice1	{ get; set; }
		public decimal? SellPrice2		{ get; set; }
		public decimal? BuyPrice2		{ get; set; }
		public decimal? HamkarPrice2	{ get; set; }
		public decimal? SecondPrice2	{ get; set; } 
		public decimal? Each2Equal1	{ get; set; }
		public decimal? SellPrice3		{ get; set; }
		public decimal? BuyPrice3		{ get; set; }
		public decimal? HamkarPrice3	{ get; set; }
		public decimal? SecondPrice3	{ get; set; } 
		public decimal? Each1Equal3	{ get; set; } 
		public long? minimum			{ get; set; }
		public long? maximum			{ get; set; }
		public long? orderpoint		{ get; set; }
		public double? height			{ get; set; }
		public string?	Barcode		{ get; set; }
		public long?	VolId1			{ get; set; }
		public long?	VolId2			{ get; set; }
		public long?	VolId3			{ get; set; }
		/// <summary>
		/// Unlike the other flags this is a plain bool, so an unset value is false rather than
		/// null.
		/// </summary>
		public bool		AutoCalc		{ get; set; }
		public bool?	HasSerial		{ get; set; }
		public bool?	ControlSerial	{ get; set; }
		public decimal?	MarjoPercent {get;set;}
		public decimal? TakhfifPercent	{ get; set; }
		public bool?	IsRestaurant	{ get; set; }
		public bool?	IsWeightBarcode{ get; set; }
		public decimal?	maliatPercent	{ get; set; } 
		public string? IranCode       { get; set; }
		public decimal? T1 { get; set; }
		public decimal?	T2	{ get; set; }
		public decimal? T3	{ get; set; }
		public decimal? TA1 { get; set; }
		public decimal? TA2	{ get; set; }
		public decimal? TA3	{ get; set; }
		public bool? Visible { get; set; }
		public decimal? FiMasrafKonande { get; set; }
		public decimal?	BuyPriceArzy{ get; set; }
		public long? BuyPriceArzyArzID { get; set; }
		public bool? NCalc				{ get; set; }
		public decimal?	TR				{ get; set; }
		public string?	ImagePath		{ get; set; }
		/// <summary>
		/// These are buy and sell flags for indices 1 to 3, followed by V1isNumber–V3isNumber. Each
		/// is nullable, so an unset flag is null, which is distinct from false.
		/// </summary>
		public bool? V1isdefinBuy	{ get; set; }
		public bool? V2isdefinBuy	{ get; set; }
		public bool? V3isdefinBuy	{ get; set; }
		public bool? V1isdefinSell	{ get; set; }
		public bool? V2isdefinSell	{ get; set; }
		public bool? V3isdefinSell	{ get; set; }
		public string? Barcode2 { get; set; }
		public string? Barcode3	{ get; set; }
		public bool? V1isNumber	{ get; set; }
		public bool? V2isNumber	{ get; set; }
		public bool? V3isNumber	{ get; set; }
		public bool? SNControl { get; set; }
		public decimal?	SNumber { get; set; }
		public decimal?	SRemain { get; set; }
		public decimal?	GiftPercent { get; set; }
		public decimal?	GiftPrice { get; set; }
		public decimal?	portalid			{ get; set; }
		public decimal?	variantid		{ get; set; }
		public decimal? LastT1 { get; set; }
		/// <summary>
		/// wooid is a decimal while woovariantid is a string, so neither can be assigned to the
		/// other without conversion.
		/// </summary>
		public decimal?	wooid{ get; set; }
		public decimal?	wooLastT1{ get; set; }
		public string? woovariantid { get; set; }
		public string? sstid { get; set; }
		public string? mu	{get;set;}
		public int? TasvieDate { get; set; }
	}
}
