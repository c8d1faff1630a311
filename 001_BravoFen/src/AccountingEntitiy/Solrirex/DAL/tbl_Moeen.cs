/*
 * Builds SQL statement text for the tbl_Moeen table, the same way as for tbl_History. tbl_Moeen
 * collects column values with dirty flags, tbl_Moeen_Criteria collects filter values reached
 * through Where, and Insert, Update, Delete and SearchSQL turn them into strings without touching
 * a database. Columns appear only when their flag is set, and always in field order. This table
 * also has a bool and two doubles. The doubles are formatted with the invariant culture so the
 * decimal separator is always a period, and the bool is written as its .NET text, 'True' or
 * 'False'.
 */
using System;
using System.Globalization;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// One instance describes one row plus a flag per column. No code here clears a flag, so
    /// columns assigned for one statement stay in the next.
    /// </summary>
    public class tbl_Moeen : BaseEntity
    {
        public tbl_Moeen()
        {
            // An empty criteria object, so no WHERE conditions are emitted until one of its
            // properties is assigned.
            z_WhereClause = new tbl_Moeen_Criteria();
        }
        private int m_Code;
        private bool m_HaveChild;
        /// <summary>
        /// The two double fields are written with the invariant culture wherever they reach SQL
        /// text. The int fields use plain ToString.
        /// </summary>
        private double m_FirstRemain;
        private string m_CName;
        private string m_AccNum;
        private int m_KolCode;
        private double m_MaxCredit;
        private tbl_Moeen_Criteria z_WhereClause;
        /// <summary>
        /// A public struct field, so a single flag can be read or cleared in place, e.g.
        /// entity.z_bool.m_MaxCredit = false leaves MaxCredit out of the next Insert or Update.
        /// </summary>
        public tbl_Moeen.IsDirty_tbl_Moeen z_bool;

        /// <summary>
        /// One flag per column. A flag becomes true when its setter runs, even if the value did not
        /// change.
        /// </summary>
        public struct IsDirty_tbl_Moeen
        {
            public bool m_Code;
            public bool m_HaveChild;
            public bool m_FirstRemain;
            public bool m_CName;
            public bool m_AccNum;
            public bool m_KolCode;
            public bool m_MaxCredit;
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
        public bool HaveChild
        {
            get
            {
                return m_HaveChild;
            }
            set
            {
                // Assigning false still marks the column, so Insert and Update then write
                // HaveChild as 'False'.
                z_bool.m_HaveChild = true;
                    m_HaveChild = value;
            }
        }
        public double FirstRemain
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
        public int KolCode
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
        public double MaxCredit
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
        /// Replacing the criteria object drops all conditions set on the old one. A null here makes
        /// Update, Delete and SearchSQL throw when they read its flags.
        /// </summary>
        public tbl_Moeen_Criteria Where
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
        /// Doubles single quotes, so it's becomes it''s. A null value becomes empty text when
        /// concatenated, so a null CName is written as N''.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    
        /// <summary>
        /// Emits the column list and then the value list from the same flags in the same order, so
        /// value i always matches column i. Example: Code=12 and FirstRemain=1.5 give INSERT INTO
        /// tbl_Moeen ( Code , FirstRemain) VALUES ('12' , '1.5'). With no flags set, both lists are
        /// empty.
        /// </summary>
        public string Insert()
        {
            string z_comma="";
            string z_Query = "INSERT INTO " + "tbl_Moeen" + " ( ";
            if (this.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "Code" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_HaveChild)
                {
                    z_Query = z_Query + z_comma + "HaveChild" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_FirstRemain)
                {
                    z_Query = z_Query + z_comma + "FirstRemain" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "CName" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "AccNum" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "KolCode" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_MaxCredit)
                {
                    z_Query = z_Query + z_comma + "MaxCredit" ;
                    z_comma = " , ";
                }
                z_Query=z_Query + ") VALUES (";
                // Resets the separator so the value list starts without a leading comma.
                z_comma="";
                if (this.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "'" +m_Code.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HaveChild)
                {
                    // bool.ToString yields True or False. It goes inside quotes, so the database
                    // must accept that text for the HaveChild column.
                    z_Query = z_Query + z_comma + "'" +m_HaveChild.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_FirstRemain)
                {
                    // The invariant culture keeps 1.5 as '1.5' even when the current culture uses
                    // a comma as its decimal separator, which would otherwise change the literal.
                    z_Query = z_Query + z_comma + "'" +m_FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "N'" +EscapeQuotes(m_CName)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "N'" +EscapeQuotes(m_AccNum)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "'" +m_KolCode.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_MaxCredit)
                {
                    z_Query = z_Query + z_comma + "'" +m_MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " , ";
                }
                z_Query=z_Query + ")";
                return z_Query;
            }
            /// <summary>
            /// The SET list comes from this entity's flags and the WHERE list from the criteria
            /// flags. Example: CName="a" and Where.Code=4 give UPDATE tbl_Moeen SET CName=N'a'
            /// WHERE Code='4'. With no criteria flags set, no WHERE clause is added.
            /// </summary>
            public string Update()
            {
                string z_comma="";
                string z_Query = "UPDATE " + "tbl_Moeen" + " SET ";
                if (this.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "Code='" +m_Code.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HaveChild)
                {
                    z_Query = z_Query + z_comma + "HaveChild='" +m_HaveChild.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_FirstRemain)
                {
                    z_Query = z_Query + z_comma + "FirstRemain='" +m_FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "CName=N'" +EscapeQuotes(m_CName)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "AccNum=N'" +EscapeQuotes(m_AccNum)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "KolCode='" +m_KolCode.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_MaxCredit)
                {
                    z_Query = z_Query + z_comma + "MaxCredit='" +m_MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " , ";
                }
                // The first condition gets WHERE and later ones get AND. The separator variable is
                // shared with the SET list above.
                z_comma=" WHERE ";
                if (this.z_WhereClause.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "Code='" +this.z_WhereClause.Code.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HaveChild)
                {
                    z_Query = z_Query + z_comma + "HaveChild='" +this.z_WhereClause.HaveChild.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FirstRemain)
                {
                    z_Query = z_Query + z_comma + "FirstRemain='" +this.z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "CName=N'" +EscapeQuotes(this.z_WhereClause.CName)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "AccNum=N'" +EscapeQuotes(this.z_WhereClause.AccNum)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "KolCode='" +this.z_WhereClause.KolCode.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_MaxCredit)
                {
                    // A double condition compares against the invariant-culture text of the value,
                    // so whether a row matches depends on that formatted text.
                    z_Query = z_Query + z_comma + "MaxCredit='" +this.z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                // Appended after all column conditions, verbatim and without escaping, so it must
                // already be valid SQL.
                if (this.z_WhereClause.z_bool.MyWhere)
                {
                    z_Query = z_Query + z_comma + this.z_WhereClause.MyWhere;
                    z_comma = " AND ";
                }
                return z_Query;
            }
            /// <summary>
            /// Has the same WHERE construction as Update, with no SET list. With no criteria flags,
            /// the result is DELETE FROM tbl_Moeen alone.
            /// </summary>
            public string Delete()
            {
                string z_comma=" WHERE ";
                string z_Query = "DELETE FROM " + "tbl_Moeen";
                if (this.z_WhereClause.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "Code='" +this.z_WhereClause.Code.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HaveChild)
                {
                    z_Query = z_Query + z_comma + "HaveChild='" +this.z_WhereClause.HaveChild.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FirstRemain)
                {
                    z_Query = z_Query + z_comma + "FirstRemain='" +this.z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "CName=N'" +EscapeQuotes(this.z_WhereClause.CName)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "AccNum=N'" +EscapeQuotes(this.z_WhereClause.AccNum)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "KolCode='" +this.z_WhereClause.KolCode.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_MaxCredit)
                {
                    z_Query = z_Query + z_comma + "MaxCredit='" +this.z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.MyWhere)
                {
                    z_Query = z_Query + z_comma + this.z_WhereClause.MyWhere;
                    z_comma = " AND ";
                }
                return z_Query;
            }
            /// <summary>
            /// Has the same conditions as Delete, after SELECT * FROM tbl_Moeen. Order follows the
            /// field list: Where.KolCode=3 then Where.Code=1 give WHERE Code='1' AND KolCode='3'.
            /// </summary>
            public string SearchSQL()
            {
                string z_comma=" WHERE ";
                string z_Query = "SELECT * FROM tbl_Moeen";
                if (this.z_WhereClause.z_bool.m_Code)
                {
                    z_Query = z_Query + z_comma + "Code='" +this.z_WhereClause.Code.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HaveChild)
                {
                    z_Query = z_Query + z_comma + "HaveChild='" +this.z_WhereClause.HaveChild.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FirstRemain)
                {
                    z_Query = z_Query + z_comma + "FirstRemain='" +this.z_WhereClause.FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_CName)
                {
                    z_Query = z_Query + z_comma + "CName=N'" +EscapeQuotes(this.z_WhereClause.CName)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_AccNum)
                {
                    z_Query = z_Query + z_comma + "AccNum=N'" +EscapeQuotes(this.z_WhereClause.AccNum)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_KolCode)
                {
                    z_Query = z_Query + z_comma + "KolCode='" +this.z_WhereClause.KolCode.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_MaxCredit)
                {
                    z_Query = z_Query + z_comma + "MaxCredit='" +this.z_WhereClause.MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.MyWhere)
                {
                    z_Query = z_Query + z_comma + this.z_WhereClause.MyWhere;
                    z_comma = " AND ";
                }
                return z_Query;
            }
        }
        /// <summary>
        /// Filter values for tbl_Moeen statements. Each setter sets a flag read by the entity's
        /// builders and also appends its own fragment to _zWhereClause for WhereClause(). The
        /// entity never reads that accumulated text.
        /// </summary>
        public class tbl_Moeen_Criteria
        {
            /// <summary>
            /// One flag per column plus MyWhere, tested by the entity's Update, Delete and
            /// SearchSQL.
            /// </summary>
            public struct IsDirty_tbl_Moeen_Criteria
            {
                public bool m_Code;
                public bool m_HaveChild;
                public bool m_FirstRemain;
                public bool m_CName;
                public bool m_AccNum;
                public bool m_KolCode;
                public bool m_MaxCredit;
                public bool MyWhere;
            }
            #region Variable Declaration
            private int m_Code;
            private bool m_HaveChild;
            private double m_FirstRemain;
            private string m_CName;
            private string m_AccNum;
            private int m_KolCode;
            private double m_MaxCredit;
            #endregion Variable Declaration
            #region MyWhere
            private string z_MyWhere;
            #endregion MyWhere

            #region Object Constructor
            /// <summary>
            /// Starts with every flag false, _zWhereClause null and z_sep a single space.
            /// </summary>
            public tbl_Moeen_Criteria()
            {
            }
            #endregion Object Constructor

            #region Accessors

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

                    // Always true right after the flag is set, so every assignment appends.
                    // Setting Code to 1 and then to 2 leaves Code='1' AND Code='2' in
                    // WhereClause(), while the entity's builders use only 2.
                    if (this.z_bool.m_Code)
                    {
                        // Concatenating onto null gives a leading space for the first fragment,
                        // e.g. " Code='7'".
                        _zWhereClause = _zWhereClause + z_sep + "Code='"+Code.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public bool HaveChild
            {
                get
                {
                    return m_HaveChild;
                }
                set
                {
                    z_bool.m_HaveChild = true;
                    m_HaveChild = value;

                    if (this.z_bool.m_HaveChild)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "HaveChild='"+HaveChild.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public double FirstRemain
            {
                get
                {
                    return m_FirstRemain;
                }
                set
                {
                    z_bool.m_FirstRemain = true;
                    m_FirstRemain = value;

                    if (this.z_bool.m_FirstRemain)
                    {
                        // Same invariant-culture formatting as the entity uses, so both paths
                        // produce the same text for a given double.
                        _zWhereClause = _zWhereClause + z_sep + "FirstRemain='"+FirstRemain.ToString(CultureInfo.InvariantCulture)+ "'";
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

                    if (this.z_bool.m_CName)
                    {
                        // Quotes are doubled and the N'' prefix added, as in the entity's
                        // builders.
                        _zWhereClause = _zWhereClause + z_sep + "CName=N'"+EscapeQuotes(CName)+ "'";
                        z_sep = " AND ";
                    }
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

                    if (this.z_bool.m_AccNum)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "AccNum=N'"+EscapeQuotes(AccNum)+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public int KolCode
            {
                get
                {
                    return m_KolCode;
                }
                set
                {
                    z_bool.m_KolCode = true;
                    m_KolCode = value;

                    if (this.z_bool.m_KolCode)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "KolCode='"+KolCode.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public double MaxCredit
            {
                get
                {
                    return m_MaxCredit;
                }
                set
                {
                    z_bool.m_MaxCredit = true;
                    m_MaxCredit = value;

                    if (this.z_bool.m_MaxCredit)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "MaxCredit='"+MaxCredit.ToString(CultureInfo.InvariantCulture)+ "'";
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

                    if (this.z_bool.MyWhere)
                    {
                        // Appended in assignment order without escaping. The entity's builders
                        // instead always place MyWhere last.
                        _zWhereClause = _zWhereClause + z_sep + z_MyWhere;
                        z_sep = " AND ";
                    }
                }
            }


            #endregion Accessors
            /// <summary>
            /// Public so the entity can read the flags. Clearing one removes the condition from the
            /// entity's statements but not from _zWhereClause.
            /// </summary>
            public tbl_Moeen_Criteria.IsDirty_tbl_Moeen_Criteria z_bool;
            /// <summary>
            /// Returns null until a property is set. Otherwise it returns the conditions with a
            /// leading space and no WHERE keyword.
            /// </summary>
            public string WhereClause()
            {
                return (_zWhereClause);
            }
            private string _zWhereClause;
            /// <summary>
            /// A single space before the first fragment and " AND " after it.
            /// </summary>
            private string z_sep = " ";

            /// <summary>
            /// A private copy of the entity's escaping, which is private to tbl_Moeen and cannot be
            /// called from here.
            /// </summary>
            private static string EscapeQuotes(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }
        }
}
