/*
 * Holds filter values for tbl_Document's Update, Delete and SearchSQL, with a flag per column
 * recording which filters were set. Each setter also appends a condition to a running text in
 * _zWhereClause, in the order the properties are assigned. That text is what WhereClause()
 * returns. The tbl_Document builders ignore it and rebuild their WHERE from z_bool and the
 * property values.
 */
using System;
using System.Data.SqlClient;


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	public class tbl_Document_Criteria
	{
		#region Constructor
		
		public tbl_Document_Criteria(){
		}
		
		#endregion

		#region Members
		
		/// <summary>
		/// Starts as a single space so the first appended condition gets a leading space. After
		/// that it becomes " AND ", for example " KolCode='2' AND ID='9'".
		/// </summary>
		string z_sep = " ";
		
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
		/// Raw SQL condition text, passed through without any quoting or escaping.
		/// </summary>
		private string z_MyWhere;

		/// <summary>
		/// Public flags read directly by tbl_Document. Nothing here clears them, so a filter once
		/// set stays active on this instance.
		/// </summary>
		public tbl_Document_Criteria.IsDirty_tbl_Document_Criteria z_bool;
		public struct IsDirty_tbl_Document_Criteria{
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
			public bool MyWhere;
		}
		
			
		
		#endregion		
		
		#region Public Properties
		
		public bool IsNote{
			get {
				return m_IsNote;
			} 
			// The flag was raised just above, so this test always passes and every assignment
			// appends a condition. Assigning the same property twice appends two conditions to
			// WhereClause(), while z_bool and the field keep only the latest value, which is all
			// tbl_Document uses.
			set {
				z_bool.m_IsNote = true;
				m_IsNote = value;
				if(z_bool.m_IsNote){
					_zWhereClause = _zWhereClause + z_sep + "IsNote='" + IsNote + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public bool Tick{
			get {
				return m_Tick;
			} 
			set {
				z_bool.m_Tick = true;
				m_Tick = value;
				if(z_bool.m_Tick){
					_zWhereClause = _zWhereClause + z_sep + "Tick='" + Tick + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int ID{
			get {
				return m_ID;
			} 
			set {
				z_bool.m_ID = true;
				m_ID = value;
				if(z_bool.m_ID){
					_zWhereClause = _zWhereClause + z_sep + "ID='" + ID + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int Factor_Num{
			get {
				return m_Factor_Num;
			} 
			set {
				z_bool.m_Factor_Num = true;
				m_Factor_Num = value;
				if(z_bool.m_Factor_Num){
					_zWhereClause = _zWhereClause + z_sep + "Factor_Num='" + Factor_Num + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int CostCenterCode{
			get {
				return m_CostCenterCode;
			} 
			set {
				z_bool.m_CostCenterCode = true;
				m_CostCenterCode = value;
				if(z_bool.m_CostCenterCode){
					_zWhereClause = _zWhereClause + z_sep + "CostCenterCode='" + CostCenterCode + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int MoeenCode{
			get {
				return m_MoeenCode;
			} 
			set {
				z_bool.m_MoeenCode = true;
				m_MoeenCode = value;
				if(z_bool.m_MoeenCode){
					_zWhereClause = _zWhereClause + z_sep + "MoeenCode='" + MoeenCode + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public double Bed{
			get {
				return m_Bed;
			} 
			set {
				z_bool.m_Bed = true;
				m_Bed = value;
				if(z_bool.m_Bed){
					_zWhereClause = _zWhereClause + z_sep + "Bed='" + Bed + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public double Remain{
			get {
				return m_Remain;
			} 
			set {
				z_bool.m_Remain = true;
				m_Remain = value;
				if(z_bool.m_Remain){
					_zWhereClause = _zWhereClause + z_sep + "Remain='" + Remain + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int ChkNum{
			get {
				return m_ChkNum;
			} 
			set {
				z_bool.m_ChkNum = true;
				m_ChkNum = value;
				if(z_bool.m_ChkNum){
					_zWhereClause = _zWhereClause + z_sep + "ChkNum='" + ChkNum + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public bool IsRecPayChk{
			get {
				return m_IsRecPayChk;
			} 
			set {
				z_bool.m_IsRecPayChk = true;
				m_IsRecPayChk = value;
				if(z_bool.m_IsRecPayChk){
					_zWhereClause = _zWhereClause + z_sep + "IsRecPayChk='" + IsRecPayChk + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public string Comment{
			get {
				return m_Comment;
			} 
			set {
				z_bool.m_Comment = true;
				m_Comment = value;
				if(z_bool.m_Comment){
					// Quotes are doubled and the N prefix is added as in tbl_Document. A null
					// Comment yields Comment=N''.
					_zWhereClause = _zWhereClause + z_sep + "Comment=N'" + Comment?.Replace("'", "''") + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public string SanadDate{
			get {
				return m_SanadDate;
			} 
			set {
				z_bool.m_SanadDate = true;
				m_SanadDate = value;
				if(z_bool.m_SanadDate){
					_zWhereClause = _zWhereClause + z_sep + "SanadDate=N'" + SanadDate?.Replace("'", "''") + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int TafsiliCode{
			get {
				return m_TafsiliCode;
			} 
			set {
				z_bool.m_TafsiliCode = true;
				m_TafsiliCode = value;
				if(z_bool.m_TafsiliCode){
					_zWhereClause = _zWhereClause + z_sep + "TafsiliCode='" + TafsiliCode + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public string SanadComment{
			get {
				return m_SanadComment;
			} 
			set {
				z_bool.m_SanadComment = true;
				m_SanadComment = value;
				if(z_bool.m_SanadComment){
					_zWhereClause = _zWhereClause + z_sep + "SanadComment=N'" + SanadComment?.Replace("'", "''") + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public double Bes{
			get {
				return m_Bes;
			} 
			set {
				z_bool.m_Bes = true;
				m_Bes = value;
				if(z_bool.m_Bes){
					_zWhereClause = _zWhereClause + z_sep + "Bes='" + Bes + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int Sanad_Num{
			get {
				return m_Sanad_Num;
			} 
			set {
				z_bool.m_Sanad_Num = true;
				m_Sanad_Num = value;
				if(z_bool.m_Sanad_Num){
					_zWhereClause = _zWhereClause + z_sep + "Sanad_Num='" + Sanad_Num + "'" ;
					z_sep = " AND ";
				}
			} 
		}

		public int KolCode{
			get {
				return m_KolCode;
			} 
			set {
				z_bool.m_KolCode = true;
				m_KolCode = value;
				if(z_bool.m_KolCode){
					_zWhereClause = _zWhereClause + z_sep + "KolCode='" + KolCode + "'" ;
					z_sep = " AND ";
				}
			} 
		}
	
		public string MyWhere{
			get {
				return z_MyWhere;
			} 
			// The raw text is appended with the current separator, so it lands wherever in the
			// assignment order it was set.
			set {
				z_bool.MyWhere = true;
				z_MyWhere = value;
				if(z_bool.MyWhere){
					_zWhereClause = _zWhereClause + z_sep +  z_MyWhere ;
					z_sep = " AND ";
				}
			} 
		}

		/// <summary>
		/// Stays null until some setter runs. The first append concatenates onto null, which C#
		/// treats as empty.
		/// </summary>
		private string _zWhereClause;
		
		/// <summary>
		/// Returns the text accumulated in assignment order, or null if no property was ever set.
		/// The column order can differ from the fixed order used in tbl_Document's statements.
		/// </summary>
		public string WhereClause(){
			return _zWhereClause;
		}
		#endregion		
	}	
}
