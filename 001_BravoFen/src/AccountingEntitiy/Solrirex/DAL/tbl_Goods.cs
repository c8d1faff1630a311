/*
 * Builds SQL statement text for the tbl_Goods table from one goods record held in memory. Each
 * public property setter stores its value and raises a matching flag in the z_bool struct. Insert
 * and Update emit only the columns whose flags are raised, so a column never set is left out of
 * the statement rather than written as a default. Update, Delete and SearchSQL read a separate
 * tbl_Goods_Criteria object reached through Where, and turn each of its raised flags into an
 * equality test joined by AND. Text values pass through SqlText and are wrapped as N'...'
 * literals, while numbers and booleans are wrapped in plain quotes; the methods only return
 * strings and never open a connection or run them.
 */
using System;
using System.Globalization;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Data.SqlClient;


namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Holds one goods row together with its change flags and its criteria. Set properties first,
    /// configure Where if needed, then call one of the builders. Each builder reads the flags and
    /// criteria at the moment it runs, so later changes affect only later calls.
    /// </summary>
    public class tbl_Goods : BaseEntity
    {
        /// <summary>
        /// One flag per column. A flag becomes true once that column's property setter has run,
        /// even if the value written equals the old one or the type's default. All flags start
        /// false because struct fields are zero-initialized, so a fresh entity contributes no
        /// columns to Insert or Update.
        /// </summary>
        public struct IsDirty_tbl_Goods
        {
            /// <summary>
            /// Each flag is named after the backing field it guards, and the builders test these
            /// flags by name. Adding a column therefore means adding a field, a flag, a property
            /// and a branch in every builder, with both Insert passes kept in the same order.
            /// </summary>
            public bool m_Barcode;
            public bool m_UnitName_1;
            public bool m_UnitName_2;
            public bool m_OrderPoint;
            public bool m_CountNumber;
            public bool m_Equal;
            public bool m_VATPercent;
            public bool m_Code;
            public bool m_ParentID;
            public bool m_Kind;
            public bool m_GroupCode;
            public bool m_Other;
            public bool m_Country;
            public bool m_CName;
            public bool m_Price_2;
            public bool m_Price_3;
            public bool m_Price_1;
            public bool m_G_FLD4;
            public bool m_HaveChild;
            public bool m_G_FLD3;
            public bool m_Weight;
            public bool m_Acc_T;
            public bool m_Price_4;
            public bool m_FaniNum;
            public bool m_Acc_K;
            public bool m_G_FLD2;
            public bool m_Acc_M;
            public bool m_G_FLD5;
            public bool m_Price_5;
            public bool m_G_FLD1;
            public bool m_DiscontPer_BUY;
            public bool m_CashPercent;
            public bool m_PointNum;
            public bool m_AvarezPercent;
            public bool m_PhysicalAddress;
            public bool m_DiscontPer;
            public bool m_CLatin;
            public bool m_DealerPercent;
            public bool m_IsActive;
            public bool m_TaxAmount;
        }

        #region Declarations
        /// <summary>
        /// Backing fields can hold values while their flag is false, and the builders ignore such
        /// values. Reading a property therefore never tells you whether the column will be written;
        /// only the matching z_bool flag does.
        /// </summary>
        string m_Barcode;
        string m_UnitName_1;
        string m_UnitName_2;
        int m_OrderPoint;
        int m_CountNumber;
        int m_Equal;
        int m_VATPercent;
        /// <summary>
        /// Code and ParentID are doubles. The builders format them with the parameterless ToString,
        /// so a Code of 101 appears in SQL as '101'.
        /// </summary>
        double m_Code;
        double m_ParentID;
        int m_Kind;
        int m_GroupCode;
        string m_Other;
        string m_Country;
        string m_CName;
        double m_Price_2;
        double m_Price_3;
        double m_Price_1;
        string m_G_FLD4;
        /// <summary>
        /// HaveChild and IsActive are written as bool.ToString text, True or False, inside single
        /// quotes.
        /// </summary>
        bool m_HaveChild;
        string m_G_FLD3;
        int m_Weight;
        int m_Acc_T;
        double m_Price_4;
        string m_FaniNum;
        int m_Acc_K;
        string m_G_FLD2;
        int m_Acc_M;
        string m_G_FLD5;
        double m_Price_5;
        string m_G_FLD1;
        int m_DiscontPer_BUY;
        int m_CashPercent;
        int m_PointNum;
        int m_AvarezPercent;
        string m_PhysicalAddress;
        int m_DiscontPer;
        string m_CLatin;
        int m_DealerPercent;
        bool m_IsActive;
        /// <summary>
        /// TaxAmount is the only decimal field. The builders format it with the invariant culture,
        /// so 3.75m becomes '3.75'.
        /// </summary>
        decimal m_TaxAmount;
        /// <summary>
        /// Criteria object read by Update, Delete and SearchSQL for their WHERE clause. Insert
        /// never reads it.
        /// </summary>
        tbl_Goods_Criteria z_WhereClause;
        /// <summary>
        /// A public field rather than a property, so callers can set or clear single flags in
        /// place. For example, z_bool.m_Kind = false drops Kind from the next Insert or Update
        /// without changing the value. Assigning a new IsDirty_tbl_Goods clears every flag at once.
        /// </summary>
        public IsDirty_tbl_Goods z_bool;
        #endregion
        #region Constructor

        /// <summary>
        /// Creates an empty criteria object so Update, Delete and SearchSQL can read Where flags
        /// without a null check. While no criteria flag is raised, those builders produce
        /// statements with no WHERE clause.
        /// </summary>
        public tbl_Goods()
        {
            z_WhereClause = new tbl_Goods_Criteria();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Every setter raises its flag before storing the value. Assigning null to a string
        /// property still raises the flag, and the builders then write an empty N'' literal for it.
        /// </summary>
        public string Barcode
        {
            set { z_bool.m_Barcode = true; m_Barcode = value; }
            // Getters only return the field and never touch z_bool, so reading a value does not
            // mark it for writing.
            get { return m_Barcode; }
        }
        public string UnitName_1
        {
            set { z_bool.m_UnitName_1 = true; m_UnitName_1 = value; }
            get { return m_UnitName_1; }
        }
        public string UnitName_2
        {
            set { z_bool.m_UnitName_2 = true; m_UnitName_2 = value; }
            get { return m_UnitName_2; }
        }
        public int OrderPoint
        {
            set { z_bool.m_OrderPoint = true; m_OrderPoint = value; }
            get { return m_OrderPoint; }
        }
        public int CountNumber
        {
            set { z_bool.m_CountNumber = true; m_CountNumber = value; }
            get { return m_CountNumber; }
        }
        public int Equal
        {
            set { z_bool.m_Equal = true; m_Equal = value; }
            get { return m_Equal; }
        }
        public int VATPercent
        {
            set { z_bool.m_VATPercent = true; m_VATPercent = value; }
            get { return m_VATPercent; }
        }
        /// <summary>
        /// Setting Code marks it for the Insert column list and the Update SET part. To target a
        /// row by Code in Update or Delete, set Code on Where instead, because the SET and WHERE
        /// sides read different objects.
        /// </summary>
        public double Code
        {
            set { z_bool.m_Code = true; m_Code = value; }
            get { return m_Code; }
        }
        /// <summary>
        /// ParentID is a double like Code. Setting it marks it for writing even when the value is
        /// 0.
        /// </summary>
        public double ParentID
        {
            set { z_bool.m_ParentID = true; m_ParentID = value; }
            get { return m_ParentID; }
        }
        public int Kind
        {
            set { z_bool.m_Kind = true; m_Kind = value; }
            get { return m_Kind; }
        }
        public int GroupCode
        {
            set { z_bool.m_GroupCode = true; m_GroupCode = value; }
            get { return m_GroupCode; }
        }
        public string Other
        {
            set { z_bool.m_Other = true; m_Other = value; }
            get { return m_Other; }
        }
        public string Country
        {
            set { z_bool.m_Country = true; m_Country = value; }
            get { return m_Country; }
        }
        public string CName
        {
            set { z_bool.m_CName = true; m_CName = value; }
            get { return m_CName; }
        }
        public double Price_2
        {
            set { z_bool.m_Price_2 = true; m_Price_2 = value; }
            get { return m_Price_2; }
        }
        public double Price_3
        {
            set { z_bool.m_Price_3 = true; m_Price_3 = value; }
            get { return m_Price_3; }
        }
        public double Price_1
        {
            set { z_bool.m_Price_1 = true; m_Price_1 = value; }
            get { return m_Price_1; }
        }
        public string G_FLD4
        {
            set { z_bool.m_G_FLD4 = true; m_G_FLD4 = value; }
            get { return m_G_FLD4; }
        }
        public bool HaveChild
        {
            set { z_bool.m_HaveChild = true; m_HaveChild = value; }
            get { return m_HaveChild; }
        }
        public string G_FLD3
        {
            set { z_bool.m_G_FLD3 = true; m_G_FLD3 = value; }
            get { return m_G_FLD3; }
        }
        public int Weight
        {
            set { z_bool.m_Weight = true; m_Weight = value; }
            get { return m_Weight; }
        }
        public int Acc_T
        {
            set { z_bool.m_Acc_T = true; m_Acc_T = value; }
            get { return m_Acc_T; }
        }
        public double Price_4
        {
            set { z_bool.m_Price_4 = true; m_Price_4 = value; }
            get { return m_Price_4; }
        }
        /// <summary>
        /// FaniNum is a string, so it is written as an N'' literal and any leading zeros in it
        /// reach the SQL unchanged.
        /// </summary>
        public string FaniNum
        {
            set { z_bool.m_FaniNum = true; m_FaniNum = value; }
            get { return m_FaniNum; }
        }
        public int Acc_K
        {
            set { z_bool.m_Acc_K = true; m_Acc_K = value; }
            get { return m_Acc_K; }
        }
        public string G_FLD2
        {
            set { z_bool.m_G_FLD2 = true; m_G_FLD2 = value; }
            get { return m_G_FLD2; }
        }
        public int Acc_M
        {
            set { z_bool.m_Acc_M = true; m_Acc_M = value; }
            get { return m_Acc_M; }
        }
        public string G_FLD5
        {
            set { z_bool.m_G_FLD5 = true; m_G_FLD5 = value; }
            get { return m_G_FLD5; }
        }
        public double Price_5
        {
            set { z_bool.m_Price_5 = true; m_Price_5 = value; }
            get { return m_Price_5; }
        }
        public string G_FLD1
        {
            set { z_bool.m_G_FLD1 = true; m_G_FLD1 = value; }
            get { return m_G_FLD1; }
        }
        public int DiscontPer_BUY
        {
            set { z_bool.m_DiscontPer_BUY = true; m_DiscontPer_BUY = value; }
            get { return m_DiscontPer_BUY; }
        }
        public int CashPercent
        {
            set { z_bool.m_CashPercent = true; m_CashPercent = value; }
            get { return m_CashPercent; }
        }
        public int PointNum
        {
            set { z_bool.m_PointNum = true; m_PointNum = value; }
            get { return m_PointNum; }
        }
        public int AvarezPercent
        {
            set { z_bool.m_AvarezPercent = true; m_AvarezPercent = value; }
            get { return m_AvarezPercent; }
        }
        /// <summary>
        /// Declared between AvarezPercent and PhysicalAddress. That is also the position TaxAmount
        /// takes in every builder, although among the fields it comes last.
        /// </summary>
        public decimal TaxAmount
        {
            set { z_bool.m_TaxAmount = true; m_TaxAmount = value; }
            get { return m_TaxAmount; }
        }
        public string PhysicalAddress
        {
            set { z_bool.m_PhysicalAddress = true; m_PhysicalAddress = value; }
            get { return m_PhysicalAddress; }
        }
        public int DiscontPer
        {
            set { z_bool.m_DiscontPer = true; m_DiscontPer = value; }
            get { return m_DiscontPer; }
        }
        public string CLatin
        {
            set { z_bool.m_CLatin = true; m_CLatin = value; }
            get { return m_CLatin; }
        }
        public int DealerPercent
        {
            set { z_bool.m_DealerPercent = true; m_DealerPercent = value; }
            get { return m_DealerPercent; }
        }
        /// <summary>
        /// IsActive starts false but is not written until its setter runs. An Insert that never
        /// sets it leaves the column out of the statement, so the stored value is whatever the
        /// table assigns.
        /// </summary>
        public bool IsActive
        {
            set { z_bool.m_IsActive = true; m_IsActive = value; }
            get { return m_IsActive; }
        }
        /// <summary>
        /// The setter stores the given object as is. Setting it to null makes Update, Delete and
        /// SearchSQL throw NullReferenceException at their first criteria check. Replacing it
        /// discards any criteria set on the previous object.
        /// </summary>
        public tbl_Goods_Criteria Where
        {
            set { z_WhereClause = value; }
            get { return z_WhereClause; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Doubles each apostrophe so a value can sit inside a single-quoted SQL literal: it's
        /// becomes it''s and is emitted as N'it''s'. Null is passed through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            // When null is returned, C# string concatenation treats it as empty, so the caller
            // writes N'' rather than SQL NULL.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an INSERT in two passes over the same flags: the first lists column names and the
        /// second lists values. Both passes test the flags in the same order, which keeps the nth
        /// value under the nth column; reordering one pass without the other would shift values
        /// into the wrong columns. With Barcode 123 and Kind 2 set, the result is INSERT INTO
        /// tbl_Goods ( Barcode , Kind) VALUES (N'123' , '2').
        /// </summary>
        public string Insert()
        {
            // Comma holds the separator for the next item. It is empty before the first column and
            // becomes ' , ' once any column is written, so no leading comma appears.
            string Comma = "";
            // With no flag raised, the method still returns INSERT INTO tbl_Goods ( ) VALUES (),
            // because the fixed parts are always appended.
            string sql = "" + "INSERT INTO tbl_Goods ( ";
            // Each branch appends a column only when its property has been set since the entity
            // was created or its flag was last cleared.
            if (z_bool.m_Barcode)
            {
                sql += Comma + "Barcode";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_1)
            {
                sql += Comma + "UnitName_1";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_2)
            {
                sql += Comma + "UnitName_2";
                Comma = " , ";
            }
            if (z_bool.m_OrderPoint)
            {
                sql += Comma + "OrderPoint";
                Comma = " , ";
            }
            if (z_bool.m_CountNumber)
            {
                sql += Comma + "CountNumber";
                Comma = " , ";
            }
            if (z_bool.m_Equal)
            {
                sql += Comma + "Equal";
                Comma = " , ";
            }
            if (z_bool.m_VATPercent)
            {
                sql += Comma + "VATPercent";
                Comma = " , ";
            }
            if (z_bool.m_Code)
            {
                sql += Comma + "Code";
                Comma = " , ";
            }
            if (z_bool.m_ParentID)
            {
                sql += Comma + "ParentID";
                Comma = " , ";
            }
            if (z_bool.m_Kind)
            {
                sql += Comma + "Kind";
                Comma = " , ";
            }
            if (z_bool.m_GroupCode)
            {
                sql += Comma + "GroupCode";
                Comma = " , ";
            }
            if (z_bool.m_Other)
            {
                sql += Comma + "Other";
                Comma = " , ";
            }
            if (z_bool.m_Country)
            {
                sql += Comma + "Country";
                Comma = " , ";
            }
            if (z_bool.m_CName)
            {
                sql += Comma + "CName";
                Comma = " , ";
            }
            if (z_bool.m_Price_2)
            {
                sql += Comma + "Price_2";
                Comma = " , ";
            }
            if (z_bool.m_Price_3)
            {
                sql += Comma + "Price_3";
                Comma = " , ";
            }
            if (z_bool.m_Price_1)
            {
                sql += Comma + "Price_1";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD4)
            {
                sql += Comma + "G_FLD4";
                Comma = " , ";
            }
            // HaveChild sits between G_FLD4 and G_FLD3 here. This mixed order is the same in every
            // builder and differs from the declaration order of the fields.
            if (z_bool.m_HaveChild)
            {
                sql += Comma + "HaveChild";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD3)
            {
                sql += Comma + "G_FLD3";
                Comma = " , ";
            }
            if (z_bool.m_Weight)
            {
                sql += Comma + "Weight";
                Comma = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                sql += Comma + "Acc_T";
                Comma = " , ";
            }
            if (z_bool.m_Price_4)
            {
                sql += Comma + "Price_4";
                Comma = " , ";
            }
            if (z_bool.m_FaniNum)
            {
                sql += Comma + "FaniNum";
                Comma = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                sql += Comma + "Acc_K";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD2)
            {
                sql += Comma + "G_FLD2";
                Comma = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                sql += Comma + "Acc_M";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD5)
            {
                sql += Comma + "G_FLD5";
                Comma = " , ";
            }
            if (z_bool.m_Price_5)
            {
                sql += Comma + "Price_5";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD1)
            {
                sql += Comma + "G_FLD1";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "DiscontPer_BUY";
                Comma = " , ";
            }
            if (z_bool.m_CashPercent)
            {
                sql += Comma + "CashPercent";
                Comma = " , ";
            }
            if (z_bool.m_PointNum)
            {
                sql += Comma + "PointNum";
                Comma = " , ";
            }
            if (z_bool.m_AvarezPercent)
            {
                sql += Comma + "AvarezPercent";
                Comma = " , ";
            }
            // TaxAmount is listed after AvarezPercent in this pass. Its value branch sits at the
            // same position in the value pass below.
            if (z_bool.m_TaxAmount)
            {
                sql += Comma + "TaxAmount";
                Comma = " , ";
            }
            if (z_bool.m_PhysicalAddress)
            {
                sql += Comma + "PhysicalAddress";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer)
            {
                sql += Comma + "DiscontPer";
                Comma = " , ";
            }
            if (z_bool.m_CLatin)
            {
                sql += Comma + "CLatin";
                Comma = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                sql += Comma + "DealerPercent";
                Comma = " , ";
            }
            // IsActive is the last column tested. Whatever order is used here must be repeated in
            // the value pass.
            if (z_bool.m_IsActive)
            {
                sql += Comma + "IsActive";
                Comma = " , ";
            }
            // Closes the column list and opens the value list.
            sql += ") VALUES (";
            // This reset is required. Comma still holds ' , ' from the column pass and would
            // otherwise put a comma before the first value.
            Comma = "";
            // The value pass repeats the flag tests in exactly the column-pass order.
            if (z_bool.m_Barcode)
            {
                // String columns are written as N-prefixed literals, SQL Server's Unicode form,
                // after SqlText doubles any embedded apostrophes.
                sql += Comma + "N'" + SqlText(m_Barcode) + "'";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_1)
            {
                sql += Comma + "N'" + SqlText(m_UnitName_1) + "'";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_2)
            {
                sql += Comma + "N'" + SqlText(m_UnitName_2) + "'";
                Comma = " , ";
            }
            if (z_bool.m_OrderPoint)
            {
                // Integer columns are quoted too, so 15 is emitted as '15'. Converting that text
                // to the column type is left to the database.
                sql += Comma + "'" + m_OrderPoint.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CountNumber)
            {
                sql += Comma + "'" + m_CountNumber.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Equal)
            {
                sql += Comma + "'" + m_Equal.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_VATPercent)
            {
                sql += Comma + "'" + m_VATPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Code)
            {
                // Code and ParentID use the parameterless double ToString, so whole numbers such
                // as 101 come out as '101'.
                sql += Comma + "'" + m_Code.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_ParentID)
            {
                sql += Comma + "'" + m_ParentID.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Kind)
            {
                sql += Comma + "'" + m_Kind.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_GroupCode)
            {
                sql += Comma + "'" + m_GroupCode.ToString() + "'";
                Comma = " , ";
            }
            // Other, Country and CName go through SqlText. An empty string gives N'', and the text
            // it's gives N'it''s'.
            if (z_bool.m_Other)
            {
                sql += Comma + "N'" + SqlText(m_Other) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Country)
            {
                sql += Comma + "N'" + SqlText(m_Country) + "'";
                Comma = " , ";
            }
            if (z_bool.m_CName)
            {
                sql += Comma + "N'" + SqlText(m_CName) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_2)
            {
                // Prices use the invariant culture, so the decimal separator is always a dot. For
                // example, 1234.5 becomes '1234.5' even where the local culture writes 1234,5.
                sql += Comma + "'" + m_Price_2.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_3)
            {
                sql += Comma + "'" + m_Price_3.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_1)
            {
                sql += Comma + "'" + m_Price_1.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD4)
            {
                sql += Comma + "N'" + SqlText(m_G_FLD4) + "'";
                Comma = " , ";
            }
            if (z_bool.m_HaveChild)
            {
                // bool.ToString gives True or False, so HaveChild is sent as 'True' or 'False'.
                sql += Comma + "'" + m_HaveChild.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD3)
            {
                sql += Comma + "N'" + SqlText(m_G_FLD3) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Weight)
            {
                // Weight is an int, so only whole weights pass through this class; 3 is written as
                // '3'.
                sql += Comma + "'" + m_Weight.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                sql += Comma + "'" + m_Acc_T.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_4)
            {
                sql += Comma + "'" + m_Price_4.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_FaniNum)
            {
                sql += Comma + "N'" + SqlText(m_FaniNum) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                sql += Comma + "'" + m_Acc_K.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD2)
            {
                sql += Comma + "N'" + SqlText(m_G_FLD2) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                sql += Comma + "'" + m_Acc_M.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD5)
            {
                sql += Comma + "N'" + SqlText(m_G_FLD5) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_5)
            {
                sql += Comma + "'" + m_Price_5.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD1)
            {
                sql += Comma + "N'" + SqlText(m_G_FLD1) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "'" + m_DiscontPer_BUY.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CashPercent)
            {
                sql += Comma + "'" + m_CashPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_PointNum)
            {
                sql += Comma + "'" + m_PointNum.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_AvarezPercent)
            {
                sql += Comma + "'" + m_AvarezPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_TaxAmount)
            {
                // TaxAmount uses decimal ToString with the invariant culture. The decimal keeps
                // its scale, so 12.50m is written as '12.50'.
                sql += Comma + "'" + m_TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_PhysicalAddress)
            {
                sql += Comma + "N'" + SqlText(m_PhysicalAddress) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer)
            {
                sql += Comma + "'" + m_DiscontPer.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CLatin)
            {
                sql += Comma + "N'" + SqlText(m_CLatin) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                sql += Comma + "'" + m_DealerPercent.ToString() + "'";
                Comma = " , ";
            }
            // IsActive is the last value, so the closing parenthesis follows it directly.
            if (z_bool.m_IsActive)
            {
                sql += Comma + "'" + m_IsActive.ToString() + "'";
                Comma = " , ";
            }
            // Closes the value list. No trailing semicolon is added.
            sql += ")";

            // Only the text is returned and the flags stay raised, so a second call on the same
            // instance yields the same column set.
            return sql;
        }

        /// <summary>
        /// Builds an UPDATE whose SET part comes from this entity's raised flags and whose WHERE
        /// part comes from the criteria in Where. The two sides are independent, so a column may
        /// appear in both. For example, Kind set to 3 here and Kind 2 on Where gives UPDATE
        /// tbl_Goods SET Kind='3' WHERE Kind='2'.
        /// </summary>
        public string Update()
        {
            // Comma is the SET separator here, becoming ' , ' after the first assignment. The same
            // variable is reused for the WHERE part below.
            string Comma = "";
            // With no entity flag raised, nothing follows SET. The result is then the fixed prefix
            // plus whatever WHERE text the criteria add.
            string sql = "" + "UPDATE tbl_Goods SET ";
            if (z_bool.m_Barcode)
            {
                // Each assignment uses the same literal format as Insert: N'...' through SqlText
                // for text, and plain quotes for numbers and booleans.
                sql += Comma + "Barcode=N'" + SqlText(m_Barcode) + "'";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_1)
            {
                sql += Comma + "UnitName_1=N'" + SqlText(m_UnitName_1) + "'";
                Comma = " , ";
            }
            if (z_bool.m_UnitName_2)
            {
                sql += Comma + "UnitName_2=N'" + SqlText(m_UnitName_2) + "'";
                Comma = " , ";
            }
            if (z_bool.m_OrderPoint)
            {
                sql += Comma + "OrderPoint='" + m_OrderPoint.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CountNumber)
            {
                sql += Comma + "CountNumber='" + m_CountNumber.ToString() + "'";
                Comma = " , ";
            }
            // The property name is used verbatim as the column name, so Equal set to 4 adds
            // Equal='4'.
            if (z_bool.m_Equal)
            {
                sql += Comma + "Equal='" + m_Equal.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_VATPercent)
            {
                sql += Comma + "VATPercent='" + m_VATPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Code)
            {
                sql += Comma + "Code='" + m_Code.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_ParentID)
            {
                sql += Comma + "ParentID='" + m_ParentID.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Kind)
            {
                sql += Comma + "Kind='" + m_Kind.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_GroupCode)
            {
                sql += Comma + "GroupCode='" + m_GroupCode.ToString() + "'";
                Comma = " , ";
            }
            // Assigning Other to null still raises its flag. The update then writes Other=N''
            // instead of leaving the column unchanged.
            if (z_bool.m_Other)
            {
                sql += Comma + "Other=N'" + SqlText(m_Other) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Country)
            {
                sql += Comma + "Country=N'" + SqlText(m_Country) + "'";
                Comma = " , ";
            }
            if (z_bool.m_CName)
            {
                sql += Comma + "CName=N'" + SqlText(m_CName) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_2)
            {
                // Invariant formatting keeps the dot, so Price_2 = 9.75 is written as
                // Price_2='9.75'.
                sql += Comma + "Price_2='" + m_Price_2.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_3)
            {
                sql += Comma + "Price_3='" + m_Price_3.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_1)
            {
                sql += Comma + "Price_1='" + m_Price_1.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD4)
            {
                sql += Comma + "G_FLD4=N'" + SqlText(m_G_FLD4) + "'";
                Comma = " , ";
            }
            if (z_bool.m_HaveChild)
            {
                sql += Comma + "HaveChild='" + m_HaveChild.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD3)
            {
                sql += Comma + "G_FLD3=N'" + SqlText(m_G_FLD3) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Weight)
            {
                sql += Comma + "Weight='" + m_Weight.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                sql += Comma + "Acc_T='" + m_Acc_T.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_Price_4)
            {
                sql += Comma + "Price_4='" + m_Price_4.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_FaniNum)
            {
                sql += Comma + "FaniNum=N'" + SqlText(m_FaniNum) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                sql += Comma + "Acc_K='" + m_Acc_K.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD2)
            {
                sql += Comma + "G_FLD2=N'" + SqlText(m_G_FLD2) + "'";
                Comma = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                sql += Comma + "Acc_M='" + m_Acc_M.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD5)
            {
                sql += Comma + "G_FLD5=N'" + SqlText(m_G_FLD5) + "'";
                Comma = " , ";
            }
            // Price_5 follows G_FLD5 in this sequence. Each Price_n is formatted the same way
            // regardless of its index.
            if (z_bool.m_Price_5)
            {
                sql += Comma + "Price_5='" + m_Price_5.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_G_FLD1)
            {
                sql += Comma + "G_FLD1=N'" + SqlText(m_G_FLD1) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "DiscontPer_BUY='" + m_DiscontPer_BUY.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CashPercent)
            {
                sql += Comma + "CashPercent='" + m_CashPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_PointNum)
            {
                sql += Comma + "PointNum='" + m_PointNum.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_AvarezPercent)
            {
                sql += Comma + "AvarezPercent='" + m_AvarezPercent.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_TaxAmount)
            {
                sql += Comma + "TaxAmount='" + m_TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " , ";
            }
            if (z_bool.m_PhysicalAddress)
            {
                sql += Comma + "PhysicalAddress=N'" + SqlText(m_PhysicalAddress) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DiscontPer)
            {
                sql += Comma + "DiscontPer='" + m_DiscontPer.ToString() + "'";
                Comma = " , ";
            }
            if (z_bool.m_CLatin)
            {
                sql += Comma + "CLatin=N'" + SqlText(m_CLatin) + "'";
                Comma = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                sql += Comma + "DealerPercent='" + m_DealerPercent.ToString() + "'";
                Comma = " , ";
            }
            // IsActive is the last SET item. Comma is replaced right after it, so the ' , ' it
            // leaves behind is never used.
            if (z_bool.m_IsActive)
            {
                sql += Comma + "IsActive='" + m_IsActive.ToString() + "'";
                Comma = " , ";
            }
            // Switching Comma to ' WHERE ' makes the first raised criterion open the clause, and
            // later ones join with ' AND '. If no criterion is raised, the WHERE keyword is never
            // written and the statement carries no row filter.
            Comma = " WHERE ";
            // Criteria flags are read from the object held in z_WhereClause. Its z_bool uses the
            // same flag names as this class.
            if (z_WhereClause.z_bool.m_Barcode)
            {
                // Each criterion is an exact equality test. There is no LIKE, range or OR form
                // among the column tests, so other comparisons must go through MyWhere.
                sql += Comma + "Barcode=N'" + SqlText(z_WhereClause.Barcode) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_1)
            {
                sql += Comma + "UnitName_1=N'" + SqlText(z_WhereClause.UnitName_1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_2)
            {
                sql += Comma + "UnitName_2=N'" + SqlText(z_WhereClause.UnitName_2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_OrderPoint)
            {
                // Numeric criteria use the same quoting as the SET part. An OrderPoint of 0 is
                // matched as OrderPoint='0', so a zero filters only when its flag is raised.
                sql += Comma + "OrderPoint='" + z_WhereClause.OrderPoint.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CountNumber)
            {
                sql += Comma + "CountNumber='" + z_WhereClause.CountNumber.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Equal)
            {
                sql += Comma + "Equal='" + z_WhereClause.Equal.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_VATPercent)
            {
                sql += Comma + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Code)
            {
                sql += Comma + "Code='" + z_WhereClause.Code.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ParentID)
            {
                sql += Comma + "ParentID='" + z_WhereClause.ParentID.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Kind)
            {
                sql += Comma + "Kind='" + z_WhereClause.Kind.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_GroupCode)
            {
                sql += Comma + "GroupCode='" + z_WhereClause.GroupCode.ToString() + "'";
                Comma = " AND ";
            }
            // Text criteria go through SqlText as well, so a criterion containing an apostrophe
            // stays inside its literal: it's becomes Other=N'it''s'.
            if (z_WhereClause.z_bool.m_Other)
            {
                sql += Comma + "Other=N'" + SqlText(z_WhereClause.Other) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Country)
            {
                sql += Comma + "Country=N'" + SqlText(z_WhereClause.Country) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                sql += Comma + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_2)
            {
                // Price criteria are invariant-formatted like the written values, so the text
                // compared is 9.75, not 9,75.
                sql += Comma + "Price_2='" + z_WhereClause.Price_2.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_3)
            {
                sql += Comma + "Price_3='" + z_WhereClause.Price_3.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_1)
            {
                sql += Comma + "Price_1='" + z_WhereClause.Price_1.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD4)
            {
                sql += Comma + "G_FLD4=N'" + SqlText(z_WhereClause.G_FLD4) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_HaveChild)
            {
                sql += Comma + "HaveChild='" + z_WhereClause.HaveChild.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD3)
            {
                sql += Comma + "G_FLD3=N'" + SqlText(z_WhereClause.G_FLD3) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Weight)
            {
                sql += Comma + "Weight='" + z_WhereClause.Weight.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                sql += Comma + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_4)
            {
                sql += Comma + "Price_4='" + z_WhereClause.Price_4.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            // FaniNum is matched as text. Its characters, including leading zeros, reach the
            // comparison as given.
            if (z_WhereClause.z_bool.m_FaniNum)
            {
                sql += Comma + "FaniNum=N'" + SqlText(z_WhereClause.FaniNum) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                sql += Comma + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD2)
            {
                sql += Comma + "G_FLD2=N'" + SqlText(z_WhereClause.G_FLD2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                sql += Comma + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD5)
            {
                sql += Comma + "G_FLD5=N'" + SqlText(z_WhereClause.G_FLD5) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_5)
            {
                sql += Comma + "Price_5='" + z_WhereClause.Price_5.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD1)
            {
                sql += Comma + "G_FLD1=N'" + SqlText(z_WhereClause.G_FLD1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "DiscontPer_BUY='" + z_WhereClause.DiscontPer_BUY.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CashPercent)
            {
                sql += Comma + "CashPercent='" + z_WhereClause.CashPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PointNum)
            {
                sql += Comma + "PointNum='" + z_WhereClause.PointNum.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_AvarezPercent)
            {
                sql += Comma + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TaxAmount)
            {
                // TaxAmount criteria keep the decimal's scale, so 5.0m is matched as
                // TaxAmount='5.0'.
                sql += Comma + "TaxAmount='" + z_WhereClause.TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PhysicalAddress)
            {
                sql += Comma + "PhysicalAddress=N'" + SqlText(z_WhereClause.PhysicalAddress) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer)
            {
                sql += Comma + "DiscontPer='" + z_WhereClause.DiscontPer.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CLatin)
            {
                sql += Comma + "CLatin=N'" + SqlText(z_WhereClause.CLatin) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                sql += Comma + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsActive)
            {
                // IsActive criteria compare against the text 'True' or 'False'.
                sql += Comma + "IsActive='" + z_WhereClause.IsActive.ToString() + "'";
                Comma = " AND ";
            }
            // MyWhere is tested as a flag on the criteria's z_bool and read as text from the
            // criteria itself. The text is appended exactly as given, with no quoting or SqlText,
            // after every column test.
            if (z_WhereClause.z_bool.MyWhere)
            {
                // Because it is joined with AND, MyWhere narrows the column tests rather than
                // replacing them. With Barcode 123 and MyWhere Kind>2, the tail is WHERE
                // Barcode=N'123' AND Kind>2.
                sql += Comma + z_WhereClause.MyWhere;
                Comma = " AND ";
            }
            // The result ends with the last criterion or, when there is none, with the last SET
            // item.
            return sql;
        }

        /// <summary>
        /// Builds a DELETE for tbl_Goods from the criteria in Where alone; entity values and their
        /// flags play no part. The WHERE assembly is the same sequence of tests as in Update and
        /// SearchSQL, so one criteria object gives the same filter for all three.
        /// </summary>
        public string Delete()
        {
            // Comma starts as ' WHERE ' because no SET part precedes it, so the first raised
            // criterion opens the clause.
            string Comma = " WHERE ";
            // With no criterion raised, the method returns DELETE FROM tbl_Goods unchanged, a
            // statement that applies to every row in the table.
            string sql = "" + "DELETE FROM tbl_Goods";
            // With Barcode 123 and Kind 2 on Where, the result is DELETE FROM tbl_Goods WHERE
            // Barcode=N'123' AND Kind='2'.
            if (z_WhereClause.z_bool.m_Barcode)
            {
                sql += Comma + "Barcode=N'" + SqlText(z_WhereClause.Barcode) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_1)
            {
                sql += Comma + "UnitName_1=N'" + SqlText(z_WhereClause.UnitName_1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_2)
            {
                sql += Comma + "UnitName_2=N'" + SqlText(z_WhereClause.UnitName_2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_OrderPoint)
            {
                sql += Comma + "OrderPoint='" + z_WhereClause.OrderPoint.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CountNumber)
            {
                sql += Comma + "CountNumber='" + z_WhereClause.CountNumber.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Equal)
            {
                sql += Comma + "Equal='" + z_WhereClause.Equal.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_VATPercent)
            {
                sql += Comma + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Code)
            {
                // Code criteria use the parameterless double ToString, as in the SET part of
                // Update.
                sql += Comma + "Code='" + z_WhereClause.Code.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ParentID)
            {
                sql += Comma + "ParentID='" + z_WhereClause.ParentID.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Kind)
            {
                sql += Comma + "Kind='" + z_WhereClause.Kind.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_GroupCode)
            {
                sql += Comma + "GroupCode='" + z_WhereClause.GroupCode.ToString() + "'";
                Comma = " AND ";
            }
            // A null text criterion is written as N'', so it matches rows holding an empty string,
            // not rows where the column is NULL.
            if (z_WhereClause.z_bool.m_Other)
            {
                sql += Comma + "Other=N'" + SqlText(z_WhereClause.Other) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Country)
            {
                sql += Comma + "Country=N'" + SqlText(z_WhereClause.Country) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                sql += Comma + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_2)
            {
                sql += Comma + "Price_2='" + z_WhereClause.Price_2.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_3)
            {
                sql += Comma + "Price_3='" + z_WhereClause.Price_3.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_1)
            {
                sql += Comma + "Price_1='" + z_WhereClause.Price_1.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD4)
            {
                sql += Comma + "G_FLD4=N'" + SqlText(z_WhereClause.G_FLD4) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_HaveChild)
            {
                sql += Comma + "HaveChild='" + z_WhereClause.HaveChild.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD3)
            {
                sql += Comma + "G_FLD3=N'" + SqlText(z_WhereClause.G_FLD3) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Weight)
            {
                sql += Comma + "Weight='" + z_WhereClause.Weight.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                sql += Comma + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_4)
            {
                sql += Comma + "Price_4='" + z_WhereClause.Price_4.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_FaniNum)
            {
                sql += Comma + "FaniNum=N'" + SqlText(z_WhereClause.FaniNum) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                sql += Comma + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD2)
            {
                sql += Comma + "G_FLD2=N'" + SqlText(z_WhereClause.G_FLD2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                sql += Comma + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD5)
            {
                sql += Comma + "G_FLD5=N'" + SqlText(z_WhereClause.G_FLD5) + "'";
                Comma = " AND ";
            }
            // Price criteria go through the invariant culture, so 0.5 is always matched as
            // Price_5='0.5'.
            if (z_WhereClause.z_bool.m_Price_5)
            {
                sql += Comma + "Price_5='" + z_WhereClause.Price_5.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD1)
            {
                sql += Comma + "G_FLD1=N'" + SqlText(z_WhereClause.G_FLD1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "DiscontPer_BUY='" + z_WhereClause.DiscontPer_BUY.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CashPercent)
            {
                sql += Comma + "CashPercent='" + z_WhereClause.CashPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PointNum)
            {
                sql += Comma + "PointNum='" + z_WhereClause.PointNum.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_AvarezPercent)
            {
                sql += Comma + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TaxAmount)
            {
                // TaxAmount is tested after AvarezPercent here as well, the same position it takes
                // in Insert and Update.
                sql += Comma + "TaxAmount='" + z_WhereClause.TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PhysicalAddress)
            {
                sql += Comma + "PhysicalAddress=N'" + SqlText(z_WhereClause.PhysicalAddress) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer)
            {
                sql += Comma + "DiscontPer='" + z_WhereClause.DiscontPer.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CLatin)
            {
                sql += Comma + "CLatin=N'" + SqlText(z_WhereClause.CLatin) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                sql += Comma + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                Comma = " AND ";
            }
            // With the IsActive flag raised and the value false, the filter adds IsActive='False',
            // so inactive rows can be targeted. An unraised flag leaves IsActive out of the filter
            // entirely.
            if (z_WhereClause.z_bool.m_IsActive)
            {
                sql += Comma + "IsActive='" + z_WhereClause.IsActive.ToString() + "'";
                Comma = " AND ";
            }
            // MyWhere is appended last and unmodified. It is joined by AND if any column test came
            // before it, or opens the clause with WHERE if none did.
            if (z_WhereClause.z_bool.MyWhere)
            {
                sql += Comma + z_WhereClause.MyWhere;
                Comma = " AND ";
            }
            // Returns the DELETE text without running it.
            return sql;
        }

        /// <summary>
        /// Builds a SELECT * over tbl_Goods filtered by the criteria in Where, using the same tests
        /// and order as Delete. Only the leading verb differs, so the same criteria produce the
        /// same filter in both statements.
        /// </summary>
        public string SearchSQL()
        {
            // As in Delete, ' WHERE ' is written only before the first raised criterion.
            string Comma = " WHERE ";
            // SELECT * returns every column of tbl_Goods, whatever flags are raised on this
            // entity. With no criteria, the statement is SELECT * FROM tbl_Goods and matches all
            // rows.
            string sql = "" + "SELECT * FROM tbl_Goods";
            if (z_WhereClause.z_bool.m_Barcode)
            {
                sql += Comma + "Barcode=N'" + SqlText(z_WhereClause.Barcode) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_1)
            {
                sql += Comma + "UnitName_1=N'" + SqlText(z_WhereClause.UnitName_1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_UnitName_2)
            {
                sql += Comma + "UnitName_2=N'" + SqlText(z_WhereClause.UnitName_2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_OrderPoint)
            {
                sql += Comma + "OrderPoint='" + z_WhereClause.OrderPoint.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CountNumber)
            {
                sql += Comma + "CountNumber='" + z_WhereClause.CountNumber.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Equal)
            {
                sql += Comma + "Equal='" + z_WhereClause.Equal.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_VATPercent)
            {
                sql += Comma + "VATPercent='" + z_WhereClause.VATPercent.ToString() + "'";
                Comma = " AND ";
            }
            // Code and ParentID criteria take the parameterless double ToString, so a ParentID of
            // 7 adds ParentID='7'.
            if (z_WhereClause.z_bool.m_Code)
            {
                sql += Comma + "Code='" + z_WhereClause.Code.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_ParentID)
            {
                sql += Comma + "ParentID='" + z_WhereClause.ParentID.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Kind)
            {
                sql += Comma + "Kind='" + z_WhereClause.Kind.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_GroupCode)
            {
                sql += Comma + "GroupCode='" + z_WhereClause.GroupCode.ToString() + "'";
                Comma = " AND ";
            }
            // Other is compared as an N'' literal after SqlText, exactly as in Update and Delete,
            // so one criteria value yields identical text in all three.
            if (z_WhereClause.z_bool.m_Other)
            {
                sql += Comma + "Other=N'" + SqlText(z_WhereClause.Other) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Country)
            {
                sql += Comma + "Country=N'" + SqlText(z_WhereClause.Country) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CName)
            {
                sql += Comma + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_2)
            {
                sql += Comma + "Price_2='" + z_WhereClause.Price_2.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_3)
            {
                sql += Comma + "Price_3='" + z_WhereClause.Price_3.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_1)
            {
                sql += Comma + "Price_1='" + z_WhereClause.Price_1.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD4)
            {
                sql += Comma + "G_FLD4=N'" + SqlText(z_WhereClause.G_FLD4) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_HaveChild)
            {
                // HaveChild criteria add HaveChild='True' or HaveChild='False'. The flag decides
                // whether the test appears at all, so a false value still filters when its flag is
                // raised.
                sql += Comma + "HaveChild='" + z_WhereClause.HaveChild.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD3)
            {
                sql += Comma + "G_FLD3=N'" + SqlText(z_WhereClause.G_FLD3) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Weight)
            {
                sql += Comma + "Weight='" + z_WhereClause.Weight.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                sql += Comma + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price_4)
            {
                sql += Comma + "Price_4='" + z_WhereClause.Price_4.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_FaniNum)
            {
                sql += Comma + "FaniNum=N'" + SqlText(z_WhereClause.FaniNum) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                sql += Comma + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD2)
            {
                sql += Comma + "G_FLD2=N'" + SqlText(z_WhereClause.G_FLD2) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                sql += Comma + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD5)
            {
                sql += Comma + "G_FLD5=N'" + SqlText(z_WhereClause.G_FLD5) + "'";
                Comma = " AND ";
            }
            // Price_5 uses the same invariant formatting in the search as in the other builders.
            if (z_WhereClause.z_bool.m_Price_5)
            {
                sql += Comma + "Price_5='" + z_WhereClause.Price_5.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_G_FLD1)
            {
                sql += Comma + "G_FLD1=N'" + SqlText(z_WhereClause.G_FLD1) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer_BUY)
            {
                sql += Comma + "DiscontPer_BUY='" + z_WhereClause.DiscontPer_BUY.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CashPercent)
            {
                sql += Comma + "CashPercent='" + z_WhereClause.CashPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PointNum)
            {
                sql += Comma + "PointNum='" + z_WhereClause.PointNum.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_AvarezPercent)
            {
                sql += Comma + "AvarezPercent='" + z_WhereClause.AvarezPercent.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_TaxAmount)
            {
                sql += Comma + "TaxAmount='" + z_WhereClause.TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_PhysicalAddress)
            {
                sql += Comma + "PhysicalAddress=N'" + SqlText(z_WhereClause.PhysicalAddress) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DiscontPer)
            {
                sql += Comma + "DiscontPer='" + z_WhereClause.DiscontPer.ToString() + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_CLatin)
            {
                sql += Comma + "CLatin=N'" + SqlText(z_WhereClause.CLatin) + "'";
                Comma = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                sql += Comma + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                Comma = " AND ";
            }
            // IsActive is the last column test before the free-form MyWhere text.
            if (z_WhereClause.z_bool.m_IsActive)
            {
                sql += Comma + "IsActive='" + z_WhereClause.IsActive.ToString() + "'";
                Comma = " AND ";
            }
            // Free text from MyWhere closes the filter and comes after all column equalities.
            if (z_WhereClause.z_bool.MyWhere)
            {
                sql += Comma + z_WhereClause.MyWhere;
                Comma = " AND ";
            }
            // Returns the SELECT text; nothing here opens a connection or runs it.
            return sql;
        }

        #endregion
    }
}
