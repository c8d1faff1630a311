/*
 * Builds SQL text for the tbl_GoodsGroup table from an in-memory row. Each property setter records
 * in z_bool that its column was assigned, and Insert, Update, Delete and SearchSQL each emit only
 * the flagged columns. Row values come from this object's own fields. The filters for Update,
 * Delete and SearchSQL come from the tbl_GoodsGroup_Criteria held in Where, whose own flags pick
 * the WHERE terms. The methods only return strings and run nothing, so a caller sets values and
 * criteria first, then calls a method and executes the text itself.
 */
using System;
using System.Data.SqlClient;
using IxvaZoUtils; 

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Nothing here clears the z_bool flags, so once a property has been assigned it stays in every
    /// later statement this object builds.
    /// </summary>
    public class tbl_GoodsGroup : BaseEntity
    {
        #region private variables 
        private string m_CPrinter;
        private bool m_IsService;
        private int m_Code;
        private string m_CName;

        #endregion

        #region default constructor 
        public tbl_GoodsGroup()
        {
            // Each row starts with an empty criteria object. The SQL methods read whatever Where
            // currently holds and dereference it, so Where must not be null when Update, Delete or
            // SearchSQL runs.
            z_WhereClause = new tbl_GoodsGroup_Criteria();
        }
        #endregion

        #region persistent property accessors 


        public string CPrinter
        {
            get
            {
                return m_CPrinter;
            }
            set
            {

                // Raising the flag is what makes Insert and Update include the column; assigning
                // the same value it already had still raises it.
                z_bool.m_CPrinter = true;
                m_CPrinter = value;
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

                z_bool.m_IsService = true;
                m_IsService = value;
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
        #endregion

        #region Where Implementation 

        private tbl_GoodsGroup_Criteria z_WhereClause;

        #region public struct IsDirty_tbl_GoodsGroup structure; 
        public struct IsDirty_tbl_GoodsGroup
        {
            public bool m_CPrinter;
            public bool m_IsService;
            public bool m_Code;
            public bool m_CName;
        }
        #endregion
        /// <summary>
        /// The default struct value leaves all four flags false, so a fresh row contributes no
        /// columns.
        /// </summary>
        public IsDirty_tbl_GoodsGroup z_bool;

        public tbl_GoodsGroup_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
        }
        #endregion


        #region INSERT, UPDATE, DELETE, IncludeChilds 

        /// <summary>
        /// Column names and values are written in the same flag order, so the Nth name matches the
        /// Nth value. For example, IsService = true and CName = "O'Neil" give INSERT INTO
        /// tbl_GoodsGroup ( IsService , CName) VALUES ('True' , N'O''Neil'); with no flags set the
        /// text is INSERT INTO tbl_GoodsGroup ( ) VALUES ().
        /// </summary>
        public string Insert()
        {
            string Sep = "";
            string strSQL = "INSERT INTO tbl_GoodsGroup ( ";

            if (z_bool.m_CPrinter)
            {
                strSQL += Sep + "CPrinter";
                Sep = " , ";
            }
            if (z_bool.m_IsService)
            {
                strSQL += Sep + "IsService";
                Sep = " , ";
            }
            if (z_bool.m_Code)
            {
                strSQL += Sep + "Code";
                Sep = " , ";
            }
            if (z_bool.m_CName)
            {
                strSQL += Sep + "CName";
                Sep = " , ";
            }

            strSQL = strSQL + ") VALUES (";
            // Reset so the first value gets no leading comma.
            Sep = "";

            if (z_bool.m_CPrinter)
            {
                // Single quotes are doubled so the value stays inside its N'...' literal; a null
                // string makes ?. yield null, which concatenates as nothing and gives N''.
                strSQL += Sep + "N'" + m_CPrinter?.Replace("'", "''") + "'";
                Sep = " , ";
            }
            if (z_bool.m_IsService)
            {
                // bool.ToString gives True or False, sent as a quoted string.
                strSQL += Sep + "'" + m_IsService.ToString() + "'";
                Sep = " , ";
            }
            if (z_bool.m_Code)
            {
                strSQL += Sep + "'" + m_Code.ToString() + "'";
                Sep = " , ";
            }
            if (z_bool.m_CName)
            {
                strSQL += Sep + "N'" + m_CName?.Replace("'", "''") + "'";
                Sep = " , ";
            }

            strSQL += ")";
            return strSQL;
        }

        /// <summary>
        /// SET items come from this object's flags and WHERE terms from Where's flags. Code = 7
        /// with Where.CName = "A" gives UPDATE tbl_GoodsGroup SET Code='7' WHERE CName=N'A'. If no
        /// criteria flag is set, nothing follows the SET list and the statement has no WHERE
        /// clause.
        /// </summary>
        public string Update()
        {
            string Sep = "";
            string strSQL = "UPDATE tbl_GoodsGroup SET ";

            if (z_bool.m_CPrinter)
            {
                strSQL += Sep + "CPrinter=N'" + m_CPrinter?.Replace("'", "''") + "'";
                Sep = " , ";
            }
            if (z_bool.m_IsService)
            {
                strSQL += Sep + "IsService='" + m_IsService.ToString() + "'";
                Sep = " , ";
            }
            if (z_bool.m_Code)
            {
                strSQL += Sep + "Code='" + m_Code.ToString() + "'";
                Sep = " , ";
            }
            if (z_bool.m_CName)
            {
                strSQL += Sep + "CName=N'" + m_CName?.Replace("'", "''") + "'";
                Sep = " , ";
            }

            // The first criterion opens the clause with WHERE and each later one is joined with
            // AND.
            Sep = " WHERE ";

            if (z_WhereClause.z_bool.m_CPrinter)
            {
                strSQL += Sep + "CPrinter=N'" + z_WhereClause.CPrinter?.Replace("'", "''") + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsService)
            {
                strSQL += Sep + "IsService='" + z_WhereClause.IsService.ToString() + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Code)
            {
                strSQL += Sep + "Code='" + z_WhereClause.Code.ToString() + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                strSQL += Sep + "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";
                Sep = " AND ";
            }
            // MyWhere is appended as is after the typed terms, so it must already be a complete
            // SQL condition.
            if (z_WhereClause.z_bool.MyWhere)
            {
                strSQL += Sep + z_WhereClause.MyWhere;
                Sep = " AND ";
            }
            return strSQL;
        }
        /// <summary>
        /// Builds its WHERE clause the same way as Update; with no flags set on Where the result is
        /// just DELETE FROM tbl_GoodsGroup.
        /// </summary>
        public string Delete()
        {
            string Sep = " WHERE ";
            string strSQL = "DELETE FROM tbl_GoodsGroup";

            if (z_WhereClause.z_bool.m_CPrinter)
            {
                strSQL += Sep + "CPrinter=N'" + z_WhereClause.CPrinter?.Replace("'", "''") + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsService)
            {
                strSQL += Sep + "IsService='" + z_WhereClause.IsService.ToString() + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Code)
            {
                strSQL += Sep + "Code='" + z_WhereClause.Code.ToString() + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                strSQL += Sep + "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";
                Sep = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                strSQL += Sep + z_WhereClause.MyWhere;
                Sep = " AND ";
            }
            return strSQL;
        }
		/// <summary>
		/// The filter is rebuilt in fixed column order from Where's flags and values, not taken
		/// from Where.WhereClause(), whose terms follow the order in which its setters were called.
		/// </summary>
		public string SearchSQL() 
		{ 
			string Sep=" WHERE ";
			string strSQL="SELECT * FROM tbl_GoodsGroup";
			if(z_WhereClause.z_bool.m_CPrinter)
			{ 
				strSQL  +=  Sep  +  "CPrinter=N'" + z_WhereClause.CPrinter?.Replace("'", "''") + "'";  
				Sep  =  " AND "; 
			} 
			if(z_WhereClause.z_bool.m_IsService)
			{ 
				strSQL  +=  Sep  +  "IsService='" + z_WhereClause.IsService.ToString() + "'";  
				Sep  =  " AND "; 
			} 
			if(z_WhereClause.z_bool.m_Code)
			{ 
				strSQL  +=  Sep  +  "Code='" + z_WhereClause.Code.ToString() + "'";  
				Sep  =  " AND "; 
			} 
			if(z_WhereClause.z_bool.m_CName)
			{ 
				strSQL  +=  Sep  +  "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";  
				Sep  =  " AND "; 
			} 
			 if (z_WhereClause.z_bool.MyWhere)
			{
				strSQL  +=  Sep  +  z_WhereClause.MyWhere;
				Sep = " AND ";
			}
			
			return strSQL;
		}
        #endregion


    }
}
