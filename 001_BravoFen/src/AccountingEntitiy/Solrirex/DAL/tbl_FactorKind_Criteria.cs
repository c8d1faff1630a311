/*
 * Builds the text of a SQL WHERE condition from whichever column properties a caller assigns. Each
 * property setter stores its value in a backing field, raises a matching flag in the public z_bool
 * struct and appends a `Column='value'` term to the private _zWhereClause string. Terms are joined
 * by the shared z_sep separator, which starts as a single space and becomes " AND " after the
 * first append, so the terms appear in the order the properties were set. String columns are
 * written as N-prefixed literals with single quotes doubled, and MyWhere appends caller-written
 * text unchanged. WhereClause() then returns the accumulated text for use by query code.
 */
#pragma warning disable
namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Holds one criteria set; create a fresh instance for each query, because nothing here clears
    /// the accumulated clause, the separator or the flags once they are set.
    /// </summary>
    public class tbl_FactorKind_Criteria
    {
        /// <summary>
        /// Backing fields hold the last assigned value of each property; a getter on a property
        /// that was never set returns the type default (false, 0 or null), which cannot be told
        /// apart from an assigned default without checking z_bool.
        /// </summary>
        private bool m_ShowCostCenter;
        private bool m_HaveDocument;
        private bool m_ShowBarCode;
        private bool m_bASK_Price;
        private bool m_bDiscont_Row;
        private bool m_IsCalcVAT;
        private bool m_IsProduction;
        private int m_Code;
        private int m_iAlarmGoods;
        private bool m_ShowTolArz;
        private int m_PriceKind;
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
        private int m_IO;
        /// <summary>
        /// Raw condition text from the MyWhere property, kept only so its getter can return it; the
        /// text is appended to the clause when assigned.
        /// </summary>
        private string z_MyWhere;
        /// <summary>
        /// Accumulated condition text, null until the first property is set, after which every
        /// setter appends to it; it is never trimmed or rebuilt.
        /// </summary>
        private string _zWhereClause;

        /// <summary>
        /// Leaves every field at its default, so WhereClause() returns null until at least one
        /// property is assigned.
        /// </summary>
        public tbl_FactorKind_Criteria()
        {
        }

        /// <summary>
        /// Separator placed before the next term: the first appended term gets a leading space, and
        /// every later term is preceded by " AND ".
        /// </summary>
        string z_sep = " ";

        /// <summary>
        /// Every column property below follows this same pattern: get returns the backing field,
        /// and set records the value, flags it and appends one equality term, so assigning the same
        /// property twice appends two terms for that column.
        /// </summary>
        public bool ShowCostCenter
        {
            get
            {
                return m_ShowCostCenter;
            }
            set
            {
                // The flag is raised before the value is stored; z_bool is a field, so this writes
                // straight into the struct held by this instance rather than into a copy.
                z_bool.m_ShowCostCenter = true;
                m_ShowCostCenter = value;
                // Because the flag was set just above, this branch runs on every assignment,
                // including when the assigned value equals the type default.
                if (z_bool.m_ShowCostCenter)
                {
                    // bool.ToString() yields "True" or "False", so setting ShowCostCenter = true
                    // on a fresh instance makes the clause " ShowCostCenter='True'", with the
                    // leading space coming from the initial separator.
                    _zWhereClause = this._zWhereClause + z_sep + "ShowCostCenter='" + ShowCostCenter.ToString() + "'";
                    // From here on, each appended term is joined with AND, so a following
                    // HaveDocument = false produces " ShowCostCenter='True' AND
                    // HaveDocument='False'".
                    z_sep = " AND ";
                }
            }
        }
        public bool HaveDocument
        {
            get
            {
                return m_HaveDocument;
            }
            set
            {
                z_bool.m_HaveDocument = true;
                m_HaveDocument = value;
                if (z_bool.m_HaveDocument)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "HaveDocument='" + HaveDocument.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowBarCode
        {
            get
            {
                return m_ShowBarCode;
            }
            set
            {
                z_bool.m_ShowBarCode = true;
                m_ShowBarCode = value;
                if (z_bool.m_ShowBarCode)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowBarCode='" + ShowBarCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool bASK_Price
        {
            get
            {
                return m_bASK_Price;
            }
            set
            {
                z_bool.m_bASK_Price = true;
                m_bASK_Price = value;
                if (z_bool.m_bASK_Price)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "bASK_Price='" + bASK_Price.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool bDiscont_Row
        {
            get
            {
                return m_bDiscont_Row;
            }
            set
            {
                z_bool.m_bDiscont_Row = true;
                m_bDiscont_Row = value;
                if (z_bool.m_bDiscont_Row)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "bDiscont_Row='" + bDiscont_Row.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Same append pattern as the other flag columns; the order of assignment, not the order of
        /// declaration, decides where the term lands in the clause.
        /// </summary>
        public bool IsCalcVAT
        {
            get
            {
                return m_IsCalcVAT;
            }
            set
            {
                z_bool.m_IsCalcVAT = true;
                m_IsCalcVAT = value;
                if (z_bool.m_IsCalcVAT)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "IsCalcVAT='" + IsCalcVAT.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool IsProduction
        {
            get
            {
                return m_IsProduction;
            }
            set
            {
                z_bool.m_IsProduction = true;
                m_IsProduction = value;
                if (z_bool.m_IsProduction)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "IsProduction='" + IsProduction.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Integer columns use the same pattern as the flag columns, and the number is still
        /// wrapped in single quotes.
        /// </summary>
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
                if (z_bool.m_Code)
                {
                    // For example, Code = 5 as the first assignment yields " Code='5'", and a
                    // negative value such as -3 yields " Code='-3'"; ToString() here uses the
                    // current culture's number format.
                    _zWhereClause = this._zWhereClause + z_sep + "Code='" + Code.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int iAlarmGoods
        {
            get
            {
                return m_iAlarmGoods;
            }
            set
            {
                z_bool.m_iAlarmGoods = true;
                m_iAlarmGoods = value;
                if (z_bool.m_iAlarmGoods)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "iAlarmGoods='" + iAlarmGoods.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowTolArz
        {
            get
            {
                return m_ShowTolArz;
            }
            set
            {
                z_bool.m_ShowTolArz = true;
                m_ShowTolArz = value;
                if (z_bool.m_ShowTolArz)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowTolArz='" + ShowTolArz.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int PriceKind
        {
            get
            {
                return m_PriceKind;
            }
            set
            {
                z_bool.m_PriceKind = true;
                m_PriceKind = value;
                if (z_bool.m_PriceKind)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "PriceKind='" + PriceKind.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Text columns differ from the others: the value is written as a Unicode literal with N
        /// before the opening quote, and embedded single quotes are doubled.
        /// </summary>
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
                if (z_bool.m_CName)
                {
                    // An input of O'Hara becomes CName=N'O''Hara'; a null value makes ?. return
                    // null, which concatenates as an empty string, giving CName=N'' rather than an
                    // IS NULL test.
                    _zWhereClause = this._zWhereClause + z_sep + "CName=N'" + CName?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        public string BottomComment
        {
            get
            {
                return m_BottomComment;
            }
            set
            {
                z_bool.m_BottomComment = true;
                m_BottomComment = value;
                if (z_bool.m_BottomComment)
                {
                    // Same quoting as CName: every single quote in the text is doubled inside the
                    // N'...' literal, and null gives an empty literal.
                    _zWhereClause = this._zWhereClause + z_sep + "BottomComment=N'" + BottomComment?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Flag column using the shared pattern; the term compares the column against the text
        /// 'True' or 'False'.
        /// </summary>
        public bool IsConsumption
        {
            get
            {
                return m_IsConsumption;
            }
            set
            {
                z_bool.m_IsConsumption = true;
                m_IsConsumption = value;
                if (z_bool.m_IsConsumption)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "IsConsumption='" + IsConsumption.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowAmel
        {
            get
            {
                return m_ShowAmel;
            }
            set
            {
                z_bool.m_ShowAmel = true;
                m_ShowAmel = value;
                if (z_bool.m_ShowAmel)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowAmel='" + ShowAmel.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowComment
        {
            get
            {
                return m_ShowComment;
            }
            set
            {
                z_bool.m_ShowComment = true;
                m_ShowComment = value;
                if (z_bool.m_ShowComment)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowComment='" + ShowComment.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Flag column using the shared pattern; each assignment adds one more AND term even if an
        /// earlier assignment added a term for this column.
        /// </summary>
        public bool NotShowInACCCycle
        {
            get
            {
                return m_NotShowInACCCycle;
            }
            set
            {
                z_bool.m_NotShowInACCCycle = true;
                m_NotShowInACCCycle = value;
                if (z_bool.m_NotShowInACCCycle)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "NotShowInACCCycle='" + NotShowInACCCycle.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Integer column using the quoted-number pattern described at Code.
        /// </summary>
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
                if (z_bool.m_FactorKind)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "FactorKind='" + FactorKind.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowRowStore
        {
            get
            {
                return m_ShowRowStore;
            }
            set
            {
                z_bool.m_ShowRowStore = true;
                m_ShowRowStore = value;
                if (z_bool.m_ShowRowStore)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowRowStore='" + ShowRowStore.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowDate
        {
            get
            {
                return m_ShowDate;
            }
            set
            {
                z_bool.m_ShowDate = true;
                m_ShowDate = value;
                if (z_bool.m_ShowDate)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowDate='" + ShowDate.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowNum
        {
            get
            {
                return m_ShowNum;
            }
            set
            {
                z_bool.m_ShowNum = true;
                m_ShowNum = value;
                if (z_bool.m_ShowNum)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowNum='" + ShowNum.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Flag column using the shared pattern; its flag in z_bool stays true after the first
        /// assignment.
        /// </summary>
        public bool HaveDealer
        {
            get
            {
                return m_HaveDealer;
            }
            set
            {
                z_bool.m_HaveDealer = true;
                m_HaveDealer = value;
                if (z_bool.m_HaveDealer)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "HaveDealer='" + HaveDealer.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool bDealer_Row
        {
            get
            {
                return m_bDealer_Row;
            }
            set
            {
                z_bool.m_bDealer_Row = true;
                m_bDealer_Row = value;
                if (z_bool.m_bDealer_Row)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "bDealer_Row='" + bDealer_Row.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int ConsumeCode
        {
            get
            {
                return m_ConsumeCode;
            }
            set
            {
                z_bool.m_ConsumeCode = true;
                m_ConsumeCode = value;
                if (z_bool.m_ConsumeCode)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ConsumeCode='" + ConsumeCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Integer column with the same quoted-number term; Bed_K and Bes_K are separate columns
        /// and each adds its own term.
        /// </summary>
        public int Bed_K
        {
            get
            {
                return m_Bed_K;
            }
            set
            {
                z_bool.m_Bed_K = true;
                m_Bed_K = value;
                if (z_bool.m_Bed_K)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "Bed_K='" + Bed_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool HaveSubTedad
        {
            get
            {
                return m_HaveSubTedad;
            }
            set
            {
                z_bool.m_HaveSubTedad = true;
                m_HaveSubTedad = value;
                if (z_bool.m_HaveSubTedad)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "HaveSubTedad='" + HaveSubTedad.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Integer column using the quoted-number pattern; a value of 0 is still appended as
        /// StrhCode='0'.
        /// </summary>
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
                if (z_bool.m_StrhCode)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "StrhCode='" + StrhCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowStore
        {
            get
            {
                return m_ShowStore;
            }
            set
            {
                z_bool.m_ShowStore = true;
                m_ShowStore = value;
                if (z_bool.m_ShowStore)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowStore='" + ShowStore.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool ShowFaniNum
        {
            get
            {
                return m_ShowFaniNum;
            }
            set
            {
                z_bool.m_ShowFaniNum = true;
                m_ShowFaniNum = value;
                if (z_bool.m_ShowFaniNum)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "ShowFaniNum='" + ShowFaniNum.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool HaveDocForDealer
        {
            get
            {
                return m_HaveDocForDealer;
            }
            set
            {
                z_bool.m_HaveDocForDealer = true;
                m_HaveDocForDealer = value;
                if (z_bool.m_HaveDocForDealer)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "HaveDocForDealer='" + HaveDocForDealer.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public string Bottomcomment2
        {
            get
            {
                return m_Bottomcomment2;
            }
            set
            {
                z_bool.m_Bottomcomment2 = true;
                m_Bottomcomment2 = value;
                if (z_bool.m_Bottomcomment2)
                {
                    // Third text column, quoted the same way as CName and BottomComment, so null
                    // produces Bottomcomment2=N''.
                    _zWhereClause = this._zWhereClause + z_sep + "Bottomcomment2=N'" + Bottomcomment2?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                z_bool.m_Visible = true;
                m_Visible = value;
                if (z_bool.m_Visible)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "Visible='" + Visible.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Integer column using the quoted-number pattern, independent of Bed_K.
        /// </summary>
        public int Bes_K
        {
            get
            {
                return m_Bes_K;
            }
            set
            {
                z_bool.m_Bes_K = true;
                m_Bes_K = value;
                if (z_bool.m_Bes_K)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "Bes_K='" + Bes_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Last flag column; like the rest, it writes 'True' or 'False' and advances the separator
        /// to AND.
        /// </summary>
        public bool SpeedMenu
        {
            get
            {
                return m_SpeedMenu;
            }
            set
            {
                z_bool.m_SpeedMenu = true;
                m_SpeedMenu = value;
                if (z_bool.m_SpeedMenu)
                {
                    _zWhereClause = this._zWhereClause + z_sep + "SpeedMenu='" + SpeedMenu.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// The column name contains a slash, so the term below wraps it in square brackets as a SQL
        /// Server delimited identifier.
        /// </summary>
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
                if (z_bool.m_IO)
                {
                    // For example, IO = 1 as the only assignment yields " [I/O]='1'".
                    _zWhereClause = this._zWhereClause + z_sep + "[I/O]='" + IO.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Lets a caller add a free-form condition alongside the column terms; its getter returns
        /// the last assigned text, not the whole clause.
        /// </summary>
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
                if (z_bool.MyWhere)
                {
                    // The text is appended as given, with no quoting or escaping, so it must
                    // already be a complete condition; a null value adds only the separator,
                    // leaving a trailing " AND " or a lone space.
                    _zWhereClause = this._zWhereClause + z_sep + z_MyWhere;
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Returns the accumulated text as is, with its leading space; it is null when nothing has
        /// been assigned.
        /// </summary>
        public string WhereClause()
        {
            return this._zWhereClause;
        }

        /// <summary>
        /// One flag per property, each named after the backing field it tracks (MyWhere for the
        /// free-form text); a flag becomes true on the first assignment and is never reset here.
        /// </summary>
        public struct IsDirty_tbl_FactorKind_Criteria
        {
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
            public bool m_IO;
            public bool MyWhere;
        }

        /// <summary>
        /// Public field rather than a property, so the setters' writes of the form z_bool.m_X =
        /// true change this instance's own struct; callers can also read it to see which properties
        /// were assigned.
        /// </summary>
        public IsDirty_tbl_FactorKind_Criteria z_bool;
    }
}
#pragma warning restore
