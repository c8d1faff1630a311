/*
 * A plain record of settable properties with no logic: a long SID, many string fields, an optional
 * SImg byte array and nullable flags.
 */
namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
	public class StartBooks
	{
		public long		SID			{ get; set; }
		public string	SName		{ get; set; }
		public string	SMahiat		{ get; set; }
		public string	Sdaste			{ get; set; } 
		public string	SGroup			{ get; set; }
		public long?	Scode			{ get; set; }
		public string	SShortName		{ get; set; }
		public string	SDesc			{ get; set; }
		public string	Stooltip		{ get; set; }
		public string	SColor			{ get; set; }
		public byte[]?	SImg			{ get; set; }
		public string	SProperties	{ get; set; } 
		public bool?	HasSpecial		{ get; set; } 
		public bool?	HasRelated		{ get; set; } 
		public bool?	CheckMahiat	{ get; set; }
		public bool?	IsRelated		{ get; set; } 
		/// <summary>
		/// Unlike SID, this is nullable, so null is valid; the string members have no initializers,
		/// so unset strings are null.
		/// </summary>
		public long?   parentID		{ get; set; } 
		public string	fullname		{ get; set; } 
		public string shortname { get; set; }
	}
}
