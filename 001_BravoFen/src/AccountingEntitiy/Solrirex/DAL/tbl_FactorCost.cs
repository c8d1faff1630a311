/*
 * Builds SQL Server statement strings for the tbl_FactorCost table from an entity object and a
 * criteria object. Setting a property on either object records its value and raises a matching
 * flag in a public dirty-flag struct. Insert and Update emit only the columns whose entity flags
 * are set. Update, Delete and SearchSQL build their WHERE part from the flags of the criteria
 * object held in Where. The criteria object also keeps its own running condition string, which
 * WhereClause returns. Nothing here opens a connection or runs the SQL; callers get plain strings
 * back.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

#region Code Base

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// This class is the customized class for table tbl_FactorCost
    /// </summary>
    public class tbl_FactorCost
    {
        #region Members Variables
		
	    private int m_Factor_Num;
	    private double m_Price;
	    private int m_FactorKind;
	    private bool m_IsAdd;
	    private string m_CName;
	    private int m_TitleCode;
	    private int m_ID;
        /// <summary>
        /// Holds the conditions for Update, Delete and SearchSQL. Only its dirty flags and values
        /// are read here; its WhereClause string is not.
        /// </summary>
        private tbl_FactorCost_Criteria z_WhereClause;
        /// <summary>
        /// Each flag starts false, because a struct field defaults to all false. A property setter
        /// turns its flag on, and the flag stays on for the life of the object. Only flagged
        /// columns appear in Insert and Update, so a column that is never assigned is left out
        /// rather than written as 0 or null.
        /// </summary>
        public IsDirty_tbl_FactorCost z_bool;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an empty criteria object so the SQL builders can read Where.z_bool without a
        /// null check. With no criteria flags set, Delete and SearchSQL get no WHERE clause.
        /// </summary>
        public tbl_FactorCost()
        {
            z_WhereClause = new tbl_FactorCost_Criteria();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Every entity setter follows this pattern: it marks the column dirty and then stores the
        /// value. Assigning the same value again still marks the column dirty.
        /// </summary>
        public int Factor_Num
        {
            get { return m_Factor_Num; }
            set { z_bool.m_Factor_Num = true; m_Factor_Num = value; }
        }
        public double Price
        {
            get { return m_Price; }
            set { z_bool.m_Price = true; m_Price = value; }
        }
        public int FactorKind
        {
            get { return m_FactorKind; }
            set { z_bool.m_FactorKind = true; m_FactorKind = value; }
        }
        public bool IsAdd
        {
            get { return m_IsAdd; }
            set { z_bool.m_IsAdd = true; m_IsAdd = value; }
        }
        public string CName
        {
            get { return m_CName; }
            set { z_bool.m_CName = true; m_CName = value; }
        }
        public int TitleCode
        {
            get { return m_TitleCode; }
            set { z_bool.m_TitleCode = true; m_TitleCode = value; }
        }
        public int ID
        {
            get { return m_ID; }
            set { z_bool.m_ID = true; m_ID = value; }
        }
        /// <summary>
        /// Replacing the criteria object drops every condition set on the old one, because the
        /// builders only read the object held here at the time they are called.
        /// </summary>
        public tbl_FactorCost_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
	    }
        #endregion

        #region SQL String Functions

        /// <summary>
        /// Makes two passes over the flags in the same fixed order, first for column names and then
        /// for values, so each value lines up with its column. For example, Factor_Num=5 and
        /// Price=12.5 give INSERT INTO tbl_FactorCost ( Factor_Num , Price) VALUES ('5' , '12.5').
        /// </summary>
        public string Insert()
        {	
            // The separator starts empty and becomes " , " after the first column, so no comma
            // comes before the first column name.
            string comma = "";
            string sqlInsert = "INSERT INTO tbl_FactorCost ( ";

            if (z_bool.m_Factor_Num)
            {
                sqlInsert = sqlInsert + comma + "Factor_Num"; 
                comma = " , ";
            }
           if (z_bool.m_Price)
            {
                sqlInsert = sqlInsert + comma + "Price"; 
                comma = " , ";
            }
           if (z_bool.m_FactorKind)
            {
                sqlInsert = sqlInsert + comma + "FactorKind"; 
                comma = " , ";
            }
           if (z_bool.m_IsAdd)
            {
                sqlInsert = sqlInsert + comma + "IsAdd"; 
                comma = " , ";
            }
           if (z_bool.m_CName)
            {
                sqlInsert = sqlInsert + comma + "CName"; 
                comma = " , ";
            }
           if (z_bool.m_TitleCode)
            {
                sqlInsert = sqlInsert + comma + "TitleCode"; 
                comma = " , ";
            }
           if (z_bool.m_ID)
            {
                sqlInsert = sqlInsert + comma + "ID"; 
                comma = " , ";
            }

            // The separator is reset here so the value list starts without a leading comma, the
            // same way the column list did.
            sqlInsert += ") VALUES (";
            comma = "";

            if (z_bool.m_Factor_Num)
            {
                sqlInsert = sqlInsert + comma + "'" + m_Factor_Num.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_Price)
            {
                // InvariantCulture keeps the decimal point as '.', so 12.5 is written as 12.5
                // whatever the thread culture is.
                sqlInsert = sqlInsert + comma + "'" + m_Price.ToString(CultureInfo.InvariantCulture) + "'"; 
                comma = " , ";
            }
           if (z_bool.m_FactorKind)
            {
                sqlInsert = sqlInsert + comma + "'" + m_FactorKind.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_IsAdd)
            {
                // The bool is written as '1' or '0' rather than as True or False.
                sqlInsert = sqlInsert + comma + "'" + (m_IsAdd?"1":"0") + "'"; 
                comma = " , ";
            }
           if (z_bool.m_CName)
            {
                // The N prefix makes a Unicode literal, and each single quote is doubled: O'Hara
                // becomes N'O''Hara'. A null CName produces N'', because the null-conditional
                // result concatenates as an empty string.
                sqlInsert = sqlInsert + comma + "N'" + m_CName?.Replace("'", "''") + "'"; 
                comma = " , ";
            }
           if (z_bool.m_TitleCode)
            {
                sqlInsert = sqlInsert + comma + "'" + m_TitleCode.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_ID)
            {
                sqlInsert = sqlInsert + comma + "'" + m_ID.ToString() + "'"; 
                comma = " , ";
            }

            sqlInsert += ")";

            return sqlInsert;  
	    }

        /// <summary>
        /// Builds the SET list from the entity's dirty flags and the WHERE list from the criteria
        /// flags, using the same column order and quoting as Insert.
        /// </summary>
        public string Update()
        {
            string comma = "";
            string sqlUpdate = "UPDATE tbl_FactorCost SET ";

            if (z_bool.m_Factor_Num)
            {
                sqlUpdate = sqlUpdate + comma + "Factor_Num='" + m_Factor_Num.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_Price)
            {
                sqlUpdate = sqlUpdate + comma + "Price='" + m_Price.ToString(CultureInfo.InvariantCulture) + "'"; 
                comma = " , ";
            }
           if (z_bool.m_FactorKind)
            {
                sqlUpdate = sqlUpdate + comma + "FactorKind='" + m_FactorKind.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_IsAdd)
            {
                sqlUpdate = sqlUpdate + comma + "IsAdd='" + (m_IsAdd?"1":"0") + "'"; 
                comma = " , ";
            }
           if (z_bool.m_CName)
            {
                sqlUpdate = sqlUpdate + comma + "CName=N'" + m_CName?.Replace("'", "''") + "'"; 
                comma = " , ";
            }
           if (z_bool.m_TitleCode)
            {
                sqlUpdate = sqlUpdate + comma + "TitleCode='" + m_TitleCode.ToString() + "'"; 
                comma = " , ";
            }
           if (z_bool.m_ID)
            {
                sqlUpdate = sqlUpdate + comma + "ID='" + m_ID.ToString() + "'"; 
                comma = " , ";
            }

            // From here on the separator joins conditions instead of assignments. It starts as "
            // WHERE " and becomes " AND " after the first condition, so Where.ID=3 alone adds
            // WHERE ID='3'.
            comma = " WHERE ";

            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                sqlUpdate = sqlUpdate + comma + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                sqlUpdate = sqlUpdate + comma + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                sqlUpdate = sqlUpdate + comma + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsAdd)
            {
                // On the criteria side, the bool is formatted with ToString rather than as 1 or 0.
                sqlUpdate = sqlUpdate + comma + "IsAdd='" + z_WhereClause.IsAdd.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                sqlUpdate = sqlUpdate + comma + "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                sqlUpdate = sqlUpdate + comma + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ID)
            {
                sqlUpdate = sqlUpdate + comma + "ID='" + z_WhereClause.ID.ToString() + "'";
                comma = " AND ";
            }
            // MyWhere is appended exactly as given, with no quoting or escaping. It comes last,
            // after every column condition, and is joined with AND.
            if (z_WhereClause.z_bool.MyWhere)
            {
                sqlUpdate = sqlUpdate + comma + z_WhereClause.MyWhere;
                comma = " AND ";
            }

            return sqlUpdate;           
	    }

        /// <summary>
        /// Uses only the criteria flags. With none set, the result is DELETE FROM tbl_FactorCost
        /// with no WHERE clause at all.
        /// </summary>
        public string Delete()
        {
            string comma = " WHERE ";
            string sqlDelete = "DELETE FROM tbl_FactorCost";

            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                sqlDelete = sqlDelete + comma + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                sqlDelete = sqlDelete + comma + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                sqlDelete = sqlDelete + comma + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsAdd)
            {
                sqlDelete = sqlDelete + comma + "IsAdd='" + z_WhereClause.IsAdd.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                sqlDelete = sqlDelete + comma + "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                sqlDelete = sqlDelete + comma + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ID)
            {
                sqlDelete = sqlDelete + comma + "ID='" + z_WhereClause.ID.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                sqlDelete = sqlDelete + comma + z_WhereClause.MyWhere;
                comma = " AND ";
            }

            return sqlDelete;
	    }

        /// <summary>
        /// Returns SELECT * with the same WHERE build as Delete. Setting no criteria selects every
        /// row. For example, Where.TitleCode=7 and Where.FactorKind=2 give WHERE FactorKind='2' AND
        /// TitleCode='7', in field order, not in the order they were set.
        /// </summary>
        public string SearchSQL()
        {
            string comma = " WHERE ";
            string mySQL = "SELECT * FROM tbl_FactorCost";

            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                mySQL = mySQL + comma + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                mySQL = mySQL + comma + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                mySQL = mySQL + comma + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsAdd)
            {
                mySQL = mySQL + comma + "IsAdd='" + z_WhereClause.IsAdd.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                mySQL = mySQL + comma + "CName=N'" + z_WhereClause.CName?.Replace("'", "''") + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                mySQL = mySQL + comma + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ID)
            {
                mySQL = mySQL + comma + "ID='" + z_WhereClause.ID.ToString() + "'";
                comma = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                mySQL = mySQL + comma + z_WhereClause.MyWhere;
                comma = " AND ";
            }

            return mySQL;
	    }
	
        #endregion

        #region Dirty Bit Functions
        /// <summary>
        /// There is one flag per column. Insert and Update check them in the order declared here.
        /// </summary>
        public struct IsDirty_tbl_FactorCost
        {
            public bool m_Factor_Num ;
            public bool m_Price ;
            public bool m_FactorKind ;
            public bool m_IsAdd ;
            public bool m_CName ;
            public bool m_TitleCode ;
            public bool m_ID ;
        }
        #endregion
    }

    /// <summary>
    /// Holds the filter values for the table. It tracks them in two ways: with dirty flags that
    /// tbl_FactorCost reads, and with a condition string that grows as each property is set.
    /// </summary>
    public class tbl_FactorCost_Criteria
    {
        #region Members Variables

	    private int m_Factor_Num;
	    private double m_Price;
	    private int m_FactorKind;
	    private bool m_IsAdd;
	    private string m_CName;
	    private int m_TitleCode;
	    private int m_ID;
        /// <summary>
        /// This is raw SQL text supplied by the caller and added to conditions unchanged.
        /// </summary>
        private string z_MyWhere;
        /// <summary>
        /// This starts null. The first append turns it into a string, because concatenating null
        /// with a string gives just the string.
        /// </summary>
        private string _zWhereClause;
        public IsDirty_tbl_FactorCost_Criteria z_bool;
        /// <summary>
        /// This starts as a single space and becomes " AND " after the first condition, so the
        /// string looks like " ID='3' AND TitleCode='7'".
        /// </summary>
        private string z_sep = " ";

        #endregion

        #region Constructors 
        public tbl_FactorCost_Criteria()
        {
        }
        #endregion

        #region Public Properties
        
        /// <summary>
        /// Each criteria setter raises its flag, stores the value and appends a condition to the
        /// running string. Setting the same property twice appends two conditions. The flags still
        /// hold only the latest value, so WhereClause and the builders in tbl_FactorCost can
        /// differ.
        /// </summary>
        public int Factor_Num
        {
            get { return m_Factor_Num;  }
            set 
            { 
                z_bool.m_Factor_Num = true;	
                m_Factor_Num = value; 
                if (z_bool.m_Factor_Num)
                {
            		_zWhereClause = _zWhereClause + z_sep + "Factor_Num='" + Factor_Num.ToString() + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public double Price
        {
            get { return m_Price;  }
            set 
            { 
                z_bool.m_Price = true;	
                m_Price = value; 
                if (z_bool.m_Price)
                {
            		_zWhereClause = _zWhereClause + z_sep + "Price='" + Price.ToString(CultureInfo.InvariantCulture) + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public int FactorKind
        {
            get { return m_FactorKind;  }
            set 
            { 
                z_bool.m_FactorKind = true;	
                m_FactorKind = value; 
                if (z_bool.m_FactorKind)
                {
            		_zWhereClause = _zWhereClause + z_sep + "FactorKind='" + FactorKind.ToString() + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public bool IsAdd
        {
            get { return m_IsAdd;  }
            set 
            { 
                z_bool.m_IsAdd = true;	
                m_IsAdd = value; 
                if (z_bool.m_IsAdd)
                {
            		_zWhereClause = _zWhereClause + z_sep + "IsAdd='" + IsAdd.ToString() + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public string CName
        {
            get { return m_CName;  }
            set 
            { 
                z_bool.m_CName = true;	
                m_CName = value; 
                if (z_bool.m_CName)
                {
            		// The value is escaped the same way as in tbl_FactorCost: single quotes are
            		// doubled and the literal gets an N prefix.
            		_zWhereClause = _zWhereClause + z_sep + "CName=N'" + CName?.Replace("'", "''") + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public int TitleCode
        {
            get { return m_TitleCode;  }
            set 
            { 
                z_bool.m_TitleCode = true;	
                m_TitleCode = value; 
                if (z_bool.m_TitleCode)
                {
            		_zWhereClause = _zWhereClause + z_sep + "TitleCode='" + TitleCode.ToString() + "'"; 
                    z_sep = " AND ";
                }
            }
        }
        public int ID
        {
            get { return m_ID;  }
            set 
            { 
                z_bool.m_ID = true;	
                m_ID = value; 
                if (z_bool.m_ID)
                {
            		_zWhereClause = _zWhereClause + z_sep + "ID='" + ID.ToString() + "'"; 
                    z_sep = " AND ";
                }
            }
        }

        /// <summary>
        /// The text is stored and appended to the running string in the order it was set, so it can
        /// appear between column conditions there. In tbl_FactorCost it always comes last.
        /// </summary>
        public string MyWhere
        {
            get { return z_MyWhere; }
            set
            {
                z_bool.MyWhere = true;
                z_MyWhere = value;
                if (z_bool.MyWhere)
                {
                    _zWhereClause = _zWhereClause + z_sep + z_MyWhere;
                    z_sep = " AND ";
                }
            }
        }

        #endregion
        
        #region Helper Functions

        /// <summary>
        /// Returns the running condition string, built in the order the setters were called. It is
        /// null if nothing has been set, and it has no WHERE keyword.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }
        #endregion

        #region Dirty Bit Functions
        /// <summary>
        /// This mirrors the entity's flag struct and adds a MyWhere flag for free-text conditions.
        /// </summary>
        public struct IsDirty_tbl_FactorCost_Criteria
        {
            public bool m_Factor_Num ;
            public bool m_Price ;
            public bool m_FactorKind ;
            public bool m_IsAdd ;
            public bool m_CName ;
            public bool m_TitleCode ;
            public bool m_ID ;
            public bool MyWhere;
        }
        #endregion
    }
}
#endregion
