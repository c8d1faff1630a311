/*
 * Accumulates a SQL WHERE clause for the telephone table as criteria are assigned. Each property
 * setter stores the value in its backing field, marks the matching flag in z_bool, and appends a
 * Column=literal condition to _zWhereClause, joined by z_sep. The caller creates an instance,
 * assigns only the criteria it wants, then reads the text from WhereClause(). Conditions appear in
 * the order the properties are assigned, and assigning the same property twice appends two
 * conditions. MyWhere lets a caller add its own condition text into the same AND chain.
 */
using System;
using System.Web;


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// An instance holds the state for one clause, and the only writes to _zWhereClause are
    /// concatenations in the setters, so building a different filter needs a new instance.
    /// </summary>
    public class tbl_Telephone_Criteria
    {
        #region DT
    /// <summary>
    /// Backing fields start at null for strings and 0 for ints, so a getter cannot tell an unset
    /// criterion from one set to null or 0; the flags in z_bool record that difference instead.
    /// </summary>
    private string m_ZipCode = null;
    private string m_Mobile = null;
    private string m_Tel1 = null;
    private string m_Fd7 = null;
    private string m_Fd9 = null;
    private int m_ID = 0;
    private string m_Address1 = null;
    private string m_Other = null;
    private int m_HType = 0;
    private string m_CName = null;
    private string m_CodePost = null;
    private string m_Fd8 = null;
    private int m_OstanCode = 0;
    private string m_CodeNat = null;
    private string m_Fd4 = null;
    private string m_Fd5 = null;
    private string m_Fd6 = null;
    private string m_CodeEco = null;
    private string m_Fd1 = null;
    /// <summary>
    /// Held as a plain object and turned into text only when the LSTModify setter passes it to
    /// tbl_Telephone.ModifyTimeText.
    /// </summary>
    private System.Object m_LSTModify = null;
    private string m_Fd3 = null;
    private int m_ShahrCode = 0;
    private string m_Fd2 = null;
    private string m_Tel = null;
    private string m_Email = null;
    private string m_Fd10 = null;
    private string m_Address = null;
    private string m_Mobile1 = null;
    private int m_TafsiliCode = 0;
    private string m_Mobile2 = null;
    private int m_MoeenCode = 0;
    private int m_KolCode = 0;
        #endregion

        #region Properties 

        public string ZipCode
        {
            get
            {
                return m_ZipCode;
            }
            set
            {
                // The flag is set just before the test, so the test always passes and every
                // assignment, including null, appends a condition; the same pattern repeats in
                // each setter below.
                z_bool.m_ZipCode = true;
                m_ZipCode = value;
                if (z_bool.m_ZipCode == true)
                {
                    // Quotes are doubled and the literal is N-prefixed as Unicode text. On a fresh
                    // instance z_sep is " " and _zWhereClause is null, which concatenates as
                    // empty, so ZipCode = "a'b" yields " ZipCode=N'a''b'". A null value makes ?.
                    // yield null, which also concatenates as empty, giving ZipCode=N''.
                    _zWhereClause = _zWhereClause + z_sep + "ZipCode=N'" + ZipCode?.Replace("'", "''") + "'";
                    // After the first condition the joiner becomes " AND ", so a later Tel = "5"
                    // extends the example to " ZipCode=N'a''b' AND Tel=N'5'".
                    z_sep = " AND ";
                }
            }
        }

        /// <summary>
        /// Mobile, Mobile1 and Mobile2 each target their own column; setting all three adds three
        /// ANDed conditions, so a row has to match every one of them.
        /// </summary>
        public string Mobile
        {
            get
            {
                return m_Mobile;
            }
            set
            {
                z_bool.m_Mobile = true;
                m_Mobile = value;
                if (z_bool.m_Mobile == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Mobile=N'" + Mobile?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Tel1
        {
            get
            {
                return m_Tel1;
            }
            set
            {
                z_bool.m_Tel1 = true;
                m_Tel1 = value;
                if (z_bool.m_Tel1 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Tel1=N'" + Tel1?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd7
        {
            get
            {
                return m_Fd7;
            }
            set
            {
                z_bool.m_Fd7 = true;
                m_Fd7 = value;
                if (z_bool.m_Fd7 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd7=N'" + Fd7?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd9
        {
            get
            {
                return m_Fd9;
            }
            set
            {
                z_bool.m_Fd9 = true;
                m_Fd9 = value;
                if (z_bool.m_Fd9 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd9=N'" + Fd9?.Replace("'", "''") + "'";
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
                if (z_bool.m_ID == true)
                {
                    // Integer criteria are also written as quoted text but with no N prefix: ID =
                    // 42 appends ID='42'. Leaving ID at its default 0 appends nothing, while
                    // assigning 0 explicitly appends ID='0'.
                    _zWhereClause = _zWhereClause + z_sep + "ID='" + ID.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Address1
        {
            get
            {
                return m_Address1;
            }
            set
            {
                z_bool.m_Address1 = true;
                m_Address1 = value;
                if (z_bool.m_Address1 == true)
                {
                    // Address1 and Address write separate conditions, and each is an exact
                    // equality test on its own column, not a partial or pattern match.
                    _zWhereClause = _zWhereClause + z_sep + "Address1=N'" + Address1?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Other
        {
            get
            {
                return m_Other;
            }
            set
            {
                z_bool.m_Other = true;
                m_Other = value;
                if (z_bool.m_Other == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Other=N'" + Other?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public int HType
        {
            get
            {
                return m_HType;
            }
            set
            {
                z_bool.m_HType = true;
                m_HType = value;
                if (z_bool.m_HType == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "HType='" + HType.ToString() + "'";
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
                if (z_bool.m_CName == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CName=N'" + CName?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string CodePost
        {
            get
            {
                return m_CodePost;
            }
            set
            {
                z_bool.m_CodePost = true;
                m_CodePost = value;
                if (z_bool.m_CodePost == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CodePost=N'" + CodePost?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd8
        {
            get
            {
                return m_Fd8;
            }
            set
            {
                z_bool.m_Fd8 = true;
                m_Fd8 = value;
                if (z_bool.m_Fd8 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd8=N'" + Fd8?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public int OstanCode
        {
            get
            {
                return m_OstanCode;
            }
            set
            {
                z_bool.m_OstanCode = true;
                m_OstanCode = value;
                if (z_bool.m_OstanCode == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "OstanCode='" + OstanCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string CodeNat
        {
            get
            {
                return m_CodeNat;
            }
            set
            {
                z_bool.m_CodeNat = true;
                m_CodeNat = value;
                if (z_bool.m_CodeNat == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CodeNat=N'" + CodeNat?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd4
        {
            get
            {
                return m_Fd4;
            }
            set
            {
                z_bool.m_Fd4 = true;
                m_Fd4 = value;
                if (z_bool.m_Fd4 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd4=N'" + Fd4?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd5
        {
            get
            {
                return m_Fd5;
            }
            set
            {
                z_bool.m_Fd5 = true;
                m_Fd5 = value;
                if (z_bool.m_Fd5 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd5=N'" + Fd5?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd6
        {
            get
            {
                return m_Fd6;
            }
            set
            {
                z_bool.m_Fd6 = true;
                m_Fd6 = value;
                if (z_bool.m_Fd6 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd6=N'" + Fd6?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string CodeEco
        {
            get
            {
                return m_CodeEco;
            }
            set
            {
                z_bool.m_CodeEco = true;
                m_CodeEco = value;
                if (z_bool.m_CodeEco == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CodeEco=N'" + CodeEco?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd1
        {
            get
            {
                return m_Fd1;
            }
            set
            {
                z_bool.m_Fd1 = true;
                m_Fd1 = value;
                if (z_bool.m_Fd1 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd1=N'" + Fd1?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public object LSTModify
        {
            get
            {
                return m_LSTModify;
            }
            set
            {
                z_bool.m_LSTModify = true;
                m_LSTModify = value;
                if (z_bool.m_LSTModify == true)
                {
                    // Only the text returned by tbl_Telephone.ModifyTimeText reaches the clause,
                    // and quotes are doubled on that text rather than on the object. If the call
                    // returns null, the literal is empty and the condition reads LSTModify=''.
                    // Unlike the string criteria, there is no N prefix.
                    _zWhereClause = _zWhereClause + z_sep + "LSTModify='" + tbl_Telephone.ModifyTimeText(LSTModify)?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd3
        {
            get
            {
                return m_Fd3;
            }
            set
            {
                z_bool.m_Fd3 = true;
                m_Fd3 = value;
                if (z_bool.m_Fd3 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd3=N'" + Fd3?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public int ShahrCode
        {
            get
            {
                return m_ShahrCode;
            }
            set
            {
                z_bool.m_ShahrCode = true;
                m_ShahrCode = value;
                if (z_bool.m_ShahrCode == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "ShahrCode='" + ShahrCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd2
        {
            get
            {
                return m_Fd2;
            }
            set
            {
                z_bool.m_Fd2 = true;
                m_Fd2 = value;
                if (z_bool.m_Fd2 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd2=N'" + Fd2?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Tel
        {
            get
            {
                return m_Tel;
            }
            set
            {
                z_bool.m_Tel = true;
                m_Tel = value;
                if (z_bool.m_Tel == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Tel=N'" + Tel?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Email
        {
            get
            {
                return m_Email;
            }
            set
            {
                z_bool.m_Email = true;
                m_Email = value;
                if (z_bool.m_Email == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Email=N'" + Email?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Fd10
        {
            get
            {
                return m_Fd10;
            }
            set
            {
                z_bool.m_Fd10 = true;
                m_Fd10 = value;
                if (z_bool.m_Fd10 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Fd10=N'" + Fd10?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Address
        {
            get
            {
                return m_Address;
            }
            set
            {
                z_bool.m_Address = true;
                m_Address = value;
                if (z_bool.m_Address == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Address=N'" + Address?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Mobile1
        {
            get
            {
                return m_Mobile1;
            }
            set
            {
                z_bool.m_Mobile1 = true;
                m_Mobile1 = value;
                if (z_bool.m_Mobile1 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Mobile1=N'" + Mobile1?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public int TafsiliCode
        {
            get
            {
                return m_TafsiliCode;
            }
            set
            {
                z_bool.m_TafsiliCode = true;
                m_TafsiliCode = value;
                if (z_bool.m_TafsiliCode == true)
                {
                    // Like the other int criteria, TafsiliCode, MoeenCode and KolCode each give an
                    // independent equality test; assigning all three adds three ANDed conditions
                    // in assignment order.
                    _zWhereClause = _zWhereClause + z_sep + "TafsiliCode='" + TafsiliCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }

        public string Mobile2
        {
            get
            {
                return m_Mobile2;
            }
            set
            {
                z_bool.m_Mobile2 = true;
                m_Mobile2 = value;
                if (z_bool.m_Mobile2 == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Mobile2=N'" + Mobile2?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }

        public int MoeenCode
        {
            get
            {
                return m_MoeenCode;
            }
            set
            {
                z_bool.m_MoeenCode = true;
                m_MoeenCode = value;
                if (z_bool.m_MoeenCode == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MoeenCode='" + MoeenCode.ToString() + "'";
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
                if (z_bool.m_KolCode == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "KolCode='" + KolCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }

 /// <summary>
 /// Holds the last fragment the caller assigned; only the MyWhere setter copies it into the clause.
 /// </summary>
 private string z_MyWhere;

        public string MyWhere
        {
            get
            {
                return z_MyWhere;
            }
            set
            {
                // Refers to the same z_bool field the other setters use; the this prefix changes
                // nothing.
                this.z_bool.MyWhere = true;
                z_MyWhere = value; 
                if (z_bool.MyWhere == true) 
                {  
                    // Unlike the typed criteria, the fragment is appended exactly as given, with
                    // no column name or quoting, so it must already be a complete condition. After
                    // ZipCode = "x" and MyWhere = "Tel IS NULL", the clause is " ZipCode=N'x' AND
                    // Tel IS NULL". A null fragment adds only the separator.
                    _zWhereClause = _zWhereClause + z_sep  + z_MyWhere;
                    z_sep = " AND ";
                }  
            }
        }
#endregion

        /// <summary>
        /// Holds one flag per criterion plus one for MyWhere. A flag goes true on the first
        /// assignment of its property and nothing in this class sets it back, so callers can read
        /// z_bool to learn which criteria the clause contains.
        /// </summary>
        public struct IsDirty_tbl_Telephone_Criteria
        {
            #region DT
            public bool m_ZipCode;
            public bool m_Mobile;
            public bool m_Tel1;
            public bool m_Fd7;
            public bool m_Fd9;
            public bool m_ID;
            public bool m_Address1;
            public bool m_Other;
            public bool m_HType;
            public bool m_CName;
            public bool m_CodePost;
            public bool m_Fd8;
            public bool m_OstanCode;
            public bool m_CodeNat;
            public bool m_Fd4;
            public bool m_Fd5;
            public bool m_Fd6;
            public bool m_CodeEco;
            public bool m_Fd1;
            public bool m_LSTModify;
            public bool m_Fd3;
            public bool m_ShahrCode;
            public bool m_Fd2;
            public bool m_Tel;
            public bool m_Email;
            public bool m_Fd10;
            public bool m_Address;
            public bool m_Mobile1;
            public bool m_TafsiliCode;
            public bool m_Mobile2;
            public bool m_MoeenCode;
            public bool m_KolCode;
            #endregion
 /// <summary>
 /// Records only that a custom fragment was assigned, not what it contains.
 /// </summary>
 public bool MyWhere;
        }

        #region Constructors

        /// <summary>
        /// Every field keeps its default, so WhereClause() returns null until at least one
        /// criterion is assigned.
        /// </summary>
        public tbl_Telephone_Criteria() { }

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Returns the accumulated text as it stands: null when no criteria were assigned,
        /// otherwise text starting with the leading space from the initial z_sep. The WHERE keyword
        /// itself is not included.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Starts as null, which string concatenation treats as empty, and grows only by appending
        /// in the setters.
        /// </summary>
        private string _zWhereClause;
        /// <summary>
        /// Starts as a single space, so the first condition needs no special case; each setter
        /// switches it to " AND " after appending.
        /// </summary>
        private string z_sep = " ";


        /// <summary>
        /// This is a field of struct type rather than a property, so setters can assign its members
        /// in place on the stored value. Setting a flag here from outside the class appends nothing
        /// to the clause.
        /// </summary>
        public IsDirty_tbl_Telephone_Criteria z_bool;

        #endregion
    }
}
