/*
 * Collects filter conditions for tbl_VATSetting in two forms at once. Each property setter stores
 * its value, raises its flag in z_bool, and appends a column='value' predicate to a private text
 * buffer, joined by AND. MyWhere appends raw text the same way. tbl_VATSetting's Update, Delete
 * and SearchSQL read the flags and values, while WhereClause() returns the buffered text, whose
 * predicates follow setter call order rather than column order.
 */
#pragma warning disable CS1591 

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	public class tbl_VATSetting_Criteria
	{
		
		public tbl_VATSetting_Criteria()
		{
		}
		
		private int m_VATPercent;
		
		/// <summary>
		/// Each assignment appends a new predicate, even for a column already set. VATPercent = 1
		/// then VATPercent = 2 leaves " VATPercent='1' AND VATPercent='2'" in the buffer, while the
		/// field, and so tbl_VATSetting's filter, keeps only 2.
		/// </summary>
		public int VATPercent
		{
			get
			{
				return m_VATPercent;
			}
			set
			{
				z_bool.m_VATPercent = true;
		 	 	m_VATPercent = value;
				if(z_bool.m_VATPercent)
				{
					// On the first assignment _zWhereClause is still null. String concatenation
					// treats null as empty, so the buffer begins with the initial single-space
					// separator.
					_zWhereClause = _zWhereClause + z_sep + "VATPercent='" + VATPercent.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATSale_M;
		
		public int VATSale_M
		{
			get
			{
				return m_VATSale_M;
			}
			set
			{
				z_bool.m_VATSale_M = true;
		 	 	m_VATSale_M = value;
				if(z_bool.m_VATSale_M)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATSale_M='" + VATSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezBuy_M;
		
		public int AvarezBuy_M
		{
			get
			{
				return m_AvarezBuy_M;
			}
			set
			{
				z_bool.m_AvarezBuy_M = true;
		 	 	m_AvarezBuy_M = value;
				if(z_bool.m_AvarezBuy_M)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezBuy_M='" + AvarezBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_ID;
		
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
				if(z_bool.m_ID)
				{
					_zWhereClause = _zWhereClause + z_sep + "ID='" + ID.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATSale_K;
		
		public int VATSale_K
		{
			get
			{
				return m_VATSale_K;
			}
			set
			{
				z_bool.m_VATSale_K = true;
		 	 	m_VATSale_K = value;
				if(z_bool.m_VATSale_K)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATSale_K='" + VATSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezSale_K;
		
		public int AvarezSale_K
		{
			get
			{
				return m_AvarezSale_K;
			}
			set
			{
				z_bool.m_AvarezSale_K = true;
		 	 	m_AvarezSale_K = value;
				if(z_bool.m_AvarezSale_K)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezSale_K='" + AvarezSale_K.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATBuy_M;
		
		public int VATBuy_M
		{
			get
			{
				return m_VATBuy_M;
			}
			set
			{
				z_bool.m_VATBuy_M = true;
		 	 	m_VATBuy_M = value;
				if(z_bool.m_VATBuy_M)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATBuy_M='" + VATBuy_M.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATBuy_T;
		
		public int VATBuy_T
		{
			get
			{
				return m_VATBuy_T;
			}
			set
			{
				z_bool.m_VATBuy_T = true;
		 	 	m_VATBuy_T = value;
				if(z_bool.m_VATBuy_T)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATBuy_T='" + VATBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezPercent;
		
		public int AvarezPercent
		{
			get
			{
				return m_AvarezPercent;
			}
			set
			{
				z_bool.m_AvarezPercent = true;
		 	 	m_AvarezPercent = value;
				if(z_bool.m_AvarezPercent)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezPercent='" + AvarezPercent.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private bool m_CalcTax;
		
		/// <summary>
		/// Appears in the buffer as CalcTax='True' or CalcTax='False', through bool.ToString.
		/// </summary>
		public bool CalcTax
		{
			get
			{
				return m_CalcTax;
			}
			set
			{
				z_bool.m_CalcTax = true;
		 	 	m_CalcTax = value;
				if(z_bool.m_CalcTax)
				{
					_zWhereClause = _zWhereClause + z_sep + "CalcTax='" + CalcTax.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATBuy_K;
		
		public int VATBuy_K
		{
			get
			{
				return m_VATBuy_K;
			}
			set
			{
				z_bool.m_VATBuy_K = true;
		 	 	m_VATBuy_K = value;
				if(z_bool.m_VATBuy_K)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATBuy_K='" + VATBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezSale_T;
		
		public int AvarezSale_T
		{
			get
			{
				return m_AvarezSale_T;
			}
			set
			{
				z_bool.m_AvarezSale_T = true;
		 	 	m_AvarezSale_T = value;
				if(z_bool.m_AvarezSale_T)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezSale_T='" + AvarezSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private bool m_CalcFactorTax;
		
		public bool CalcFactorTax
		{
			get
			{
				return m_CalcFactorTax;
			}
			set
			{
				z_bool.m_CalcFactorTax = true;
		 	 	m_CalcFactorTax = value;
				if(z_bool.m_CalcFactorTax)
				{
					_zWhereClause = _zWhereClause + z_sep + "CalcFactorTax='" + CalcFactorTax.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezBuy_K;
		
		public int AvarezBuy_K
		{
			get
			{
				return m_AvarezBuy_K;
			}
			set
			{
				z_bool.m_AvarezBuy_K = true;
		 	 	m_AvarezBuy_K = value;
				if(z_bool.m_AvarezBuy_K)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezBuy_K='" + AvarezBuy_K.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezBuy_T;
		
		public int AvarezBuy_T
		{
			get
			{
				return m_AvarezBuy_T;
			}
			set
			{
				z_bool.m_AvarezBuy_T = true;
		 	 	m_AvarezBuy_T = value;
				if(z_bool.m_AvarezBuy_T)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezBuy_T='" + AvarezBuy_T.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_AvarezSale_M;
		
		public int AvarezSale_M
		{
			get
			{
				return m_AvarezSale_M;
			}
			set
			{
				z_bool.m_AvarezSale_M = true;
		 	 	m_AvarezSale_M = value;
				if(z_bool.m_AvarezSale_M)
				{
					_zWhereClause = _zWhereClause + z_sep + "AvarezSale_M='" + AvarezSale_M.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private int m_VATSale_T;
		
		public int VATSale_T
		{
			get
			{
				return m_VATSale_T;
			}
			set
			{
				z_bool.m_VATSale_T = true;
		 	 	m_VATSale_T = value;
				if(z_bool.m_VATSale_T)
				{
					_zWhereClause = _zWhereClause + z_sep + "VATSale_T='" + VATSale_T.ToString() + "'";
					z_sep = " AND ";
				}
			}
		}
		
		private string z_MyWhere;
		
		/// <summary>
		/// The raw SQL text is appended unchanged. A null value concatenates as empty, leaving only
		/// the separator in the buffer.
		/// </summary>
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
				if(z_bool.MyWhere)
				{
					_zWhereClause = _zWhereClause + z_sep + z_MyWhere;
					z_sep = " AND ";
				}
			}
		}
		
		/// <summary>
		/// Starts as a single space rather than WHERE, so the buffer never contains the WHERE
		/// keyword. After the first predicate it becomes AND for every later one.
		/// </summary>
		private string z_sep = " ";
		private string _zWhereClause;
		
		/// <summary>
		/// Returns null until some setter has run. Example: CalcTax = true then ID = 5 gives "
		/// CalcTax='True' AND ID='5'", in call order and with a leading space.
		/// </summary>
		public string WhereClause()
		{
			return _zWhereClause;
		}
		
		/// <summary>
		/// Mirrors tbl_VATSetting's flag struct, plus a MyWhere flag. tbl_VATSetting reads these
		/// fields directly to build its filters.
		/// </summary>
		public struct IsDirty_tbl_VATSetting_Criteria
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
			public bool MyWhere;
		}
		
		/// <summary>
		/// Public so tbl_VATSetting can read it. Writing false here drops a column from
		/// tbl_VATSetting's filters but leaves its predicate in the WhereClause() text.
		/// </summary>
		public IsDirty_tbl_VATSetting_Criteria z_bool;
		
	}
}
