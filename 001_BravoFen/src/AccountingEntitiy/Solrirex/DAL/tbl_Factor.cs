/*
 * Maps one row of the tbl_Factor table onto an object and turns it into SQL text for insert,
 * update, delete and select. Each property setter records in the shared z_bool struct that its
 * column was assigned, and Insert and Update emit only the marked columns, always in one fixed
 * order. Update, Delete and SearchSQL take their WHERE conditions from the tbl_Factor_Criteria
 * object held in Where, using that object's own flags and its MyWhere text, all joined with AND.
 * Strings are written as N'...' literals with their quotes doubled by Sql, and numbers as quoted
 * text, with double and decimal values in invariant culture. The methods only return strings and
 * never run them.
 */
using System;
using System.Globalization;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Holds one tbl_Factor row in private backing fields behind public properties, plus a
    /// dirty-flag struct and a criteria object. The builder methods read the backing fields and
    /// flags directly, so the properties are the only route that both stores a value and marks it
    /// for output.
    /// </summary>
    public class tbl_Factor : BaseEntity
    {

        /// <summary>
        /// Holds one bool per column, set to true once that column's property setter has run.
        /// Because this is a struct stored in the z_bool field, a write such as z_bool.m_F2 = true
        /// changes this object's own copy in place. A copy read out by a caller is a snapshot and
        /// won't see later assignments. A default instance has every flag false, so assigning
        /// default(IsDirty_tbl_Factor) to z_bool clears all marks at once.
        /// </summary>
        public struct IsDirty_tbl_Factor
        {
            /// <summary>
            /// Each bool shares its name with the entity's backing field for the same column, for
            /// example z_bool.m_F2 and m_F2: the first is the mark and the second is the value. A
            /// new column needs a flag here, a property whose setter sets it, and matching branches
            /// in all four builders.
            /// </summary>
            public bool m_SarResid_Date;
            public bool m_F2;
            public bool m_Factor_Num;
            public bool m_GoodsComment;
            public bool m_Taraf_K;
            public bool m_ID;
            public bool m_F9;
            public bool m_ConsumFkCode;
            public bool m_Bed;
            public bool m_Sanad_Num;
            public bool m_IsHesab;
            public bool m_TruckNum;
            public bool m_F8;
            public bool m_Taraf_T;
            public bool m_Dealer_K;
            public bool m_GoodsCode;
            public bool m_Acc_T;
            public bool m_Dealer_M;
            public bool m_Driver_K;
            public bool m_Factor_Date;
            public bool m_FactorKind;
            public bool m_StrhCodeDest;
            public bool m_Acc_K;
            public bool m_Acc_M;
            public bool m_F3;
            public bool m_GoodsDiscont;
            public bool m_Tedad;
            public bool m_F4;
            public bool m_F5;
            public bool m_F7;
            public bool m_Taraf_M;
            public bool m_StrhCode;
            public bool m_Price;
            public bool m_TitleCode;
            public bool m_F1;
            public bool m_Number;
            public bool m_F6;
            public bool m_Pocket;
            public bool m_Driver_M;
            public bool m_Remain;
            public bool m_Driver_T;
            public bool m_Dealer_T;
            public bool m_FactorComment;
            public bool m_DealerPercent;
            public bool m_F10;
            public bool m_Discont;
            /// <summary>
            /// Tracks the IO property, whose column is written as [I/O] in every statement.
            /// </summary>
            public bool m_IO;
        }
        /// <summary>
        /// Insert and Update read these backing fields directly. Code inside the class that writes
        /// a field such as m_SarResid_Date without going through the property skips the flag, so
        /// that column is left out of the next statement.
        /// </summary>
        string m_SarResid_Date;
        /// <summary>
        /// SarResid_Date is a plain string, not a DateTime. Whatever text is assigned is written
        /// and matched as text, with no parsing or date check.
        /// </summary>
        public string SarResid_Date
		{
            get
			{
                return m_SarResid_Date;
            }
            // The flag is set on every assignment, even when the new value equals the old one or
            // is null. So assignment alone, not a change of value, decides whether the column
            // appears in Insert or Update.
            set
			{
                z_bool.m_SarResid_Date = true;
                m_SarResid_Date = value;
            }
        }
        string m_F2;
        public string F2
		{
            get
			{
                return m_F2;
            }
            set
			{
                z_bool.m_F2 = true;
                m_F2 = value;
            }
        }
        /// <summary>
        /// Like every int property, Factor_Num starts at 0, and 0 is also a value a caller can
        /// assign. Only the flag, not the value, tells whether Factor_Num goes into a statement.
        /// </summary>
        int m_Factor_Num;
        public int Factor_Num
		{
            get
			{
                return m_Factor_Num;
            }
            set
			{
                z_bool.m_Factor_Num = true;
                m_Factor_Num = value;
            }
        }
        string m_GoodsComment;
        public string GoodsComment
		{
            get
			{
                return m_GoodsComment;
            }
            set
			{
                z_bool.m_GoodsComment = true;
                m_GoodsComment = value;
            }
        }
        int m_Taraf_K;
        public int Taraf_K
		{
            get
			{
                return m_Taraf_K;
            }
            set
			{
                z_bool.m_Taraf_K = true;
                m_Taraf_K = value;
            }
        }
        /// <summary>
        /// ID is handled like any other column. Once assigned on this object, Insert writes it as
        /// an explicit value and Update puts it in the SET list. Nothing here treats it as a key.
        /// </summary>
        int m_ID;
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
        string m_F9;
        public string F9
		{
            get
			{
                return m_F9;
            }
            set
			{
                z_bool.m_F9 = true;
                m_F9 = value;
            }
        }
        int m_ConsumFkCode;
        public int ConsumFkCode
		{
            get
			{
                return m_ConsumFkCode;
            }
            set
			{
                z_bool.m_ConsumFkCode = true;
                m_ConsumFkCode = value;
            }
        }
        /// <summary>
        /// The setter does no rounding or range check. Whatever double is assigned is what the
        /// builders format later.
        /// </summary>
        double m_Bed;
        public double Bed
		{
            get
			{
                return m_Bed;
            }
            set
			{
                z_bool.m_Bed = true;
                m_Bed = value;
            }
        }
        int m_Sanad_Num;
        public int Sanad_Num
		{
            get
			{
                return m_Sanad_Num;
            }
            set
			{
                z_bool.m_Sanad_Num = true;
                m_Sanad_Num = value;
            }
        }
        /// <summary>
        /// IsHesab is a short, formatted with plain ToString like the int columns, so 1 is written
        /// as '1'.
        /// </summary>
        short m_IsHesab;
        public short IsHesab
		{
            get
			{
                return m_IsHesab;
            }
            set
			{
                z_bool.m_IsHesab = true;
                m_IsHesab = value;
            }
        }
        string m_TruckNum;
        public string TruckNum
		{
            get
			{
                return m_TruckNum;
            }
            set
			{
                z_bool.m_TruckNum = true;
                m_TruckNum = value;
            }
        }
        string m_F8;
        public string F8
		{
            get
			{
                return m_F8;
            }
            set
			{
                z_bool.m_F8 = true;
                m_F8 = value;
            }
        }
        int m_Taraf_T;
        public int Taraf_T
		{
            get
			{
                return m_Taraf_T;
            }
            set
			{
                z_bool.m_Taraf_T = true;
                m_Taraf_T = value;
            }
        }
        int m_Dealer_K;
        public int Dealer_K
		{
            get
			{
                return m_Dealer_K;
            }
            set
			{
                z_bool.m_Dealer_K = true;
                m_Dealer_K = value;
            }
        }
        double m_GoodsCode;
        public double GoodsCode
		{
            get
			{
                return m_GoodsCode;
            }
            set
			{
                z_bool.m_GoodsCode = true;
                m_GoodsCode = value;
            }
        }
        int m_Acc_T;
        public int Acc_T
		{
            get
			{
                return m_Acc_T;
            }
            set
			{
                z_bool.m_Acc_T = true;
                m_Acc_T = value;
            }
        }
        int m_Dealer_M;
        public int Dealer_M
		{
            get
			{
                return m_Dealer_M;
            }
            set
			{
                z_bool.m_Dealer_M = true;
                m_Dealer_M = value;
            }
        }
        int m_Driver_K;
        public int Driver_K
		{
            get
			{
                return m_Driver_K;
            }
            set
			{
                z_bool.m_Driver_K = true;
                m_Driver_K = value;
            }
        }
        string m_Factor_Date;
        public string Factor_Date
		{
            get
			{
                return m_Factor_Date;
            }
            set
			{
                z_bool.m_Factor_Date = true;
                m_Factor_Date = value;
            }
        }
        int m_FactorKind;
        public int FactorKind
		{
            get
			{
                return m_FactorKind;
            }
            set
			{
                z_bool.m_FactorKind = true;
                m_FactorKind = value;
            }
        }
        int m_StrhCodeDest;
        public int StrhCodeDest
		{
            get
			{
                return m_StrhCodeDest;
            }
            set
			{
                z_bool.m_StrhCodeDest = true;
                m_StrhCodeDest = value;
            }
        }
        int m_Acc_K;
        public int Acc_K
		{
            get
			{
                return m_Acc_K;
            }
            set
			{
                z_bool.m_Acc_K = true;
                m_Acc_K = value;
            }
        }
        int m_Acc_M;
        public int Acc_M
		{
            get
			{
                return m_Acc_M;
            }
            set
			{
                z_bool.m_Acc_M = true;
                m_Acc_M = value;
            }
        }
        string m_F3;
        public string F3
		{
            get
			{
                return m_F3;
            }
            set
			{
                z_bool.m_F3 = true;
                m_F3 = value;
            }
        }
        double m_GoodsDiscont;
        public double GoodsDiscont
		{
            get
			{
                return m_GoodsDiscont;
            }
            set
			{
                z_bool.m_GoodsDiscont = true;
                m_GoodsDiscont = value;
            }
        }
        /// <summary>
        /// Tedad is the only decimal property. It is formatted in invariant culture like the
        /// doubles, and a decimal keeps the trailing zeros it was given, so 2.50m is written as
        /// '2.50', not '2.5'.
        /// </summary>
        decimal m_Tedad;
        public decimal Tedad
		{
            get
			{
                return m_Tedad;
            }
            set
			{
                z_bool.m_Tedad = true;
                m_Tedad = value;
            }
        }
        string m_F4;
        public string F4
		{
            get
			{
                return m_F4;
            }
            set
			{
                z_bool.m_F4 = true;
                m_F4 = value;
            }
        }
        string m_F5;
        public string F5
		{
            get
			{
                return m_F5;
            }
            set
			{
                z_bool.m_F5 = true;
                m_F5 = value;
            }
        }
        string m_F7;
        public string F7
		{
            get
			{
                return m_F7;
            }
            set
			{
                z_bool.m_F7 = true;
                m_F7 = value;
            }
        }
        int m_Taraf_M;
        public int Taraf_M
		{
            get
			{
                return m_Taraf_M;
            }
            set
			{
                z_bool.m_Taraf_M = true;
                m_Taraf_M = value;
            }
        }
        int m_StrhCode;
        public int StrhCode
		{
            get
			{
                return m_StrhCode;
            }
            set
			{
                z_bool.m_StrhCode = true;
                m_StrhCode = value;
            }
        }
        double m_Price;
        public double Price
		{
            get
			{
                return m_Price;
            }
            set
			{
                z_bool.m_Price = true;
                m_Price = value;
            }
        }
        int m_TitleCode;
        public int TitleCode
		{
            get
			{
                return m_TitleCode;
            }
            set
			{
                z_bool.m_TitleCode = true;
                m_TitleCode = value;
            }
        }
        string m_F1;
        public string F1
		{
            get
			{
                return m_F1;
            }
            set
			{
                z_bool.m_F1 = true;
                m_F1 = value;
            }
        }
        int m_Number;
        public int Number
		{
            get
			{
                return m_Number;
            }
            set
			{
                z_bool.m_Number = true;
                m_Number = value;
            }
        }
        string m_F6;
        public string F6
		{
            get
			{
                return m_F6;
            }
            set
			{
                z_bool.m_F6 = true;
                m_F6 = value;
            }
        }
        double m_Pocket;
        public double Pocket
		{
            get
			{
                return m_Pocket;
            }
            set
			{
                z_bool.m_Pocket = true;
                m_Pocket = value;
            }
        }
        int m_Driver_M;
        public int Driver_M
		{
            get
			{
                return m_Driver_M;
            }
            set
			{
                z_bool.m_Driver_M = true;
                m_Driver_M = value;
            }
        }
        double m_Remain;
        public double Remain
		{
            get
			{
                return m_Remain;
            }
            set
			{
                z_bool.m_Remain = true;
                m_Remain = value;
            }
        }
        int m_Driver_T;
        public int Driver_T
		{
            get
			{
                return m_Driver_T;
            }
            set
			{
                z_bool.m_Driver_T = true;
                m_Driver_T = value;
            }
        }
        int m_Dealer_T;
        public int Dealer_T
		{
            get
			{
                return m_Dealer_T;
            }
            set
			{
                z_bool.m_Dealer_T = true;
                m_Dealer_T = value;
            }
        }
        string m_FactorComment;
        public string FactorComment
		{
            get
			{
                return m_FactorComment;
            }
            set
			{
                z_bool.m_FactorComment = true;
                m_FactorComment = value;
            }
        }
        int m_DealerPercent;
        public int DealerPercent
		{
            get
			{
                return m_DealerPercent;
            }
            set
			{
                z_bool.m_DealerPercent = true;
                m_DealerPercent = value;
            }
        }
        string m_F10;
        public string F10
		{
            get
			{
                return m_F10;
            }
            set
			{
                z_bool.m_F10 = true;
                m_F10 = value;
            }
        }
        double m_Discont;
        public double Discont
		{
            get
			{
                return m_Discont;
            }
            set
			{
                z_bool.m_Discont = true;
                m_Discont = value;
            }
        }
        /// <summary>
        /// The property and its flag are named IO, but the table column is written [I/O] in all
        /// four builders. The square brackets are SQL Server identifier quoting, needed because a
        /// slash can't appear in an unquoted name.
        /// </summary>
        int m_IO;
        public int IO
		{
            get
			{
                return m_IO;
            }
            set
			{
                z_bool.m_IO = true;
                m_IO = value;
            }
        }

        /// <summary>
        /// Supplies the criteria for Update, Delete and SearchSQL; Insert never reads it. Its
        /// values are separate from this object's own properties, so the values being written and
        /// the rows being matched are set independently.
        /// </summary>
        tbl_Factor_Criteria z_WhereClause;
        /// <summary>
        /// Where must not be null when Update, Delete or SearchSQL runs. Each of them reads
        /// z_WhereClause.z_bool on its first condition check and would throw a
        /// NullReferenceException.
        /// </summary>
        public tbl_Factor_Criteria Where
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
        /// The builders read this field directly rather than through the properties. Nothing in
        /// this class clears it, so flags accumulate across calls. After Insert, for example, a
        /// later Update on the same object still SETs every column assigned before the Insert,
        /// unless the caller resets z_bool.
        /// </summary>
        public IsDirty_tbl_Factor z_bool;

        /// <summary>
        /// Creating the criteria here means a fresh object already has a Where to read, so the
        /// three WHERE builders don't meet null even if Where is never assigned. z_bool needs no
        /// setup because every bool in a new struct starts false.
        /// </summary>
        public tbl_Factor()
        {
            z_WhereClause = new tbl_Factor_Criteria();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the N'...' literal it is wrapped in:
        /// a'b becomes a''b, which SQL Server reads back as a'b. A null input is returned as null,
        /// and string concatenation treats null as empty, so a null property is written as N'' (an
        /// empty string), never as SQL NULL. Only string values pass through here; numbers are
        /// formatted without it.
        /// </summary>
        private static string Sql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the statement in two passes over the same flags: first the column list, then the
        /// value list. Both passes must test the columns in the same order, or values would line up
        /// with the wrong columns. With only F2 = "a'b" and Factor_Num = 7 assigned, the result is
        /// INSERT INTO tbl_Factor ( F2 , Factor_Num) VALUES (N'a''b' , '7'). With nothing assigned,
        /// it is INSERT INTO tbl_Factor ( ) VALUES ().
        /// </summary>
        public string Insert()
        {
            // d is the separator written before the next item. It is empty for the first column
            // and becomes " , " once any column has been added, so no comma leads or trails the
            // list.
            string d = "";
            // Column names are fixed literals, never taken from data. Each test adds a name only
            // when that column's setter has run.
            string x = "INSERT INTO tbl_Factor ( ";
            if (z_bool.m_SarResid_Date)
            {
                x += d + "SarResid_Date";
                d = " , ";
            }
            if (z_bool.m_F2)
            {
                x += d + "F2";
                d = " , ";
            }
            if (z_bool.m_Factor_Num)
            {
                x += d + "Factor_Num";
                d = " , ";
            }
            if (z_bool.m_GoodsComment)
            {
                x += d + "GoodsComment";
                d = " , ";
            }
            if (z_bool.m_Taraf_K)
            {
                x += d + "Taraf_K";
                d = " , ";
            }
            // If ID was never assigned, the column is left out of the insert and the database
            // supplies its value. If it was assigned, even to 0, that value is sent explicitly.
            if (z_bool.m_ID)
            {
                x += d + "ID";
                d = " , ";
            }
            if (z_bool.m_F9)
            {
                x += d + "F9";
                d = " , ";
            }
            if (z_bool.m_ConsumFkCode)
            {
                x += d + "ConsumFkCode";
                d = " , ";
            }
            if (z_bool.m_Bed)
            {
                x += d + "Bed";
                d = " , ";
            }
            if (z_bool.m_Sanad_Num)
            {
                x += d + "Sanad_Num";
                d = " , ";
            }
            if (z_bool.m_IsHesab)
            {
                x += d + "IsHesab";
                d = " , ";
            }
            if (z_bool.m_TruckNum)
            {
                x += d + "TruckNum";
                d = " , ";
            }
            if (z_bool.m_F8)
            {
                x += d + "F8";
                d = " , ";
            }
            if (z_bool.m_Taraf_T)
            {
                x += d + "Taraf_T";
                d = " , ";
            }
            if (z_bool.m_Dealer_K)
            {
                x += d + "Dealer_K";
                d = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                x += d + "GoodsCode";
                d = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                x += d + "Acc_T";
                d = " , ";
            }
            if (z_bool.m_Dealer_M)
            {
                x += d + "Dealer_M";
                d = " , ";
            }
            if (z_bool.m_Driver_K)
            {
                x += d + "Driver_K";
                d = " , ";
            }
            if (z_bool.m_Factor_Date)
            {
                x += d + "Factor_Date";
                d = " , ";
            }
            if (z_bool.m_FactorKind)
            {
                x += d + "FactorKind";
                d = " , ";
            }
            if (z_bool.m_StrhCodeDest)
            {
                x += d + "StrhCodeDest";
                d = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                x += d + "Acc_K";
                d = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                x += d + "Acc_M";
                d = " , ";
            }
            if (z_bool.m_F3)
            {
                x += d + "F3";
                d = " , ";
            }
            if (z_bool.m_GoodsDiscont)
            {
                x += d + "GoodsDiscont";
                d = " , ";
            }
            if (z_bool.m_Tedad)
            {
                x += d + "Tedad";
                d = " , ";
            }
            if (z_bool.m_F4)
            {
                x += d + "F4";
                d = " , ";
            }
            if (z_bool.m_F5)
            {
                x += d + "F5";
                d = " , ";
            }
            if (z_bool.m_F7)
            {
                x += d + "F7";
                d = " , ";
            }
            if (z_bool.m_Taraf_M)
            {
                x += d + "Taraf_M";
                d = " , ";
            }
            if (z_bool.m_StrhCode)
            {
                x += d + "StrhCode";
                d = " , ";
            }
            if (z_bool.m_Price)
            {
                x += d + "Price";
                d = " , ";
            }
            if (z_bool.m_TitleCode)
            {
                x += d + "TitleCode";
                d = " , ";
            }
            if (z_bool.m_F1)
            {
                x += d + "F1";
                d = " , ";
            }
            if (z_bool.m_Number)
            {
                x += d + "Number";
                d = " , ";
            }
            if (z_bool.m_F6)
            {
                x += d + "F6";
                d = " , ";
            }
            if (z_bool.m_Pocket)
            {
                x += d + "Pocket";
                d = " , ";
            }
            if (z_bool.m_Driver_M)
            {
                x += d + "Driver_M";
                d = " , ";
            }
            if (z_bool.m_Remain)
            {
                x += d + "Remain";
                d = " , ";
            }
            if (z_bool.m_Driver_T)
            {
                x += d + "Driver_T";
                d = " , ";
            }
            if (z_bool.m_Dealer_T)
            {
                x += d + "Dealer_T";
                d = " , ";
            }
            if (z_bool.m_FactorComment)
            {
                x += d + "FactorComment";
                d = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                x += d + "DealerPercent";
                d = " , ";
            }
            if (z_bool.m_F10)
            {
                x += d + "F10";
                d = " , ";
            }
            if (z_bool.m_Discont)
            {
                x += d + "Discont";
                d = " , ";
            }
            // This is the last column checked. The separator it sets is overwritten by the reset
            // just after the list closes.
            if (z_bool.m_IO)
            {
                x += d + "[I/O]";
                d = " , ";
            }
            // Closes the column list and opens the value list. Together with the "( " in the
            // header, this is why an empty insert reads ( ) VALUES ().
            x += ") VALUES (";
            // Resetting d starts the value list without a leading comma. Without the reset, the
            // first value would follow " , " whenever any column had been listed.
            d = "";
            if (z_bool.m_SarResid_Date)
            {
                // Strings are wrapped as N'...', SQL Server's Unicode literal form, so the text
                // keeps its characters rather than being read in a single-byte code page. Sql
                // reads the private field, which holds the same value the property returns.
                x += d + "N'" + Sql(m_SarResid_Date) + "'";
                d = " , ";
            }
            if (z_bool.m_F2)
            {
                x += d + "N'" + Sql(m_F2) + "'";
                d = " , ";
            }
            if (z_bool.m_Factor_Num)
            {
                // Integer values are written as quoted text, for example '7', and the server
                // converts that text to the column's type. Only strings go through Sql, because an
                // int's ToString contains no quote.
                x += d + "'" + m_Factor_Num.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsComment)
            {
                x += d + "N'" + Sql(m_GoodsComment) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_K)
            {
                x += d + "'" + m_Taraf_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_ID)
            {
                x += d + "'" + m_ID.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F9)
            {
                x += d + "N'" + Sql(m_F9) + "'";
                d = " , ";
            }
            if (z_bool.m_ConsumFkCode)
            {
                x += d + "'" + m_ConsumFkCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Bed)
            {
                // InvariantCulture fixes the decimal point as '.', so 1234.5 is written as
                // '1234.5' even when the thread culture uses a comma as its decimal separator. The
                // int columns use plain ToString, which has no decimal point to vary.
                x += d + "'" + m_Bed.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Sanad_Num)
            {
                x += d + "'" + m_Sanad_Num.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_IsHesab)
            {
                x += d + "'" + m_IsHesab.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_TruckNum)
            {
                x += d + "N'" + Sql(m_TruckNum) + "'";
                d = " , ";
            }
            if (z_bool.m_F8)
            {
                x += d + "N'" + Sql(m_F8) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_T)
            {
                x += d + "'" + m_Taraf_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_K)
            {
                x += d + "'" + m_Dealer_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                // GoodsCode is a double, so it takes the same invariant-culture path as Bed and
                // Price: 1001 is written '1001', and a fractional code keeps its '.' separator.
                x += d + "'" + m_GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                x += d + "'" + m_Acc_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_M)
            {
                x += d + "'" + m_Dealer_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_K)
            {
                x += d + "'" + m_Driver_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Factor_Date)
            {
                x += d + "N'" + Sql(m_Factor_Date) + "'";
                d = " , ";
            }
            if (z_bool.m_FactorKind)
            {
                x += d + "'" + m_FactorKind.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_StrhCodeDest)
            {
                x += d + "'" + m_StrhCodeDest.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                x += d + "'" + m_Acc_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                x += d + "'" + m_Acc_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F3)
            {
                x += d + "N'" + Sql(m_F3) + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsDiscont)
            {
                x += d + "'" + m_GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Tedad)
            {
                // Decimal formatting also takes InvariantCulture. A Tedad of 3.75m is written
                // '3.75' under any thread culture, with trailing zeros kept as given.
                x += d + "'" + m_Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_F4)
            {
                x += d + "N'" + Sql(m_F4) + "'";
                d = " , ";
            }
            if (z_bool.m_F5)
            {
                x += d + "N'" + Sql(m_F5) + "'";
                d = " , ";
            }
            if (z_bool.m_F7)
            {
                x += d + "N'" + Sql(m_F7) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_M)
            {
                x += d + "'" + m_Taraf_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_StrhCode)
            {
                x += d + "'" + m_StrhCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Price)
            {
                x += d + "'" + m_Price.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_TitleCode)
            {
                x += d + "'" + m_TitleCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F1)
            {
                x += d + "N'" + Sql(m_F1) + "'";
                d = " , ";
            }
            if (z_bool.m_Number)
            {
                x += d + "'" + m_Number.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F6)
            {
                x += d + "N'" + Sql(m_F6) + "'";
                d = " , ";
            }
            if (z_bool.m_Pocket)
            {
                x += d + "'" + m_Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_M)
            {
                x += d + "'" + m_Driver_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Remain)
            {
                x += d + "'" + m_Remain.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_T)
            {
                x += d + "'" + m_Driver_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_T)
            {
                x += d + "'" + m_Dealer_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_FactorComment)
            {
                x += d + "N'" + Sql(m_FactorComment) + "'";
                d = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                x += d + "'" + m_DealerPercent.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F10)
            {
                x += d + "N'" + Sql(m_F10) + "'";
                d = " , ";
            }
            if (z_bool.m_Discont)
            {
                x += d + "'" + m_Discont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_IO)
            {
                // The value for [I/O] is the int IO. As the last value checked, it is followed
                // only by the closing parenthesis.
                x += d + "'" + m_IO.ToString() + "'";
                d = " , ";
            }
            x += ")";
            // The statement is returned, not run, and the dirty flags stay set, so calling Insert
            // again gives the same text.
            return x;
        }
        /// <summary>
        /// Builds the SET list from this object's marked fields, then appends WHERE conditions from
        /// the criteria's flags; the two parts are independent. With Price set to 12.5 here, and
        /// only the criteria's ID flag set with ID 3, the result is UPDATE tbl_Factor SET
        /// Price='12.5' WHERE ID='3'. If no criteria flag is set, no WHERE clause is added and the
        /// statement applies to every row. If no flag of this object is set, nothing stands between
        /// SET and WHERE.
        /// </summary>
        public string Update()
        {
            // Uses the same separator scheme as Insert, but each item is a single name=value pair,
            // so one pass is enough.
            string d = "";
            string x = "UPDATE tbl_Factor SET ";
            if (z_bool.m_SarResid_Date)
            {
                // The SET part reads this object's backing fields directly. The WHERE part below
                // reads the criteria through its properties instead.
                x += d + "SarResid_Date=N'" + Sql(m_SarResid_Date) + "'";
                d = " , ";
            }
            if (z_bool.m_F2)
            {
                x += d + "F2=N'" + Sql(m_F2) + "'";
                d = " , ";
            }
            if (z_bool.m_Factor_Num)
            {
                x += d + "Factor_Num='" + m_Factor_Num.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsComment)
            {
                x += d + "GoodsComment=N'" + Sql(m_GoodsComment) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_K)
            {
                x += d + "Taraf_K='" + m_Taraf_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_ID)
            {
                // ID goes into the SET list whenever it was assigned on this object. Choosing the
                // target row is the criteria's job, so assigning ID here to pick a row would
                // instead write that ID into every matched row.
                x += d + "ID='" + m_ID.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F9)
            {
                x += d + "F9=N'" + Sql(m_F9) + "'";
                d = " , ";
            }
            if (z_bool.m_ConsumFkCode)
            {
                x += d + "ConsumFkCode='" + m_ConsumFkCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Bed)
            {
                x += d + "Bed='" + m_Bed.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Sanad_Num)
            {
                x += d + "Sanad_Num='" + m_Sanad_Num.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_IsHesab)
            {
                x += d + "IsHesab='" + m_IsHesab.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_TruckNum)
            {
                x += d + "TruckNum=N'" + Sql(m_TruckNum) + "'";
                d = " , ";
            }
            if (z_bool.m_F8)
            {
                x += d + "F8=N'" + Sql(m_F8) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_T)
            {
                x += d + "Taraf_T='" + m_Taraf_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_K)
            {
                x += d + "Dealer_K='" + m_Dealer_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                x += d + "GoodsCode='" + m_GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_T)
            {
                x += d + "Acc_T='" + m_Acc_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_M)
            {
                x += d + "Dealer_M='" + m_Dealer_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_K)
            {
                x += d + "Driver_K='" + m_Driver_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Factor_Date)
            {
                x += d + "Factor_Date=N'" + Sql(m_Factor_Date) + "'";
                d = " , ";
            }
            if (z_bool.m_FactorKind)
            {
                x += d + "FactorKind='" + m_FactorKind.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_StrhCodeDest)
            {
                x += d + "StrhCodeDest='" + m_StrhCodeDest.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_K)
            {
                x += d + "Acc_K='" + m_Acc_K.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Acc_M)
            {
                x += d + "Acc_M='" + m_Acc_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F3)
            {
                x += d + "F3=N'" + Sql(m_F3) + "'";
                d = " , ";
            }
            if (z_bool.m_GoodsDiscont)
            {
                x += d + "GoodsDiscont='" + m_GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Tedad)
            {
                x += d + "Tedad='" + m_Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_F4)
            {
                x += d + "F4=N'" + Sql(m_F4) + "'";
                d = " , ";
            }
            if (z_bool.m_F5)
            {
                x += d + "F5=N'" + Sql(m_F5) + "'";
                d = " , ";
            }
            if (z_bool.m_F7)
            {
                x += d + "F7=N'" + Sql(m_F7) + "'";
                d = " , ";
            }
            if (z_bool.m_Taraf_M)
            {
                x += d + "Taraf_M='" + m_Taraf_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_StrhCode)
            {
                x += d + "StrhCode='" + m_StrhCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Price)
            {
                x += d + "Price='" + m_Price.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_TitleCode)
            {
                x += d + "TitleCode='" + m_TitleCode.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F1)
            {
                x += d + "F1=N'" + Sql(m_F1) + "'";
                d = " , ";
            }
            if (z_bool.m_Number)
            {
                x += d + "Number='" + m_Number.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F6)
            {
                x += d + "F6=N'" + Sql(m_F6) + "'";
                d = " , ";
            }
            if (z_bool.m_Pocket)
            {
                x += d + "Pocket='" + m_Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_M)
            {
                x += d + "Driver_M='" + m_Driver_M.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Remain)
            {
                x += d + "Remain='" + m_Remain.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_Driver_T)
            {
                x += d + "Driver_T='" + m_Driver_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_Dealer_T)
            {
                x += d + "Dealer_T='" + m_Dealer_T.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_FactorComment)
            {
                x += d + "FactorComment=N'" + Sql(m_FactorComment) + "'";
                d = " , ";
            }
            if (z_bool.m_DealerPercent)
            {
                x += d + "DealerPercent='" + m_DealerPercent.ToString() + "'";
                d = " , ";
            }
            if (z_bool.m_F10)
            {
                x += d + "F10=N'" + Sql(m_F10) + "'";
                d = " , ";
            }
            if (z_bool.m_Discont)
            {
                x += d + "Discont='" + m_Discont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " , ";
            }
            if (z_bool.m_IO)
            {
                x += d + "[I/O]='" + m_IO.ToString() + "'";
                d = " , ";
            }
            // Switching d to " WHERE " is what adds the keyword. d is only written as a prefix to
            // a condition, so WHERE appears only when at least one condition follows.
            d = " WHERE ";
            // Conditions come from the criteria's own z_bool, not this object's. Each set flag
            // adds column=value, and conditions after the first are joined by AND, so a row must
            // satisfy all of them.
            if (z_WhereClause.z_bool.m_SarResid_Date)
            {
                // SarResid_Date and Factor_Date are strings, so dates are compared as text in
                // whatever format was stored. No date conversion happens here.
                x += d + "SarResid_Date=N'" + Sql(z_WhereClause.SarResid_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F2)
            {
                x += d + "F2=N'" + Sql(z_WhereClause.F2) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                x += d + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsComment)
            {
                x += d + "GoodsComment=N'" + Sql(z_WhereClause.GoodsComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_K)
            {
                x += d + "Taraf_K='" + z_WhereClause.Taraf_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_ID)
            {
                x += d + "ID='" + z_WhereClause.ID.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F9)
            {
                x += d + "F9=N'" + Sql(z_WhereClause.F9) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_ConsumFkCode)
            {
                x += d + "ConsumFkCode='" + z_WhereClause.ConsumFkCode.ToString() + "'";
                d = " AND ";
            }
            // A double condition is written in invariant culture and compared with = like every
            // other column, with no tolerance added.
            if (z_WhereClause.z_bool.m_Bed)
            {
                x += d + "Bed='" + z_WhereClause.Bed.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Sanad_Num)
            {
                x += d + "Sanad_Num='" + z_WhereClause.Sanad_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsHesab)
            {
                x += d + "IsHesab='" + z_WhereClause.IsHesab.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TruckNum)
            {
                x += d + "TruckNum=N'" + Sql(z_WhereClause.TruckNum) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F8)
            {
                x += d + "F8=N'" + Sql(z_WhereClause.F8) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_T)
            {
                x += d + "Taraf_T='" + z_WhereClause.Taraf_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_K)
            {
                x += d + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                x += d + "GoodsCode='" + z_WhereClause.GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                x += d + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_M)
            {
                x += d + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_K)
            {
                x += d + "Driver_K='" + z_WhereClause.Driver_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Date)
            {
                x += d + "Factor_Date=N'" + Sql(z_WhereClause.Factor_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                x += d + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCodeDest)
            {
                x += d + "StrhCodeDest='" + z_WhereClause.StrhCodeDest.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                x += d + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                x += d + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F3)
            {
                x += d + "F3=N'" + Sql(z_WhereClause.F3) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsDiscont)
            {
                x += d + "GoodsDiscont='" + z_WhereClause.GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tedad)
            {
                x += d + "Tedad='" + z_WhereClause.Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F4)
            {
                x += d + "F4=N'" + Sql(z_WhereClause.F4) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F5)
            {
                x += d + "F5=N'" + Sql(z_WhereClause.F5) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F7)
            {
                x += d + "F7=N'" + Sql(z_WhereClause.F7) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_M)
            {
                x += d + "Taraf_M='" + z_WhereClause.Taraf_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCode)
            {
                x += d + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                x += d + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                x += d + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F1)
            {
                x += d + "F1=N'" + Sql(z_WhereClause.F1) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Number)
            {
                x += d + "Number='" + z_WhereClause.Number.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F6)
            {
                x += d + "F6=N'" + Sql(z_WhereClause.F6) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Pocket)
            {
                x += d + "Pocket='" + z_WhereClause.Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_M)
            {
                x += d + "Driver_M='" + z_WhereClause.Driver_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Remain)
            {
                x += d + "Remain='" + z_WhereClause.Remain.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_T)
            {
                x += d + "Driver_T='" + z_WhereClause.Driver_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_T)
            {
                x += d + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorComment)
            {
                x += d + "FactorComment=N'" + Sql(z_WhereClause.FactorComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                x += d + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F10)
            {
                x += d + "F10=N'" + Sql(z_WhereClause.F10) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Discont)
            {
                x += d + "Discont='" + z_WhereClause.Discont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IO)
            {
                x += d + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                d = " AND ";
            }
            // MyWhere is checked after every column, so its text always comes last. When it is the
            // only condition set, it follows WHERE directly.
            if (z_WhereClause.z_bool.MyWhere)
            {
                // The MyWhere value is appended as is. Unlike column values, it is not passed
                // through Sql or wrapped in quotes, so it must already be a complete SQL
                // condition, such as Factor_Num > 10.
                x += d + z_WhereClause.MyWhere;
                d = " AND ";
            }
            // Neither this object's flags nor the criteria's are cleared, so calling Update again
            // gives the same text.
            return x;
        }
        /// <summary>
        /// Builds DELETE FROM tbl_Factor plus the criteria's conditions; this object's own property
        /// values play no part. With no criteria flag set, the result is just DELETE FROM
        /// tbl_Factor, which removes every row when run, so at least one condition must be set to
        /// target particular rows.
        /// </summary>
        public string Delete()
        {
            // d starts as " WHERE " because there is no SET part. The first condition that passes
            // is prefixed with it, and later ones with " AND ".
            string d = " WHERE ";
            // No space is needed after the table name, because d itself begins with one.
            string x = "DELETE FROM tbl_Factor";
            if (z_WhereClause.z_bool.m_SarResid_Date)
            {
                x += d + "SarResid_Date=N'" + Sql(z_WhereClause.SarResid_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F2)
            {
                x += d + "F2=N'" + Sql(z_WhereClause.F2) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                x += d + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsComment)
            {
                x += d + "GoodsComment=N'" + Sql(z_WhereClause.GoodsComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_K)
            {
                x += d + "Taraf_K='" + z_WhereClause.Taraf_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_ID)
            {
                // With only the criteria's ID flag set and its ID equal to 3, this branch produces
                // DELETE FROM tbl_Factor WHERE ID='3'.
                x += d + "ID='" + z_WhereClause.ID.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F9)
            {
                x += d + "F9=N'" + Sql(z_WhereClause.F9) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_ConsumFkCode)
            {
                x += d + "ConsumFkCode='" + z_WhereClause.ConsumFkCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Bed)
            {
                x += d + "Bed='" + z_WhereClause.Bed.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Sanad_Num)
            {
                x += d + "Sanad_Num='" + z_WhereClause.Sanad_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsHesab)
            {
                x += d + "IsHesab='" + z_WhereClause.IsHesab.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TruckNum)
            {
                x += d + "TruckNum=N'" + Sql(z_WhereClause.TruckNum) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F8)
            {
                x += d + "F8=N'" + Sql(z_WhereClause.F8) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_T)
            {
                x += d + "Taraf_T='" + z_WhereClause.Taraf_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_K)
            {
                x += d + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                x += d + "GoodsCode='" + z_WhereClause.GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                x += d + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_M)
            {
                x += d + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_K)
            {
                x += d + "Driver_K='" + z_WhereClause.Driver_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Date)
            {
                x += d + "Factor_Date=N'" + Sql(z_WhereClause.Factor_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                x += d + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCodeDest)
            {
                x += d + "StrhCodeDest='" + z_WhereClause.StrhCodeDest.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                x += d + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                x += d + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F3)
            {
                x += d + "F3=N'" + Sql(z_WhereClause.F3) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsDiscont)
            {
                x += d + "GoodsDiscont='" + z_WhereClause.GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tedad)
            {
                x += d + "Tedad='" + z_WhereClause.Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F4)
            {
                x += d + "F4=N'" + Sql(z_WhereClause.F4) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F5)
            {
                x += d + "F5=N'" + Sql(z_WhereClause.F5) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F7)
            {
                x += d + "F7=N'" + Sql(z_WhereClause.F7) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_M)
            {
                x += d + "Taraf_M='" + z_WhereClause.Taraf_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCode)
            {
                x += d + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                x += d + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                x += d + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F1)
            {
                x += d + "F1=N'" + Sql(z_WhereClause.F1) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Number)
            {
                x += d + "Number='" + z_WhereClause.Number.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F6)
            {
                x += d + "F6=N'" + Sql(z_WhereClause.F6) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Pocket)
            {
                x += d + "Pocket='" + z_WhereClause.Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_M)
            {
                x += d + "Driver_M='" + z_WhereClause.Driver_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Remain)
            {
                x += d + "Remain='" + z_WhereClause.Remain.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_T)
            {
                x += d + "Driver_T='" + z_WhereClause.Driver_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_T)
            {
                x += d + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorComment)
            {
                // A string condition is an exact match against an N'...' literal. A null criteria
                // string is written as FactorComment=N'', an empty-string comparison rather than
                // IS NULL.
                x += d + "FactorComment=N'" + Sql(z_WhereClause.FactorComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                x += d + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F10)
            {
                x += d + "F10=N'" + Sql(z_WhereClause.F10) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Discont)
            {
                x += d + "Discont='" + z_WhereClause.Discont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IO)
            {
                x += d + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                d = " AND ";
            }
            // The same free-text condition as in Update, appended after all column conditions.
            if (z_WhereClause.z_bool.MyWhere)
            {
                x += d + z_WhereClause.MyWhere;
                d = " AND ";
            }
            // The returned text is the only output. Nothing here checks whether a WHERE clause was
            // produced before the caller runs it.
            return x;
        }
        /// <summary>
        /// Returns a SELECT of every column of tbl_Factor, filtered by the same criteria rules as
        /// Update and Delete. With no criteria flag set, it selects the whole table. With only the
        /// criteria's Factor_Num flag set and its value 12, it gives SELECT * FROM tbl_Factor WHERE
        /// Factor_Num='12'.
        /// </summary>
        public string SearchSQL()
        {
            string d = " WHERE ";
            // SELECT * returns the table's columns as the database defines them, including [I/O].
            // The list does not depend on which properties this class declares.
            string x = "SELECT * FROM tbl_Factor";
            if (z_WhereClause.z_bool.m_SarResid_Date)
            {
                x += d + "SarResid_Date=N'" + Sql(z_WhereClause.SarResid_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F2)
            {
                x += d + "F2=N'" + Sql(z_WhereClause.F2) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Num)
            {
                x += d + "Factor_Num='" + z_WhereClause.Factor_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsComment)
            {
                x += d + "GoodsComment=N'" + Sql(z_WhereClause.GoodsComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_K)
            {
                x += d + "Taraf_K='" + z_WhereClause.Taraf_K.ToString() + "'";
                d = " AND ";
            }
            // Conditions appear in this fixed check order, not in the order they were assigned.
            // With both Factor_Num 12 and ID 3 set on the criteria, the text is WHERE
            // Factor_Num='12' AND ID='3'.
            if (z_WhereClause.z_bool.m_ID)
            {
                x += d + "ID='" + z_WhereClause.ID.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F9)
            {
                x += d + "F9=N'" + Sql(z_WhereClause.F9) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_ConsumFkCode)
            {
                x += d + "ConsumFkCode='" + z_WhereClause.ConsumFkCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Bed)
            {
                x += d + "Bed='" + z_WhereClause.Bed.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Sanad_Num)
            {
                x += d + "Sanad_Num='" + z_WhereClause.Sanad_Num.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IsHesab)
            {
                x += d + "IsHesab='" + z_WhereClause.IsHesab.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TruckNum)
            {
                x += d + "TruckNum=N'" + Sql(z_WhereClause.TruckNum) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F8)
            {
                x += d + "F8=N'" + Sql(z_WhereClause.F8) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_T)
            {
                x += d + "Taraf_T='" + z_WhereClause.Taraf_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_K)
            {
                x += d + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                x += d + "GoodsCode='" + z_WhereClause.GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_T)
            {
                x += d + "Acc_T='" + z_WhereClause.Acc_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_M)
            {
                x += d + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_K)
            {
                x += d + "Driver_K='" + z_WhereClause.Driver_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Factor_Date)
            {
                x += d + "Factor_Date=N'" + Sql(z_WhereClause.Factor_Date) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorKind)
            {
                x += d + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCodeDest)
            {
                x += d + "StrhCodeDest='" + z_WhereClause.StrhCodeDest.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_K)
            {
                x += d + "Acc_K='" + z_WhereClause.Acc_K.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Acc_M)
            {
                x += d + "Acc_M='" + z_WhereClause.Acc_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F3)
            {
                x += d + "F3=N'" + Sql(z_WhereClause.F3) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsDiscont)
            {
                x += d + "GoodsDiscont='" + z_WhereClause.GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tedad)
            {
                x += d + "Tedad='" + z_WhereClause.Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F4)
            {
                x += d + "F4=N'" + Sql(z_WhereClause.F4) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F5)
            {
                x += d + "F5=N'" + Sql(z_WhereClause.F5) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F7)
            {
                x += d + "F7=N'" + Sql(z_WhereClause.F7) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Taraf_M)
            {
                x += d + "Taraf_M='" + z_WhereClause.Taraf_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_StrhCode)
            {
                x += d + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Price)
            {
                x += d + "Price='" + z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_TitleCode)
            {
                x += d + "TitleCode='" + z_WhereClause.TitleCode.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F1)
            {
                x += d + "F1=N'" + Sql(z_WhereClause.F1) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Number)
            {
                x += d + "Number='" + z_WhereClause.Number.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F6)
            {
                x += d + "F6=N'" + Sql(z_WhereClause.F6) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Pocket)
            {
                x += d + "Pocket='" + z_WhereClause.Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_M)
            {
                x += d + "Driver_M='" + z_WhereClause.Driver_M.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Remain)
            {
                x += d + "Remain='" + z_WhereClause.Remain.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Driver_T)
            {
                x += d + "Driver_T='" + z_WhereClause.Driver_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Dealer_T)
            {
                x += d + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_FactorComment)
            {
                x += d + "FactorComment=N'" + Sql(z_WhereClause.FactorComment) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_DealerPercent)
            {
                x += d + "DealerPercent='" + z_WhereClause.DealerPercent.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_F10)
            {
                x += d + "F10=N'" + Sql(z_WhereClause.F10) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_Discont)
            {
                x += d + "Discont='" + z_WhereClause.Discont.ToString(CultureInfo.InvariantCulture) + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.m_IO)
            {
                // This is the last column condition; only MyWhere can follow it.
                x += d + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                d = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                x += d + z_WhereClause.MyWhere;
                d = " AND ";
            }
            // Building the select text leaves both sets of flags untouched, so the same object can
            // be reused for repeated searches.
            return x;
        }
    }
}
