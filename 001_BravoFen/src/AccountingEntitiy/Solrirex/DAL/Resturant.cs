/*
 * Builds SQL statement text for restaurant settings, restaurant tables and storehouses by joining
 * strings; nothing here opens a connection or runs a query. Each entity class records which of its
 * properties were assigned in a public struct of flags, and Insert and Update emit only those
 * columns, in declaration order. The paired Criteria classes hold filter values the same way and
 * also build up an AND-joined condition string as each property is set. The entity's Update,
 * Delete and SearchSQL read the criteria object's flags and current values through Where, not that
 * built-up string. String values pass through SqlText.Escape before they are placed in a literal.
 */
using System;


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	internal static class SqlText
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
		/// becomes it''s. A null input returns null; callers concatenate the result, and C#
		/// concatenation treats null as empty, so a null property yields N''.
		/// </summary>
		public static string Escape (string value)
		{
			return value == null ? null : value.Replace ("'", "''");
		}
	}
}

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Collects equality conditions over its properties. Its only output here is WhereClause(), the
	/// AND-joined text appended by the setters in the order they were called.
	/// </summary>
	public class tbl_ResturantSetting_Criteria
	{
	/// <summary>
	/// One flag per property, set true by that property's setter and never reset in this class; a
	/// default struct has every flag false, meaning no condition for that column.
	/// </summary>
	public struct IsDirty_tbl_ResturantSetting_Criteria
	{	
		public bool m_ResTFish;
		public bool m_Bank_T;
		public bool m_PrinterName1;
		public bool m_ID;
		public bool m_ResTReset;
		public bool m_PrintAfter1;
		public bool m_PrintAfter2;
		public bool m_PrintAfter3;
		public bool m_IPrint3;
		public bool m_PService;
		public bool m_PrinterName2;
		public bool m_ShowChair;
		public bool m_PrintNum;
		public bool m_Khord;
		public bool m_Peyk;
		public bool m_Bank_M;
		public bool m_RestName;
		public bool m_IsEditTable;
		public bool m_ResTDate;
		public bool m_Bank_K;
		public bool m_PrinterName3;
		public bool m_ResTStartFish;
		public bool MyWhere;
	};
	/// <summary>
	/// Public struct field, so callers can change single flags in place, but clearing a flag does
	/// not remove text already appended to _zWhereClause.
	/// </summary>
	public IsDirty_tbl_ResturantSetting_Criteria z_bool;
	private int m_ResTFish;
	private int m_Bank_T;
	private string m_PrinterName1;
	private int m_ID;
	private bool m_ResTReset;
	private bool m_PrintAfter1;
	private bool m_PrintAfter2;
	private bool m_PrintAfter3;
	private bool m_IPrint3;
	private double m_PService;
	private string m_PrinterName2;
	private bool m_ShowChair;
	private int m_PrintNum;
	private bool m_Khord;
	private int m_Peyk;
	private int m_Bank_M;
	private string m_RestName;
	private bool m_IsEditTable;
	private string m_ResTDate;
	private int m_Bank_K;
	private string m_PrinterName3;
	private int m_ResTStartFish;
	private string z_MyWhere;
	/// <summary>
	/// Starts null. Each setter appends the separator plus its condition, and null concatenates as
	/// empty, so the first append yields text beginning with a single space.
	/// </summary>
	private string _zWhereClause;
	/// <summary>
	/// Leaves every flag false and the condition text null.
	/// </summary>
	public tbl_ResturantSetting_Criteria ()
	{
	}
	public int ResTFish
	{
		get
		{
			return m_ResTFish;
		}
		set
		{
			// The flag is set just before it is tested, so every assignment appends a term.
			// Assigning ResTFish twice leaves two ResTFish terms ANDed. Example: ResTFish = 5 then
			// Bank_T = 2 gives " ResTFish='5' AND Bank_T='2'".
			z_bool.m_ResTFish = true;
			m_ResTFish = value;
			if (z_bool.m_ResTFish) {
				// Numbers are written inside quotes as their ToString() text.
				_zWhereClause = _zWhereClause + z_sep + "ResTFish='" + this.ResTFish.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Bank_T
	{
		get
		{
			return m_Bank_T;
		}
		set
		{
			z_bool.m_Bank_T = true;
			m_Bank_T = value;
			if (z_bool.m_Bank_T) {
				_zWhereClause = _zWhereClause + z_sep + "Bank_T='" + this.Bank_T.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string PrinterName1
	{
		get
		{
			return m_PrinterName1;
		}
		set
		{
			z_bool.m_PrinterName1 = true;
			m_PrinterName1 = value;
			if (z_bool.m_PrinterName1) {
				// String values get the N prefix of a Unicode literal and pass through Escape. A
				// null name produces PrinterName1=N''.
				_zWhereClause = _zWhereClause + z_sep + "PrinterName1=N'" + SqlText.Escape (this.PrinterName1) + "'";
				z_sep = " AND ";
			}
		}
	}
	public int ID
	{
		get
		{
			return m_ID;
		}
		set
		{
			z_bool.m_ID = true;
			m_ID = value;
			if (z_bool.m_ID) {
				_zWhereClause = _zWhereClause + z_sep + "ID='" + this.ID.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool ResTReset
	{
		get
		{
			return m_ResTReset;
		}
		set
		{
			z_bool.m_ResTReset = true;
			m_ResTReset = value;
			if (z_bool.m_ResTReset) {
				// bool.ToString() yields True or False, so ResTReset = true appends
				// ResTReset='True'.
				_zWhereClause = _zWhereClause + z_sep + "ResTReset='" + this.ResTReset.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool PrintAfter1
	{
		get
		{
			return m_PrintAfter1;
		}
		set
		{
			z_bool.m_PrintAfter1 = true;
			m_PrintAfter1 = value;
			if (z_bool.m_PrintAfter1) {
				_zWhereClause = _zWhereClause + z_sep + "PrintAfter1='" + this.PrintAfter1.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool PrintAfter2
	{
		get
		{
			return m_PrintAfter2;
		}
		set
		{
			z_bool.m_PrintAfter2 = true;
			m_PrintAfter2 = value;
			if (z_bool.m_PrintAfter2) {
				_zWhereClause = _zWhereClause + z_sep + "PrintAfter2='" + this.PrintAfter2.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool PrintAfter3
	{
		get
		{
			return m_PrintAfter3;
		}
		set
		{
			z_bool.m_PrintAfter3 = true;
			m_PrintAfter3 = value;
			if (z_bool.m_PrintAfter3) {
				_zWhereClause = _zWhereClause + z_sep + "PrintAfter3='" + this.PrintAfter3.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool IPrint3
	{
		get
		{
			return m_IPrint3;
		}
		set
		{
			z_bool.m_IPrint3 = true;
			m_IPrint3 = value;
			if (z_bool.m_IPrint3) {
				_zWhereClause = _zWhereClause + z_sep + "IPrint3='" + this.IPrint3.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public double PService
	{
		get
		{
			return m_PService;
		}
		set
		{
			z_bool.m_PService = true;
			m_PService = value;
			if (z_bool.m_PService) {
				// double.ToString() follows the current culture, so the decimal separator in this
				// text depends on it. 12.5 can appear as 12.5 or 12,5.
				_zWhereClause = _zWhereClause + z_sep + "PService='" + this.PService.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string PrinterName2
	{
		get
		{
			return m_PrinterName2;
		}
		set
		{
			z_bool.m_PrinterName2 = true;
			m_PrinterName2 = value;
			if (z_bool.m_PrinterName2) {
				_zWhereClause = _zWhereClause + z_sep + "PrinterName2=N'" + SqlText.Escape (this.PrinterName2) + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool ShowChair
	{
		get
		{
			return m_ShowChair;
		}
		set
		{
			z_bool.m_ShowChair = true;
			m_ShowChair = value;
			if (z_bool.m_ShowChair) {
				_zWhereClause = _zWhereClause + z_sep + "ShowChair='" + this.ShowChair.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public int PrintNum
	{
		get
		{
			return m_PrintNum;
		}
		set
		{
			z_bool.m_PrintNum = true;
			m_PrintNum = value;
			if (z_bool.m_PrintNum) {
				_zWhereClause = _zWhereClause + z_sep + "PrintNum='" + this.PrintNum.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool Khord
	{
		get
		{
			return m_Khord;
		}
		set
		{
			z_bool.m_Khord = true;
			m_Khord = value;
			if (z_bool.m_Khord) {
				_zWhereClause = _zWhereClause + z_sep + "Khord='" + this.Khord.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Peyk
	{
		get
		{
			return m_Peyk;
		}
		set
		{
			z_bool.m_Peyk = true;
			m_Peyk = value;
			if (z_bool.m_Peyk) {
				_zWhereClause = _zWhereClause + z_sep + "Peyk='" + this.Peyk.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Bank_M
	{
		get
		{
			return m_Bank_M;
		}
		set
		{
			z_bool.m_Bank_M = true;
			m_Bank_M = value;
			if (z_bool.m_Bank_M) {
				_zWhereClause = _zWhereClause + z_sep + "Bank_M='" + this.Bank_M.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string RestName
	{
		get
		{
			return m_RestName;
		}
		set
		{
			z_bool.m_RestName = true;
			m_RestName = value;
			if (z_bool.m_RestName) {
				_zWhereClause = _zWhereClause + z_sep + "RestName=N'" + SqlText.Escape (this.RestName) + "'";
				z_sep = " AND ";
			}
		}
	}
	public bool IsEditTable
	{
		get
		{
			return m_IsEditTable;
		}
		set
		{
			z_bool.m_IsEditTable = true;
			m_IsEditTable = value;
			if (z_bool.m_IsEditTable) {
				_zWhereClause = _zWhereClause + z_sep + "IsEditTable='" + this.IsEditTable.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string ResTDate
	{
		get
		{
			return m_ResTDate;
		}
		set
		{
			z_bool.m_ResTDate = true;
			m_ResTDate = value;
			if (z_bool.m_ResTDate) {
				// The value is matched as given text, with no date parsing.
				_zWhereClause = _zWhereClause + z_sep + "ResTDate=N'" + SqlText.Escape (this.ResTDate) + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Bank_K
	{
		get
		{
			return m_Bank_K;
		}
		set
		{
			z_bool.m_Bank_K = true;
			m_Bank_K = value;
			if (z_bool.m_Bank_K) {
				_zWhereClause = _zWhereClause + z_sep + "Bank_K='" + this.Bank_K.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string PrinterName3
	{
		get
		{
			return m_PrinterName3;
		}
		set
		{
			z_bool.m_PrinterName3 = true;
			m_PrinterName3 = value;
			if (z_bool.m_PrinterName3) {
				_zWhereClause = _zWhereClause + z_sep + "PrinterName3=N'" + SqlText.Escape (this.PrinterName3) + "'";
				z_sep = " AND ";
			}
		}
	}
	public int ResTStartFish
	{
		get
		{
			return m_ResTStartFish;
		}
		set
		{
			z_bool.m_ResTStartFish = true;
			m_ResTStartFish = value;
			if (z_bool.m_ResTStartFish) {
				_zWhereClause = _zWhereClause + z_sep + "ResTStartFish='" + this.ResTStartFish.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string MyWhere
	{
		get
		{
			return z_MyWhere;
		}
		set
		{
			z_bool.MyWhere = true;
			z_MyWhere = value;
			if (z_bool.MyWhere) {
				// The raw text is appended without escaping or quoting, so it must already be a
				// complete condition such as ID > 3. It is ANDed with the other terms in call
				// order.
				_zWhereClause = _zWhereClause + z_sep + z_MyWhere;
				z_sep = " AND ";
			}
		}
	}
	/// <summary>
	/// Returns null when no property was set. Otherwise the text starts with the space from the
	/// first z_sep.
	/// </summary>
	public string WhereClause()
	{
		return _zWhereClause;
	}
	/// <summary>
	/// Separator shared by all setters of this instance: a single space before the first condition,
	/// then " AND " before every later one.
	/// </summary>
	private string z_sep = " ";
	}
}

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Entity whose setters only mark flags. The four builders read those flags and the Where
	/// criteria to produce INSERT, UPDATE, DELETE and SELECT text.
	/// </summary>
	public class tbl_ResturantTable : BaseEntity
	{
	public struct IsDirty_tbl_ResturantTable
	{	
		public bool m_Comment;
		public bool m_CName;
		public bool m_iTimer;
		public bool m_Code;
	};
	/// <summary>
	/// These flags decide which columns Insert and Update include. A column never assigned is left
	/// out rather than written with its default, so setting one property updates only that column.
	/// </summary>
	public IsDirty_tbl_ResturantTable z_bool;
	private string m_Comment;
	private string m_CName;
	private int m_iTimer;
	private int m_Code;
	private tbl_ResturantTable_Criteria z_WhereClause;
	public tbl_ResturantTable ()
	{
		// A fresh criteria object has no flags set, so Delete and SearchSQL cover the whole table
		// until conditions are added through Where.
		z_WhereClause = new tbl_ResturantTable_Criteria ();
	}
	public string Comment
	{
		get
		{
			return m_Comment;
		}
		set
		{
			z_bool.m_Comment = true;
			m_Comment = value;
		}
	}
	public string CName
	{
		get
		{
			return m_CName;
		}
		set
		{
			z_bool.m_CName = true;
			m_CName = value;
		}
	}
	public int iTimer
	{
		get
		{
			return m_iTimer;
		}
		set
		{
			z_bool.m_iTimer = true;
			m_iTimer = value;
		}
	}
	public int Code
	{
		get
		{
			return m_Code;
		}
		set
		{
			z_bool.m_Code = true;
			m_Code = value;
		}
	}
	/// <summary>
	/// Replacing the criteria swaps the filter used by Update, Delete and SearchSQL. A null value
	/// makes them throw when they read its flags.
	/// </summary>
	public tbl_ResturantTable_Criteria Where
	{
		get
		{
			return z_WhereClause;
		}
		set
		{
			z_WhereClause = value;
		}
	}
	/// <summary>
	/// Walks the flags twice in the same fixed order, once for the column list and once for the
	/// values, so the two lists line up. Example: CName = "A" and Code = 7 give INSERT INTO
	/// tbl_ResturantTable ( CName , Code) VALUES (N'A' , '7').
	/// </summary>
	public string Insert ()
	{
		string z_sep = "";
		string z_sql = "INSERT INTO tbl_ResturantTable ( ";
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName";
			z_sep = " , ";
		}
		if (z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "iTimer";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code";
			z_sep = " , ";
		}
		z_sql = z_sql + ") VALUES (";
		// Reset so the first value gets no leading comma.
		z_sep = "";
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "N'" + SqlText.Escape (this.Comment) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "N'" + SqlText.Escape (this.CName) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "'" + this.iTimer.ToString () + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "'" + this.Code.ToString () + "'";
			z_sep = " , ";
		}
		z_sql = z_sql + ")";
		return z_sql;
	}
	/// <summary>
	/// Builds the SET list from this entity's flags, then the WHERE terms from the criteria's
	/// flags. At least one property must be set first, or the SET list is empty. Example: Comment =
	/// "x" and Where.Code = 3 give UPDATE tbl_ResturantTable SET Comment=N'x' WHERE Code='3'.
	/// </summary>
	public string Update ()
	{
		string z_sep = "";
		string z_sql = "UPDATE tbl_ResturantTable SET ";
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (this.Comment) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (this.CName) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "iTimer='" + this.iTimer.ToString () + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + this.Code.ToString () + "'";
			z_sep = " , ";
		}
		// The first criteria term starts with WHERE. If no criteria flag is set, nothing follows
		// the SET list and the statement has no condition.
		z_sep = " WHERE ";
		// Reads the criteria's current getters, not its WhereClause() text, so only the last value
		// given to each criteria property counts here.
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "iTimer='" + z_WhereClause.iTimer.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		// MyWhere goes in last, verbatim, after the column terms.
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	/// <summary>
	/// Uses the same criteria walk as the WHERE part of Update. With no criteria flag set, the
	/// result is DELETE FROM tbl_ResturantTable with no condition.
	/// </summary>
	public string Delete ()
	{
		string z_sep = " WHERE ";
		string z_sql = "DELETE FROM tbl_ResturantTable";
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "iTimer='" + z_WhereClause.iTimer.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	/// <summary>
	/// Selects all columns using the same WHERE construction. An empty criteria returns SELECT *
	/// FROM tbl_ResturantTable.
	/// </summary>
	public string SearchSQL ()
	{
		string z_sep = " WHERE ";
		string z_sql = "SELECT * FROM tbl_ResturantTable";
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_iTimer) {
			z_sql = z_sql + z_sep + "iTimer='" + z_WhereClause.iTimer.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	}
}



namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Follows the settings-criteria pattern over the four table columns plus MyWhere.
	/// tbl_ResturantTable reads its z_bool flags and getters directly.
	/// </summary>
	public class tbl_ResturantTable_Criteria
	{
	public struct IsDirty_tbl_ResturantTable_Criteria
	{	
		public bool m_Comment;
		public bool m_CName;
		public bool m_iTimer;
		public bool m_Code;
		public bool MyWhere;
	};
	public IsDirty_tbl_ResturantTable_Criteria z_bool;
	private string m_Comment;
	private string m_CName;
	private int m_iTimer;
	private int m_Code;
	private string z_MyWhere;
	private string _zWhereClause;
	/// <summary>
	/// Leaves all flags false and the condition text null, which tbl_ResturantTable treats as no
	/// filter.
	/// </summary>
	public tbl_ResturantTable_Criteria ()
	{
	}
	public string Comment
	{
		get
		{
			return m_Comment;
		}
		set
		{
			z_bool.m_Comment = true;
			m_Comment = value;
			if (z_bool.m_Comment) {
				// Appending here keeps WhereClause() in step with the flags, but the entity's
				// statements rebuild their own conditions and do not read this text.
				_zWhereClause = _zWhereClause + z_sep + "Comment=N'" + SqlText.Escape (this.Comment) + "'";
				z_sep = " AND ";
			}
		}
	}
	public string CName
	{
		get
		{
			return m_CName;
		}
		set
		{
			z_bool.m_CName = true;
			m_CName = value;
			if (z_bool.m_CName) {
				_zWhereClause = _zWhereClause + z_sep + "CName=N'" + SqlText.Escape (this.CName) + "'";
				z_sep = " AND ";
			}
		}
	}
	public int iTimer
	{
		get
		{
			return m_iTimer;
		}
		set
		{
			z_bool.m_iTimer = true;
			m_iTimer = value;
			if (z_bool.m_iTimer) {
				_zWhereClause = _zWhereClause + z_sep + "iTimer='" + this.iTimer.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Code
	{
		get
		{
			return m_Code;
		}
		set
		{
			z_bool.m_Code = true;
			m_Code = value;
			if (z_bool.m_Code) {
				_zWhereClause = _zWhereClause + z_sep + "Code='" + this.Code.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string MyWhere
	{
		get
		{
			return z_MyWhere;
		}
		set
		{
			z_bool.MyWhere = true;
			z_MyWhere = value;
			if (z_bool.MyWhere) {
				_zWhereClause = _zWhereClause + z_sep + z_MyWhere;
				z_sep = " AND ";
			}
		}
	}
	public string WhereClause()
	{
		return _zWhereClause;
	}
	private string z_sep = " ";
	}
}


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Same shape as tbl_ResturantTable with Kind added. Kind comes first in every generated list
	/// because its check runs first.
	/// </summary>
	public class tbl_Storehouse : BaseEntity
	{
	public struct IsDirty_tbl_Storehouse
	{	
		public bool m_Kind;
		public bool m_Comment;
		public bool m_CName;
		public bool m_Code;
	};
	/// <summary>
	/// Flags for Kind, Comment, CName and Code, read in that order by Insert and Update.
	/// </summary>
	public IsDirty_tbl_Storehouse z_bool;
	private int m_Kind;
	private string m_Comment;
	private string m_CName;
	private int m_Code;
	private tbl_Storehouse_Criteria z_WhereClause;
	public tbl_Storehouse ()
	{
		// Starts with an empty filter, so Delete and SearchSQL span the whole table until Where
		// gets conditions.
		z_WhereClause = new tbl_Storehouse_Criteria ();
	}
	public int Kind
	{
		get
		{
			return m_Kind;
		}
		set
		{
			z_bool.m_Kind = true;
			m_Kind = value;
		}
	}
	public string Comment
	{
		get
		{
			return m_Comment;
		}
		set
		{
			z_bool.m_Comment = true;
			m_Comment = value;
		}
	}
	public string CName
	{
		get
		{
			return m_CName;
		}
		set
		{
			z_bool.m_CName = true;
			m_CName = value;
		}
	}
	public int Code
	{
		get
		{
			return m_Code;
		}
		set
		{
			z_bool.m_Code = true;
			m_Code = value;
		}
	}
	public tbl_Storehouse_Criteria Where
	{
		get
		{
			return z_WhereClause;
		}
		set
		{
			z_WhereClause = value;
		}
	}
	/// <summary>
	/// Column and value passes share one order, so positions match. Example: Kind = 2 and Code = 4
	/// give INSERT INTO tbl_Storehouse ( Kind , Code) VALUES ('2' , '4').
	/// </summary>
	public string Insert ()
	{
		string z_sep = "";
		string z_sql = "INSERT INTO tbl_Storehouse ( ";
		if (z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "Kind";
			z_sep = " , ";
		}
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code";
			z_sep = " , ";
		}
		z_sql = z_sql + ") VALUES (";
		// Reset so the value list does not open with a comma.
		z_sep = "";
		if (z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "'" + this.Kind.ToString () + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "N'" + SqlText.Escape (this.Comment) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "N'" + SqlText.Escape (this.CName) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "'" + this.Code.ToString () + "'";
			z_sep = " , ";
		}
		z_sql = z_sql + ")";
		return z_sql;
	}
	/// <summary>
	/// The SET part comes from this entity's flags and the WHERE part from the criteria's. Set at
	/// least one property before calling, or SET is followed by nothing.
	/// </summary>
	public string Update ()
	{
		string z_sep = "";
		string z_sql = "UPDATE tbl_Storehouse SET ";
		if (z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "Kind='" + this.Kind.ToString () + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (this.Comment) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (this.CName) + "'";
			z_sep = " , ";
		}
		if (z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + this.Code.ToString () + "'";
			z_sep = " , ";
		}
		// Switching the separator makes the first criteria term open the WHERE. Later terms join
		// with AND.
		z_sep = " WHERE ";
		if (z_WhereClause.z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "Kind='" + z_WhereClause.Kind.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		// Raw MyWhere text is placed last, after the column terms.
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	/// <summary>
	/// With no criteria flag set, this returns DELETE FROM tbl_Storehouse without any condition.
	/// </summary>
	public string Delete ()
	{
		string z_sep = " WHERE ";
		string z_sql = "DELETE FROM tbl_Storehouse";
		if (z_WhereClause.z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "Kind='" + z_WhereClause.Kind.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	/// <summary>
	/// Each criteria flag adds one equality term. With none set, all rows are selected.
	/// </summary>
	public string SearchSQL ()
	{
		string z_sep = " WHERE ";
		string z_sql = "SELECT * FROM tbl_Storehouse";
		if (z_WhereClause.z_bool.m_Kind) {
			z_sql = z_sql + z_sep + "Kind='" + z_WhereClause.Kind.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Comment) {
			z_sql = z_sql + z_sep + "Comment=N'" + SqlText.Escape (z_WhereClause.Comment) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_CName) {
			z_sql = z_sql + z_sep + "CName=N'" + SqlText.Escape (z_WhereClause.CName) + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.m_Code) {
			z_sql = z_sql + z_sep + "Code='" + z_WhereClause.Code.ToString () + "'";
			z_sep = " AND ";
		}
		if (z_WhereClause.z_bool.MyWhere) {
			z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
			z_sep = " AND ";
		}
		return z_sql;
	}
	}
}



namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Filter for tbl_Storehouse with the same rules for building up conditions. tbl_Storehouse
	/// reads its flags for Kind, Comment, CName, Code and MyWhere in that fixed order.
	/// </summary>
	public class tbl_Storehouse_Criteria
	{
	public struct IsDirty_tbl_Storehouse_Criteria
	{	
		public bool m_Kind;
		public bool m_Comment;
		public bool m_CName;
		public bool m_Code;
		public bool MyWhere;
	};
	/// <summary>
	/// Changing a flag directly changes what tbl_Storehouse emits, but does not edit the text
	/// already held for WhereClause().
	/// </summary>
	public IsDirty_tbl_Storehouse_Criteria z_bool;
	private int m_Kind;
	private string m_Comment;
	private string m_CName;
	private int m_Code;
	private string z_MyWhere;
	private string _zWhereClause;
	public tbl_Storehouse_Criteria ()
	{
	}
	public int Kind
	{
		get
		{
			return m_Kind;
		}
		set
		{
			z_bool.m_Kind = true;
			m_Kind = value;
			if (z_bool.m_Kind) {
				// WhereClause() follows assignment order: Code = 1 then Kind = 2 gives " Code='1'
				// AND Kind='2'", while tbl_Storehouse statements still put Kind before Code.
				_zWhereClause = _zWhereClause + z_sep + "Kind='" + this.Kind.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string Comment
	{
		get
		{
			return m_Comment;
		}
		set
		{
			z_bool.m_Comment = true;
			m_Comment = value;
			if (z_bool.m_Comment) {
				// A null Comment is escaped to null and written as Comment=N''.
				_zWhereClause = _zWhereClause + z_sep + "Comment=N'" + SqlText.Escape (this.Comment) + "'";
				z_sep = " AND ";
			}
		}
	}
	public string CName
	{
		get
		{
			return m_CName;
		}
		set
		{
			z_bool.m_CName = true;
			m_CName = value;
			if (z_bool.m_CName) {
				_zWhereClause = _zWhereClause + z_sep + "CName=N'" + SqlText.Escape (this.CName) + "'";
				z_sep = " AND ";
			}
		}
	}
	public int Code
	{
		get
		{
			return m_Code;
		}
		set
		{
			z_bool.m_Code = true;
			m_Code = value;
			if (z_bool.m_Code) {
				_zWhereClause = _zWhereClause + z_sep + "Code='" + this.Code.ToString () + "'";
				z_sep = " AND ";
			}
		}
	}
	public string MyWhere
	{
		get
		{
			return z_MyWhere;
		}
		set
		{
			z_bool.MyWhere = true;
			z_MyWhere = value;
			if (z_bool.MyWhere) {
				// The text must already be a valid condition, because it is added unquoted and
				// unescaped.
				_zWhereClause = _zWhereClause + z_sep + z_MyWhere;
				z_sep = " AND ";
			}
		}
	}
	public string WhereClause()
	{
		return _zWhereClause;
	}
	/// <summary>
	/// A single space before the first condition, then " AND " for each later one.
	/// </summary>
	private string z_sep = " ";
	}
}
