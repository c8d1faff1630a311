/*
 * Maps one row of tbl_Telephone to an object that records which columns have been assigned, and
 * turns those assignments into SQL text. Each column setter stores its value and raises the
 * matching flag in z_bool. Insert and Update emit only the flagged columns, always in one fixed
 * column order. Delete, SearchSQL and the WHERE part of Update instead read a separate criteria
 * object reached through Where, so the values to write and the values to match are kept apart.
 * None of the methods executes anything or clears a flag, so each result reflects every assignment
 * made since construction.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL {
    // Database table: tbl_Telephone
    public class tbl_Telephone : BaseEntity
    {
        /// <summary>
        /// One flag per column, each raised by the matching property setter and read by Insert and
        /// Update to choose which columns to emit. A struct's default value has every flag false,
        /// so a new tbl_Telephone contributes no columns until properties are assigned. The
        /// criteria object has a z_bool of its own, which Update, Delete and SearchSQL read in the
        /// same way, and that one also carries a MyWhere flag.
        /// </summary>
        public struct IsDirty_tbl_Telephone
        {
            public bool m_ZipCode;
            public bool m_Mobile;
            public bool m_Tel1;
            public bool m_Fd7;
            public bool m_Fd9;
            /// <summary>
            /// The ID flag is treated like every other column flag. It has no special role in the
            /// INSERT column list or the UPDATE SET list.
            /// </summary>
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
        }

        #region Member Variables
              /// <summary>
              /// Backing stores for the column properties. Insert and Update read these fields
              /// directly rather than through the getters, and a value reaches SQL only when its
              /// flag in z_bool is true.
              /// </summary>
              private string m_ZipCode ;
        private string m_Mobile ;
        private string m_Tel1 ;
        private string m_Fd7 ;
        private string m_Fd9 ;
        /// <summary>
        /// Defaults to 0, but that 0 is written to SQL only if ID was explicitly assigned.
        /// </summary>
        private int m_ID ;
        private string m_Address1 ;
        private string m_Other ;
        private int m_HType ;
        private string m_CName ;
        private string m_CodePost ;
        private string m_Fd8 ;
        private int m_OstanCode ;
        private string m_CodeNat ;
        private string m_Fd4 ;
        private string m_Fd5 ;
        private string m_Fd6 ;
        private string m_CodeEco ;
        private string m_Fd1 ;
        /// <summary>
        /// Typed as object so it can hold a DateTime or any other value. Every SQL method turns it
        /// into text through ModifyTimeText.
        /// </summary>
        private object m_LSTModify ;
        private string m_Fd3 ;
        private int m_ShahrCode ;
        private string m_Fd2 ;
        private string m_Tel ;
        private string m_Email ;
        private string m_Fd10 ;
        private string m_Address ;
        private string m_Mobile1 ;
        private int m_TafsiliCode ;
        private string m_Mobile2 ;
        private int m_MoeenCode ;
        private int m_KolCode ;
        /// <summary>
        /// A separate criteria instance whose own values and flags, not this object's, build the
        /// WHERE clauses of Update, Delete and SearchSQL. The constructor creates it, so those
        /// methods can read its flags on a fresh object.
        /// </summary>
        private tbl_Telephone_Criteria z_WhereClause;
        /// <summary>
        /// A public mutable struct field, so callers can read or overwrite single flags, or assign
        /// a new default value to clear them all at once. No method in this class resets it, and
        /// the SQL methods leave it unchanged.
        /// </summary>
        public tbl_Telephone.IsDirty_tbl_Telephone z_bool;
        #endregion Member Variables

        #region Constructors
        /// <summary>
        /// Default tbl_Telephone constructor
        /// </summary>
        public tbl_Telephone()
        {
            // Bind criteria on generation.
            z_WhereClause = new tbl_Telephone_Criteria();
        }
        #endregion Constructors

        #region Column Properties
        /// <summary>
        /// Each setter raises its flag before storing the value, whatever that value is. Assigning
        /// the same value again, or null, still puts ZipCode into the next Insert and Update. The
        /// getter only reads and never touches the flag.
        /// </summary>
        public string ZipCode
        {
            get { return m_ZipCode; }
            set { z_bool.m_ZipCode = true; m_ZipCode = value; }
        }


        /// <summary>
        /// Mobile, Mobile1 and Mobile2 are separate columns with separate flags, so setting one
        /// does not mark the others.
        /// </summary>
        public string Mobile
        {
            get { return m_Mobile; }
            set { z_bool.m_Mobile = true; m_Mobile = value; }
        }


        public string Tel1
        {
            get { return m_Tel1; }
            set { z_bool.m_Tel1 = true; m_Tel1 = value; }
        }


        public string Fd7
        {
            get { return m_Fd7; }
            set { z_bool.m_Fd7 = true; m_Fd7 = value; }
        }


        public string Fd9
        {
            get { return m_Fd9; }
            set { z_bool.m_Fd9 = true; m_Fd9 = value; }
        }


        /// <summary>
        /// Setting ID on this instance adds ID to the INSERT column list and to the UPDATE SET
        /// list. It does not choose which row Update changes; that comes only from Where.ID or
        /// other criteria.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { z_bool.m_ID = true; m_ID = value; }
        }


        public string Address1
        {
            get { return m_Address1; }
            set { z_bool.m_Address1 = true; m_Address1 = value; }
        }


        public string Other
        {
            get { return m_Other; }
            set { z_bool.m_Other = true; m_Other = value; }
        }


        /// <summary>
        /// Integer columns start at 0, but a 0 reaches SQL only after an assignment raises the
        /// flag. For example, HType = 0 followed by Insert emits the column HType with the value
        /// '0'.
        /// </summary>
        public int HType
        {
            get { return m_HType; }
            set { z_bool.m_HType = true; m_HType = value; }
        }


        public string CName
        {
            get { return m_CName; }
            set { z_bool.m_CName = true; m_CName = value; }
        }


        public string CodePost
        {
            get { return m_CodePost; }
            set { z_bool.m_CodePost = true; m_CodePost = value; }
        }


        public string Fd8
        {
            get { return m_Fd8; }
            set { z_bool.m_Fd8 = true; m_Fd8 = value; }
        }


        /// <summary>
        /// Written as quoted ToString text. For example, OstanCode = 23 becomes the value '23' in
        /// INSERT and OstanCode='23' in UPDATE.
        /// </summary>
        public int OstanCode
        {
            get { return m_OstanCode; }
            set { z_bool.m_OstanCode = true; m_OstanCode = value; }
        }


        public string CodeNat
        {
            get { return m_CodeNat; }
            set { z_bool.m_CodeNat = true; m_CodeNat = value; }
        }


        public string Fd4
        {
            get { return m_Fd4; }
            set { z_bool.m_Fd4 = true; m_Fd4 = value; }
        }


        public string Fd5
        {
            get { return m_Fd5; }
            set { z_bool.m_Fd5 = true; m_Fd5 = value; }
        }


        public string Fd6
        {
            get { return m_Fd6; }
            set { z_bool.m_Fd6 = true; m_Fd6 = value; }
        }


        public string CodeEco
        {
            get { return m_CodeEco; }
            set { z_bool.m_CodeEco = true; m_CodeEco = value; }
        }


        public string Fd1
        {
            get { return m_Fd1; }
            set { z_bool.m_Fd1 = true; m_Fd1 = value; }
        }


        /// <summary>
        /// Accepts a value of any type. ModifyTimeText writes a DateTime as invariant-culture
        /// year-month-day, a T, then hours, minutes, seconds and milliseconds, so the thread's
        /// culture does not change the text. Any other value uses its own ToString, and null yields
        /// the empty literal ''. Unlike the string columns, this literal never gets an N prefix.
        /// </summary>
        public object LSTModify
        {
            get { return m_LSTModify; }
            set { z_bool.m_LSTModify = true; m_LSTModify = value; }
        }

        /// <summary>A DateTime modification time in the invariant ISO form the database parses; any other value as its own text.</summary>
        internal static string ModifyTimeText(object value) =>
            value is DateTime time ? time.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) : value?.ToString();


        /// <summary>
        /// The numbered Fd columns are ordinary text columns and are handled exactly like ZipCode:
        /// flagged on set, passed through SqlText.Escape and N-quoted in SQL.
        /// </summary>
        public string Fd3
        {
            get { return m_Fd3; }
            set { z_bool.m_Fd3 = true; m_Fd3 = value; }
        }


        /// <summary>
        /// Like the other int columns, ShahrCode's ToString text goes straight between the quotes,
        /// with no call to SqlText.Escape.
        /// </summary>
        public int ShahrCode
        {
            get { return m_ShahrCode; }
            set { z_bool.m_ShahrCode = true; m_ShahrCode = value; }
        }


        public string Fd2
        {
            get { return m_Fd2; }
            set { z_bool.m_Fd2 = true; m_Fd2 = value; }
        }


        public string Tel
        {
            get { return m_Tel; }
            set { z_bool.m_Tel = true; m_Tel = value; }
        }


        public string Email
        {
            get { return m_Email; }
            set { z_bool.m_Email = true; m_Email = value; }
        }


        public string Fd10
        {
            get { return m_Fd10; }
            set { z_bool.m_Fd10 = true; m_Fd10 = value; }
        }


        public string Address
        {
            get { return m_Address; }
            set { z_bool.m_Address = true; m_Address = value; }
        }


        public string Mobile1
        {
            get { return m_Mobile1; }
            set { z_bool.m_Mobile1 = true; m_Mobile1 = value; }
        }


        /// <summary>
        /// TafsiliCode, MoeenCode and KolCode are int columns, each with its own flag. Setting one
        /// does not mark the others.
        /// </summary>
        public int TafsiliCode
        {
            get { return m_TafsiliCode; }
            set { z_bool.m_TafsiliCode = true; m_TafsiliCode = value; }
        }


        public string Mobile2
        {
            get { return m_Mobile2; }
            set { z_bool.m_Mobile2 = true; m_Mobile2 = value; }
        }


        public int MoeenCode
        {
            get { return m_MoeenCode; }
            set { z_bool.m_MoeenCode = true; m_MoeenCode = value; }
        }


        /// <summary>
        /// KolCode is last in the fixed column order. When it is flagged it closes the INSERT
        /// column list, the value list and the SET list.
        /// </summary>
        public int KolCode
        {
            get { return m_KolCode; }
            set { z_bool.m_KolCode = true; m_KolCode = value; }
        }


        /// <summary>
        /// The getter returns the live criteria object, so Where.ID = 5 changes the same instance
        /// the SQL methods read. The setter replaces the object as a whole and leaves this object's
        /// own dirty flags unchanged.
        /// </summary>
        public tbl_Telephone_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
        }
        #endregion Column Properties

        #region Methods
        /// <summary>
        /// Get the insert SQL for this instance of tbl_Telephone
        /// </summary>
        public string Insert()
        {
            // Holds the separator to put before the next item. It is empty before the first
            // flagged column and " , " afterwards, so the list never starts with a comma.
            string strColumns = "";
            string strValues = "";
            // Builds the column list first and the value list second, from the same flags in the
            // same order, so the n-th column name always pairs with the n-th value. Adding,
            // removing or reordering a column in one half and not the other would shift every
            // later value onto the wrong column. With only ZipCode and ID set (ID = 7), the result
            // is INSERT INTO tbl_Telephone ( ZipCode , ID) VALUES (N'…' , '7').
            string strSQL = "INSERT INTO " + "tbl_Telephone" + " ( ";

        // Each block adds the column name only. The matching value is added in the second pass,
        // under the same flag.
        if (z_bool.m_ZipCode)
        {
            strSQL += strColumns + "ZipCode";
            strColumns = " , ";
        }

        if (z_bool.m_Mobile)
        {
            strSQL += strColumns + "Mobile";
            strColumns = " , ";
        }

        if (z_bool.m_Tel1)
        {
            strSQL += strColumns + "Tel1";
            strColumns = " , ";
        }

        if (z_bool.m_Fd7)
        {
            strSQL += strColumns + "Fd7";
            strColumns = " , ";
        }

        if (z_bool.m_Fd9)
        {
            strSQL += strColumns + "Fd9";
            strColumns = " , ";
        }

        if (z_bool.m_ID)
        {
            strSQL += strColumns + "ID";
            strColumns = " , ";
        }

        if (z_bool.m_Address1)
        {
            strSQL += strColumns + "Address1";
            strColumns = " , ";
        }

        if (z_bool.m_Other)
        {
            strSQL += strColumns + "Other";
            strColumns = " , ";
        }

        if (z_bool.m_HType)
        {
            strSQL += strColumns + "HType";
            strColumns = " , ";
        }

        if (z_bool.m_CName)
        {
            strSQL += strColumns + "CName";
            strColumns = " , ";
        }

        if (z_bool.m_CodePost)
        {
            strSQL += strColumns + "CodePost";
            strColumns = " , ";
        }

        if (z_bool.m_Fd8)
        {
            strSQL += strColumns + "Fd8";
            strColumns = " , ";
        }

        if (z_bool.m_OstanCode)
        {
            strSQL += strColumns + "OstanCode";
            strColumns = " , ";
        }

        if (z_bool.m_CodeNat)
        {
            strSQL += strColumns + "CodeNat";
            strColumns = " , ";
        }

        if (z_bool.m_Fd4)
        {
            strSQL += strColumns + "Fd4";
            strColumns = " , ";
        }

        if (z_bool.m_Fd5)
        {
            strSQL += strColumns + "Fd5";
            strColumns = " , ";
        }

        if (z_bool.m_Fd6)
        {
            strSQL += strColumns + "Fd6";
            strColumns = " , ";
        }

        if (z_bool.m_CodeEco)
        {
            strSQL += strColumns + "CodeEco";
            strColumns = " , ";
        }

        if (z_bool.m_Fd1)
        {
            strSQL += strColumns + "Fd1";
            strColumns = " , ";
        }

        if (z_bool.m_LSTModify)
        {
            strSQL += strColumns + "LSTModify";
            strColumns = " , ";
        }

        if (z_bool.m_Fd3)
        {
            strSQL += strColumns + "Fd3";
            strColumns = " , ";
        }

        if (z_bool.m_ShahrCode)
        {
            strSQL += strColumns + "ShahrCode";
            strColumns = " , ";
        }

        if (z_bool.m_Fd2)
        {
            strSQL += strColumns + "Fd2";
            strColumns = " , ";
        }

        if (z_bool.m_Tel)
        {
            strSQL += strColumns + "Tel";
            strColumns = " , ";
        }

        if (z_bool.m_Email)
        {
            strSQL += strColumns + "Email";
            strColumns = " , ";
        }

        if (z_bool.m_Fd10)
        {
            strSQL += strColumns + "Fd10";
            strColumns = " , ";
        }

        if (z_bool.m_Address)
        {
            strSQL += strColumns + "Address";
            strColumns = " , ";
        }

        if (z_bool.m_Mobile1)
        {
            strSQL += strColumns + "Mobile1";
            strColumns = " , ";
        }

        if (z_bool.m_TafsiliCode)
        {
            strSQL += strColumns + "TafsiliCode";
            strColumns = " , ";
        }

        if (z_bool.m_Mobile2)
        {
            strSQL += strColumns + "Mobile2";
            strColumns = " , ";
        }

        if (z_bool.m_MoeenCode)
        {
            strSQL += strColumns + "MoeenCode";
            strColumns = " , ";
        }

        if (z_bool.m_KolCode)
        {
            strSQL += strColumns + "KolCode";
            strColumns = " , ";
        }
        // Closes the column list and opens the value list.
        strSQL += ") VALUES (";

        // Reset so that the first value, like the first column, gets no leading separator.
        strColumns = "";

        // Text values pass through SqlText.Escape and are wrapped as N'...', the national
        // (Unicode) string literal form of T-SQL.
        if (z_bool.m_ZipCode) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_ZipCode) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Mobile) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Mobile) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Tel1) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Tel1) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd7) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd7) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd9) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd9) + "'";
                strColumns = " , ";
        }

        // Integer values are written as quoted ToString text, so the value sent is a string such
        // as '7', and the database converts it to the column's type.
        if (z_bool.m_ID) {
                strSQL += strColumns + "'" + m_ID.ToString() + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Address1) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Address1) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Other) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Other) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_HType) {
                strSQL += strColumns + "'" + m_HType.ToString() + "'";
                strColumns = " , ";
        }

        if (z_bool.m_CName) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_CName) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_CodePost) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_CodePost) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd8) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd8) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_OstanCode) {
                strSQL += strColumns + "'" + m_OstanCode.ToString() + "'";
                strColumns = " , ";
        }

        if (z_bool.m_CodeNat) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_CodeNat) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd4) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd4) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd5) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd5) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd6) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd6) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_CodeEco) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_CodeEco) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd1) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd1) + "'";
                strColumns = " , ";
        }

        // The text comes from ModifyTimeText and is quoted without an N prefix, the same way in
        // every method.
        if (z_bool.m_LSTModify) {
                strSQL += strColumns + "'" + ModifyTimeText(m_LSTModify) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd3) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd3) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_ShahrCode) {
                strSQL += strColumns + "'" + m_ShahrCode.ToString() + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd2) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd2) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Tel) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Tel) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Email) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Email) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Fd10) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Fd10) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Address) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Address) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Mobile1) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Mobile1) + "'";
                strColumns = " , ";
        }

        // Same int pattern as ID. The flag, not a nonzero value, decides whether TafsiliCode is
        // written.
        if (z_bool.m_TafsiliCode) {
                strSQL += strColumns + "'" + m_TafsiliCode.ToString() + "'";
                strColumns = " , ";
        }

        if (z_bool.m_Mobile2) {
                strSQL += strColumns + "N'" + SqlText.Escape(m_Mobile2) + "'";
                strColumns = " , ";
        }

        if (z_bool.m_MoeenCode) {
                strSQL += strColumns + "'" + m_MoeenCode.ToString() + "'";
                strColumns = " , ";
        }

        // Last value block. It must stay in the same position as the KolCode column block above so
        // the two lists stay aligned.
        if (z_bool.m_KolCode) {
                strSQL += strColumns + "'" + m_KolCode.ToString() + "'";
                strColumns = " , ";
        }
            // Adds only the closing parenthesis. The method changes no state, so repeated calls
            // return the same statement until a property is set again.
            strSQL += ")";
            return strSQL;

        }

        /// <summary>
        /// Get the update SQL for this instance of tbl_Telephone
        /// </summary>
        public string Update()
        {
            // SetClause is the separator for both halves. In the SET list it is empty and then " ,
            // ". For the criteria it is reassigned to " WHERE " and then " AND ".
            string SetClause = "";
            // Every column flagged on this instance is written as column=literal, using the same
            // quoting rules and column order as Insert.
            string strSQL = "UPDATE " + "tbl_Telephone" + " SET ";

        // The SET list reads this instance's fields and flags. The conditions later in this method
        // read only z_WhereClause.
        if (z_bool.m_ZipCode)
        {
            strSQL += SetClause + "ZipCode=N'" + SqlText.Escape(m_ZipCode) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Mobile)
        {
            strSQL += SetClause + "Mobile=N'" + SqlText.Escape(m_Mobile) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Tel1)
        {
            strSQL += SetClause + "Tel1=N'" + SqlText.Escape(m_Tel1) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd7)
        {
            strSQL += SetClause + "Fd7=N'" + SqlText.Escape(m_Fd7) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd9)
        {
            strSQL += SetClause + "Fd9=N'" + SqlText.Escape(m_Fd9) + "'";
            SetClause = " , ";
        }

        // Assigning ID on this object rewrites the ID column of every matched row. To match rows
        // by ID, set Where.ID instead.
        if (z_bool.m_ID)
        {
            strSQL += SetClause + "ID='" + m_ID.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Address1)
        {
            strSQL += SetClause + "Address1=N'" + SqlText.Escape(m_Address1) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Other)
        {
            strSQL += SetClause + "Other=N'" + SqlText.Escape(m_Other) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_HType)
        {
            strSQL += SetClause + "HType='" + m_HType.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_CName)
        {
            strSQL += SetClause + "CName=N'" + SqlText.Escape(m_CName) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_CodePost)
        {
            strSQL += SetClause + "CodePost=N'" + SqlText.Escape(m_CodePost) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd8)
        {
            strSQL += SetClause + "Fd8=N'" + SqlText.Escape(m_Fd8) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_OstanCode)
        {
            strSQL += SetClause + "OstanCode='" + m_OstanCode.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_CodeNat)
        {
            strSQL += SetClause + "CodeNat=N'" + SqlText.Escape(m_CodeNat) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd4)
        {
            strSQL += SetClause + "Fd4=N'" + SqlText.Escape(m_Fd4) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd5)
        {
            strSQL += SetClause + "Fd5=N'" + SqlText.Escape(m_Fd5) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd6)
        {
            strSQL += SetClause + "Fd6=N'" + SqlText.Escape(m_Fd6) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_CodeEco)
        {
            strSQL += SetClause + "CodeEco=N'" + SqlText.Escape(m_CodeEco) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd1)
        {
            strSQL += SetClause + "Fd1=N'" + SqlText.Escape(m_Fd1) + "'";
            SetClause = " , ";
        }

        // The new modification time is written through ModifyTimeText, the same way as in Insert.
        if (z_bool.m_LSTModify)
        {
            strSQL += SetClause + "LSTModify='" + ModifyTimeText(m_LSTModify) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd3)
        {
            strSQL += SetClause + "Fd3=N'" + SqlText.Escape(m_Fd3) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_ShahrCode)
        {
            strSQL += SetClause + "ShahrCode='" + m_ShahrCode.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd2)
        {
            strSQL += SetClause + "Fd2=N'" + SqlText.Escape(m_Fd2) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Tel)
        {
            strSQL += SetClause + "Tel=N'" + SqlText.Escape(m_Tel) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Email)
        {
            strSQL += SetClause + "Email=N'" + SqlText.Escape(m_Email) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Fd10)
        {
            strSQL += SetClause + "Fd10=N'" + SqlText.Escape(m_Fd10) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Address)
        {
            strSQL += SetClause + "Address=N'" + SqlText.Escape(m_Address) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Mobile1)
        {
            strSQL += SetClause + "Mobile1=N'" + SqlText.Escape(m_Mobile1) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_TafsiliCode)
        {
            strSQL += SetClause + "TafsiliCode='" + m_TafsiliCode.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_Mobile2)
        {
            strSQL += SetClause + "Mobile2=N'" + SqlText.Escape(m_Mobile2) + "'";
            SetClause = " , ";
        }

        if (z_bool.m_MoeenCode)
        {
            strSQL += SetClause + "MoeenCode='" + m_MoeenCode.ToString() + "'";
            SetClause = " , ";
        }

        if (z_bool.m_KolCode)
        {
            strSQL += SetClause + "KolCode='" + m_KolCode.ToString() + "'";
            SetClause = " , ";
        }
            // Switching the separator here makes the first flagged criterion start with WHERE and
            // later ones with AND. If no criterion flag and no MyWhere flag is set, nothing
            // follows, and the statement applies to every row of the table.
            SetClause = " WHERE ";
        // Criteria values come from z_WhereClause through its properties and flags, in the same
        // column order as the SET list, and each test is an equality.
        if (z_WhereClause.z_bool.m_ZipCode)
        {
            strSQL += SetClause + "ZipCode=N'" + SqlText.Escape(z_WhereClause.ZipCode) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile)
        {
            strSQL += SetClause + "Mobile=N'" + SqlText.Escape(z_WhereClause.Mobile) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel1)
        {
            strSQL += SetClause + "Tel1=N'" + SqlText.Escape(z_WhereClause.Tel1) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd7)
        {
            strSQL += SetClause + "Fd7=N'" + SqlText.Escape(z_WhereClause.Fd7) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd9)
        {
            strSQL += SetClause + "Fd9=N'" + SqlText.Escape(z_WhereClause.Fd9) + "'";
            SetClause = " AND ";
        }

        // For example, Where.ID = 7 with only Mobile set on this object gives UPDATE tbl_Telephone
        // SET Mobile=N'…' WHERE ID='7'.
        if (z_WhereClause.z_bool.m_ID)
        {
            strSQL += SetClause + "ID='" + z_WhereClause.ID.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address1)
        {
            strSQL += SetClause + "Address1=N'" + SqlText.Escape(z_WhereClause.Address1) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Other)
        {
            strSQL += SetClause + "Other=N'" + SqlText.Escape(z_WhereClause.Other) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_HType)
        {
            strSQL += SetClause + "HType='" + z_WhereClause.HType.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_CName)
        {
            strSQL += SetClause + "CName=N'" + SqlText.Escape(z_WhereClause.CName) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodePost)
        {
            strSQL += SetClause + "CodePost=N'" + SqlText.Escape(z_WhereClause.CodePost) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd8)
        {
            strSQL += SetClause + "Fd8=N'" + SqlText.Escape(z_WhereClause.Fd8) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_OstanCode)
        {
            strSQL += SetClause + "OstanCode='" + z_WhereClause.OstanCode.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeNat)
        {
            strSQL += SetClause + "CodeNat=N'" + SqlText.Escape(z_WhereClause.CodeNat) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd4)
        {
            strSQL += SetClause + "Fd4=N'" + SqlText.Escape(z_WhereClause.Fd4) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd5)
        {
            strSQL += SetClause + "Fd5=N'" + SqlText.Escape(z_WhereClause.Fd5) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd6)
        {
            strSQL += SetClause + "Fd6=N'" + SqlText.Escape(z_WhereClause.Fd6) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeEco)
        {
            strSQL += SetClause + "CodeEco=N'" + SqlText.Escape(z_WhereClause.CodeEco) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd1)
        {
            strSQL += SetClause + "Fd1=N'" + SqlText.Escape(z_WhereClause.Fd1) + "'";
            SetClause = " AND ";
        }

        // Matches the modification time by equality with ModifyTimeText's output, which carries
        // millisecond precision for a DateTime.
        if (z_WhereClause.z_bool.m_LSTModify)
        {
            strSQL += SetClause + "LSTModify='" + ModifyTimeText(z_WhereClause.LSTModify) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd3)
        {
            strSQL += SetClause + "Fd3=N'" + SqlText.Escape(z_WhereClause.Fd3) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_ShahrCode)
        {
            strSQL += SetClause + "ShahrCode='" + z_WhereClause.ShahrCode.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd2)
        {
            strSQL += SetClause + "Fd2=N'" + SqlText.Escape(z_WhereClause.Fd2) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel)
        {
            strSQL += SetClause + "Tel=N'" + SqlText.Escape(z_WhereClause.Tel) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Email)
        {
            strSQL += SetClause + "Email=N'" + SqlText.Escape(z_WhereClause.Email) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd10)
        {
            strSQL += SetClause + "Fd10=N'" + SqlText.Escape(z_WhereClause.Fd10) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address)
        {
            strSQL += SetClause + "Address=N'" + SqlText.Escape(z_WhereClause.Address) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile1)
        {
            strSQL += SetClause + "Mobile1=N'" + SqlText.Escape(z_WhereClause.Mobile1) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_TafsiliCode)
        {
            strSQL += SetClause + "TafsiliCode='" + z_WhereClause.TafsiliCode.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile2)
        {
            strSQL += SetClause + "Mobile2=N'" + SqlText.Escape(z_WhereClause.Mobile2) + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_MoeenCode)
        {
            strSQL += SetClause + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'";
            SetClause = " AND ";
        }

        if (z_WhereClause.z_bool.m_KolCode)
        {
            strSQL += SetClause + "KolCode='" + z_WhereClause.KolCode.ToString() + "'";
            SetClause = " AND ";
        }

        // MyWhere comes after all column criteria and is appended as it stands, with no quoting or
        // escaping here. It must already be a complete SQL condition, and it is joined to the
        // others with AND.
        if (z_WhereClause.z_bool.MyWhere)
        {
            strSQL += SetClause + z_WhereClause.MyWhere;
            SetClause = " AND ";
        }
            // Only the text is returned; nothing is executed and no flag is cleared.
            return strSQL;
        }


        /// <summary>
        /// Get the SQL for deleting this instance of tbl_Telephone
        /// </summary>
        public string Delete()
        {
            // strWhere is " WHERE " until the first condition is added and " AND " after that.
            // Conditions are therefore joined with AND, and no filter means no WHERE keyword at
            // all.
            string strWhere = " WHERE ";
            // Only the criteria object matters here; this instance's own column values and z_bool
            // flags are ignored. With no criterion flag and no MyWhere flag set, the result is
            // DELETE FROM tbl_Telephone, which removes every row.
            string strSQL = "DELETE FROM " + "tbl_Telephone" ;

        // Each flagged criterion adds an exact equality test. There is no OR, range or pattern
        // form here, only equalities and the raw MyWhere text.
        if (z_WhereClause.z_bool.m_ZipCode)
        {
            strSQL += strWhere + "ZipCode=N'" + SqlText.Escape(z_WhereClause.ZipCode) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile)
        {
            strSQL += strWhere + "Mobile=N'" + SqlText.Escape(z_WhereClause.Mobile) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel1)
        {
            strSQL += strWhere + "Tel1=N'" + SqlText.Escape(z_WhereClause.Tel1) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd7)
        {
            strSQL += strWhere + "Fd7=N'" + SqlText.Escape(z_WhereClause.Fd7) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd9)
        {
            strSQL += strWhere + "Fd9=N'" + SqlText.Escape(z_WhereClause.Fd9) + "'";
            strWhere = " AND ";
        }

        // ID is compared with quoted ToString text. For example, Where.ID = 42 alone gives DELETE
        // FROM tbl_Telephone WHERE ID='42'.
        if (z_WhereClause.z_bool.m_ID)
        {
            strSQL += strWhere + "ID='" + z_WhereClause.ID.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address1)
        {
            strSQL += strWhere + "Address1=N'" + SqlText.Escape(z_WhereClause.Address1) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Other)
        {
            strSQL += strWhere + "Other=N'" + SqlText.Escape(z_WhereClause.Other) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_HType)
        {
            strSQL += strWhere + "HType='" + z_WhereClause.HType.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CName)
        {
            strSQL += strWhere + "CName=N'" + SqlText.Escape(z_WhereClause.CName) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodePost)
        {
            strSQL += strWhere + "CodePost=N'" + SqlText.Escape(z_WhereClause.CodePost) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd8)
        {
            strSQL += strWhere + "Fd8=N'" + SqlText.Escape(z_WhereClause.Fd8) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_OstanCode)
        {
            strSQL += strWhere + "OstanCode='" + z_WhereClause.OstanCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeNat)
        {
            strSQL += strWhere + "CodeNat=N'" + SqlText.Escape(z_WhereClause.CodeNat) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd4)
        {
            strSQL += strWhere + "Fd4=N'" + SqlText.Escape(z_WhereClause.Fd4) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd5)
        {
            strSQL += strWhere + "Fd5=N'" + SqlText.Escape(z_WhereClause.Fd5) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd6)
        {
            strSQL += strWhere + "Fd6=N'" + SqlText.Escape(z_WhereClause.Fd6) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeEco)
        {
            strSQL += strWhere + "CodeEco=N'" + SqlText.Escape(z_WhereClause.CodeEco) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd1)
        {
            strSQL += strWhere + "Fd1=N'" + SqlText.Escape(z_WhereClause.Fd1) + "'";
            strWhere = " AND ";
        }

        // The criterion text comes from ModifyTimeText, so a DateTime criterion is compared down
        // to milliseconds.
        if (z_WhereClause.z_bool.m_LSTModify)
        {
            strSQL += strWhere + "LSTModify='" + ModifyTimeText(z_WhereClause.LSTModify) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd3)
        {
            strSQL += strWhere + "Fd3=N'" + SqlText.Escape(z_WhereClause.Fd3) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_ShahrCode)
        {
            strSQL += strWhere + "ShahrCode='" + z_WhereClause.ShahrCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd2)
        {
            strSQL += strWhere + "Fd2=N'" + SqlText.Escape(z_WhereClause.Fd2) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel)
        {
            strSQL += strWhere + "Tel=N'" + SqlText.Escape(z_WhereClause.Tel) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Email)
        {
            strSQL += strWhere + "Email=N'" + SqlText.Escape(z_WhereClause.Email) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd10)
        {
            strSQL += strWhere + "Fd10=N'" + SqlText.Escape(z_WhereClause.Fd10) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address)
        {
            strSQL += strWhere + "Address=N'" + SqlText.Escape(z_WhereClause.Address) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile1)
        {
            strSQL += strWhere + "Mobile1=N'" + SqlText.Escape(z_WhereClause.Mobile1) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_TafsiliCode)
        {
            strSQL += strWhere + "TafsiliCode='" + z_WhereClause.TafsiliCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile2)
        {
            strSQL += strWhere + "Mobile2=N'" + SqlText.Escape(z_WhereClause.Mobile2) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_MoeenCode)
        {
            strSQL += strWhere + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_KolCode)
        {
            strSQL += strWhere + "KolCode='" + z_WhereClause.KolCode.ToString() + "'";
            strWhere = " AND ";
        }

        // MyWhere is appended last and verbatim, joined with AND if any column criterion came
        // before it.
        if (z_WhereClause.z_bool.MyWhere)
        {
            strSQL += strWhere + z_WhereClause.MyWhere;
            strWhere = " AND ";
        }
            // Returns the statement without running it. The criteria flags stay set, so a later
            // SearchSQL or Update on the same object reuses them.
            return strSQL;
        }

        /// <summary>
        /// Get the Search SQL for this instance of tbl_Telephone
        /// </summary>
        public string SearchSQL()
        {
            // Builds the same WHERE clause as Delete, criterion for criterion. For the same
            // criteria state, the SELECT returns exactly the rows the matching Delete would
            // remove.
            string strWhere = " WHERE ";
            // Selects every column. With no criteria set, it returns SELECT * FROM tbl_Telephone
            // with no filter.
            string strSQL = "SELECT * FROM " + "tbl_Telephone" ;

        // Update and Delete repeat these criterion blocks in the same order. A change to one block
        // here, such as quoting or a new column, has to be made in all three methods to keep them
        // consistent.
        if (z_WhereClause.z_bool.m_ZipCode)
        {
            strSQL += strWhere + "ZipCode=N'" + SqlText.Escape(z_WhereClause.ZipCode) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile)
        {
            strSQL += strWhere + "Mobile=N'" + SqlText.Escape(z_WhereClause.Mobile) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel1)
        {
            strSQL += strWhere + "Tel1=N'" + SqlText.Escape(z_WhereClause.Tel1) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd7)
        {
            strSQL += strWhere + "Fd7=N'" + SqlText.Escape(z_WhereClause.Fd7) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd9)
        {
            strSQL += strWhere + "Fd9=N'" + SqlText.Escape(z_WhereClause.Fd9) + "'";
            strWhere = " AND ";
        }

        // For example, Where.ID = 3 and Where.HType = 1 give SELECT * FROM tbl_Telephone WHERE
        // ID='3' AND HType='1'.
        if (z_WhereClause.z_bool.m_ID)
        {
            strSQL += strWhere + "ID='" + z_WhereClause.ID.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address1)
        {
            strSQL += strWhere + "Address1=N'" + SqlText.Escape(z_WhereClause.Address1) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Other)
        {
            strSQL += strWhere + "Other=N'" + SqlText.Escape(z_WhereClause.Other) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_HType)
        {
            strSQL += strWhere + "HType='" + z_WhereClause.HType.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CName)
        {
            strSQL += strWhere + "CName=N'" + SqlText.Escape(z_WhereClause.CName) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodePost)
        {
            strSQL += strWhere + "CodePost=N'" + SqlText.Escape(z_WhereClause.CodePost) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd8)
        {
            strSQL += strWhere + "Fd8=N'" + SqlText.Escape(z_WhereClause.Fd8) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_OstanCode)
        {
            strSQL += strWhere + "OstanCode='" + z_WhereClause.OstanCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeNat)
        {
            strSQL += strWhere + "CodeNat=N'" + SqlText.Escape(z_WhereClause.CodeNat) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd4)
        {
            strSQL += strWhere + "Fd4=N'" + SqlText.Escape(z_WhereClause.Fd4) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd5)
        {
            strSQL += strWhere + "Fd5=N'" + SqlText.Escape(z_WhereClause.Fd5) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd6)
        {
            strSQL += strWhere + "Fd6=N'" + SqlText.Escape(z_WhereClause.Fd6) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_CodeEco)
        {
            strSQL += strWhere + "CodeEco=N'" + SqlText.Escape(z_WhereClause.CodeEco) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd1)
        {
            strSQL += strWhere + "Fd1=N'" + SqlText.Escape(z_WhereClause.Fd1) + "'";
            strWhere = " AND ";
        }

        // As in Delete, the modification time is matched by equality with ModifyTimeText's text.
        if (z_WhereClause.z_bool.m_LSTModify)
        {
            strSQL += strWhere + "LSTModify='" + ModifyTimeText(z_WhereClause.LSTModify) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd3)
        {
            strSQL += strWhere + "Fd3=N'" + SqlText.Escape(z_WhereClause.Fd3) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_ShahrCode)
        {
            strSQL += strWhere + "ShahrCode='" + z_WhereClause.ShahrCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd2)
        {
            strSQL += strWhere + "Fd2=N'" + SqlText.Escape(z_WhereClause.Fd2) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Tel)
        {
            strSQL += strWhere + "Tel=N'" + SqlText.Escape(z_WhereClause.Tel) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Email)
        {
            strSQL += strWhere + "Email=N'" + SqlText.Escape(z_WhereClause.Email) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Fd10)
        {
            strSQL += strWhere + "Fd10=N'" + SqlText.Escape(z_WhereClause.Fd10) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Address)
        {
            strSQL += strWhere + "Address=N'" + SqlText.Escape(z_WhereClause.Address) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile1)
        {
            strSQL += strWhere + "Mobile1=N'" + SqlText.Escape(z_WhereClause.Mobile1) + "'";
            strWhere = " AND ";
        }

        // Like every int criterion, TafsiliCode is matched only when its criteria flag is set; a
        // value of 0 alone adds no filter.
        if (z_WhereClause.z_bool.m_TafsiliCode)
        {
            strSQL += strWhere + "TafsiliCode='" + z_WhereClause.TafsiliCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_Mobile2)
        {
            strSQL += strWhere + "Mobile2=N'" + SqlText.Escape(z_WhereClause.Mobile2) + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_MoeenCode)
        {
            strSQL += strWhere + "MoeenCode='" + z_WhereClause.MoeenCode.ToString() + "'";
            strWhere = " AND ";
        }

        if (z_WhereClause.z_bool.m_KolCode)
        {
            strSQL += strWhere + "KolCode='" + z_WhereClause.KolCode.ToString() + "'";
            strWhere = " AND ";
        }

        // Free-form MyWhere text is added after the column criteria, joined with AND when any came
        // before it.
        if (z_WhereClause.z_bool.MyWhere)
        {
            strSQL += strWhere + z_WhereClause.MyWhere;
            strWhere = " AND ";
        }

            // The statement has no ORDER BY clause, so the database decides the row order.
            return strSQL;
        }
        #endregion Methods

	}
}
