/*
 * Builds SQL Server statement text for rows of the tbl_ResturantSetting table from values held in
 * memory; it runs nothing itself. Each property setter stores its value and raises a matching flag
 * in z_bool, and Insert and Update emit only the flagged columns. A separate criteria object held
 * in Where carries its own flags. Update, Delete and SearchSQL turn its flagged values into a
 * WHERE clause joined with AND, followed by an optional raw MyWhere fragment. Callers set values
 * first and then call the wanted method; each call rebuilds the string from the current state, so
 * repeated calls return the same text until a property changes.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL {
	/// <summary>
	/// Flat DAL Class
	/// </summary>
	public class tbl_ResturantSetting : BaseEntity {
		/// <summary>
		/// CTor
		/// </summary>
		public  tbl_ResturantSetting(){
			// Creates an empty criteria object so Where is non-null from the start. Update, Delete
			// and SearchSQL read z_WhereClause.z_bool directly, so they throw a
			// NullReferenceException if Where is later set to null.
			z_WhereClause = new tbl_ResturantSetting_Criteria();
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_ResTFish;
	
		/// <summary>
		/// Property
		/// </summary>
		public int ResTFish{
			get{
				return m_ResTFish;
			}
			set{
				// The flag is raised on every assignment, even when the new value equals the
				// current one or the type default. Assigning ResTFish = 0 therefore still puts
				// ResTFish='0' into Insert and Update. The setters in this class only ever set
				// flags to true; none clears them.
				z_bool.m_ResTFish = true;
				m_ResTFish=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_Bank_T;
	
		/// <summary>
		/// Property
		/// </summary>
		public int Bank_T{
			get{
				return m_Bank_T;
			}
			set{
				z_bool.m_Bank_T = true;
				m_Bank_T=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private string m_PrinterName1;
	
		/// <summary>
		/// Property
		/// </summary>
		public string PrinterName1{
			get{
				return m_PrinterName1;
			}
			set{
				// A null printer name is still flagged. Insert and Update then write N'' because
				// ?.Replace yields null and C# string concatenation treats null as empty, so the
				// column receives an empty string rather than NULL.
				z_bool.m_PrinterName1 = true;
				m_PrinterName1=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_ID;
	
		/// <summary>
		/// Property
		/// </summary>
		public int ID{
			get{
				return m_ID;
			}
			set{
				// ID is flagged like every other column. Insert includes it in the column list
				// only after a caller has assigned it, and Update can write it in the SET part as
				// well as match it through Where.
				z_bool.m_ID = true;
				m_ID=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_ResTReset;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool ResTReset{
			get{
				return m_ResTReset;
			}
			set{
				// Bool columns are flagged when false is assigned too, so setting ResTReset =
				// false writes ResTReset='False' rather than leaving the column out.
				z_bool.m_ResTReset = true;
				m_ResTReset=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_PrintAfter1;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool PrintAfter1{
			get{
				return m_PrintAfter1;
			}
			set{
				z_bool.m_PrintAfter1 = true;
				m_PrintAfter1=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_PrintAfter2;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool PrintAfter2{
			get{
				return m_PrintAfter2;
			}
			set{
				z_bool.m_PrintAfter2 = true;
				m_PrintAfter2=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_PrintAfter3;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool PrintAfter3{
			get{
				return m_PrintAfter3;
			}
			set{
				z_bool.m_PrintAfter3 = true;
				m_PrintAfter3=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_IPrint3;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool IPrint3{
			get{
				return m_IPrint3;
			}
			set{
				z_bool.m_IPrint3 = true;
				m_IPrint3=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private double m_PService;
	
		/// <summary>
		/// Property
		/// </summary>
		public double PService{
			get{
				return m_PService;
			}
			set{
				// PService is the only floating-point column; the SQL builders format it with the
				// invariant culture, so its decimal separator is always a dot.
				z_bool.m_PService = true;
				m_PService=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private string m_PrinterName2;
	
		/// <summary>
		/// Property
		/// </summary>
		public string PrinterName2{
			get{
				return m_PrinterName2;
			}
			set{
				z_bool.m_PrinterName2 = true;
				m_PrinterName2=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_ShowChair;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool ShowChair{
			get{
				return m_ShowChair;
			}
			set{
				z_bool.m_ShowChair = true;
				m_ShowChair=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_PrintNum;
	
		/// <summary>
		/// Property
		/// </summary>
		public int PrintNum{
			get{
				return m_PrintNum;
			}
			set{
				z_bool.m_PrintNum = true;
				m_PrintNum=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_Khord;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool Khord{
			get{
				return m_Khord;
			}
			set{
				z_bool.m_Khord = true;
				m_Khord=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_Peyk;
	
		/// <summary>
		/// Property
		/// </summary>
		public int Peyk{
			get{
				return m_Peyk;
			}
			set{
				z_bool.m_Peyk = true;
				m_Peyk=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_Bank_M;
	
		/// <summary>
		/// Property
		/// </summary>
		public int Bank_M{
			get{
				return m_Bank_M;
			}
			set{
				z_bool.m_Bank_M = true;
				m_Bank_M=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private string m_RestName;
	
		/// <summary>
		/// Property
		/// </summary>
		public string RestName{
			get{
				return m_RestName;
			}
			set{
				z_bool.m_RestName = true;
				m_RestName=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private bool m_IsEditTable;
	
		/// <summary>
		/// Property
		/// </summary>
		public bool IsEditTable{
			get{
				return m_IsEditTable;
			}
			set{
				z_bool.m_IsEditTable = true;
				m_IsEditTable=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private string m_ResTDate;
	
		/// <summary>
		/// Property
		/// </summary>
		public string ResTDate{
			get{
				return m_ResTDate;
			}
			set{
				// ResTDate is kept as text, not DateTime. It is escaped and written as a Unicode
				// string literal like the names, and no date parsing or formatting happens here.
				z_bool.m_ResTDate = true;
				m_ResTDate=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_Bank_K;
	
		/// <summary>
		/// Property
		/// </summary>
		public int Bank_K{
			get{
				return m_Bank_K;
			}
			set{
				z_bool.m_Bank_K = true;
				m_Bank_K=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private string m_PrinterName3;
	
		/// <summary>
		/// Property
		/// </summary>
		public string PrinterName3{
			get{
				return m_PrinterName3;
			}
			set{
				z_bool.m_PrinterName3 = true;
				m_PrinterName3=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private int m_ResTStartFish;
	
		/// <summary>
		/// Property
		/// </summary>
		public int ResTStartFish{
			get{
				return m_ResTStartFish;
			}
			set{
				z_bool.m_ResTStartFish = true;
				m_ResTStartFish=value;
			}
		}
	
		/// <summary>
		/// Field
		/// </summary>
		private tbl_ResturantSetting_Criteria z_WhereClause;
	
		/// <summary>
		/// Property
		/// </summary>
		public tbl_ResturantSetting_Criteria Where{
			// Exposes the criteria object that the WHERE-building methods read; callers set
			// properties on Where to choose which rows to update, delete or select. Replacing it
			// with a new criteria object discards every condition set on the old one.
			get{
				return z_WhereClause;
			}
			set{
				z_WhereClause = value;
			}
		}
	
		/// <summary>
		/// Insert SQL Query
		/// </summary>
		public string Insert(){
	
			// L_str holds the separator to put before the next item. It is empty before the first
			// column and " , " after that, so the list never starts with a comma, whichever subset
			// of flags is set.
			string L_str = "";
			string SQL = "INSERT INTO tbl_ResturantSetting " + 
			"( ";
	
			// Columns are tested in a fixed order, and the VALUES part below repeats the same
			// order, so the nth column name always pairs with the nth value. A new column has to
			// be added at the same position in both lists. With no flag set, both lists come out
			// empty, so callers need at least one property assigned.
			if( z_bool.m_ResTFish){
				SQL += L_str + "ResTFish";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_T){
				SQL += L_str + "Bank_T";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName1){
				SQL += L_str + "PrinterName1";
				L_str = " , ";
			}
	
			if( z_bool.m_ID){
				SQL += L_str + "ID";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTReset){
				SQL += L_str + "ResTReset";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter1){
				SQL += L_str + "PrintAfter1";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter2){
				SQL += L_str + "PrintAfter2";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter3){
				SQL += L_str + "PrintAfter3";
				L_str = " , ";
			}
	
			if( z_bool.m_IPrint3){
				SQL += L_str + "IPrint3";
				L_str = " , ";
			}
	
			if( z_bool.m_PService){
				SQL += L_str + "PService";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName2){
				SQL += L_str + "PrinterName2";
				L_str = " , ";
			}
	
			if( z_bool.m_ShowChair){
				SQL += L_str + "ShowChair";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintNum){
				SQL += L_str + "PrintNum";
				L_str = " , ";
			}
	
			if( z_bool.m_Khord){
				SQL += L_str + "Khord";
				L_str = " , ";
			}
	
			if( z_bool.m_Peyk){
				SQL += L_str + "Peyk";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_M){
				SQL += L_str + "Bank_M";
				L_str = " , ";
			}
	
			if( z_bool.m_RestName){
				SQL += L_str + "RestName";
				L_str = " , ";
			}
	
			if( z_bool.m_IsEditTable){
				SQL += L_str + "IsEditTable";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTDate){
				SQL += L_str + "ResTDate";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_K){
				SQL += L_str + "Bank_K";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName3){
				SQL += L_str + "PrinterName3";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTStartFish){
				SQL += L_str + "ResTStartFish";
				L_str = " , ";
			}
	
			SQL += ")" + 
			" VALUES "+
			"(";
			// Resetting the separator starts the value list without a leading comma, the same way
			// the column list was started.
			L_str = "";
	
			if( z_bool.m_ResTFish){
				// Integers are also wrapped in single quotes, giving literal text such as '42',
				// and the database converts it to the column type.
				SQL += L_str + "'" + (m_ResTFish.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_T){
				SQL += L_str + "'" + (m_Bank_T.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName1){
				// String values get an N prefix for a Unicode literal, and each single quote
				// inside them is doubled. A name like O'Hara therefore becomes N'O''Hara' and
				// stays one literal.
				SQL += L_str + "N'" + (m_PrinterName1?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ID){
				SQL += L_str + "'" + (m_ID.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTReset){
				// bool.ToString() gives True or False, so every bool column is emitted as the
				// literal 'True' or 'False'.
				SQL += L_str + "'" + (m_ResTReset.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter1){
				SQL += L_str + "'" + (m_PrintAfter1.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter2){
				SQL += L_str + "'" + (m_PrintAfter2.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter3){
				SQL += L_str + "'" + (m_PrintAfter3.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_IPrint3){
				SQL += L_str + "'" + (m_IPrint3.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PService){
				// Formatting with the invariant culture keeps 12.5 as '12.5'. Under a culture
				// whose decimal separator is a comma, plain ToString() would give '12,5'.
				SQL += L_str + "'" + (m_PService.ToString(CultureInfo.InvariantCulture)) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName2){
				SQL += L_str + "N'" + (m_PrinterName2?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ShowChair){
				SQL += L_str + "'" + (m_ShowChair.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintNum){
				SQL += L_str + "'" + (m_PrintNum.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Khord){
				SQL += L_str + "'" + (m_Khord.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Peyk){
				SQL += L_str + "'" + (m_Peyk.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_M){
				SQL += L_str + "'" + (m_Bank_M.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_RestName){
				SQL += L_str + "N'" + (m_RestName?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_IsEditTable){
				SQL += L_str + "'" + (m_IsEditTable.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTDate){
				SQL += L_str + "N'" + (m_ResTDate?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_K){
				SQL += L_str + "'" + (m_Bank_K.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName3){
				SQL += L_str + "N'" + (m_PrinterName3?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTStartFish){
				SQL += L_str + "'" + (m_ResTStartFish.ToString()) + "'";
				L_str = " , ";
			}
	
			// Worked example: after setting only RestName = "A" and PrintNum = 2, the result is
			// INSERT INTO tbl_ResturantSetting ( PrintNum , RestName) VALUES ('2' , N'A').
			// PrintNum comes first because it precedes RestName in the fixed order.
			SQL += ")";
			return SQL;
		}
	
		/// <summary>
		/// Update SQL Query
		/// </summary>
		public string Update(){
	
			// Builds the SET list from this object's own flags and the WHERE list from the
			// criteria's flags. The two flag sets are independent, so a column can get a new value
			// while a different column, or the same column with its old value, selects the row.
			string L_str = "";
			string SQL = "UPDATE tbl_ResturantSetting SET ";
	
			// SET items follow the same fixed column order as Insert. Each is written as
			// Column='value' with the same quoting and escaping rules.
			if( z_bool.m_ResTFish){
				 SQL +=  L_str + "ResTFish='" + (m_ResTFish.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_T){
				 SQL +=  L_str + "Bank_T='" + (m_Bank_T.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName1){
				 SQL +=  L_str + "PrinterName1=N'" + (m_PrinterName1?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ID){
				 SQL +=  L_str + "ID='" + (m_ID.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTReset){
				 SQL +=  L_str + "ResTReset='" + (m_ResTReset.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter1){
				 SQL +=  L_str + "PrintAfter1='" + (m_PrintAfter1.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter2){
				 SQL +=  L_str + "PrintAfter2='" + (m_PrintAfter2.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintAfter3){
				 SQL +=  L_str + "PrintAfter3='" + (m_PrintAfter3.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_IPrint3){
				 SQL +=  L_str + "IPrint3='" + (m_IPrint3.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PService){
				 // In the SET part PService is also formatted with the invariant culture, so a
				 // value of 0.1 is sent as '0.1' whatever the current culture is.
				 SQL +=  L_str + "PService='" + (m_PService.ToString(CultureInfo.InvariantCulture)) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName2){
				 SQL +=  L_str + "PrinterName2=N'" + (m_PrinterName2?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ShowChair){
				 SQL +=  L_str + "ShowChair='" + (m_ShowChair.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrintNum){
				 SQL +=  L_str + "PrintNum='" + (m_PrintNum.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Khord){
				 SQL +=  L_str + "Khord='" + (m_Khord.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Peyk){
				 SQL +=  L_str + "Peyk='" + (m_Peyk.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_M){
				 SQL +=  L_str + "Bank_M='" + (m_Bank_M.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_RestName){
				 SQL +=  L_str + "RestName=N'" + (m_RestName?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_IsEditTable){
				 SQL +=  L_str + "IsEditTable='" + (m_IsEditTable.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTDate){
				 SQL +=  L_str + "ResTDate=N'" + (m_ResTDate?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_Bank_K){
				 SQL +=  L_str + "Bank_K='" + (m_Bank_K.ToString()) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_PrinterName3){
				 SQL +=  L_str + "PrinterName3=N'" + (m_PrinterName3?.Replace("'", "''")) + "'";
				L_str = " , ";
			}
	
			if( z_bool.m_ResTStartFish){
				 SQL +=  L_str + "ResTStartFish='" + (m_ResTStartFish.ToString()) + "'";
				L_str = " , ";
			}
	
			// Switching the separator to " WHERE " ends the SET list. The first criteria condition
			// gets the WHERE keyword and each later one gets " AND ". If no criteria flag is set,
			// no WHERE is emitted.
			L_str = " WHERE ";
			// Conditions read the criteria's own flags and values, not this object's. The criteria
			// values are quoted and escaped the same way as the SET values.
			if (z_WhereClause.z_bool.m_ResTFish){
				SQL += L_str + "ResTFish='" + (z_WhereClause.ResTFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_T){
				SQL += L_str + "Bank_T='" + (z_WhereClause.Bank_T.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName1){
				SQL += L_str + "PrinterName1=N'" + (z_WhereClause.PrinterName1?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ID){
				SQL += L_str + "ID='" + (z_WhereClause.ID.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTReset){
				SQL += L_str + "ResTReset='" + (z_WhereClause.ResTReset.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter1){
				SQL += L_str + "PrintAfter1='" + (z_WhereClause.PrintAfter1.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter2){
				SQL += L_str + "PrintAfter2='" + (z_WhereClause.PrintAfter2.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter3){
				SQL += L_str + "PrintAfter3='" + (z_WhereClause.PrintAfter3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IPrint3){
				SQL += L_str + "IPrint3='" + (z_WhereClause.IPrint3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PService){
				SQL += L_str + "PService='" + (z_WhereClause.PService.ToString(CultureInfo.InvariantCulture)) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName2){
				SQL += L_str + "PrinterName2=N'" + (z_WhereClause.PrinterName2?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ShowChair){
				SQL += L_str + "ShowChair='" + (z_WhereClause.ShowChair.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintNum){
				SQL += L_str + "PrintNum='" + (z_WhereClause.PrintNum.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Khord){
				SQL += L_str + "Khord='" + (z_WhereClause.Khord.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Peyk){
				SQL += L_str + "Peyk='" + (z_WhereClause.Peyk.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_M){
				SQL += L_str + "Bank_M='" + (z_WhereClause.Bank_M.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_RestName){
				SQL += L_str + "RestName=N'" + (z_WhereClause.RestName?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IsEditTable){
				SQL += L_str + "IsEditTable='" + (z_WhereClause.IsEditTable.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTDate){
				SQL += L_str + "ResTDate=N'" + (z_WhereClause.ResTDate?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_K){
				SQL += L_str + "Bank_K='" + (z_WhereClause.Bank_K.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName3){
				SQL += L_str + "PrinterName3=N'" + (z_WhereClause.PrinterName3?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTStartFish){
				SQL += L_str + "ResTStartFish='" + (z_WhereClause.ResTStartFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			// MyWhere is checked last, so a raw condition is joined after all generated ones. It
			// gets WHERE if it is the only condition and AND otherwise. The fragment is appended
			// as given, with no quoting or escaping applied here.
			if (z_WhereClause.z_bool.MyWhere)
			{
				SQL += L_str + z_WhereClause.MyWhere;
				L_str = " AND ";
			}
	
			// Worked example: with PrintNum = 3 set on this object and Where.ID = 1, the result is
			// UPDATE tbl_ResturantSetting SET PrintNum='3' WHERE ID='1'.
			return SQL;
		}
	
		/// <summary>
		/// Delete SQL Query
		/// </summary>
		public string Delete(){
	
			// Delete has no SET part, so the separator starts as " WHERE ". The statement is built
			// from the criteria alone, using the same order, quoting and AND joining as the WHERE
			// part of Update.
			string L_str = " WHERE ";
			// No trailing space is needed because each condition's separator begins with a space.
			// With no criteria flag and no MyWhere, the text is just DELETE FROM
			// tbl_ResturantSetting, with no row filter.
			string SQL = "DELETE FROM tbl_ResturantSetting";
			if (z_WhereClause.z_bool.m_ResTFish){
				SQL += L_str + "ResTFish='" + (z_WhereClause.ResTFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_T){
				SQL += L_str + "Bank_T='" + (z_WhereClause.Bank_T.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName1){
				SQL += L_str + "PrinterName1=N'" + (z_WhereClause.PrinterName1?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ID){
				SQL += L_str + "ID='" + (z_WhereClause.ID.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTReset){
				SQL += L_str + "ResTReset='" + (z_WhereClause.ResTReset.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter1){
				SQL += L_str + "PrintAfter1='" + (z_WhereClause.PrintAfter1.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter2){
				SQL += L_str + "PrintAfter2='" + (z_WhereClause.PrintAfter2.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter3){
				SQL += L_str + "PrintAfter3='" + (z_WhereClause.PrintAfter3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IPrint3){
				SQL += L_str + "IPrint3='" + (z_WhereClause.IPrint3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PService){
				SQL += L_str + "PService='" + (z_WhereClause.PService.ToString(CultureInfo.InvariantCulture)) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName2){
				SQL += L_str + "PrinterName2=N'" + (z_WhereClause.PrinterName2?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ShowChair){
				SQL += L_str + "ShowChair='" + (z_WhereClause.ShowChair.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintNum){
				SQL += L_str + "PrintNum='" + (z_WhereClause.PrintNum.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Khord){
				SQL += L_str + "Khord='" + (z_WhereClause.Khord.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Peyk){
				SQL += L_str + "Peyk='" + (z_WhereClause.Peyk.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_M){
				SQL += L_str + "Bank_M='" + (z_WhereClause.Bank_M.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_RestName){
				SQL += L_str + "RestName=N'" + (z_WhereClause.RestName?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IsEditTable){
				SQL += L_str + "IsEditTable='" + (z_WhereClause.IsEditTable.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTDate){
				SQL += L_str + "ResTDate=N'" + (z_WhereClause.ResTDate?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_K){
				SQL += L_str + "Bank_K='" + (z_WhereClause.Bank_K.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName3){
				SQL += L_str + "PrinterName3=N'" + (z_WhereClause.PrinterName3?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTStartFish){
				SQL += L_str + "ResTStartFish='" + (z_WhereClause.ResTStartFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			// As in Update, the raw MyWhere fragment is joined after the generated conditions and
			// is emitted only when the criteria's MyWhere flag is set.
			if (z_WhereClause.z_bool.MyWhere)
			{
				SQL += L_str + z_WhereClause.MyWhere;
				L_str = " AND ";
			}
	
			return SQL;
		}
	
		/// <summary>
		/// Basic Select SQL Query
		/// </summary>
		public string SearchSQL(){
	
			// Uses the same WHERE construction as Delete and Update. Running SearchSQL with a
			// given Where lists the rows that a Delete or Update with that same Where would match.
			string L_str = " WHERE ";
			// Selects every column. With no criteria set, the result is SELECT * FROM
			// tbl_ResturantSetting, which returns all rows.
			string SQL = "SELECT * FROM tbl_ResturantSetting";
			if (z_WhereClause.z_bool.m_ResTFish){
				SQL += L_str + "ResTFish='" + (z_WhereClause.ResTFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_T){
				SQL += L_str + "Bank_T='" + (z_WhereClause.Bank_T.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName1){
				SQL += L_str + "PrinterName1=N'" + (z_WhereClause.PrinterName1?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ID){
				SQL += L_str + "ID='" + (z_WhereClause.ID.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTReset){
				SQL += L_str + "ResTReset='" + (z_WhereClause.ResTReset.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter1){
				SQL += L_str + "PrintAfter1='" + (z_WhereClause.PrintAfter1.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter2){
				SQL += L_str + "PrintAfter2='" + (z_WhereClause.PrintAfter2.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintAfter3){
				SQL += L_str + "PrintAfter3='" + (z_WhereClause.PrintAfter3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IPrint3){
				SQL += L_str + "IPrint3='" + (z_WhereClause.IPrint3.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PService){
				SQL += L_str + "PService='" + (z_WhereClause.PService.ToString(CultureInfo.InvariantCulture)) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName2){
				SQL += L_str + "PrinterName2=N'" + (z_WhereClause.PrinterName2?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ShowChair){
				SQL += L_str + "ShowChair='" + (z_WhereClause.ShowChair.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrintNum){
				SQL += L_str + "PrintNum='" + (z_WhereClause.PrintNum.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Khord){
				SQL += L_str + "Khord='" + (z_WhereClause.Khord.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Peyk){
				SQL += L_str + "Peyk='" + (z_WhereClause.Peyk.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_M){
				SQL += L_str + "Bank_M='" + (z_WhereClause.Bank_M.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_RestName){
				SQL += L_str + "RestName=N'" + (z_WhereClause.RestName?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_IsEditTable){
				SQL += L_str + "IsEditTable='" + (z_WhereClause.IsEditTable.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTDate){
				SQL += L_str + "ResTDate=N'" + (z_WhereClause.ResTDate?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_Bank_K){
				SQL += L_str + "Bank_K='" + (z_WhereClause.Bank_K.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_PrinterName3){
				SQL += L_str + "PrinterName3=N'" + (z_WhereClause.PrinterName3?.Replace("'", "''")) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.m_ResTStartFish){
				SQL += L_str + "ResTStartFish='" + (z_WhereClause.ResTStartFish.ToString()) +"'";
				L_str = " AND ";
			}
	
			if (z_WhereClause.z_bool.MyWhere)
			{
				SQL += L_str + z_WhereClause.MyWhere;
				L_str = " AND ";
			}
	
			// Worked example: Where.RestName = "Main" and Where.ShowChair = true give SELECT *
			// FROM tbl_ResturantSetting WHERE ShowChair='True' AND RestName=N'Main'. ShowChair
			// comes first because it precedes RestName in the fixed order.
			return SQL;
		}
	
		/// <summary>
		/// Variable to hold which properties have been set
		/// </summary>
		public struct IsDirty_tbl_ResturantSetting {
			/// <summary>
			/// One flag per column, in the same order as the SQL builders test them. As a struct
			/// field, z_bool starts with every flag false, so a newly constructed object
			/// contributes no columns until properties are assigned. The flags are public, so code
			/// outside the setters can also raise or clear them.
			/// </summary>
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
		}
	
		/// <summary>
		///  Variable to hold which properties have been set
		/// </summary>
		public IsDirty_tbl_ResturantSetting z_bool;
	}
}
