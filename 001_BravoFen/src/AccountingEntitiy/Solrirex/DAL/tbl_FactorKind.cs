/*
 * Builds SQL statement text for the tbl_FactorKind table from one in-memory row and a separate
 * filter object. Each property setter stores its value and also raises a matching flag in z_bool.
 * Insert and Update write only the flagged columns, always in one fixed column order. Update,
 * Delete and SearchSQL build their WHERE part from the flags and values of the criteria object
 * held in Where, plus an optional raw MyWhere fragment. Every method returns a string and runs
 * nothing, so callers set properties and criteria first, then pass the returned text to whatever
 * executes it.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// One row of tbl_FactorKind. The m_ fields hold column values, z_bool records which of them
    /// were assigned through a property, and z_WhereClause holds the filter used by the statement
    /// builders. Callers change values through the properties rather than the fields, because only
    /// the setters raise the flags that Insert and Update read.
    /// </summary>
    public class tbl_FactorKind : BaseEntity
    {

        #region Fields
        
        /// <summary>
        /// Backing fields start at the language defaults: false for bool, 0 for int and null for
        /// string. A default value that was never assigned through its property is left out of
        /// Insert and Update, so the database's own value or default applies to that column.
        /// </summary>
        private bool m_ShowCostCenter;
        
        private bool m_HaveDocument;
        
        private bool m_ShowBarCode;
        
        private bool m_bASK_Price;
        
        private bool m_bDiscont_Row;
        
        private bool m_IsCalcVAT;
        
        private bool m_IsProduction;
        
        /// <summary>
        /// Integer columns such as this one are written with quotes, so 5 becomes '5' in the
        /// statement text.
        /// </summary>
        private int m_Code;
        
        private int m_iAlarmGoods;
        
        private bool m_ShowTolArz;
        
        private int m_PriceKind;
        
        /// <summary>
        /// String columns such as this one are the only values passed through SqlText and written
        /// with the N prefix, which marks a Unicode literal in T-SQL.
        /// </summary>
        private string m_CName;
        
        private string m_BottomComment;
        
        private bool m_IsConsumption;
        
        private bool m_ShowAmel;
        
        private bool m_ShowComment;
        
        private bool m_NotShowInACCCycle;
        
        private int m_FactorKind;
        
        private bool m_ShowRowStore;
        
        private bool m_ShowDate;
        
        private bool m_ShowNum;
        
        private bool m_HaveDealer;
        
        private bool m_bDealer_Row;
        
        private int m_ConsumeCode;
        
        private int m_Bed_K;
        
        private bool m_HaveSubTedad;
        
        private int m_StrhCode;
        
        private bool m_ShowStore;
        
        private bool m_ShowFaniNum;
        
        private bool m_HaveDocForDealer;
        
        private string m_Bottomcomment2;
        
        private bool m_Visible;
        
        private int m_Bes_K;
        
        private bool m_SpeedMenu;

        /// <summary>
        /// Holds the column named I/O. The statement builders always write that name in square
        /// brackets because it contains a slash.
        /// </summary>
        private int m_IO;

        #endregion

        #region Constr

        /// <summary>
        /// After construction the Where criteria object already exists, and every flag in z_bool is
        /// false because a new struct is all default values. Update, Delete and SearchSQL can
        /// therefore be called on a fresh instance without first assigning Where.
        /// </summary>
        public tbl_FactorKind()
        {
            // The default criteria object starts with no filter, so unless it is changed, Delete
            // and SearchSQL return statements without a WHERE clause.
            z_WhereClause = new tbl_FactorKind_Criteria();
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b, which the builders wrap as N'a''b'. A null input returns null, and C#
        /// string concatenation treats null as empty, so a null string property is written as N''
        /// rather than NULL.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each property uses the same pattern: the getter returns the field, and the setter marks
        /// the column in z_bool and then stores the value. Assigning the current value again still
        /// marks the column, so it is written by the next Insert or Update.
        /// </summary>
        public bool ShowCostCenter
        {
            get { return m_ShowCostCenter; }
            // The flag stays raised after the statement is built, and nothing in this class lowers
            // it, so later Insert or Update calls on the same instance include the column again.
            set { z_bool.m_ShowCostCenter = true; m_ShowCostCenter =  value; }
        }
        
        public bool HaveDocument
        {
            get { return m_HaveDocument; }
            set { z_bool.m_HaveDocument = true; m_HaveDocument =  value; }
        }
        
        public bool ShowBarCode
        {
            get { return m_ShowBarCode; }
            set { z_bool.m_ShowBarCode = true; m_ShowBarCode =  value; }
        }
        
        public bool bASK_Price
        {
            get { return m_bASK_Price; }
            set { z_bool.m_bASK_Price = true; m_bASK_Price =  value; }
        }
        
        public bool bDiscont_Row
        {
            get { return m_bDiscont_Row; }
            set { z_bool.m_bDiscont_Row = true; m_bDiscont_Row =  value; }
        }
        
        public bool IsCalcVAT
        {
            get { return m_IsCalcVAT; }
            set { z_bool.m_IsCalcVAT = true; m_IsCalcVAT =  value; }
        }
        
        public bool IsProduction
        {
            get { return m_IsProduction; }
            set { z_bool.m_IsProduction = true; m_IsProduction =  value; }
        }
        
        /// <summary>
        /// Setting Code to 0 still marks the column, so an explicit 0 is written as '0'. An
        /// untouched Code is not written at all.
        /// </summary>
        public int Code
        {
            get { return m_Code; }
            set { z_bool.m_Code = true; m_Code =  value; }
        }
        
        public int iAlarmGoods
        {
            get { return m_iAlarmGoods; }
            set { z_bool.m_iAlarmGoods = true; m_iAlarmGoods =  value; }
        }
        
        public bool ShowTolArz
        {
            get { return m_ShowTolArz; }
            set { z_bool.m_ShowTolArz = true; m_ShowTolArz =  value; }
        }
        
        public int PriceKind
        {
            get { return m_PriceKind; }
            set { z_bool.m_PriceKind = true; m_PriceKind =  value; }
        }
        
        /// <summary>
        /// Setting CName to null marks the column, and the builders then write N'' for it, as
        /// SqlText describes.
        /// </summary>
        public string CName
        {
            get { return m_CName; }
            set { z_bool.m_CName = true; m_CName =  value; }
        }
        
        public string BottomComment
        {
            get { return m_BottomComment; }
            set { z_bool.m_BottomComment = true; m_BottomComment =  value; }
        }
        
        public bool IsConsumption
        {
            get { return m_IsConsumption; }
            set { z_bool.m_IsConsumption = true; m_IsConsumption =  value; }
        }
        
        public bool ShowAmel
        {
            get { return m_ShowAmel; }
            set { z_bool.m_ShowAmel = true; m_ShowAmel =  value; }
        }
        
        public bool ShowComment
        {
            get { return m_ShowComment; }
            set { z_bool.m_ShowComment = true; m_ShowComment =  value; }
        }
        
        public bool NotShowInACCCycle
        {
            get { return m_NotShowInACCCycle; }
            set { z_bool.m_NotShowInACCCycle = true; m_NotShowInACCCycle =  value; }
        }
        
        /// <summary>
        /// The property has the same name as the table column FactorKind, and the builders use that
        /// same name in their SQL text.
        /// </summary>
        public int FactorKind
        {
            get { return m_FactorKind; }
            set { z_bool.m_FactorKind = true; m_FactorKind =  value; }
        }
        
        public bool ShowRowStore
        {
            get { return m_ShowRowStore; }
            set { z_bool.m_ShowRowStore = true; m_ShowRowStore =  value; }
        }
        
        public bool ShowDate
        {
            get { return m_ShowDate; }
            set { z_bool.m_ShowDate = true; m_ShowDate =  value; }
        }
        
        public bool ShowNum
        {
            get { return m_ShowNum; }
            set { z_bool.m_ShowNum = true; m_ShowNum =  value; }
        }
        
        public bool HaveDealer
        {
            get { return m_HaveDealer; }
            set { z_bool.m_HaveDealer = true; m_HaveDealer =  value; }
        }
        
        public bool bDealer_Row
        {
            get { return m_bDealer_Row; }
            set { z_bool.m_bDealer_Row = true; m_bDealer_Row =  value; }
        }
        
        public int ConsumeCode
        {
            get { return m_ConsumeCode; }
            set { z_bool.m_ConsumeCode = true; m_ConsumeCode =  value; }
        }
        
        public int Bed_K
        {
            get { return m_Bed_K; }
            set { z_bool.m_Bed_K = true; m_Bed_K =  value; }
        }
        
        public bool HaveSubTedad
        {
            get { return m_HaveSubTedad; }
            set { z_bool.m_HaveSubTedad = true; m_HaveSubTedad =  value; }
        }
        
        public int StrhCode
        {
            get { return m_StrhCode; }
            set { z_bool.m_StrhCode = true; m_StrhCode =  value; }
        }
        
        public bool ShowStore
        {
            get { return m_ShowStore; }
            set { z_bool.m_ShowStore = true; m_ShowStore =  value; }
        }
        
        public bool ShowFaniNum
        {
            get { return m_ShowFaniNum; }
            set { z_bool.m_ShowFaniNum = true; m_ShowFaniNum =  value; }
        }
        
        public bool HaveDocForDealer
        {
            get { return m_HaveDocForDealer; }
            set { z_bool.m_HaveDocForDealer = true; m_HaveDocForDealer =  value; }
        }
        
        /// <summary>
        /// The name keeps the lowercase c exactly as the builders write it into the SQL text.
        /// </summary>
        public string Bottomcomment2
        {
            get { return m_Bottomcomment2; }
            set { z_bool.m_Bottomcomment2 = true; m_Bottomcomment2 =  value; }
        }
        
        public bool Visible
        {
            get { return m_Visible; }
            set { z_bool.m_Visible = true; m_Visible =  value; }
        }
        
        public int Bes_K
        {
            get { return m_Bes_K; }
            set { z_bool.m_Bes_K = true; m_Bes_K =  value; }
        }
        
        public bool SpeedMenu
        {
            get { return m_SpeedMenu; }
            set { z_bool.m_SpeedMenu = true; m_SpeedMenu =  value; }
        }
        
        /// <summary>
        /// Maps to the bracketed [I/O] column in every statement this class builds.
        /// </summary>
        public int IO
        {
            get { return m_IO; }
            set { z_bool.m_IO = true; m_IO =  value; }
        }

        /// <summary>
        /// Update, Delete and SearchSQL read the filter flags and values from whatever object this
        /// property holds when they are called. Assigning a different object replaces the filter
        /// built by the constructor.
        /// </summary>
        public tbl_FactorKind_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
        }

        /// <summary>
        /// Makes two passes over the same flags in the same order: first the column list, then the
        /// value list. Because both passes check identical conditions in identical order, the nth
        /// name always pairs with the nth value. With no property assigned, both lists are empty
        /// and the text is INSERT INTO tbl_FactorKind ( ) VALUES ().
        /// </summary>
        public string Insert()
        {
            // c holds the separator written before the next item. It is empty for the first
            // flagged column and becomes " , " after it, so no leading or trailing comma appears
            // however many columns are flagged.
            string c = "";
            // The opening parenthesis ends with a space, so the first column name follows as "(
            // Code".
            string sql = "INSERT INTO tbl_FactorKind ( ";
            // Each block in this pass adds only a column name when its flag is raised. The values
            // are added later in the second pass.
            if(z_bool.m_ShowCostCenter)
            {
                sql += c + "ShowCostCenter";
                c = " , ";
            }
            if(z_bool.m_HaveDocument)
            {
                sql += c + "HaveDocument";
                c = " , ";
            }
            if(z_bool.m_ShowBarCode)
            {
                sql += c + "ShowBarCode";
                c = " , ";
            }
            if(z_bool.m_bASK_Price)
            {
                sql += c + "bASK_Price";
                c = " , ";
            }
            if(z_bool.m_bDiscont_Row)
            {
                sql += c + "bDiscont_Row";
                c = " , ";
            }
            if(z_bool.m_IsCalcVAT)
            {
                sql += c + "IsCalcVAT";
                c = " , ";
            }
            if(z_bool.m_IsProduction)
            {
                sql += c + "IsProduction";
                c = " , ";
            }
            // Code is not treated as a key here. It is inserted only if assigned, like any other
            // column.
            if(z_bool.m_Code)
            {
                sql += c + "Code";
                c = " , ";
            }
            if(z_bool.m_iAlarmGoods)
            {
                sql += c + "iAlarmGoods";
                c = " , ";
            }
            if(z_bool.m_ShowTolArz)
            {
                sql += c + "ShowTolArz";
                c = " , ";
            }
            if(z_bool.m_PriceKind)
            {
                sql += c + "PriceKind";
                c = " , ";
            }
            // The column-list pass treats string columns like every other column. They differ from
            // the others only in the value pass.
            if(z_bool.m_CName)
            {
                sql += c + "CName";
                c = " , ";
            }
            if(z_bool.m_BottomComment)
            {
                sql += c + "BottomComment";
                c = " , ";
            }
            if(z_bool.m_IsConsumption)
            {
                sql += c + "IsConsumption";
                c = " , ";
            }
            if(z_bool.m_ShowAmel)
            {
                sql += c + "ShowAmel";
                c = " , ";
            }
            if(z_bool.m_ShowComment)
            {
                sql += c + "ShowComment";
                c = " , ";
            }
            // Blocks are independent of one another, so any subset of columns can appear in the
            // list. Their relative order is fixed by this sequence, not by the order in which the
            // properties were set.
            if(z_bool.m_NotShowInACCCycle)
            {
                sql += c + "NotShowInACCCycle";
                c = " , ";
            }
            if(z_bool.m_FactorKind)
            {
                sql += c + "FactorKind";
                c = " , ";
            }
            if(z_bool.m_ShowRowStore)
            {
                sql += c + "ShowRowStore";
                c = " , ";
            }
            if(z_bool.m_ShowDate)
            {
                sql += c + "ShowDate";
                c = " , ";
            }
            if(z_bool.m_ShowNum)
            {
                sql += c + "ShowNum";
                c = " , ";
            }
            if(z_bool.m_HaveDealer)
            {
                sql += c + "HaveDealer";
                c = " , ";
            }
            if(z_bool.m_bDealer_Row)
            {
                sql += c + "bDealer_Row";
                c = " , ";
            }
            if(z_bool.m_ConsumeCode)
            {
                sql += c + "ConsumeCode";
                c = " , ";
            }
            if(z_bool.m_Bed_K)
            {
                sql += c + "Bed_K";
                c = " , ";
            }
            if(z_bool.m_HaveSubTedad)
            {
                sql += c + "HaveSubTedad";
                c = " , ";
            }
            if(z_bool.m_StrhCode)
            {
                sql += c + "StrhCode";
                c = " , ";
            }
            if(z_bool.m_ShowStore)
            {
                sql += c + "ShowStore";
                c = " , ";
            }
            if(z_bool.m_ShowFaniNum)
            {
                sql += c + "ShowFaniNum";
                c = " , ";
            }
            if(z_bool.m_HaveDocForDealer)
            {
                sql += c + "HaveDocForDealer";
                c = " , ";
            }
            if(z_bool.m_Bottomcomment2)
            {
                sql += c + "Bottomcomment2";
                c = " , ";
            }
            if(z_bool.m_Visible)
            {
                sql += c + "Visible";
                c = " , ";
            }
            if(z_bool.m_Bes_K)
            {
                sql += c + "Bes_K";
                c = " , ";
            }
            if(z_bool.m_SpeedMenu)
            {
                sql += c + "SpeedMenu";
                c = " , ";
            }
            // Square brackets delimit the I/O name because the slash would otherwise end the
            // identifier.
            if(z_bool.m_IO)
            {
                sql += c + "[I/O]";
                c = " , ";
            }
            // Closes the column list and resets the separator, so the value pass starts without a
            // comma just as the name pass did.
            sql += ") VALUES (";
            c = "";
            // bool.ToString yields True or False, so this value becomes 'True' or 'False' as a
            // quoted string literal.
            if(z_bool.m_ShowCostCenter)
            {
                sql += c + "'" + m_ShowCostCenter.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDocument)
            {
                sql += c + "'" + m_HaveDocument.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowBarCode)
            {
                sql += c + "'" + m_ShowBarCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_bASK_Price)
            {
                sql += c + "'" + m_bASK_Price.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_bDiscont_Row)
            {
                sql += c + "'" + m_bDiscont_Row.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_IsCalcVAT)
            {
                sql += c + "'" + m_IsCalcVAT.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_IsProduction)
            {
                sql += c + "'" + m_IsProduction.ToString() + "'";
                c = " , ";
            }
            // int.ToString output is wrapped in quotes, so the value is sent as a string literal
            // such as '42', not a bare number.
            if(z_bool.m_Code)
            {
                sql += c + "'" + m_Code.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_iAlarmGoods)
            {
                sql += c + "'" + m_iAlarmGoods.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowTolArz)
            {
                sql += c + "'" + m_ShowTolArz.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_PriceKind)
            {
                sql += c + "'" + m_PriceKind.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_CName)
            {
                // A string value gets the N prefix and has its quotes doubled by SqlText, so "a'b"
                // is written as N'a''b'.
                sql += c + "N'" + SqlText(m_CName) + "'";
                c = " , ";
            }
            if(z_bool.m_BottomComment)
            {
                sql += c + "N'" + SqlText(m_BottomComment) + "'";
                c = " , ";
            }
            if(z_bool.m_IsConsumption)
            {
                sql += c + "'" + m_IsConsumption.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowAmel)
            {
                sql += c + "'" + m_ShowAmel.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowComment)
            {
                sql += c + "'" + m_ShowComment.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_NotShowInACCCycle)
            {
                sql += c + "'" + m_NotShowInACCCycle.ToString() + "'";
                // This block must stay in the same position as its column-name block in the first
                // pass. Moving only one of the two would pair values with the wrong columns.
                c = " , ";
            }
            if(z_bool.m_FactorKind)
            {
                sql += c + "'" + m_FactorKind.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowRowStore)
            {
                sql += c + "'" + m_ShowRowStore.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowDate)
            {
                sql += c + "'" + m_ShowDate.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowNum)
            {
                sql += c + "'" + m_ShowNum.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDealer)
            {
                sql += c + "'" + m_HaveDealer.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_bDealer_Row)
            {
                sql += c + "'" + m_bDealer_Row.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ConsumeCode)
            {
                sql += c + "'" + m_ConsumeCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bed_K)
            {
                sql += c + "'" + m_Bed_K.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveSubTedad)
            {
                sql += c + "'" + m_HaveSubTedad.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_StrhCode)
            {
                sql += c + "'" + m_StrhCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowStore)
            {
                sql += c + "'" + m_ShowStore.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowFaniNum)
            {
                sql += c + "'" + m_ShowFaniNum.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDocForDealer)
            {
                sql += c + "'" + m_HaveDocForDealer.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bottomcomment2)
            {
                // Same treatment as the other string columns: N prefix, doubled quotes, and N''
                // for null.
                sql += c + "N'" + SqlText(m_Bottomcomment2) + "'";
                c = " , ";
            }
            if(z_bool.m_Visible)
            {
                sql += c + "'" + m_Visible.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bes_K)
            {
                sql += c + "'" + m_Bes_K.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_SpeedMenu)
            {
                sql += c + "'" + m_SpeedMenu.ToString() + "'";
                c = " , ";
            }
            // The last value block. Any column added to this class needs a block in both passes,
            // at matching positions.
            if(z_bool.m_IO)
            {
                sql += c + "'" + m_IO.ToString() + "'";
                c = " , ";
            }
            // Example: with Code = 5 and CName = "a'b" assigned, the result is INSERT INTO
            // tbl_FactorKind ( Code , CName) VALUES ('5' , N'a''b').
            sql += ")";
            return sql;
        }
        
        /// <summary>
        /// The SET list comes from this row's z_bool flags and values, and the WHERE list comes
        /// from the flags and values of the object in Where. The two sets of flags are independent,
        /// so a column can be both changed and used as a filter in one statement.
        /// </summary>
        public string Update()
        {
            // The separator starts empty and becomes " , " after the first assignment, so the list
            // reads like "SET A='x' , B='y'".
            string c = "";
            string sql = "UPDATE tbl_FactorKind SET ";
            // Each flagged column adds a name='value' pair, using the same quoting rules as
            // Insert.
            if(z_bool.m_ShowCostCenter)
            {
                sql += c + "ShowCostCenter='" + m_ShowCostCenter.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDocument)
            {
                sql += c + "HaveDocument='" + m_HaveDocument.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowBarCode)
            {
                sql += c + "ShowBarCode='" + m_ShowBarCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_bASK_Price)
            {
                sql += c + "bASK_Price='" + m_bASK_Price.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_bDiscont_Row)
            {
                sql += c + "bDiscont_Row='" + m_bDiscont_Row.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_IsCalcVAT)
            {
                sql += c + "IsCalcVAT='" + m_IsCalcVAT.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_IsProduction)
            {
                sql += c + "IsProduction='" + m_IsProduction.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Code)
            {
                sql += c + "Code='" + m_Code.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_iAlarmGoods)
            {
                sql += c + "iAlarmGoods='" + m_iAlarmGoods.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowTolArz)
            {
                sql += c + "ShowTolArz='" + m_ShowTolArz.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_PriceKind)
            {
                sql += c + "PriceKind='" + m_PriceKind.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_CName)
            {
                // String assignments use the N prefix and SqlText, so a null CName sets the column
                // to an empty string.
                sql += c + "CName=N'" + SqlText(m_CName) + "'";
                c = " , ";
            }
            if(z_bool.m_BottomComment)
            {
                sql += c + "BottomComment=N'" + SqlText(m_BottomComment) + "'";
                c = " , ";
            }
            if(z_bool.m_IsConsumption)
            {
                sql += c + "IsConsumption='" + m_IsConsumption.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowAmel)
            {
                sql += c + "ShowAmel='" + m_ShowAmel.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowComment)
            {
                sql += c + "ShowComment='" + m_ShowComment.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_NotShowInACCCycle)
            {
                sql += c + "NotShowInACCCycle='" + m_NotShowInACCCycle.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_FactorKind)
            {
                sql += c + "FactorKind='" + m_FactorKind.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowRowStore)
            {
                sql += c + "ShowRowStore='" + m_ShowRowStore.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowDate)
            {
                sql += c + "ShowDate='" + m_ShowDate.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowNum)
            {
                sql += c + "ShowNum='" + m_ShowNum.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDealer)
            {
                sql += c + "HaveDealer='" + m_HaveDealer.ToString() + "'";
                c = " , ";
            }
            // Like every block here, this one writes the column only when its own flag is raised.
            // Columns that were never set keep their stored values.
            if(z_bool.m_bDealer_Row)
            {
                sql += c + "bDealer_Row='" + m_bDealer_Row.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ConsumeCode)
            {
                sql += c + "ConsumeCode='" + m_ConsumeCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bed_K)
            {
                sql += c + "Bed_K='" + m_Bed_K.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveSubTedad)
            {
                sql += c + "HaveSubTedad='" + m_HaveSubTedad.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_StrhCode)
            {
                sql += c + "StrhCode='" + m_StrhCode.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowStore)
            {
                sql += c + "ShowStore='" + m_ShowStore.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_ShowFaniNum)
            {
                sql += c + "ShowFaniNum='" + m_ShowFaniNum.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_HaveDocForDealer)
            {
                sql += c + "HaveDocForDealer='" + m_HaveDocForDealer.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bottomcomment2)
            {
                sql += c + "Bottomcomment2=N'" + SqlText(m_Bottomcomment2) + "'";
                c = " , ";
            }
            if(z_bool.m_Visible)
            {
                sql += c + "Visible='" + m_Visible.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_Bes_K)
            {
                sql += c + "Bes_K='" + m_Bes_K.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_SpeedMenu)
            {
                sql += c + "SpeedMenu='" + m_SpeedMenu.ToString() + "'";
                c = " , ";
            }
            if(z_bool.m_IO)
            {
                // Updates the bracketed I/O column, written with quotes like the other integer
                // columns.
                sql += c + "[I/O]='" + m_IO.ToString() + "'";
                c = " , ";
            }
            // The separator is overwritten before the filter loop, so the first filter gets "
            // WHERE " and later ones get " AND ". If no property was set, the SET list is empty
            // and WHERE follows SET directly, so at least one property must be assigned first.
            c = " WHERE ";
            // These checks read the criteria object's own flag field named z_bool, not this row's
            // flags. Values come from that object's properties.
            if(z_WhereClause.z_bool.m_ShowCostCenter)
            {
                sql += c + "ShowCostCenter='" + z_WhereClause.ShowCostCenter.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocument)
            {
                sql += c + "HaveDocument='" + z_WhereClause.HaveDocument.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowBarCode)
            {
                sql += c + "ShowBarCode='" + z_WhereClause.ShowBarCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bASK_Price)
            {
                sql += c + "bASK_Price='" + z_WhereClause.bASK_Price.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDiscont_Row)
            {
                sql += c + "bDiscont_Row='" + z_WhereClause.bDiscont_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsCalcVAT)
            {
                sql += c + "IsCalcVAT='" + z_WhereClause.IsCalcVAT.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsProduction)
            {
                sql += c + "IsProduction='" + z_WhereClause.IsProduction.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Code)
            {
                sql += c + "Code='" + z_WhereClause.Code.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_iAlarmGoods)
            {
                sql += c + "iAlarmGoods='" + z_WhereClause.iAlarmGoods.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowTolArz)
            {
                sql += c + "ShowTolArz='" + z_WhereClause.ShowTolArz.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_PriceKind)
            {
                sql += c + "PriceKind='" + z_WhereClause.PriceKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_CName)
            {
                // Filter strings are escaped and N-prefixed the same way as assigned values, so
                // matching a'b compares against N'a''b'.
                sql += c + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_BottomComment)
            {
                sql += c + "BottomComment=N'" + SqlText(z_WhereClause.BottomComment) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsConsumption)
            {
                sql += c + "IsConsumption='" + z_WhereClause.IsConsumption.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowAmel)
            {
                sql += c + "ShowAmel='" + z_WhereClause.ShowAmel.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowComment)
            {
                sql += c + "ShowComment='" + z_WhereClause.ShowComment.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_NotShowInACCCycle)
            {
                sql += c + "NotShowInACCCycle='" + z_WhereClause.NotShowInACCCycle.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_FactorKind)
            {
                sql += c + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowRowStore)
            {
                sql += c + "ShowRowStore='" + z_WhereClause.ShowRowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowDate)
            {
                sql += c + "ShowDate='" + z_WhereClause.ShowDate.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowNum)
            {
                sql += c + "ShowNum='" + z_WhereClause.ShowNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDealer)
            {
                sql += c + "HaveDealer='" + z_WhereClause.HaveDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDealer_Row)
            {
                sql += c + "bDealer_Row='" + z_WhereClause.bDealer_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ConsumeCode)
            {
                sql += c + "ConsumeCode='" + z_WhereClause.ConsumeCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bed_K)
            {
                sql += c + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveSubTedad)
            {
                sql += c + "HaveSubTedad='" + z_WhereClause.HaveSubTedad.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_StrhCode)
            {
                sql += c + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowStore)
            {
                sql += c + "ShowStore='" + z_WhereClause.ShowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowFaniNum)
            {
                sql += c + "ShowFaniNum='" + z_WhereClause.ShowFaniNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocForDealer)
            {
                sql += c + "HaveDocForDealer='" + z_WhereClause.HaveDocForDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bottomcomment2)
            {
                sql += c + "Bottomcomment2=N'" + SqlText(z_WhereClause.Bottomcomment2) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Visible)
            {
                sql += c + "Visible='" + z_WhereClause.Visible.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bes_K)
            {
                sql += c + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_SpeedMenu)
            {
                sql += c + "SpeedMenu='" + z_WhereClause.SpeedMenu.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IO)
            {
                sql += c + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                c = " AND ";
            }
            // MyWhere is appended as given, after all column filters, joined with AND when earlier
            // filters exist. For example, with Code filtered to 3 and MyWhere set to X, the tail
            // is WHERE Code='3' AND X. It passes through no quoting.
            if(z_WhereClause.z_bool.MyWhere)
            {
                sql += c + z_WhereClause.MyWhere;
                c = " AND ";
            }
            // If the criteria object has no raised flags, the text ends after the SET list with no
            // WHERE clause.
            return sql;
        }
        
        /// <summary>
        /// Builds only a filter, from the object in Where, and ignores this row's own values and
        /// z_bool flags.
        /// </summary>
        public string Delete()
        {
            // Starts with " WHERE " as the pending separator, so the clause is emitted only when
            // at least one filter applies.
            string c = " WHERE ";
            string sql = "DELETE FROM tbl_FactorKind";
            if(z_WhereClause.z_bool.m_ShowCostCenter)
            {
                sql += c + "ShowCostCenter='" + z_WhereClause.ShowCostCenter.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocument)
            {
                sql += c + "HaveDocument='" + z_WhereClause.HaveDocument.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowBarCode)
            {
                sql += c + "ShowBarCode='" + z_WhereClause.ShowBarCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bASK_Price)
            {
                sql += c + "bASK_Price='" + z_WhereClause.bASK_Price.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDiscont_Row)
            {
                sql += c + "bDiscont_Row='" + z_WhereClause.bDiscont_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsCalcVAT)
            {
                sql += c + "IsCalcVAT='" + z_WhereClause.IsCalcVAT.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsProduction)
            {
                sql += c + "IsProduction='" + z_WhereClause.IsProduction.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Code)
            {
                // Filters are plain equality tests on quoted values. Code 3 is compared as
                // Code='3', and all conditions are combined with AND.
                sql += c + "Code='" + z_WhereClause.Code.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_iAlarmGoods)
            {
                sql += c + "iAlarmGoods='" + z_WhereClause.iAlarmGoods.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowTolArz)
            {
                sql += c + "ShowTolArz='" + z_WhereClause.ShowTolArz.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_PriceKind)
            {
                sql += c + "PriceKind='" + z_WhereClause.PriceKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_CName)
            {
                sql += c + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_BottomComment)
            {
                sql += c + "BottomComment=N'" + SqlText(z_WhereClause.BottomComment) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsConsumption)
            {
                sql += c + "IsConsumption='" + z_WhereClause.IsConsumption.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowAmel)
            {
                sql += c + "ShowAmel='" + z_WhereClause.ShowAmel.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowComment)
            {
                sql += c + "ShowComment='" + z_WhereClause.ShowComment.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_NotShowInACCCycle)
            {
                sql += c + "NotShowInACCCycle='" + z_WhereClause.NotShowInACCCycle.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_FactorKind)
            {
                sql += c + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowRowStore)
            {
                sql += c + "ShowRowStore='" + z_WhereClause.ShowRowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowDate)
            {
                sql += c + "ShowDate='" + z_WhereClause.ShowDate.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowNum)
            {
                sql += c + "ShowNum='" + z_WhereClause.ShowNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDealer)
            {
                sql += c + "HaveDealer='" + z_WhereClause.HaveDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDealer_Row)
            {
                sql += c + "bDealer_Row='" + z_WhereClause.bDealer_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ConsumeCode)
            {
                sql += c + "ConsumeCode='" + z_WhereClause.ConsumeCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bed_K)
            {
                sql += c + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveSubTedad)
            {
                sql += c + "HaveSubTedad='" + z_WhereClause.HaveSubTedad.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_StrhCode)
            {
                sql += c + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowStore)
            {
                sql += c + "ShowStore='" + z_WhereClause.ShowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowFaniNum)
            {
                sql += c + "ShowFaniNum='" + z_WhereClause.ShowFaniNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocForDealer)
            {
                sql += c + "HaveDocForDealer='" + z_WhereClause.HaveDocForDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bottomcomment2)
            {
                sql += c + "Bottomcomment2=N'" + SqlText(z_WhereClause.Bottomcomment2) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Visible)
            {
                sql += c + "Visible='" + z_WhereClause.Visible.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bes_K)
            {
                sql += c + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_SpeedMenu)
            {
                sql += c + "SpeedMenu='" + z_WhereClause.SpeedMenu.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IO)
            {
                sql += c + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                c = " AND ";
            }
            // The raw MyWhere fragment is appended last, as in Update, and is the only way the
            // filter can express anything other than equality on listed columns.
            if(z_WhereClause.z_bool.MyWhere)
            {
                sql += c + z_WhereClause.MyWhere;
                c = " AND ";
            }
            // With no filter raised, the result is exactly DELETE FROM tbl_FactorKind, with no
            // condition.
            return sql;
        }
        
        /// <summary>
        /// Uses the same filter logic as Delete but starts from SELECT *. This row's own values and
        /// flags play no part in it.
        /// </summary>
        public string SearchSQL()
        {
            string c = " WHERE ";
            // Selects every column. The WHERE part, if any, is appended after this text.
            string sql = "SELECT * FROM tbl_FactorKind";
            if(z_WhereClause.z_bool.m_ShowCostCenter)
            {
                sql += c + "ShowCostCenter='" + z_WhereClause.ShowCostCenter.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocument)
            {
                sql += c + "HaveDocument='" + z_WhereClause.HaveDocument.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowBarCode)
            {
                sql += c + "ShowBarCode='" + z_WhereClause.ShowBarCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bASK_Price)
            {
                sql += c + "bASK_Price='" + z_WhereClause.bASK_Price.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDiscont_Row)
            {
                sql += c + "bDiscont_Row='" + z_WhereClause.bDiscont_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsCalcVAT)
            {
                sql += c + "IsCalcVAT='" + z_WhereClause.IsCalcVAT.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsProduction)
            {
                sql += c + "IsProduction='" + z_WhereClause.IsProduction.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Code)
            {
                sql += c + "Code='" + z_WhereClause.Code.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_iAlarmGoods)
            {
                sql += c + "iAlarmGoods='" + z_WhereClause.iAlarmGoods.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowTolArz)
            {
                sql += c + "ShowTolArz='" + z_WhereClause.ShowTolArz.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_PriceKind)
            {
                sql += c + "PriceKind='" + z_WhereClause.PriceKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_CName)
            {
                sql += c + "CName=N'" + SqlText(z_WhereClause.CName) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_BottomComment)
            {
                sql += c + "BottomComment=N'" + SqlText(z_WhereClause.BottomComment) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IsConsumption)
            {
                sql += c + "IsConsumption='" + z_WhereClause.IsConsumption.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowAmel)
            {
                sql += c + "ShowAmel='" + z_WhereClause.ShowAmel.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowComment)
            {
                sql += c + "ShowComment='" + z_WhereClause.ShowComment.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_NotShowInACCCycle)
            {
                sql += c + "NotShowInACCCycle='" + z_WhereClause.NotShowInACCCycle.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_FactorKind)
            {
                // Filtering on FactorKind uses that column name directly, with the value quoted
                // like any other integer.
                sql += c + "FactorKind='" + z_WhereClause.FactorKind.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowRowStore)
            {
                sql += c + "ShowRowStore='" + z_WhereClause.ShowRowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowDate)
            {
                sql += c + "ShowDate='" + z_WhereClause.ShowDate.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowNum)
            {
                sql += c + "ShowNum='" + z_WhereClause.ShowNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDealer)
            {
                sql += c + "HaveDealer='" + z_WhereClause.HaveDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_bDealer_Row)
            {
                sql += c + "bDealer_Row='" + z_WhereClause.bDealer_Row.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ConsumeCode)
            {
                sql += c + "ConsumeCode='" + z_WhereClause.ConsumeCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bed_K)
            {
                sql += c + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveSubTedad)
            {
                sql += c + "HaveSubTedad='" + z_WhereClause.HaveSubTedad.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_StrhCode)
            {
                sql += c + "StrhCode='" + z_WhereClause.StrhCode.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowStore)
            {
                sql += c + "ShowStore='" + z_WhereClause.ShowStore.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_ShowFaniNum)
            {
                sql += c + "ShowFaniNum='" + z_WhereClause.ShowFaniNum.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_HaveDocForDealer)
            {
                sql += c + "HaveDocForDealer='" + z_WhereClause.HaveDocForDealer.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bottomcomment2)
            {
                sql += c + "Bottomcomment2=N'" + SqlText(z_WhereClause.Bottomcomment2) + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Visible)
            {
                sql += c + "Visible='" + z_WhereClause.Visible.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_Bes_K)
            {
                sql += c + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_SpeedMenu)
            {
                sql += c + "SpeedMenu='" + z_WhereClause.SpeedMenu.ToString() + "'";
                c = " AND ";
            }
            if(z_WhereClause.z_bool.m_IO)
            {
                sql += c + "[I/O]='" + z_WhereClause.IO.ToString() + "'";
                c = " AND ";
            }
            // A MyWhere fragment alone, with no column filters, produces SELECT * FROM
            // tbl_FactorKind WHERE followed by the fragment.
            if(z_WhereClause.z_bool.MyWhere)
            {
                sql += c + z_WhereClause.MyWhere;
                c = " AND ";
            }
            // With no filters, returns SELECT * FROM tbl_FactorKind.
            return sql;
        }

        #region Criteria Class
        /// <summary>
        /// Store whether a particular column in tbl_FactorKind is dirty or not
        /// When the object is called for "Update" these flags will be set to true only for those columns
        /// which have been updated after fetch from database
        /// </summary>
        public struct IsDirty_tbl_FactorKind{
            /// <summary>
            /// One flag per column, matching the backing fields by name. A struct's default leaves
            /// every flag false, which means "not assigned".
            /// </summary>
            public bool m_ShowCostCenter;
            public bool m_HaveDocument;
            public bool m_ShowBarCode;
            public bool m_bASK_Price;
            public bool m_bDiscont_Row;
            public bool m_IsCalcVAT;
            public bool m_IsProduction;
            public bool m_Code;
            public bool m_iAlarmGoods;
            public bool m_ShowTolArz;
            public bool m_PriceKind;
            public bool m_CName;
            public bool m_BottomComment;
            public bool m_IsConsumption;
            public bool m_ShowAmel;
            public bool m_ShowComment;
            public bool m_NotShowInACCCycle;
            public bool m_FactorKind;
            public bool m_ShowRowStore;
            public bool m_ShowDate;
            public bool m_ShowNum;
            public bool m_HaveDealer;
            public bool m_bDealer_Row;
            public bool m_ConsumeCode;
            public bool m_Bed_K;
            public bool m_HaveSubTedad;
            public bool m_StrhCode;
            public bool m_ShowStore;
            public bool m_ShowFaniNum;
            public bool m_HaveDocForDealer;
            public bool m_Bottomcomment2;
            public bool m_Visible;
            public bool m_Bes_K;
            public bool m_SpeedMenu;
            /// <summary>
            /// Flag for the I/O column, raised by the IO setter.
            /// </summary>
            public bool m_IO;
        }    
        #endregion
        
        /// <summary>
        /// Holds the filter object that Update, Delete and SearchSQL read. It is created in the
        /// constructor and can be replaced through Where.
        /// </summary>
        tbl_FactorKind_Criteria z_WhereClause;
        /// <summary>
        /// Public and of struct type, so outside code can read or set these flags directly on this
        /// field. Raising one without assigning the property writes the field's current value,
        /// which may still be its default.
        /// </summary>
        public IsDirty_tbl_FactorKind z_bool;
    }
}
