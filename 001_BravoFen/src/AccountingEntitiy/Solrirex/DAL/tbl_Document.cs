/*
 * Builds SQL statement text for rows of tbl_Document from in-memory field values, without running
 * anything itself. Each property setter stores its value and raises a matching flag in z_bool.
 * Insert and the SET part of Update include only the flagged columns. The WHERE part of Update,
 * Delete and SearchSQL comes from the flags and values of the tbl_Document_Criteria held in Where.
 * Values are written inline as text, so a caller sets the fields and criteria first, then calls
 * one method and runs the returned string elsewhere.
 */
using System;
using System.Data.SqlClient;


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// One instance carries both the values to write (its own properties) and the row filter
	/// (Where). The two sets of flags are independent, so the same object can set Bes and filter on
	/// ID in one Update.
	/// </summary>
	public class tbl_Document : BaseEntity
	{
		#region Constructor
		public tbl_Document(){
			// Where starts as an empty criteria rather than null. The statement builders read
			// z_WhereClause.z_bool directly and depend on this object existing.
			z_WhereClause = new tbl_Document_Criteria();
		}
		#endregion

		#region Members

		/// <summary>
		/// Backing values. A field that was never assigned through its property keeps its C#
		/// default and is left out of Insert and Update entirely, because its flag stays false.
		/// </summary>
		private bool m_IsNote;
		private bool m_Tick;
		private int m_ID;
		private int m_Factor_Num;
		private int m_CostCenterCode;
		private int m_MoeenCode;
		private double m_Bed;
		private double m_Remain;
		private int m_ChkNum;
		private bool m_IsRecPayChk;
		private string m_Comment;
		private string m_SanadDate;
		private int m_TafsiliCode;
		private string m_SanadComment;
		private double m_Bes;
		private int m_Sanad_Num;
		private int m_KolCode;

		/// <summary>
		/// Filter object read by Update, Delete and SearchSQL. Replaced through the Where property.
		/// </summary>
		tbl_Document_Criteria z_WhereClause;	

		/// <summary>
		/// Public dirty flags, one per column. Nothing in this class clears them, so a field once
		/// assigned stays in every statement built later from the same instance.
		/// </summary>
		public tbl_Document.IsDirty_tbl_Document z_bool;
		/// <summary>
		/// Field names mirror the backing fields one to one. The builders test these flags in the
		/// same fixed order, and that order sets the column order in the SQL.
		/// </summary>
		public struct IsDirty_tbl_Document{
			public bool m_IsNote;
			public bool m_Tick;
			public bool m_ID;
			public bool m_Factor_Num;
			public bool m_CostCenterCode;
			public bool m_MoeenCode;
			public bool m_Bed;
			public bool m_Remain;
			public bool m_ChkNum;
			public bool m_IsRecPayChk;
			public bool m_Comment;
			public bool m_SanadDate;
			public bool m_TafsiliCode;
			public bool m_SanadComment;
			public bool m_Bes;
			public bool m_Sanad_Num;
			public bool m_KolCode;
		}
		#endregion		

		#region Public Properties
		public bool IsNote{
			get {
				return m_IsNote;
			} 
			// Every setter follows this pattern: raise the flag, then store the value. The flag is
			// raised even when the value equals the default, so assigning 0 or false still puts
			// the column into the statement.
			set {
				z_bool.m_IsNote = true;
				m_IsNote = value;
			} 
		}

		public bool Tick{
			get {
				return m_Tick;
			} 
			set {
				z_bool.m_Tick = true;
				m_Tick = value;
			} 
		}

		public int ID{
			get {
				return m_ID;
			} 
			set {
				z_bool.m_ID = true;
				m_ID = value;
			} 
		}

		public int Factor_Num{
			get {
				return m_Factor_Num;
			} 
			set {
				z_bool.m_Factor_Num = true;
				m_Factor_Num = value;
			} 
		}

		public int CostCenterCode{
			get {
				return m_CostCenterCode;
			} 
			set {
				z_bool.m_CostCenterCode = true;
				m_CostCenterCode = value;
			} 
		}

		public int MoeenCode{
			get {
				return m_MoeenCode;
			} 
			set {
				z_bool.m_MoeenCode = true;
				m_MoeenCode = value;
			} 
		}

		/// <summary>
		/// Bed and Bes are doubles and reach the SQL through C# string conversion, which formats
		/// them with the current thread culture.
		/// </summary>
		public double Bed{
			get {
				return m_Bed;
			} 
			set {
				z_bool.m_Bed = true;
				m_Bed = value;
			} 
		}

		public double Remain{
			get {
				return m_Remain;
			} 
			set {
				z_bool.m_Remain = true;
				m_Remain = value;
			} 
		}

		public int ChkNum{
			get {
				return m_ChkNum;
			} 
			set {
				z_bool.m_ChkNum = true;
				m_ChkNum = value;
			} 
		}

		public bool IsRecPayChk{
			get {
				return m_IsRecPayChk;
			} 
			set {
				z_bool.m_IsRecPayChk = true;
				m_IsRecPayChk = value;
			} 
		}

		public string Comment{
			get {
				return m_Comment;
			} 
			set {
				z_bool.m_Comment = true;
				m_Comment = value;
			} 
		}

		public string SanadDate{
			get {
				return m_SanadDate;
			} 
			set {
				z_bool.m_SanadDate = true;
				m_SanadDate = value;
			} 
		}

		public int TafsiliCode{
			get {
				return m_TafsiliCode;
			} 
			set {
				z_bool.m_TafsiliCode = true;
				m_TafsiliCode = value;
			} 
		}

		public string SanadComment{
			get {
				return m_SanadComment;
			} 
			set {
				z_bool.m_SanadComment = true;
				m_SanadComment = value;
			} 
		}

		public double Bes{
			get {
				return m_Bes;
			} 
			set {
				z_bool.m_Bes = true;
				m_Bes = value;
			} 
		}

		public int Sanad_Num{
			get {
				return m_Sanad_Num;
			} 
			set {
				z_bool.m_Sanad_Num = true;
				m_Sanad_Num = value;
			} 
		}

		public int KolCode{
			get {
				return m_KolCode;
			} 
			set {
				z_bool.m_KolCode = true;
				m_KolCode = value;
			} 
		}

		public tbl_Document_Criteria Where{
			get {
				return z_WhereClause;
			} 
			// Assigning null here makes Update, Delete and SearchSQL throw NullReferenceException,
			// since they dereference z_WhereClause.z_bool. Assigning a different criteria object
			// replaces every filter at once.
			set {
				z_WhereClause = value;
			} 
		}
	
		#endregion
		#region Private And internal Methods
		/// <summary>
		/// Builds an INSERT in two passes over the same flags in the same order, so the nth column
		/// name always pairs with the nth value. For example, after ID = 5 and Comment = "O'Neil",
		/// the result is INSERT INTO tbl_Document ( ID , Comment) VALUES ('5' , N'O''Neil'). Where
		/// is not consulted.
		/// </summary>
		public string Insert()
		{

			// _sep starts empty and becomes " , " after the first emitted item, so commas appear
			// only between items.
			string _sep = "";
			string z_SQL = "INSERT INTO tbl_Document ( ";
			if (z_bool.m_IsNote) {
				z_SQL = z_SQL + _sep + "IsNote";
				_sep = " , ";
			}
			if (z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "Tick";
				_sep = " , ";
			}
			if (z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "ID";
				_sep = " , ";
			}
			if (z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "Factor_Num";
				_sep = " , ";
			}
			if (z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "CostCenterCode";
				_sep = " , ";
			}
			if (z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "MoeenCode";
				_sep = " , ";
			}
			if (z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "Bed";
				_sep = " , ";
			}
			if (z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "Remain";
				_sep = " , ";
			}
			if (z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "ChkNum";
				_sep = " , ";
			}
			if (z_bool.m_IsRecPayChk) {
				z_SQL = z_SQL + _sep + "IsRecPayChk";
				_sep = " , ";
			}
			if (z_bool.m_Comment) {
				z_SQL = z_SQL + _sep + "Comment";
				_sep = " , ";
			}
			if (z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "SanadDate";
				_sep = " , ";
			}
			if (z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "TafsiliCode";
				_sep = " , ";
			}
			if (z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "SanadComment";
				_sep = " , ";
			}
			if (z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "Bes";
				_sep = " , ";
			}
			if (z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "Sanad_Num";
				_sep = " , ";
			}
			if (z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "KolCode";
				_sep = " , ";
			}
			z_SQL += ") VALUES (";

			// The separator is reset for the value list; without this the first value would get a
			// leading comma.
			_sep = "";
			if (z_bool.m_IsNote) {
				// Non-string values are wrapped in single quotes and converted by concatenation,
				// so a bool becomes 'True' or 'False' and an int like 42 becomes '42'.
				z_SQL = z_SQL + _sep + "'" + m_IsNote + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "'" + m_Tick + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "'" + m_ID + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "'" + m_Factor_Num + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "'" + m_CostCenterCode + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "'" + m_MoeenCode + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "'" + m_Bed + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "'" + m_Remain + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "'" + m_ChkNum + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_IsRecPayChk) {
				// IsRecPayChk is the one field written unquoted as 1 or 0 here, instead of the
				// quoted True/False text used for IsNote and Tick.
				if (m_IsRecPayChk==true)
					z_SQL = z_SQL + _sep + "1" ;
				else
					z_SQL = z_SQL + _sep + "0" ;
				_sep = " , ";
			}
			if (z_bool.m_Comment) {
				// Strings get an N prefix and each single quote doubled, so O'Neil becomes
				// N'O''Neil'. A null string makes ?. yield null, which concatenates as nothing,
				// giving N''.
				z_SQL = z_SQL + _sep + "N'" + m_Comment?.Replace("'", "''") + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "N'" + m_SanadDate?.Replace("'", "''") + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "'" + m_TafsiliCode + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "N'" + m_SanadComment?.Replace("'", "''") + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "'" + m_Bes + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "'" + m_Sanad_Num + "'" ;
				_sep = " , ";
			}
			if (z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "'" + m_KolCode + "'" ;
				_sep = " , ";
			}
			z_SQL += ")";
			return z_SQL;
		}
	
		/// <summary>
		/// Builds UPDATE ... SET from this object's flagged fields, then a WHERE from the criteria.
		/// For example, Bes = 100 with Where.ID = 7 gives UPDATE tbl_Document SET Bes='100' WHERE
		/// ID='7'.
		/// </summary>
		public string Update()
		{
			//Warning!!! Optimistic Concurrency Check must be done manually
			
			string _sep = "";
			string z_SQL = "UPDATE tbl_Document SET ";
			if (z_bool.m_IsNote) {
				z_SQL = z_SQL + _sep + "IsNote='" + m_IsNote + "'";
				_sep = " , ";
			}
			if (z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "Tick='" + m_Tick + "'";
				_sep = " , ";
			}
			if (z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "ID='" + m_ID + "'";
				_sep = " , ";
			}
			if (z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "Factor_Num='" + m_Factor_Num + "'";
				_sep = " , ";
			}
			if (z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "CostCenterCode='" + m_CostCenterCode + "'";
				_sep = " , ";
			}
			if (z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "MoeenCode='" + m_MoeenCode + "'";
				_sep = " , ";
			}
			if (z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "Bed='" + m_Bed + "'";
				_sep = " , ";
			}
			if (z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "Remain='" + m_Remain + "'";
				_sep = " , ";
			}
			if (z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "ChkNum='" + m_ChkNum + "'";
				_sep = " , ";
			}
			if (z_bool.m_IsRecPayChk) {
				// Unlike Insert, this writes IsRecPayChk as quoted True/False text.
				z_SQL = z_SQL + _sep + "IsRecPayChk='" + m_IsRecPayChk + "'";
				_sep = " , ";
			}
			if (z_bool.m_Comment) {
				z_SQL = z_SQL + _sep + "Comment=N'" + m_Comment?.Replace("'", "''") + "'";
				_sep = " , ";
			}
			if (z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "SanadDate=N'" + m_SanadDate?.Replace("'", "''") + "'";
				_sep = " , ";
			}
			if (z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "TafsiliCode='" + m_TafsiliCode + "'";
				_sep = " , ";
			}
			if (z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "SanadComment=N'" + m_SanadComment?.Replace("'", "''") + "'";
				_sep = " , ";
			}
			if (z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "Bes='" + m_Bes + "'";
				_sep = " , ";
			}
			if (z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "Sanad_Num='" + m_Sanad_Num + "'";
				_sep = " , ";
			}
			if (z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "KolCode='" + m_KolCode + "'";
				_sep = " , ";
			}
			// _sep switches to " WHERE " so the first flagged criterion opens the clause and later
			// ones join with " AND ". The conditions come from the criteria's own flags and
			// properties, in this fixed column order rather than the order they were assigned.
			_sep = " WHERE ";
			if (z_WhereClause.z_bool.m_IsNote) {
				z_SQL = z_SQL + _sep + "IsNote='" + z_WhereClause.IsNote + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "Tick='" + z_WhereClause.Tick + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "ID='" + z_WhereClause.ID + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "Factor_Num='" + z_WhereClause.Factor_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "CostCenterCode='" + z_WhereClause.CostCenterCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "MoeenCode='" + z_WhereClause.MoeenCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "Bed='" + z_WhereClause.Bed + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "Remain='" + z_WhereClause.Remain + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "ChkNum='" + z_WhereClause.ChkNum + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_IsRecPayChk) {
				z_SQL = z_SQL + _sep + "IsRecPayChk='" + z_WhereClause.IsRecPayChk + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Comment) {
				z_SQL = z_SQL + _sep + "Comment=N'" + z_WhereClause.Comment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "SanadDate=N'" + z_WhereClause.SanadDate?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "TafsiliCode='" + z_WhereClause.TafsiliCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "SanadComment=N'" + z_WhereClause.SanadComment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "Bes='" + z_WhereClause.Bes + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "Sanad_Num='" + z_WhereClause.Sanad_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "KolCode='" + z_WhereClause.KolCode + "'";
				_sep = " AND ";
			}
			// MyWhere is appended as raw SQL after all column conditions, so it always comes last.
			// For example, Where.ID = 7 and MyWhere = "Bed>0" give WHERE ID='7' AND Bed>0.
			if(z_WhereClause.z_bool.MyWhere){
				z_SQL = z_SQL + _sep +  z_WhereClause.MyWhere ;
				_sep = " AND ";
			}
			return z_SQL;
		}
		
		
		/// <summary>
		/// Builds a DELETE whose WHERE clause is assembled exactly as in Update, from the criteria
		/// flags in fixed column order plus MyWhere last. For example, Where.Sanad_Num = 3 gives
		/// DELETE FROM tbl_Document WHERE Sanad_Num='3'.
		/// </summary>
		public string Delete()
		{
			//Warning!!! Optimistic Concurrency Check must be done manually
			
			string _sep = " WHERE ";
			string z_SQL = "DELETE FROM tbl_Document";
			if (z_WhereClause.z_bool.m_IsNote) {
				z_SQL = z_SQL + _sep + "IsNote='" + z_WhereClause.IsNote + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "Tick='" + z_WhereClause.Tick + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "ID='" + z_WhereClause.ID + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "Factor_Num='" + z_WhereClause.Factor_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "CostCenterCode='" + z_WhereClause.CostCenterCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "MoeenCode='" + z_WhereClause.MoeenCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "Bed='" + z_WhereClause.Bed + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "Remain='" + z_WhereClause.Remain + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "ChkNum='" + z_WhereClause.ChkNum + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_IsRecPayChk) {
				z_SQL = z_SQL + _sep + "IsRecPayChk='" + z_WhereClause.IsRecPayChk + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Comment) {
				z_SQL = z_SQL + _sep + "Comment=N'" + z_WhereClause.Comment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "SanadDate=N'" + z_WhereClause.SanadDate?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "TafsiliCode='" + z_WhereClause.TafsiliCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "SanadComment=N'" + z_WhereClause.SanadComment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "Bes='" + z_WhereClause.Bes + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "Sanad_Num='" + z_WhereClause.Sanad_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "KolCode='" + z_WhereClause.KolCode + "'";
				_sep = " AND ";
			}
			if(z_WhereClause.z_bool.MyWhere){
				z_SQL = z_SQL + _sep +  z_WhereClause.MyWhere ;
				_sep = " AND ";
			}
			return z_SQL;
		}

		/// <summary>
		/// Builds SELECT * with the same criteria assembly as Delete. With no criterion flagged, no
		/// WHERE is appended and the query covers the whole table. With Where.KolCode = 2 and
		/// Where.ID = 9, the result is SELECT * FROM tbl_Document WHERE ID='9' AND KolCode='2',
		/// because ID is tested first.
		/// </summary>
		public string SearchSQL()
		{
			string _sep = " WHERE ";
			string z_SQL = "SELECT * FROM tbl_Document";
			if (z_WhereClause.z_bool.m_IsNote) {
				z_SQL = z_SQL + _sep + "IsNote='" + z_WhereClause.IsNote + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Tick) {
				z_SQL = z_SQL + _sep + "Tick='" + z_WhereClause.Tick + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ID) {
				z_SQL = z_SQL + _sep + "ID='" + z_WhereClause.ID + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_Num) {
				z_SQL = z_SQL + _sep + "Factor_Num='" + z_WhereClause.Factor_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostCenterCode) {
				z_SQL = z_SQL + _sep + "CostCenterCode='" + z_WhereClause.CostCenterCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_MoeenCode) {
				z_SQL = z_SQL + _sep + "MoeenCode='" + z_WhereClause.MoeenCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed) {
				z_SQL = z_SQL + _sep + "Bed='" + z_WhereClause.Bed + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Remain) {
				z_SQL = z_SQL + _sep + "Remain='" + z_WhereClause.Remain + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_ChkNum) {
				z_SQL = z_SQL + _sep + "ChkNum='" + z_WhereClause.ChkNum + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_IsRecPayChk) {
				z_SQL = z_SQL + _sep + "IsRecPayChk='" + z_WhereClause.IsRecPayChk + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Comment) {
				z_SQL = z_SQL + _sep + "Comment=N'" + z_WhereClause.Comment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadDate) {
				z_SQL = z_SQL + _sep + "SanadDate=N'" + z_WhereClause.SanadDate?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_TafsiliCode) {
				z_SQL = z_SQL + _sep + "TafsiliCode='" + z_WhereClause.TafsiliCode + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_SanadComment) {
				z_SQL = z_SQL + _sep + "SanadComment=N'" + z_WhereClause.SanadComment?.Replace("'", "''") + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes) {
				z_SQL = z_SQL + _sep + "Bes='" + z_WhereClause.Bes + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sanad_Num) {
				z_SQL = z_SQL + _sep + "Sanad_Num='" + z_WhereClause.Sanad_Num + "'";
				_sep = " AND ";
			}
			if (z_WhereClause.z_bool.m_KolCode) {
				z_SQL = z_SQL + _sep + "KolCode='" + z_WhereClause.KolCode + "'";
				_sep = " AND ";
			}
			if(z_WhereClause.z_bool.MyWhere){
				z_SQL = z_SQL + _sep +  z_WhereClause.MyWhere ;
				_sep = " AND ";
			}
			return z_SQL;
		}

		#endregion
	}	
}
