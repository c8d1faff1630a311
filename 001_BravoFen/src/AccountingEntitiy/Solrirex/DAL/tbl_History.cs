/*
 * Builds SQL statement text for the tbl_History table from an entity object and a companion
 * criteria object. Nothing here opens a connection or runs a query. Each property setter on
 * tbl_History stores the value and sets a matching flag in z_bool, and Insert and Update emit only
 * the columns whose flag is set, so a caller assigns just the columns to write and then asks for
 * the string. Conditions live in tbl_History_Criteria, reached through Where. Update, Delete and
 * SearchSQL read its flags and property values to build a WHERE list joined by AND, with MyWhere
 * appended last as raw SQL. The criteria object also grows its own condition text on every
 * property set and returns it from WhereClause(), but those three methods never read that text.
 */
using System;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// One instance describes one row: the values to write plus a flag per column saying whether
    /// that value was assigned. Nothing in this class clears a flag, so reusing an instance for a
    /// second statement carries over every column set for the first.
    /// </summary>
    public class tbl_History : BaseEntity
    {
        public tbl_History()
        {
            // Where starts as an empty criteria object with no flags set, so Update, Delete and
            // SearchSQL add no conditions until a criteria property is assigned.
            z_WhereClause = new tbl_History_Criteria();
        }
        /// <summary>
        /// Backing fields keep their defaults (0 or null) until assigned. A default is only written
        /// to SQL once its flag is set, so an unassigned int never shows up as '0' in a statement.
        /// </summary>
        private int m_FactTitle;
        private string m_HTime;
        private string m_HDate;
        private int m_UserID;
        private string m_Comment;
        private int m_FactNum;
        private int m_ID;
        private int m_OperID;
        private int m_DocNum;
        /// <summary>
        /// Criteria whose flags and values drive the WHERE list of Update, Delete and SearchSQL.
        /// </summary>
        private tbl_History_Criteria z_WhereClause;
        /// <summary>
        /// A public field of struct type, so the flags are stored inline and a caller can read or
        /// clear one directly. For example, setting entity.z_bool.m_Comment = false drops Comment
        /// from the next Insert or Update while keeping its value.
        /// </summary>
        public tbl_History.IsDirty_tbl_History z_bool;

        /// <summary>
        /// One flag per column. A true flag means the property setter ran at least once, even if it
        /// assigned the value the field already held.
        /// </summary>
        public struct IsDirty_tbl_History
        {
            public bool m_FactTitle;
            public bool m_HTime;
            public bool m_HDate;
            public bool m_UserID;
            public bool m_Comment;
            public bool m_FactNum;
            public bool m_ID;
            public bool m_OperID;
            public bool m_DocNum;
        }
        public int FactTitle
        {
            get
            {
                return m_FactTitle;
            }
            set
            {
                // The flag is set whatever the value, so assigning 0 to FactTitle still makes
                // Insert and Update write FactTitle as '0'.
                z_bool.m_FactTitle = true;
                    m_FactTitle = value;
            }
        }
        public string HTime
        {
            get
            {
                return m_HTime;
            }
            set
            {
                z_bool.m_HTime = true;
                    m_HTime = value;
            }
        }
        public string HDate
        {
            get
            {
                return m_HDate;
            }
            set
            {
                z_bool.m_HDate = true;
                    m_HDate = value;
            }
        }
        public int UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                z_bool.m_UserID = true;
                    m_UserID = value;
            }
        }
        public string Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                z_bool.m_Comment = true;
                    m_Comment = value;
            }
        }
        public int FactNum
        {
            get
            {
                return m_FactNum;
            }
            set
            {
                z_bool.m_FactNum = true;
                    m_FactNum = value;
            }
        }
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
            }
        }
        public int OperID
        {
            get
            {
                return m_OperID;
            }
            set
            {
                z_bool.m_OperID = true;
                    m_OperID = value;
            }
        }
        public int DocNum
        {
            get
            {
                return m_DocNum;
            }
            set
            {
                z_bool.m_DocNum = true;
                    m_DocNum = value;
            }
        }
        /// <summary>
        /// Replacing the criteria object discards every condition set on the previous one.
        /// Assigning null makes Update, Delete and SearchSQL throw a NullReferenceException when
        /// they read its flags.
        /// </summary>
        public tbl_History_Criteria Where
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
        /// Doubles each single quote so the text stays inside one SQL string literal, e.g. it's
        /// becomes it''s. A null value stays null, and C# string concatenation treats null as
        /// empty, so an assigned null string column is written as N'' rather than NULL.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the INSERT in two passes over the same flags: first the column list, then the
        /// value list. Both passes must test the flags in the same order, or values land under the
        /// wrong columns. Example: with only UserID=7 and Comment="ok" assigned, the result is
        /// INSERT INTO tbl_History ( UserID , Comment) VALUES ('7' , N'ok').
        /// </summary>
        public string Insert()
        {
            // z_comma is empty before the first item and " , " after it, so the list never starts
            // with a separator no matter which flag is the first one set.
            string z_comma="";
            string z_Query = "INSERT INTO " + "tbl_History" + " ( ";
            if (this.z_bool.m_FactTitle)
                {
                    z_Query = z_Query + z_comma + "FactTitle" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_HTime)
                {
                    z_Query = z_Query + z_comma + "HTime" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "HDate" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "UserID" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "Comment" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "FactNum" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "ID" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "OperID" ;
                    z_comma = " , ";
                }
                if (this.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "DocNum" ;
                    z_comma = " , ";
                }
                // Closes the column list and opens the value list. Columns not assigned are left
                // out entirely, so the database applies its own defaults to them.
                z_Query=z_Query + ") VALUES (";
                // Resets the separator so the value list also starts without a leading comma.
                z_comma="";
                if (this.z_bool.m_FactTitle)
                {
                    // Integer values are written inside single quotes as string literals, and the
                    // database converts them to the column type.
                    z_Query = z_Query + z_comma + "'" +m_FactTitle.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HTime)
                {
                    // N'' marks a Unicode string literal in T-SQL. The text is escaped first so
                    // that a quote inside it does not end the literal early.
                    z_Query = z_Query + z_comma + "N'" +EscapeQuotes(m_HTime)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "N'" +EscapeQuotes(m_HDate)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "'" +m_UserID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "N'" +EscapeQuotes(m_Comment)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "'" +m_FactNum.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "'" +m_ID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "'" +m_OperID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "'" +m_DocNum.ToString()+ "'";
                    z_comma = " , ";
                }
                // With no flags set, both lists are empty and the text is INSERT INTO tbl_History
                // ( ) VALUES ().
                z_Query=z_Query + ")";
                return z_Query;
            }
            /// <summary>
            /// The SET list comes from this entity's flags and the WHERE list from the criteria
            /// object's flags. The two are independent, so the same column can be both assigned and
            /// used as a condition. Example: Comment="x" on the entity and Where.ID=3 give UPDATE
            /// tbl_History SET Comment=N'x' WHERE ID='3'.
            /// </summary>
            public string Update()
            {
                string z_comma="";
                string z_Query = "UPDATE " + "tbl_History" + " SET ";
                if (this.z_bool.m_FactTitle)
                {
                    z_Query = z_Query + z_comma + "FactTitle='" +m_FactTitle.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HTime)
                {
                    z_Query = z_Query + z_comma + "HTime=N'" +EscapeQuotes(m_HTime)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "HDate=N'" +EscapeQuotes(m_HDate)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "UserID='" +m_UserID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "Comment=N'" +EscapeQuotes(m_Comment)+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "FactNum='" +m_FactNum.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "ID='" +m_ID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "OperID='" +m_OperID.ToString()+ "'";
                    z_comma = " , ";
                }
                if (this.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "DocNum='" +m_DocNum.ToString()+ "'";
                    z_comma = " , ";
                }
                // Reuses the separator variable: the first condition is preceded by WHERE and
                // later ones by AND. If no criteria flag is set, nothing is appended and the
                // statement carries no WHERE clause.
                z_comma=" WHERE ";
                if (this.z_WhereClause.z_bool.m_FactTitle)
                {
                    // Condition values come from the criteria object's properties, not from this
                    // entity's fields.
                    z_Query = z_Query + z_comma + "FactTitle='" +this.z_WhereClause.FactTitle.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HTime)
                {
                    z_Query = z_Query + z_comma + "HTime=N'" +EscapeQuotes(this.z_WhereClause.HTime)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "HDate=N'" +EscapeQuotes(this.z_WhereClause.HDate)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "UserID='" +this.z_WhereClause.UserID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "Comment=N'" +EscapeQuotes(this.z_WhereClause.Comment)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "FactNum='" +this.z_WhereClause.FactNum.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "ID='" +this.z_WhereClause.ID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "OperID='" +this.z_WhereClause.OperID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "DocNum='" +this.z_WhereClause.DocNum.ToString()+ "'";
                    z_comma = " AND ";
                }
                // MyWhere is tested after every column and appended verbatim, with no quoting or
                // escaping, so it must already be a complete SQL condition such as DocNum > 10. It
                // is joined with AND to any column conditions before it.
                if (this.z_WhereClause.z_bool.MyWhere)
                {
                    z_Query = z_Query + z_comma + this.z_WhereClause.MyWhere;
                    z_comma = " AND ";
                }
                return z_Query;
            }
            /// <summary>
            /// Starts the separator at WHERE because there is no SET list. The conditions are built
            /// exactly as in Update. With no criteria set, the result is just DELETE FROM
            /// tbl_History, which matches every row.
            /// </summary>
            public string Delete()
            {
                string z_comma=" WHERE ";
                string z_Query = "DELETE FROM " + "tbl_History";
                if (this.z_WhereClause.z_bool.m_FactTitle)
                {
                    z_Query = z_Query + z_comma + "FactTitle='" +this.z_WhereClause.FactTitle.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HTime)
                {
                    z_Query = z_Query + z_comma + "HTime=N'" +EscapeQuotes(this.z_WhereClause.HTime)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "HDate=N'" +EscapeQuotes(this.z_WhereClause.HDate)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "UserID='" +this.z_WhereClause.UserID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "Comment=N'" +EscapeQuotes(this.z_WhereClause.Comment)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "FactNum='" +this.z_WhereClause.FactNum.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "ID='" +this.z_WhereClause.ID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "OperID='" +this.z_WhereClause.OperID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "DocNum='" +this.z_WhereClause.DocNum.ToString()+ "'";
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
            /// Uses the same WHERE construction as Delete after SELECT * FROM tbl_History, so
            /// matching rows come back with all columns. Conditions follow field order, not
            /// assignment order: Where.UserID=2 then Where.HDate="x" give SELECT * FROM tbl_History
            /// WHERE HDate=N'x' AND UserID='2'.
            /// </summary>
            public string SearchSQL()
            {
                string z_comma=" WHERE ";
                string z_Query = "SELECT * FROM tbl_History";
                if (this.z_WhereClause.z_bool.m_FactTitle)
                {
                    z_Query = z_Query + z_comma + "FactTitle='" +this.z_WhereClause.FactTitle.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HTime)
                {
                    z_Query = z_Query + z_comma + "HTime=N'" +EscapeQuotes(this.z_WhereClause.HTime)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_HDate)
                {
                    z_Query = z_Query + z_comma + "HDate=N'" +EscapeQuotes(this.z_WhereClause.HDate)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_UserID)
                {
                    z_Query = z_Query + z_comma + "UserID='" +this.z_WhereClause.UserID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_Comment)
                {
                    z_Query = z_Query + z_comma + "Comment=N'" +EscapeQuotes(this.z_WhereClause.Comment)+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_FactNum)
                {
                    z_Query = z_Query + z_comma + "FactNum='" +this.z_WhereClause.FactNum.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_ID)
                {
                    z_Query = z_Query + z_comma + "ID='" +this.z_WhereClause.ID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_OperID)
                {
                    z_Query = z_Query + z_comma + "OperID='" +this.z_WhereClause.OperID.ToString()+ "'";
                    z_comma = " AND ";
                }
                if (this.z_WhereClause.z_bool.m_DocNum)
                {
                    z_Query = z_Query + z_comma + "DocNum='" +this.z_WhereClause.DocNum.ToString()+ "'";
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
        /// Holds the filter values for tbl_History statements. Each setter stores the value and
        /// sets its flag for the entity's builders. It also appends a fragment to _zWhereClause,
        /// which WhereClause() returns. These are two separate paths: the entity reads the flags
        /// and properties, never _zWhereClause.
        /// </summary>
        public class tbl_History_Criteria
        {
            /// <summary>
            /// One flag per filterable column plus MyWhere. The entity's Update, Delete and
            /// SearchSQL test these flags to decide which conditions to emit.
            /// </summary>
            public struct IsDirty_tbl_History_Criteria
            {
                public bool m_FactTitle;
                public bool m_HTime;
                public bool m_HDate;
                public bool m_UserID;
                public bool m_Comment;
                public bool m_FactNum;
                public bool m_ID;
                public bool m_OperID;
                public bool m_DocNum;
                public bool MyWhere;
            }
            #region Variable Declaration
            private int m_FactTitle;
            private string m_HTime;
            private string m_HDate;
            private int m_UserID;
            private string m_Comment;
            private int m_FactNum;
            private int m_ID;
            private int m_OperID;
            private int m_DocNum;
            #endregion Variable Declaration
            #region MyWhere
            /// <summary>
            /// Condition text supplied by the caller, used as given.
            /// </summary>
            private string z_MyWhere;
            #endregion MyWhere

            #region Object Constructor
            /// <summary>
            /// Starts with no flags set, _zWhereClause null and z_sep a single space.
            /// </summary>
            public tbl_History_Criteria()
            {
            }
            #endregion Object Constructor

            #region Accessors

            public int FactTitle
            {
                get
                {
                    return m_FactTitle;
                }
                set
                {
                    z_bool.m_FactTitle = true;
                    m_FactTitle = value;

                    // The flag was set just above, so this branch runs on every assignment. Each
                    // set appends another condition: assigning FactTitle 1 and then 2 leaves
                    // FactTitle='1' AND FactTitle='2' in WhereClause(), while the entity's
                    // builders use only the last value, 2.
                    if (this.z_bool.m_FactTitle)
                    {
                        // Starting from null, concatenation gives text with a leading space, e.g.
                        // " FactTitle='5'", and z_sep then becomes " AND " for every later
                        // fragment.
                        _zWhereClause = _zWhereClause + z_sep + "FactTitle='"+FactTitle.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public string HTime
            {
                get
                {
                    return m_HTime;
                }
                set
                {
                    z_bool.m_HTime = true;
                    m_HTime = value;

                    if (this.z_bool.m_HTime)
                    {
                        // String criteria use the same quote doubling and N'' prefix as the
                        // entity's builders, so a null HTime appends HTime=N''.
                        _zWhereClause = _zWhereClause + z_sep + "HTime=N'"+EscapeQuotes(HTime)+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public string HDate
            {
                get
                {
                    return m_HDate;
                }
                set
                {
                    z_bool.m_HDate = true;
                    m_HDate = value;

                    if (this.z_bool.m_HDate)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "HDate=N'"+EscapeQuotes(HDate)+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public int UserID
            {
                get
                {
                    return m_UserID;
                }
                set
                {
                    z_bool.m_UserID = true;
                    m_UserID = value;

                    if (this.z_bool.m_UserID)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "UserID='"+UserID.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public string Comment
            {
                get
                {
                    return m_Comment;
                }
                set
                {
                    z_bool.m_Comment = true;
                    m_Comment = value;

                    if (this.z_bool.m_Comment)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "Comment=N'"+EscapeQuotes(Comment)+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public int FactNum
            {
                get
                {
                    return m_FactNum;
                }
                set
                {
                    z_bool.m_FactNum = true;
                    m_FactNum = value;

                    if (this.z_bool.m_FactNum)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "FactNum='"+FactNum.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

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

                    if (this.z_bool.m_ID)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "ID='"+ID.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public int OperID
            {
                get
                {
                    return m_OperID;
                }
                set
                {
                    z_bool.m_OperID = true;
                    m_OperID = value;

                    if (this.z_bool.m_OperID)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "OperID='"+OperID.ToString()+ "'";
                        z_sep = " AND ";
                    }
                }
            }

            public int DocNum
            {
                get
                {
                    return m_DocNum;
                }
                set
                {
                    z_bool.m_DocNum = true;
                    m_DocNum = value;

                    if (this.z_bool.m_DocNum)
                    {
                        _zWhereClause = _zWhereClause + z_sep + "DocNum='"+DocNum.ToString()+ "'";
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
                    // Unlike the entity's builders, which always place MyWhere last, this path
                    // appends it wherever it falls in assignment order, without escaping.
                    z_bool.MyWhere = true;
                    z_MyWhere = value;

                    if (this.z_bool.MyWhere)
                    {
                        _zWhereClause = _zWhereClause + z_sep + z_MyWhere;
                        z_sep = " AND ";
                    }
                }
            }


            #endregion Accessors
            /// <summary>
            /// Public so the entity can read the flags. Clearing a flag here removes that condition
            /// from the entity's statements, but not from text already added to _zWhereClause.
            /// </summary>
            public tbl_History_Criteria.IsDirty_tbl_History_Criteria z_bool;
            /// <summary>
            /// Returns the accumulated conditions, or null if no property has been set. The text
            /// carries a leading space and no WHERE keyword, so a caller must add that keyword.
            /// </summary>
            public string WhereClause()
            {
                return (_zWhereClause);
            }
            /// <summary>
            /// Grows only by appending and is never reset, so the conditions from every assignment
            /// since construction stay in it.
            /// </summary>
            private string _zWhereClause;
            /// <summary>
            /// A single space before the first fragment and " AND " after it.
            /// </summary>
            private string z_sep = " ";

            /// <summary>
            /// Same escaping as the entity's helper. That helper is private to tbl_History and
            /// cannot be called from this class.
            /// </summary>
            private static string EscapeQuotes(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }
        }
}
