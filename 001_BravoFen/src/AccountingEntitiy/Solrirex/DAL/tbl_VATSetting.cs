/*
 * Turns assigned VAT-setting column values into SQL text for the tbl_VATSetting table. Each
 * property setter stores its value and raises the matching flag in z_bool. Insert and Update then
 * emit only the flagged columns, always in one fixed column order, with each value in single
 * quotes. Update, Delete and SearchSQL take their filter from the tbl_VATSetting_Criteria held in
 * Where: they read that object's own flags and values and append its MyWhere text last. The
 * methods return SQL strings and execute nothing themselves, so properties must be assigned before
 * the string is built.
 */
#pragma warning disable CS1591 

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Each column property pairs a private m_ field with a flag of the same name in z_bool. The
	/// SQL builders below check only the flags, never the values, to decide which columns to
	/// include.
	/// </summary>
	public class tbl_VATSetting : BaseEntity
	{
		
		public tbl_VATSetting()
		{
			// Starts with a criteria object whose flags are all false. Until Where is filled,
			// Update and Delete build statements with no WHERE clause, and SearchSQL selects the
			// whole table.
			z_WhereClause = new tbl_VATSetting_Criteria();
		}
		
		private int m_VATPercent;
		
		/// <summary>
		/// Setting any value raises the flag, including 0 or the value already held. An unassigned
		/// property still reads 0 but is left out of Insert and Update. Every column property below
		/// follows this pattern.
		/// </summary>
		public int VATPercent
		{
		  get { return m_VATPercent;}
		  set 
		  {  z_bool.m_VATPercent = true;
		 	 m_VATPercent = value; }
		}

		private int m_VATSale_M;
		
		public int VATSale_M
		{
		  get { return m_VATSale_M;}
		  set 
		  {  z_bool.m_VATSale_M = true;
		 	 m_VATSale_M = value; }
		}
		private int m_AvarezBuy_M;
		
		public int AvarezBuy_M
		{
		  get { return m_AvarezBuy_M;}
		  set 
		  {  z_bool.m_AvarezBuy_M = true;
		 	 m_AvarezBuy_M = value; }
		}
		private int m_ID;
		
		/// <summary>
		/// ID is handled like every other column. Once set, it is listed in Insert and is also
		/// rewritten in Update's SET list, not only used as a filter. Filtering by ID goes through
		/// Where.ID.
		/// </summary>
		public int ID
		{
		  get { return m_ID;}
		  set 
		  {  z_bool.m_ID = true;
		 	 m_ID = value; }
		}
		private int m_VATSale_K;
		
		public int VATSale_K
		{
		  get { return m_VATSale_K;}
		  set 
		  {  z_bool.m_VATSale_K = true;
		 	 m_VATSale_K = value; }
		}
		private int m_AvarezSale_K;
		
		public int AvarezSale_K
		{
		  get { return m_AvarezSale_K;}
		  set 
		  {  z_bool.m_AvarezSale_K = true;
		 	 m_AvarezSale_K = value; }
		}
		private int m_VATBuy_M;
		
		public int VATBuy_M
		{
		  get { return m_VATBuy_M;}
		  set 
		  {  z_bool.m_VATBuy_M = true;
		 	 m_VATBuy_M = value; }
		}
		private int m_VATBuy_T;
		
		public int VATBuy_T
		{
		  get { return m_VATBuy_T;}
		  set 
		  {  z_bool.m_VATBuy_T = true;
		 	 m_VATBuy_T = value; }
		}
		private int m_AvarezPercent;
		
		public int AvarezPercent
		{
		  get { return m_AvarezPercent;}
		  set 
		  {  z_bool.m_AvarezPercent = true;
		 	 m_AvarezPercent = value; }
		}
		private bool m_CalcTax;
		
		/// <summary>
		/// Written into the SQL through bool.ToString, so true appears as 'True' and false as
		/// 'False'.
		/// </summary>
		public bool CalcTax
		{
		  get { return m_CalcTax;}
		  set 
		  {  z_bool.m_CalcTax = true;
		 	 m_CalcTax = value; }
		}
		private int m_VATBuy_K;
		
		public int VATBuy_K
		{
		  get { return m_VATBuy_K;}
		  set 
		  {  z_bool.m_VATBuy_K = true;
		 	 m_VATBuy_K = value; }
		}
		private int m_AvarezSale_T;
		
		public int AvarezSale_T
		{
		  get { return m_AvarezSale_T;}
		  set 
		  {  z_bool.m_AvarezSale_T = true;
		 	 m_AvarezSale_T = value; }
		}
		private bool m_CalcFactorTax;
		
		public bool CalcFactorTax
		{
		  get { return m_CalcFactorTax;}
		  set 
		  {  z_bool.m_CalcFactorTax = true;
		 	 m_CalcFactorTax = value; }
		}
		private int m_AvarezBuy_K;
		
		public int AvarezBuy_K
		{
		  get { return m_AvarezBuy_K;}
		  set 
		  {  z_bool.m_AvarezBuy_K = true;
		 	 m_AvarezBuy_K = value; }
		}
		private int m_AvarezBuy_T;
		
		public int AvarezBuy_T
		{
		  get { return m_AvarezBuy_T;}
		  set 
		  {  z_bool.m_AvarezBuy_T = true;
		 	 m_AvarezBuy_T = value; }
		}
		private int m_AvarezSale_M;
		
		public int AvarezSale_M
		{
		  get { return m_AvarezSale_M;}
		  set 
		  {  z_bool.m_AvarezSale_M = true;
		 	 m_AvarezSale_M = value; }
		}
		private int m_VATSale_T;
		
		public int VATSale_T
		{
		  get { return m_VATSale_T;}
		  set 
		  {  z_bool.m_VATSale_T = true;
		 	 m_VATSale_T = value; }
		}
		
		/// <summary>
		/// Holds the filter used by Update, Delete and SearchSQL, all of which dereference it
		/// without a null check.
		/// </summary>
		private tbl_VATSetting_Criteria z_WhereClause;
		
		/// <summary>
		/// Assigning a new criteria object replaces the filter outright. Assigning null makes
		/// Update, Delete and SearchSQL throw NullReferenceException when they read its flags.
		/// </summary>
		public tbl_VATSetting_Criteria Where
		{
			get { return z_WhereClause; }
			set { z_WhereClause = value; }
		}
		
		/// <summary>
		/// Builds the column list and the value list in two passes over the same flags in the same
		/// order, so the nth column matches the nth value. Example: after VATPercent = 9 and
		/// CalcTax = true, the result is INSERT INTO tbl_VATSetting ( VATPercent , CalcTax) VALUES
		/// ('9' , 'True').
		/// </summary>
		public string Insert()
		{
			// The separator starts empty so the first flagged column has no leading comma. It then
			// becomes a comma for every later column.
			string z_sep = "";
			string z_sql = "INSERT INTO tbl_VATSetting ( ";
			// Column order follows the declaration order of the flags, not the order in which the
			// setters were called.
			if (z_bool.m_VATPercent)
				{
					z_sql = z_sql + z_sep + "VATPercent";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "VATSale_M";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_M";
					z_sep = " , ";
				}
			if (z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "ID";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "VATSale_K";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "AvarezSale_K";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "VATBuy_M";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "VATBuy_T";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "AvarezPercent";
					z_sep = " , ";
				}
			if (z_bool.m_CalcTax)
				{
					z_sql = z_sql + z_sep + "CalcTax";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "VATBuy_K";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "AvarezSale_T";
					z_sep = " , ";
				}
			if (z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "CalcFactorTax";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_K";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_T";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "AvarezSale_M";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "VATSale_T";
					z_sep = " , ";
				}
			z_sql = z_sql + ") VALUES (";
			// Reset so the value list starts without a comma.
			z_sep = "";
			// The value pass must test the flags in exactly the order the column pass did;
			// otherwise values land under the wrong columns.
			if (z_bool.m_VATPercent)
				{
					// Every value, numeric or boolean, is written inside single quotes, so 9
					// becomes '9'.
					z_sql = z_sql + z_sep + "'" + m_VATPercent.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "'" + m_VATSale_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezBuy_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "'" + m_ID.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "'" + m_VATSale_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezSale_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "'" + m_VATBuy_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "'" + m_VATBuy_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezPercent.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_CalcTax)
				{
					// A true CalcTax is written as 'True' and a false one as 'False'.
					z_sql = z_sql + z_sep + "'" + m_CalcTax.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "'" + m_VATBuy_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezSale_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "'" + m_CalcFactorTax.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezBuy_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezBuy_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "'" + m_AvarezSale_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "'" + m_VATSale_T.ToString() + "'";
					z_sep = " , ";
				}
			// With no flag set, the result is INSERT INTO tbl_VATSetting ( ) VALUES (), with empty
			// column and value lists.
			z_sql = z_sql + ")";
			return z_sql;
		}
		
		/// <summary>
		/// Builds the SET list from this entity's flags and the filter from the Where object's
		/// flags. Example: VATPercent = 9 here and Where.ID = 3 give UPDATE tbl_VATSetting SET
		/// VATPercent='9' WHERE ID='3'. If no flag is set on the entity, SET is followed directly
		/// by the WHERE part, or by nothing.
		/// </summary>
		public string Update()
		{
			string z_sep = "";
			string z_sql = "UPDATE tbl_VATSetting SET ";
			if (z_bool.m_VATPercent)
				{
					// Each flagged column becomes column='value', joined by commas, in the same
					// fixed order as Insert.
					z_sql = z_sql + z_sep + "VATPercent='" + m_VATPercent.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "VATSale_M='" + m_VATSale_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_M='" + m_AvarezBuy_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "ID='" + m_ID.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "VATSale_K='" + m_VATSale_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "AvarezSale_K='" + m_AvarezSale_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "VATBuy_M='" + m_VATBuy_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "VATBuy_T='" + m_VATBuy_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "AvarezPercent='" + m_AvarezPercent.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_CalcTax)
				{
					z_sql = z_sql + z_sep + "CalcTax='" + m_CalcTax.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "VATBuy_K='" + m_VATBuy_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "AvarezSale_T='" + m_AvarezSale_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "CalcFactorTax='" + m_CalcFactorTax.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_K='" + m_AvarezBuy_K.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_T='" + m_AvarezBuy_T.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "AvarezSale_M='" + m_AvarezSale_M.ToString() + "'";
					z_sep = " , ";
				}
			if (z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "VATSale_T='" + m_VATSale_T.ToString() + "'";
					z_sep = " , ";
				}
			// The separator switches to WHERE so the first criterion opens the clause; each later
			// one is joined with AND.
			z_sep = " WHERE ";
			// Predicates come from the criteria's flags and values in fixed column order. The text
			// the criteria accumulates in its own setters, returned by WhereClause(), is not used
			// here.
			if (z_WhereClause.z_bool.m_VATPercent)
				{
					z_sql = z_sql + z_sep + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "VATSale_M='" + z_WhereClause.VATSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_M='" + z_WhereClause.AvarezBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "ID='" + z_WhereClause.ID.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "VATSale_K='" + z_WhereClause.VATSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "AvarezSale_K='" + z_WhereClause.AvarezSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "VATBuy_M='" + z_WhereClause.VATBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "VATBuy_T='" + z_WhereClause.VATBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcTax)
				{
					z_sql = z_sql + z_sep + "CalcTax='" + z_WhereClause.CalcTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "VATBuy_K='" + z_WhereClause.VATBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "AvarezSale_T='" + z_WhereClause.AvarezSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "CalcFactorTax='" + z_WhereClause.CalcFactorTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_K='" + z_WhereClause.AvarezBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_T='" + z_WhereClause.AvarezBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "AvarezSale_M='" + z_WhereClause.AvarezSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "VATSale_T='" + z_WhereClause.VATSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			// MyWhere is appended verbatim after the column predicates and joined by AND, so it
			// must be a complete boolean expression. If it is the only criterion, it follows WHERE
			// directly.
			if (z_WhereClause.z_bool.MyWhere)
				{
					z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
					z_sep = " AND ";
				}
			// If the criteria has no flag set, no WHERE is added and the statement applies to
			// every row of the table.
			return z_sql;
		}
		
		/// <summary>
		/// Uses the same criteria logic as Update's filter. The separator is WHERE from the start
		/// because nothing precedes the filter.
		/// </summary>
		public string Delete()
		{
			string z_sep = " WHERE ";
			string z_sql = "DELETE FROM tbl_VATSetting";
			if (z_WhereClause.z_bool.m_VATPercent)
				{
					z_sql = z_sql + z_sep + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "VATSale_M='" + z_WhereClause.VATSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_M='" + z_WhereClause.AvarezBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "ID='" + z_WhereClause.ID.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "VATSale_K='" + z_WhereClause.VATSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "AvarezSale_K='" + z_WhereClause.AvarezSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "VATBuy_M='" + z_WhereClause.VATBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "VATBuy_T='" + z_WhereClause.VATBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcTax)
				{
					z_sql = z_sql + z_sep + "CalcTax='" + z_WhereClause.CalcTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "VATBuy_K='" + z_WhereClause.VATBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "AvarezSale_T='" + z_WhereClause.AvarezSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "CalcFactorTax='" + z_WhereClause.CalcFactorTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_K='" + z_WhereClause.AvarezBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_T='" + z_WhereClause.AvarezBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "AvarezSale_M='" + z_WhereClause.AvarezSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "VATSale_T='" + z_WhereClause.VATSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.MyWhere)
				{
					z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
					z_sep = " AND ";
				}
			// With an empty criteria this returns DELETE FROM tbl_VATSetting, which removes every
			// row when executed.
			return z_sql;
		}
		
		/// <summary>
		/// Values set on this entity itself are ignored; only the Where criteria shape the filter.
		/// Example: Where.CalcTax = true then Where.ID = 5 gives SELECT * FROM tbl_VATSetting WHERE
		/// ID='5' AND CalcTax='True', with ID first because of the fixed column order.
		/// </summary>
		public string SearchSQL()
		{
			string z_sep = " WHERE ";
			string z_sql = "SELECT * FROM tbl_VATSetting";
			if (z_WhereClause.z_bool.m_VATPercent)
				{
					z_sql = z_sql + z_sep + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_M)
				{
					z_sql = z_sql + z_sep + "VATSale_M='" + z_WhereClause.VATSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_M)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_M='" + z_WhereClause.AvarezBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_ID)
				{
					z_sql = z_sql + z_sep + "ID='" + z_WhereClause.ID.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_K)
				{
					z_sql = z_sql + z_sep + "VATSale_K='" + z_WhereClause.VATSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_K)
				{
					z_sql = z_sql + z_sep + "AvarezSale_K='" + z_WhereClause.AvarezSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_M)
				{
					z_sql = z_sql + z_sep + "VATBuy_M='" + z_WhereClause.VATBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_T)
				{
					z_sql = z_sql + z_sep + "VATBuy_T='" + z_WhereClause.VATBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezPercent)
				{
					z_sql = z_sql + z_sep + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcTax)
				{
					z_sql = z_sql + z_sep + "CalcTax='" + z_WhereClause.CalcTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATBuy_K)
				{
					z_sql = z_sql + z_sep + "VATBuy_K='" + z_WhereClause.VATBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_T)
				{
					z_sql = z_sql + z_sep + "AvarezSale_T='" + z_WhereClause.AvarezSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_CalcFactorTax)
				{
					z_sql = z_sql + z_sep + "CalcFactorTax='" + z_WhereClause.CalcFactorTax.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_K)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_K='" + z_WhereClause.AvarezBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezBuy_T)
				{
					z_sql = z_sql + z_sep + "AvarezBuy_T='" + z_WhereClause.AvarezBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_AvarezSale_M)
				{
					z_sql = z_sql + z_sep + "AvarezSale_M='" + z_WhereClause.AvarezSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.m_VATSale_T)
				{
					z_sql = z_sql + z_sep + "VATSale_T='" + z_WhereClause.VATSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			if (z_WhereClause.z_bool.MyWhere)
				{
					z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
					z_sep = " AND ";
				}
			// An empty criteria yields SELECT * FROM tbl_VATSetting, which returns all rows.
			return z_sql;
		}
		
		/// <summary>
		/// One flag per column, named after its backing field. A true flag means the column has
		/// been assigned at least once and belongs in Insert and Update.
		/// </summary>
		public struct IsDirty_tbl_VATSetting
		{
			public bool m_VATPercent;
			public bool m_VATSale_M;
			public bool m_AvarezBuy_M;
			public bool m_ID;
			public bool m_VATSale_K;
			public bool m_AvarezSale_K;
			public bool m_VATBuy_M;
			public bool m_VATBuy_T;
			public bool m_AvarezPercent;
			public bool m_CalcTax;
			public bool m_VATBuy_K;
			public bool m_AvarezSale_T;
			public bool m_CalcFactorTax;
			public bool m_AvarezBuy_K;
			public bool m_AvarezBuy_T;
			public bool m_AvarezSale_M;
			public bool m_VATSale_T;
		}
		
		/// <summary>
		/// As a struct field, the flags start all false, and the setters here only ever set them to
		/// true. Clearing one means writing to this public field directly; otherwise the column
		/// stays in every later Insert and Update built from this object.
		/// </summary>
		public IsDirty_tbl_VATSetting z_bool;
		
	}
}
