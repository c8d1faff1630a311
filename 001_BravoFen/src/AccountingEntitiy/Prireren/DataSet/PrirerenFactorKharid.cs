using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BravoFen.AccountingEntitiy.Prireren.DataSet
{
    [Serializable()]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("PrirerenFactorKharid")]
    [HelpKeyword("vs.data.DataSet")]
    public partial class PrirerenFactorKharid : System.Data.DataSet
    {
        public partial class BardashtListRow : DataRow
            {
            private BardashtListDataTable tableBardashtList;

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long GhabzNumber
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableBardashtList.GhabzNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'GhabzNumber\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.GhabzNumberColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string SefareshID
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableBardashtList.SefareshIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SefareshID\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.SefareshIDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BabatC
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableBardashtList.BabatCColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'BabatC\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.BabatCColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long HBookId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableBardashtList.HBookIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HBookId\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HBookIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string HBookTitle
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableBardashtList.HBookTitleColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HBookTitle\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HBookTitleColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long HTinTId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableBardashtList.HTinTIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HTinTId\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HTinTIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long HazineBid
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableBardashtList.HazineBidColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HazineBid\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HazineBidColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long HazineTinTID
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableBardashtList.HazineTinTIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HazineTinTID\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HazineTinTIDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string HazineName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableBardashtList.HazineNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HazineName\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HazineNameColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public decimal HazineMoney
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableBardashtList.HazineMoneyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HazineMoney\' in table \'BardashtList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBardashtList.HazineMoneyColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRowNumberNull()
            {
                return this.IsNull(this.tableBardashtList.RowNumberColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRowNumberNull()
            {
                this[this.tableBardashtList.RowNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBookIdNull()
            {
                return this.IsNull(this.tableBardashtList.BookIdColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBookIdNull()
            {
                this[this.tableBardashtList.BookIdColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTinTIdNull()
            {
                return this.IsNull(this.tableBardashtList.TinTIdColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTinTIdNull()
            {
                this[this.tableBardashtList.TinTIdColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBookTitleNull()
            {
                return this.IsNull(this.tableBardashtList.BookTitleColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBookTitleNull()
            {
                this[this.tableBardashtList.BookTitleColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMoneyNull()
            {
                return this.IsNull(this.tableBardashtList.MoneyColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMoneyNull()
            {
                this[this.tableBardashtList.MoneyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMoneySignNull()
            {
                return this.IsNull(this.tableBardashtList.MoneySignColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMoneySignNull()
            {
                this[this.tableBardashtList.MoneySignColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMoneyFeeNull()
            {
                return this.IsNull(this.tableBardashtList.MoneyFeeColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMoneyFeeNull()
            {
                this[this.tableBardashtList.MoneyFeeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMMoneyNull()
            {
                return this.IsNull(this.tableBardashtList.MMoneyColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMMoneyNull()
            {
                this[this.tableBardashtList.MMoneyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMMoneySignNull()
            {
                return this.IsNull(this.tableBardashtList.MMoneySignColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMMoneySignNull()
            {
                this[this.tableBardashtList.MMoneySignColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMMoneyFeeNull()
            {
                return this.IsNull(this.tableBardashtList.MMoneyFeeColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMMoneyFeeNull()
            {
                this[this.tableBardashtList.MMoneyFeeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGhabzNumberNull()
            {
                return this.IsNull(this.tableBardashtList.GhabzNumberColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGhabzNumberNull()
            {
                this[this.tableBardashtList.GhabzNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSefareshIDNull()
            {
                return this.IsNull(this.tableBardashtList.SefareshIDColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSefareshIDNull()
            {
                this[this.tableBardashtList.SefareshIDColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBabatCNull()
            {
                return this.IsNull(this.tableBardashtList.BabatCColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBabatCNull()
            {
                this[this.tableBardashtList.BabatCColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBookIdNull()
            {
                return this.IsNull(this.tableBardashtList.HBookIdColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBookIdNull()
            {
                this[this.tableBardashtList.HBookIdColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBookTitleNull()
            {
                return this.IsNull(this.tableBardashtList.HBookTitleColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBookTitleNull()
            {
                this[this.tableBardashtList.HBookTitleColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHTinTIdNull()
            {
                return this.IsNull(this.tableBardashtList.HTinTIdColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHTinTIdNull()
            {
                this[this.tableBardashtList.HTinTIdColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHazineBidNull()
            {
                return this.IsNull(this.tableBardashtList.HazineBidColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHazineBidNull()
            {
                this[this.tableBardashtList.HazineBidColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHazineTinTIDNull()
            {
                return this.IsNull(this.tableBardashtList.HazineTinTIDColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHazineTinTIDNull()
            {
                this[this.tableBardashtList.HazineTinTIDColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHazineNameNull()
            {
                return this.IsNull(this.tableBardashtList.HazineNameColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHazineNameNull()
            {
                this[this.tableBardashtList.HazineNameColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHazineMoneyNull()
            {
                return this.IsNull(this.tableBardashtList.HazineMoneyColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHazineMoneyNull()
            {
                this[this.tableBardashtList.HazineMoneyColumn] = System.Convert.DBNull;
            }
        }
        public partial class DCheqsRow : DataRow
        {
            private DCheqsDataTable tableDCheqs;

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DCheqsRow(DataRowBuilder rb) : base(rb)
            {
                this.tableDCheqs = ((DCheqsDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int RowNumber
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableDCheqs.RowNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'RowNumber\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.RowNumberColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long ChekNumber
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableDCheqs.ChekNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ChekNumber\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.ChekNumberColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BankName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.BankNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'BankName\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.BankNameColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double ChekMoney
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableDCheqs.ChekMoneyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ChekMoney\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.ChekMoneyColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string ChekMoneySign
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.ChekMoneySignColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ChekMoneySign\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.ChekMoneySignColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double Fee
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableDCheqs.FeeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Fee\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.FeeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double MChekMoney
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableDCheqs.MChekMoneyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MChekMoney\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.MChekMoneyColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string MChekMoneySign
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.MChekMoneySignColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MChekMoneySign\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.MChekMoneySignColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string MFee
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.MFeeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MFee\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.MFeeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime ChekDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableDCheqs.ChekDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ChekDate\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.ChekDateColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Molahezat
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.MolahezatColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Molahezat\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.MolahezatColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string SefareshID
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.SefareshIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SefareshID\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.SefareshIDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long PoshtNomre
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableDCheqs.PoshtNomreColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'PoshtNomre\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.PoshtNomreColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string HesabNo
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableDCheqs.HesabNoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HesabNo\' in table \'DCheqs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDCheqs.HesabNoColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRowNumberNull()
            {
                return this.IsNull(this.tableDCheqs.RowNumberColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRowNumberNull()
            {
                this[this.tableDCheqs.RowNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsChekNumberNull()
            {
                return this.IsNull(this.tableDCheqs.ChekNumberColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetChekNumberNull()
            {
                this[this.tableDCheqs.ChekNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBankNameNull()
            {
                return this.IsNull(this.tableDCheqs.BankNameColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBankNameNull()
            {
                this[this.tableDCheqs.BankNameColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsChekMoneyNull()
            {
                return this.IsNull(this.tableDCheqs.ChekMoneyColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetChekMoneyNull()
            {
                this[this.tableDCheqs.ChekMoneyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsChekMoneySignNull()
            {
                return this.IsNull(this.tableDCheqs.ChekMoneySignColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetChekMoneySignNull()
            {
                this[this.tableDCheqs.ChekMoneySignColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFeeNull()
            {
                return this.IsNull(this.tableDCheqs.FeeColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFeeNull()
            {
                this[this.tableDCheqs.FeeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMChekMoneyNull()
            {
                return this.IsNull(this.tableDCheqs.MChekMoneyColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMChekMoneyNull()
            {
                this[this.tableDCheqs.MChekMoneyColumn] = System.Convert.DBNull;
            }

        }
    }
}
