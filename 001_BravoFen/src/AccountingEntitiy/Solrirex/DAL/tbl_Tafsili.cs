/*
 * Builds SQL statement text for the tbl_Tafsili table from values held in memory; it does not run
 * the SQL. tbl_Tafsili stores column values, each with a dirty flag, and its Insert, Update,
 * Delete and SearchSQL methods each return a string for the caller to execute. A property setter
 * raises that column's flag, and only flagged columns are written, so callers set values first and
 * build the statement after. Filter terms come from the tbl_Tafsili_Criteria held in Where, whose
 * flags and values the builders read directly and join with AND. Text values become N'...'
 * literals with single quotes doubled, doubles use invariant culture, and every value, numbers
 * included, is wrapped in quotes.
 */
using System;

using System.Data.Common;

using System.Globalization;

using CyviTec;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Row holder and statement builder. The flags in z_bool decide which columns appear, so the
    /// same instance can produce a partial INSERT or UPDATE. Nothing in this class clears a flag
    /// once it is raised.
    /// </summary>
    public class tbl_Tafsili : BaseEntity
    {

        /// <summary>
        /// Columns that are never assigned keep their defaults (0, 0.0 or null). Their flags stay
        /// false, so they are left out of every statement instead of being written as those
        /// defaults.
        /// </summary>
        private Int32 m_Code;

        private string m_AccNum;

        private Double m_FirstRemain;

        private string m_CName;

        private Int32 m_MoeenCode;

        private Int32 m_KolCode;

        private Double m_MaxCredit;

        /// <summary>
        /// Source of every WHERE term used by Update, Delete and SearchSQL. The constructor creates
        /// an empty one, so before any criteria are set these methods add no conditions.
        /// </summary>
        private tbl_Tafsili_Criteria z_WhereClause;

        /// <summary>
        /// Holds one flag per column. A flag becomes true when that column's property is assigned.
        /// </summary>
        public struct IsDirty_tbl_Tafsili
        {
            public bool m_Code;
            public bool m_AccNum;
            public bool m_FirstRemain;
            public bool m_CName;
            public bool m_MoeenCode;
            public bool m_KolCode;
            public bool m_MaxCredit;
        }
        /// <summary>
        /// This field is public, so callers can also raise or clear flags directly and so change
        /// which columns are emitted without touching the values.
        /// </summary>
        public IsDirty_tbl_Tafsili z_bool;

        public tbl_Tafsili()
        {
            z_WhereClause = new tbl_Tafsili_Criteria();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal. For example, x'y
        /// becomes x''y. A null input returns null, and concatenating null in C# adds nothing, so a
        /// null string column is written as N''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public Int32 Code
        {
            get
            {
                return m_Code;
            }

            set
            {
                // The flag is raised on every assignment, even when the value is 0 or the same as
                // before. Assigning Code = 0 therefore still puts Code='0' into the statement.
                z_bool.m_Code = true;
                m_Code = value;

            }
        }

        public string AccNum
        {
            get
            {
                return m_AccNum;
            }

            set
            {
                z_bool.m_AccNum = true;
                m_AccNum = value;

            }
        }

        public Double FirstRemain
        {
            get
            {
                return m_FirstRemain;
            }

            set
            {
                z_bool.m_FirstRemain = true;
                m_FirstRemain = value;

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

        public Int32 MoeenCode
        {
            get
            {
                return m_MoeenCode;
            }

            set
            {
                z_bool.m_MoeenCode = true;
                m_MoeenCode = value;

            }
        }

        public Int32 KolCode
        {
            get
            {
                return m_KolCode;
            }

            set
            {
                z_bool.m_KolCode = true;
                m_KolCode = value;

            }
        }

        public Double MaxCredit
        {
            get
            {
                return m_MaxCredit;
            }

            set
            {
                z_bool.m_MaxCredit = true;
                m_MaxCredit = value;

            }
        }

        /// <summary>
        /// Replacing this object swaps the whole filter. The builders dereference it without a null
        /// check, so it must not be set to null.
        /// </summary>
        public tbl_Tafsili_Criteria Where
        {
            get { return z_WhereClause; }

            set { z_WhereClause = value; }

        }


        /// <summary>
        /// Builds the column list and the value list in two passes over the same flags in the same
        /// order, so the names and values line up. For example, with Code = 5 and CName = "x'y"
        /// set, the result is INSERT INTO tbl_Tafsili ( Code , CName) VALUES ('5' , N'x''y').
        /// </summary>
        public String Insert()
        {
            // The separator starts empty and becomes " , " after the first column is written, so
            // there is no leading comma. The same pattern is used for every list below.
            string strCols = "";
            string strSql = "INSERT INTO tbl_Tafsili ( ";

            if (z_bool.m_Code)
            {
                strSql += strCols + "Code"; strCols = " , ";
            }

            if (z_bool.m_AccNum)
            {
                strSql += strCols + "AccNum"; strCols = " , ";
            }

            if (z_bool.m_FirstRemain)
            {
                strSql += strCols + "FirstRemain"; strCols = " , ";
            }

            if (z_bool.m_CName)
            {
                strSql += strCols + "CName"; strCols = " , ";
            }

            if (z_bool.m_MoeenCode)
            {
                strSql += strCols + "MoeenCode"; strCols = " , ";
            }

            if (z_bool.m_KolCode)
            {
                strSql += strCols + "KolCode"; strCols = " , ";
            }

            if (z_bool.m_MaxCredit)
            {
                strSql += strCols + "MaxCredit"; strCols = " , ";
            }

            // If no flag is set, both lists are empty and the text is INSERT INTO tbl_Tafsili ( )
            // VALUES ().
            strSql += ") VALUES (";
            // Resetting the separator here keeps the first value from getting a leading comma.
            strCols = "";

            if (z_bool.m_Code)
            {
                strSql += strCols + "'" + m_Code.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_AccNum)
            {
                strSql += strCols + "N'" + EscapeSql(m_AccNum) + "'"; strCols = " , ";
            }

            if (z_bool.m_FirstRemain)
            {
                // Invariant culture always writes a period as the decimal mark, so 1234.5 comes
                // out as 1234.5 under any current culture.
                strSql += strCols + "'" + m_FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " , ";
            }

            if (z_bool.m_CName)
            {
                strSql += strCols + "N'" + EscapeSql(m_CName) + "'"; strCols = " , ";
            }

            if (z_bool.m_MoeenCode)
            {
                strSql += strCols + "'" + m_MoeenCode.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_KolCode)
            {
                strSql += strCols + "'" + m_KolCode.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_MaxCredit)
            {
                strSql += strCols + "'" + m_MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " , ";
            }

            strSql += ")";
            return strSql;
        }

        /// <summary>
        /// Writes a SET pair for each flagged column, then WHERE terms taken from the Where
        /// criteria. For example, with MaxCredit = 100 set and Where.Code = 3, the text is UPDATE
        /// tbl_Tafsili SET MaxCredit='100' WHERE Code='3'.
        /// </summary>
        public String Update()
        {

            string strCols = "";
            string strSql = "UPDATE tbl_Tafsili SET ";
            if (z_bool.m_Code)
            {
                strSql += strCols + "Code='" + m_Code.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_AccNum)
            {
                strSql += strCols + "AccNum=N'" + EscapeSql(m_AccNum) + "'"; strCols = " , ";
            }

            if (z_bool.m_FirstRemain)
            {
                strSql += strCols + "FirstRemain='" + m_FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " , ";
            }

            if (z_bool.m_CName)
            {
                strSql += strCols + "CName=N'" + EscapeSql(m_CName) + "'"; strCols = " , ";
            }

            if (z_bool.m_MoeenCode)
            {
                strSql += strCols + "MoeenCode='" + m_MoeenCode.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_KolCode)
            {
                strSql += strCols + "KolCode='" + m_KolCode.ToString() + "'"; strCols = " , ";
            }

            if (z_bool.m_MaxCredit)
            {
                strSql += strCols + "MaxCredit='" + m_MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " , ";
            }

    // WHERE is added in front of the first criteria term only. If no criteria flag is set, the
    // statement ends after SET with no condition.
    strCols = " WHERE ";
            if (z_WhereClause.z_bool.m_Code)
            {
                strSql += strCols + "Code='" + z_WhereClause.Code.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_AccNum)
            {
                strSql += strCols + "AccNum=N'" + EscapeSql(z_WhereClause.AccNum) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_FirstRemain)
            {
                strSql += strCols + "FirstRemain='" + z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_CName)
            {
                strSql += strCols + "CName=N'" + EscapeSql(z_WhereClause.CName) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MoeenCode)
            {
                strSql += strCols + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_KolCode)
            {
                strSql += strCols + "KolCode='" + z_WhereClause.KolCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MaxCredit)
            {
                strSql += strCols + "MaxCredit='" + z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            // The free-text condition goes last, with no quoting or escaping, so it must already
            // be valid SQL.
            if (z_WhereClause.z_bool.MyWhere)
            {
                strSql += strCols + z_WhereClause.MyWhere; strCols = " AND ";
            }

            return strSql;
        }

        /// <summary>
        /// Starts with a bare DELETE and appends criteria terms joined with AND. With no criteria
        /// set, the returned text has no WHERE clause at all.
        /// </summary>
        public String Delete()
        {
            string strCols = " WHERE ";
            string strSql = "DELETE FROM tbl_Tafsili";
            if (z_WhereClause.z_bool.m_Code)
            {
                strSql += strCols + "Code='" + z_WhereClause.Code.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_AccNum)
            {
                strSql += strCols + "AccNum=N'" + EscapeSql(z_WhereClause.AccNum) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_FirstRemain)
            {
                strSql += strCols + "FirstRemain='" + z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_CName)
            {
                strSql += strCols + "CName=N'" + EscapeSql(z_WhereClause.CName) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MoeenCode)
            {
                strSql += strCols + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_KolCode)
            {
                strSql += strCols + "KolCode='" + z_WhereClause.KolCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MaxCredit)
            {
                strSql += strCols + "MaxCredit='" + z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.MyWhere)
            {
                strSql += strCols + z_WhereClause.MyWhere; strCols = " AND ";
            }

            return strSql;
        }
        /// <summary>
        /// Selects all columns and uses the same WHERE assembly as Delete. With no criteria set, it
        /// returns SELECT * FROM tbl_Tafsili.
        /// </summary>
        public string SearchSQL()
        {
            string strCols = " WHERE ";
            string strSql = "SELECT * FROM tbl_Tafsili";
            if (z_WhereClause.z_bool.m_Code)
            {
                strSql += strCols + "Code='" + z_WhereClause.Code.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_AccNum)
            {
                strSql += strCols + "AccNum=N'" + EscapeSql(z_WhereClause.AccNum) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_FirstRemain)
            {
                strSql += strCols + "FirstRemain='" + z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_CName)
            {
                strSql += strCols + "CName=N'" + EscapeSql(z_WhereClause.CName) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MoeenCode)
            {
                strSql += strCols + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_KolCode)
            {
                strSql += strCols + "KolCode='" + z_WhereClause.KolCode.ToString() + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.m_MaxCredit)
            {
                strSql += strCols + "MaxCredit='" + z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; strCols = " AND ";
            }

            if (z_WhereClause.z_bool.MyWhere)
            {
                strSql += strCols + z_WhereClause.MyWhere; strCols = " AND ";
            }

            return strSql;
        }

    }

    /// <summary>
    /// Filter values with their own flags, which tbl_Tafsili's builders read. Each setter also
    /// appends a term to a private running clause that WhereClause() returns.
    /// </summary>
    public class tbl_Tafsili_Criteria
    {
        private Int32 m_Code;

        private string m_AccNum;

        private Double m_FirstRemain;

        private string m_CName;

        private Int32 m_MoeenCode;

        private Int32 m_KolCode;

        private Double m_MaxCredit;

        /// <summary>
        /// Raw SQL condition text given by the caller through MyWhere.
        /// </summary>
        private string z_MyWhere;
        /// <summary>
        /// Running clause built by the setters. It starts as null and only ever grows.
        /// </summary>
        private string _zWhereClause;

        public struct IsDirty_tbl_Tafsili_Criteria
        {
            public bool m_Code;
            public bool m_AccNum;
            public bool m_FirstRemain;
            public bool m_CName;
            public bool m_MoeenCode;
            public bool m_KolCode;
            public bool m_MaxCredit;
            /// <summary>
            /// Flag for the free-text condition, checked by the builders after all column terms.
            /// </summary>
            public bool MyWhere;
        }
        public IsDirty_tbl_Tafsili_Criteria z_bool;

        /// <summary>
        /// Starts as a single space and becomes " AND " after the first term, so the clause begins
        /// with a space and later terms are joined with AND.
        /// </summary>
        private string z_sep = " ";
        public tbl_Tafsili_Criteria()
        {
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public Int32 Code
        {
            get { return m_Code; }

            set
            {
                z_bool.m_Code = true;
                m_Code = value;

                // This branch runs on every assignment, because the flag was set just above.
                if (z_bool.m_Code)
                {
                    // Each assignment appends a new term. Assigning Code twice leaves two Code
                    // terms in the running clause, while the field and the builders use only the
                    // last value. For example, Code = 3 then KolCode = 2 gives " Code='3' AND
                    // KolCode='2'".
                    _zWhereClause += z_sep + "Code='" + Code.ToString() + "'"; z_sep = " AND ";
                }
            }
        }

        public string AccNum
        {
            get { return m_AccNum; }

            set
            {
                z_bool.m_AccNum = true;
                m_AccNum = value;

                if (z_bool.m_AccNum)
                {
                    // Text criteria are escaped the same way as in tbl_Tafsili, so x'y becomes
                    // AccNum=N'x''y'.
                    _zWhereClause += z_sep + "AccNum=N'" + EscapeSql(AccNum) + "'"; z_sep = " AND ";
                }
            }
        }

        public Double FirstRemain
        {
            get { return m_FirstRemain; }

            set
            {
                z_bool.m_FirstRemain = true;
                m_FirstRemain = value;

                if (z_bool.m_FirstRemain)
                {
                    // Uses invariant culture, like the builders, so the decimal mark in this
                    // clause matches the one in the generated statements.
                    _zWhereClause += z_sep + "FirstRemain='" + FirstRemain.ToString(CultureInfo.InvariantCulture) + "'"; z_sep = " AND ";
                }
            }
        }

        public string CName
        {
            get { return m_CName; }

            set
            {
                z_bool.m_CName = true;
                m_CName = value;

                if (z_bool.m_CName)
                {
                    _zWhereClause += z_sep + "CName=N'" + EscapeSql(CName) + "'"; z_sep = " AND ";
                }
            }
        }

        public Int32 MoeenCode
        {
            get { return m_MoeenCode; }

            set
            {
                z_bool.m_MoeenCode = true;
                m_MoeenCode = value;

                if (z_bool.m_MoeenCode)
                {
                    _zWhereClause += z_sep + "MoeenCode='" + MoeenCode.ToString() + "'"; z_sep = " AND ";
                }
            }
        }

        public Int32 KolCode
        {
            get { return m_KolCode; }

            set
            {
                z_bool.m_KolCode = true;
                m_KolCode = value;

                if (z_bool.m_KolCode)
                {
                    _zWhereClause += z_sep + "KolCode='" + KolCode.ToString() + "'"; z_sep = " AND ";
                }
            }
        }

        public Double MaxCredit
        {
            get { return m_MaxCredit; }

            set
            {
                z_bool.m_MaxCredit = true;
                m_MaxCredit = value;

                if (z_bool.m_MaxCredit)
                {
                    _zWhereClause += z_sep + "MaxCredit='" + MaxCredit.ToString(CultureInfo.InvariantCulture) + "'"; z_sep = " AND ";
                }
            }
        }

        public string MyWhere
        {
            get { return z_MyWhere; }

            set
            {
                z_bool.MyWhere = true;
                z_MyWhere = value;

                if (z_bool.MyWhere)
                {
                    // The caller's condition is appended verbatim, in the order it was assigned
                    // relative to the other criteria.
                    _zWhereClause += z_sep + z_MyWhere; z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Returns the accumulated clause, with a leading space and without the WHERE keyword. It
        /// returns null if no criterion was ever assigned.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }

    }
}
