/*
 * Holds filter values for tbl_GoodsGroup statements. Each setter stores its value, raises its
 * z_bool flag and appends a matching condition to a running fragment that WhereClause() returns.
 * tbl_GoodsGroup reads the flags and values; the fragment is a second copy of the same terms, kept
 * in the order they were assigned.
 */
using System;
using System.Data.SqlClient;
using IxvaZoUtils; 
namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	public class tbl_GoodsGroup_Criteria
	{
	   #region private variables & Seperator...
		private string m_CPrinter;
		private bool m_IsService;
		private int m_Code;
		private string m_CName;
		private string z_MyWhere;
		/// <summary>
		/// Starts as one space, so the first term gets a leading space and every later one an AND.
		/// Setting Code = 5 then CName = "A" yields " Code='5' AND CName=N'A'".
		/// </summary>
		private string z_sep=" ";
		public IsDirty_tbl_GoodsGroup_Criteria z_bool;
	   #endregion

	   #region default constructor 
		public tbl_GoodsGroup_Criteria()
		{}
		#endregion
		public string CPrinter
		{
		   get
			{
				return m_CPrinter;
			}
			set
			{
				// Each assignment appends another term, so setting CPrinter twice leaves both
				// conditions in the fragment while the getter returns only the last value.
				z_bool.m_CPrinter= true;
				m_CPrinter= value;
				if (z_bool.m_CPrinter)
				{
				   _zWhereClause= _zWhereClause + z_sep + "CPrinter=N'" + CPrinter?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public bool IsService
		{
		   get
			{
				return m_IsService;
			}
			set
			{
				z_bool.m_IsService= true;
				m_IsService= value;
				if (z_bool.m_IsService)
				{
				   _zWhereClause= _zWhereClause + z_sep + "IsService='" + IsService.ToString() + "'";
				   z_sep=" AND ";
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
				z_bool.m_Code= true;
				m_Code= value;
				if (z_bool.m_Code)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Code='" + Code.ToString() + "'";
				   z_sep=" AND ";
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
				z_bool.m_CName= true;
				m_CName= value;
				if (z_bool.m_CName)
				{
				   _zWhereClause= _zWhereClause + z_sep + "CName=N'" + CName?.Replace("'", "''") + "'";
				   z_sep=" AND ";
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
				z_bool.MyWhere= true;
				z_MyWhere= value;
				if (z_bool.MyWhere)
				{
				   _zWhereClause= _zWhereClause + z_sep + z_MyWhere;
				   z_sep=" AND ";
				}
			}
		}
		#region WhereClause 
		/// <summary>
		/// Null until the first setter runs, so WhereClause() returns null for an unused criteria
		/// object.
		/// </summary>
		private string _zWhereClause;
		
		public string WhereClause()
		{
			return _zWhereClause;
		}

		#endregion

		#region IsDirty_tbl_GoodsGroup_Criteria Structure 
		public struct IsDirty_tbl_GoodsGroup_Criteria
		{
			public bool m_CPrinter;
			public bool m_IsService;
			public bool m_Code;
			public bool m_CName;
			public bool MyWhere;
		}
		#endregion
	}

}
