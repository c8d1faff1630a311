/*
 * Builds SQL statement text by string concatenation and returns it without running it.
 * tbl_Factor_Criteria and tbl_FactorAmel_Criteria collect filter conditions as their properties
 * are set. Each setter raises a flag in a nested struct, stores the value and appends
 * "column=value" to a private string, joined with AND, which WhereClause() returns. tbl_FactorAmel
 * holds column values with their own flags plus a tbl_FactorAmel_Criteria object. Its Insert and
 * Update write only the flagged columns, and its Update, Delete and SearchSQL build the WHERE part
 * from the criteria object's flags and properties in a fixed column order. Because the criteria
 * classes append on every assignment, the order of setter calls fixes the order of conditions in
 * WhereClause(), and assigning a property twice adds two conditions.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Globalization;
using System.Data.SqlClient;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    /// <summary>
    /// Collects filter conditions on the factor columns as a single AND-joined string. It has no
    /// statement-building methods; callers read the result through WhereClause(). Conditions are
    /// only ever added, and no member here removes or resets them.
    /// </summary>
    public class tbl_Factor_Criteria
    {
        #region Declaration
        /// <summary>
        /// Backing fields, one per property, hold the last value assigned; in this class they are
        /// read only by the getters and by the setters while formatting their condition.
        /// </summary>
        string m_SarResid_Date;
        string m_F2;
        int m_Factor_Num;
        string m_GoodsComment;
        int m_Taraf_K;
        /// <summary>
        /// Holds the raw condition text given to MyWhere; the getter returns it unchanged.
        /// </summary>
        string z_MyWhere;
        int m_ID;
        string m_F9;
        int m_ConsumFkCode;
        double m_Bed;
        int m_Sanad_Num;
        short m_IsHesab;
        string m_TruckNum;
        string m_F8;
        int m_Taraf_T;
        int m_Dealer_K;
        double m_GoodsCode;
        int m_Acc_T;
        int m_Dealer_M;
        int m_Driver_K;
        string m_Factor_Date;
        int m_FactorKind;
        int m_StrhCodeDest;
        int m_Acc_K;
        int m_Acc_M;
        string m_F3;
        double m_GoodsDiscont;
        decimal m_Tedad;
        string m_F4;
        string m_F5;
        string m_F7;
        int m_Taraf_M;
        int m_StrhCode;
        double m_Price;
        int m_TitleCode;
        string m_F1;
        int m_Number;
        string m_F6;
        double m_Pocket;
        int m_Driver_M;
        double m_Remain;
        int m_Driver_T;
        int m_Dealer_T;
        string m_FactorComment;
        int m_DealerPercent;
        string m_F10;
        double m_Discont;
        int m_IO;
        /// <summary>
        /// Accumulated condition text; it stays null until the first setter runs, and string
        /// concatenation treats that null as empty, so the first append just starts the string.
        /// </summary>
        private string _zWhereClause;
        /// <summary>
        /// Starts as a single space so the first condition is preceded by " " rather than " AND ",
        /// and every setter then switches it to " AND ". For example, setting Factor_Num = 5 and
        /// then TruckNum = "A'B" yields " Factor_Num='5' AND TruckNum=N'A''B'".
        /// </summary>
        private string z_sep = " ";
        /// <summary>
        /// Public field of struct type, so the setters' "this.z_bool.m_X = true" changes the stored
        /// copy in place; outside code can read these flags to learn which properties were
        /// assigned.
        /// </summary>
        public IsDirty_tbl_Factor_Criteria z_bool = new IsDirty_tbl_Factor_Criteria();
        #endregion

        #region Constructors
        public tbl_Factor_Criteria()
        {
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Assigning this property adds a condition every time it is set, even with the same value:
        /// setting it to "a" and then "b" gives " SarResid_Date=N'a' AND SarResid_Date=N'b'".
        /// </summary>
        public string SarResid_Date
        {
            get
            {
                return this.m_SarResid_Date;
            }
            set
            {
                // The flag is raised before the value is stored, so the condition block below runs
                // on every assignment.
                this.z_bool.m_SarResid_Date = true;
                this.m_SarResid_Date = value;
                if (this.z_bool.m_SarResid_Date)
                {
                    // Single quotes in the value are doubled and the literal gets the N prefix for
                    // Unicode text, so "O'Neil" becomes SarResid_Date=N'O''Neil'. A null value
                    // makes ?. return null, which concatenates as empty and gives
                    // SarResid_Date=N''.
                    _zWhereClause = _zWhereClause +
                                    z_sep + "SarResid_Date=N'" + this.SarResid_Date?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F2
        {
            get
            {
                return this.m_F2;
            }
            set
            {
                this.z_bool.m_F2 = true;
                this.m_F2 = value;
                if (this.z_bool.m_F2)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F2=N'" + this.F2?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// Integer columns are also written inside single quotes, so 42 becomes Factor_Num='42'.
        /// </summary>
        public int Factor_Num
        {
            get
            {
                return this.m_Factor_Num;
            }
            set
            {
                this.z_bool.m_Factor_Num = true;
                this.m_Factor_Num = value;
                if (this.z_bool.m_Factor_Num)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Factor_Num='" + this.Factor_Num.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// String property; it is escaped and N-prefixed the same way as SarResid_Date.
        /// </summary>
        public string GoodsComment
        {
            get
            {
                return this.m_GoodsComment;
            }
            set
            {
                this.z_bool.m_GoodsComment = true;
                this.m_GoodsComment = value;
                if (this.z_bool.m_GoodsComment)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "GoodsComment=N'" + this.GoodsComment?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Taraf_K
        {
            get
            {
                return this.m_Taraf_K;
            }
            set
            {
                this.z_bool.m_Taraf_K = true;
                this.m_Taraf_K = value;
                if (this.z_bool.m_Taraf_K)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Taraf_K='" + this.Taraf_K.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// Assigning ID twice, first 1 and then 2, leaves both conditions in the string: " ID='1'
        /// AND ID='2'".
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.z_bool.m_ID = true;
                this.m_ID = value;
                if (this.z_bool.m_ID)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "ID='" + this.ID.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F9
        {
            get
            {
                return this.m_F9;
            }
            set
            {
                this.z_bool.m_F9 = true;
                this.m_F9 = value;
                if (this.z_bool.m_F9)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F9=N'" + this.F9?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int ConsumFkCode
        {
            get
            {
                return this.m_ConsumFkCode;
            }
            set
            {
                this.z_bool.m_ConsumFkCode = true;
                this.m_ConsumFkCode = value;
                if (this.z_bool.m_ConsumFkCode)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "ConsumFkCode='" + this.ConsumFkCode.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// Floating-point values are formatted with the invariant culture, so the decimal separator
        /// is a period whatever the thread culture is. 1234.5 becomes Bed='1234.5', not '1234,5' as
        /// it would under a comma-decimal culture.
        /// </summary>
        public double Bed
        {
            get
            {
                return this.m_Bed;
            }
            set
            {
                this.z_bool.m_Bed = true;
                this.m_Bed = value;
                if (this.z_bool.m_Bed)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Bed='" + this.Bed.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Sanad_Num
        {
            get
            {
                return this.m_Sanad_Num;
            }
            set
            {
                this.z_bool.m_Sanad_Num = true;
                this.m_Sanad_Num = value;
                if (this.z_bool.m_Sanad_Num)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Sanad_Num='" + this.Sanad_Num.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// A short value is formatted with the parameterless ToString and quoted like the int
        /// columns, so 1 becomes IsHesab='1'.
        /// </summary>
        public short IsHesab
        {
            get
            {
                return this.m_IsHesab;
            }
            set
            {
                this.z_bool.m_IsHesab = true;
                this.m_IsHesab = value;
                if (this.z_bool.m_IsHesab)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "IsHesab='" + this.IsHesab.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// The text is stored and compared as given, with only quote doubling applied; no trimming
        /// or case change happens here.
        /// </summary>
        public string TruckNum
        {
            get
            {
                return this.m_TruckNum;
            }
            set
            {
                this.z_bool.m_TruckNum = true;
                this.m_TruckNum = value;
                if (this.z_bool.m_TruckNum)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "TruckNum=N'" + this.TruckNum?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F8
        {
            get
            {
                return this.m_F8;
            }
            set
            {
                this.z_bool.m_F8 = true;
                this.m_F8 = value;
                if (this.z_bool.m_F8)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F8=N'" + this.F8?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Taraf_T
        {
            get
            {
                return this.m_Taraf_T;
            }
            set
            {
                this.z_bool.m_Taraf_T = true;
                this.m_Taraf_T = value;
                if (this.z_bool.m_Taraf_T)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Taraf_T='" + this.Taraf_T.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Dealer_K
        {
            get
            {
                return this.m_Dealer_K;
            }
            set
            {
                this.z_bool.m_Dealer_K = true;
                this.m_Dealer_K = value;
                if (this.z_bool.m_Dealer_K)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Dealer_K='" + this.Dealer_K.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// The code is typed double, so large values format in exponent form under the invariant
        /// culture: 1e20 becomes GoodsCode='1E+20'.
        /// </summary>
        public double GoodsCode
        {
            get
            {
                return this.m_GoodsCode;
            }
            set
            {
                this.z_bool.m_GoodsCode = true;
                this.m_GoodsCode = value;
                if (this.z_bool.m_GoodsCode)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "GoodsCode='" + this.GoodsCode.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Acc_T
        {
            get
            {
                return this.m_Acc_T;
            }
            set
            {
                this.z_bool.m_Acc_T = true;
                this.m_Acc_T = value;
                if (this.z_bool.m_Acc_T)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Acc_T='" + this.Acc_T.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Dealer_M
        {
            get
            {
                return this.m_Dealer_M;
            }
            set
            {
                this.z_bool.m_Dealer_M = true;
                this.m_Dealer_M = value;
                if (this.z_bool.m_Dealer_M)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Dealer_M='" + this.Dealer_M.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Driver_K
        {
            get
            {
                return this.m_Driver_K;
            }
            set
            {
                this.z_bool.m_Driver_K = true;
                this.m_Driver_K = value;
                if (this.z_bool.m_Driver_K)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Driver_K='" + this.Driver_K.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// The date is held as a string and inserted as an N-prefixed literal in whatever format
        /// the caller supplied; no date parsing or formatting is done.
        /// </summary>
        public string Factor_Date
        {
            get
            {
                return this.m_Factor_Date;
            }
            set
            {
                this.z_bool.m_Factor_Date = true;
                this.m_Factor_Date = value;
                if (this.z_bool.m_Factor_Date)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Factor_Date=N'" + this.Factor_Date?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int FactorKind
        {
            get
            {
                return this.m_FactorKind;
            }
            set
            {
                this.z_bool.m_FactorKind = true;
                this.m_FactorKind = value;
                if (this.z_bool.m_FactorKind)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "FactorKind='" + this.FactorKind.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int StrhCodeDest
        {
            get
            {
                return this.m_StrhCodeDest;
            }
            set
            {
                this.z_bool.m_StrhCodeDest = true;
                this.m_StrhCodeDest = value;
                if (this.z_bool.m_StrhCodeDest)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "StrhCodeDest='" + this.StrhCodeDest.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Acc_K
        {
            get
            {
                return this.m_Acc_K;
            }
            set
            {
                this.z_bool.m_Acc_K = true;
                this.m_Acc_K = value;
                if (this.z_bool.m_Acc_K)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Acc_K='" + this.Acc_K.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Acc_M
        {
            get
            {
                return this.m_Acc_M;
            }
            set
            {
                this.z_bool.m_Acc_M = true;
                this.m_Acc_M = value;
                if (this.z_bool.m_Acc_M)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Acc_M='" + this.Acc_M.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F3
        {
            get
            {
                return this.m_F3;
            }
            set
            {
                this.z_bool.m_F3 = true;
                this.m_F3 = value;
                if (this.z_bool.m_F3)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F3=N'" + this.F3?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public double GoodsDiscont
        {
            get
            {
                return this.m_GoodsDiscont;
            }
            set
            {
                this.z_bool.m_GoodsDiscont = true;
                this.m_GoodsDiscont = value;
                if (this.z_bool.m_GoodsDiscont)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "GoodsDiscont='" + this.GoodsDiscont.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// Decimal formatting keeps the value's scale, so 2.50m becomes Tedad='2.50' and 2.5m
        /// becomes Tedad='2.5'.
        /// </summary>
        public decimal Tedad
        {
            get
            {
                return this.m_Tedad;
            }
            set
            {
                this.z_bool.m_Tedad = true;
                this.m_Tedad = value;
                if (this.z_bool.m_Tedad)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Tedad='" + this.Tedad.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F4
        {
            get
            {
                return this.m_F4;
            }
            set
            {
                this.z_bool.m_F4 = true;
                this.m_F4 = value;
                if (this.z_bool.m_F4)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F4=N'" + this.F4?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F5
        {
            get
            {
                return this.m_F5;
            }
            set
            {
                this.z_bool.m_F5 = true;
                this.m_F5 = value;
                if (this.z_bool.m_F5)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F5=N'" + this.F5?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F7
        {
            get
            {
                return this.m_F7;
            }
            set
            {
                this.z_bool.m_F7 = true;
                this.m_F7 = value;
                if (this.z_bool.m_F7)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F7=N'" + this.F7?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Taraf_M
        {
            get
            {
                return this.m_Taraf_M;
            }
            set
            {
                this.z_bool.m_Taraf_M = true;
                this.m_Taraf_M = value;
                if (this.z_bool.m_Taraf_M)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Taraf_M='" + this.Taraf_M.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int StrhCode
        {
            get
            {
                return this.m_StrhCode;
            }
            set
            {
                this.z_bool.m_StrhCode = true;
                this.m_StrhCode = value;
                if (this.z_bool.m_StrhCode)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "StrhCode='" + this.StrhCode.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public double Price
        {
            get
            {
                return this.m_Price;
            }
            set
            {
                this.z_bool.m_Price = true;
                this.m_Price = value;
                if (this.z_bool.m_Price)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Price='" + this.Price.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int TitleCode
        {
            get
            {
                return this.m_TitleCode;
            }
            set
            {
                this.z_bool.m_TitleCode = true;
                this.m_TitleCode = value;
                if (this.z_bool.m_TitleCode)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "TitleCode='" + this.TitleCode.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F1
        {
            get
            {
                return this.m_F1;
            }
            set
            {
                this.z_bool.m_F1 = true;
                this.m_F1 = value;
                if (this.z_bool.m_F1)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F1=N'" + this.F1?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Number
        {
            get
            {
                return this.m_Number;
            }
            set
            {
                this.z_bool.m_Number = true;
                this.m_Number = value;
                if (this.z_bool.m_Number)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Number='" + this.Number.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F6
        {
            get
            {
                return this.m_F6;
            }
            set
            {
                this.z_bool.m_F6 = true;
                this.m_F6 = value;
                if (this.z_bool.m_F6)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F6=N'" + this.F6?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public double Pocket
        {
            get
            {
                return this.m_Pocket;
            }
            set
            {
                this.z_bool.m_Pocket = true;
                this.m_Pocket = value;
                if (this.z_bool.m_Pocket)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Pocket='" + this.Pocket.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Driver_M
        {
            get
            {
                return this.m_Driver_M;
            }
            set
            {
                this.z_bool.m_Driver_M = true;
                this.m_Driver_M = value;
                if (this.z_bool.m_Driver_M)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Driver_M='" + this.Driver_M.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public double Remain
        {
            get
            {
                return this.m_Remain;
            }
            set
            {
                this.z_bool.m_Remain = true;
                this.m_Remain = value;
                if (this.z_bool.m_Remain)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Remain='" + this.Remain.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Driver_T
        {
            get
            {
                return this.m_Driver_T;
            }
            set
            {
                this.z_bool.m_Driver_T = true;
                this.m_Driver_T = value;
                if (this.z_bool.m_Driver_T)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Driver_T='" + this.Driver_T.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int Dealer_T
        {
            get
            {
                return this.m_Dealer_T;
            }
            set
            {
                this.z_bool.m_Dealer_T = true;
                this.m_Dealer_T = value;
                if (this.z_bool.m_Dealer_T)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Dealer_T='" + this.Dealer_T.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string FactorComment
        {
            get
            {
                return this.m_FactorComment;
            }
            set
            {
                this.z_bool.m_FactorComment = true;
                this.m_FactorComment = value;
                if (this.z_bool.m_FactorComment)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "FactorComment=N'" + this.FactorComment?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public int DealerPercent
        {
            get
            {
                return this.m_DealerPercent;
            }
            set
            {
                this.z_bool.m_DealerPercent = true;
                this.m_DealerPercent = value;
                if (this.z_bool.m_DealerPercent)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "DealerPercent='" + this.DealerPercent.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        public string F10
        {
            get
            {
                return this.m_F10;
            }
            set
            {
                this.z_bool.m_F10 = true;
                this.m_F10 = value;
                if (this.z_bool.m_F10)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "F10=N'" + this.F10?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }

            }
        }
        public double Discont
        {
            get
            {
                return this.m_Discont;
            }
            set
            {
                this.z_bool.m_Discont = true;
                this.m_Discont = value;
                if (this.z_bool.m_Discont)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "Discont='" + this.Discont.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// The column name is bracketed because it contains a slash: IO = 1 produces [I/O]='1'.
        /// </summary>
        public int IO
        {
            get
            {
                return this.m_IO;
            }
            set
            {
                this.z_bool.m_IO = true;
                this.m_IO = value;
                if (this.z_bool.m_IO)
                {
                    _zWhereClause = _zWhereClause +
                                    z_sep + "[I/O]='" + this.IO.ToString() + "'";
                    z_sep = " AND ";
                }

            }
        }
        /// <summary>
        /// Lets the caller add free-form condition text alongside the typed properties.
        /// </summary>
        public string MyWhere
        {
            get
            {
                return this.z_MyWhere;
            }
            set
            {
                // Set clause
                this.z_bool.MyWhere = true;
                this.z_MyWhere = value;
                if (this.z_bool.MyWhere)
                {
                    // The text is appended as given, with no quoting or escaping, so it must
                    // already be a complete SQL condition. For example, after ID = 7, setting
                    // MyWhere = "Price > 100" gives " ID='7' AND Price > 100".
                    _zWhereClause = _zWhereClause +
                                    z_sep + this.z_MyWhere;
                    z_sep = " AND ";
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns the accumulated text, which begins with a space or with " AND "-joined
        /// conditions in assignment order; it is null if no property has been set.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }
        /// <summary>
        /// One flag per property, raised by that property's setter. The criteria classes never
        /// clear these flags, so a flag only tells that the property was assigned at least once.
        /// </summary>
        public struct IsDirty_tbl_Factor_Criteria
        {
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
            public bool m_IO;
            public bool MyWhere;
        }
    }
    /// <summary>
    /// Holds one row's column values for tbl_FactorAmel and turns them into INSERT, UPDATE, DELETE
    /// or SELECT text. Only columns whose setter has been called take part in INSERT and UPDATE.
    /// The row filter comes from the Where criteria object.
    /// </summary>
    public class tbl_FactorAmel
    {
        #region Declaration
        /// <summary>
        /// Backing fields read by Insert and Update when their matching flag in z_bool is set.
        /// </summary>
        int m_id;
        double m_Price;
        int m_ACC_T;
        string m_CName;
        int m_ACC_K;
        int m_ACC_M;
        /// <summary>
        /// Created in the constructor, so Where is non-null on a new instance. Update, Delete and
        /// SearchSQL read this object's flags and properties each time they run.
        /// </summary>
        tbl_FactorAmel_Criteria z_WhereClause;
        /// <summary>
        /// Records which columns were assigned, so that default values such as 0 or null for
        /// unassigned columns are left out of INSERT and UPDATE text.
        /// </summary>
        public IsDirty_tbl_FactorAmel z_bool = new IsDirty_tbl_FactorAmel();
        #endregion

        #region Constructors
        public tbl_FactorAmel()
        {
            z_WhereClause = new tbl_FactorAmel_Criteria();
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Unlike the criteria classes, these setters build no text; they only raise the flag and
        /// store the value for later statement building.
        /// </summary>
        public int id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.z_bool.m_id = true;
                this.m_id = value;
            }
        }
        public double Price
        {
            get
            {
                return this.m_Price;
            }
            set
            {
                this.z_bool.m_Price = true;
                this.m_Price = value;
            }
        }
        public int ACC_T
        {
            get
            {
                return this.m_ACC_T;
            }
            set
            {
                this.z_bool.m_ACC_T = true;
                this.m_ACC_T = value;
            }
        }
        public string CName
        {
            get
            {
                return this.m_CName;
            }
            set
            {
                this.z_bool.m_CName = true;
                this.m_CName = value;
            }
        }
        public int ACC_K
        {
            get
            {
                return this.m_ACC_K;
            }
            set
            {
                this.z_bool.m_ACC_K = true;
                this.m_ACC_K = value;
            }
        }
        public int ACC_M
        {
            get
            {
                return this.m_ACC_M;
            }
            set
            {
                this.z_bool.m_ACC_M = true;
                this.m_ACC_M = value;
            }
        }

        /// <summary>
        /// Replacing the criteria object changes which conditions the next Update, Delete or
        /// SearchSQL call emits. The methods dereference it directly, with no null check.
        /// </summary>
        public tbl_FactorAmel_Criteria Where
        {
            get
            {
                return this.z_WhereClause;
            }
            set
            {
                this.z_WhereClause = value;
            }
        }
        #endregion
        /// <summary>
        /// Walks the flags twice in the same column order, once for names and once for values, so
        /// the two lists stay aligned. With id = 3 and CName = "Ali" set, the result is "INSERT
        /// INTO tbl_FactorAmel ( id , CName) VALUES ('3' , N'Ali')". With no column assigned, it is
        /// "INSERT INTO tbl_FactorAmel ( ) VALUES ()".
        /// </summary>
        public string Insert()
        {
            string z_sep = "";
            string z_sql = "INSERT INTO tbl_FactorAmel ( ";
            // Set Columns
            if (this.z_bool.m_id)
            {
                z_sql = z_sql + z_sep + "id";
                z_sep = " , ";
            }
            if (this.z_bool.m_Price)
            {
                z_sql = z_sql + z_sep + "Price";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "ACC_T";
                z_sep = " , ";
            }
            if (this.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "ACC_K";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "ACC_M";
                z_sep = " , ";
            }
            // Closes the column list; the separator is then reset to empty so the first value has
            // no leading comma.
            z_sql = z_sql + ") VALUES (";
            // Set Values
            z_sep = "";
            if (this.z_bool.m_id)
            {
                // Numeric values are quoted as in the criteria classes, so id 3 is written as '3'.
                z_sql = z_sql + z_sep + "'" + this.m_id.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_Price)
            {
                // Invariant culture keeps a period as the decimal separator, so 10.5 is written as
                // '10.5'.
                z_sql = z_sql + z_sep + "'" + this.m_Price.ToString(CultureInfo.InvariantCulture) + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "'" + this.m_ACC_T.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_CName)
            {
                // Quotes are doubled and the literal N-prefixed; a null CName is written as N''.
                z_sql = z_sql + z_sep + "N'" + this.m_CName?.Replace("'", "''") + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "'" + this.m_ACC_K.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "'" + this.m_ACC_M.ToString() + "'";
                z_sep = " , ";
            }
            // Finish
            z_sql = z_sql + ")";
            return z_sql;
        }
        /// <summary>
        /// The SET list comes from this object's flags; the WHERE part is rebuilt from the criteria
        /// flags in fixed column order, not from the criteria's accumulated string. So assignment
        /// order on Where does not matter here, and a criteria property set twice yields one
        /// condition with its last value. With Price = 10.5 and Where.id = 3, the result is "UPDATE
        /// tbl_FactorAmel SET Price='10.5' WHERE id='3'".
        /// </summary>
        public string Update()
        {
            string z_sep = "";
            string z_sql = "UPDATE tbl_FactorAmel SET ";
            // Set
            if (this.z_bool.m_id)
            {
                z_sql = z_sql + z_sep + "id='" + this.m_id.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_Price)
            {
                z_sql = z_sql + z_sep + "Price='" + this.m_Price.ToString(CultureInfo.InvariantCulture) + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "ACC_T='" + this.m_ACC_T.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName=N'" + this.m_CName?.Replace("'", "''") + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "ACC_K='" + this.m_ACC_K.ToString() + "'";
                z_sep = " , ";
            }
            if (this.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "ACC_M='" + this.m_ACC_M.ToString() + "'";
                z_sep = " , ";
            }
            // Where
            z_sep = " WHERE ";
            // The separator starts as " WHERE ", so the keyword appears only before the first
            // flagged condition. If no criteria flag is set, the statement text has no row filter.
            if (this.z_WhereClause.z_bool.m_id)
            {
                z_sql = z_sql + z_sep + "id='" + this.z_WhereClause.id.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_Price)
            {
                z_sql = z_sql + z_sep + "Price='" + this.z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "ACC_T='" + this.z_WhereClause.ACC_T.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName=N'" + this.z_WhereClause.CName?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "ACC_K='" + this.z_WhereClause.ACC_K.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "ACC_M='" + this.z_WhereClause.ACC_M.ToString() + "'";
                z_sep = " AND ";
            }
            // Set clause
            if (this.z_WhereClause.z_bool.MyWhere)
            {
                // Raw MyWhere text goes last, after the typed conditions, joined with AND or
                // introduced by WHERE if it is the only condition, and it is not escaped.
                z_sql = z_sql + z_sep + this.z_WhereClause.MyWhere;
                z_sep = " AND ";
            }

            return z_sql;
        }
        /// <summary>
        /// Builds the WHERE part exactly as Update does, from criteria flags in column order
        /// followed by MyWhere. With Where.ACC_K = 12, the result is "DELETE FROM tbl_FactorAmel
        /// WHERE ACC_K='12'".
        /// </summary>
        public string Delete()
        {
            string z_sep = " WHERE ";
            string z_sql = "DELETE FROM tbl_FactorAmel";
            // Where
            if (this.z_WhereClause.z_bool.m_id)
            {
                z_sql = z_sql + z_sep + "id='" + this.z_WhereClause.id.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_Price)
            {
                z_sql = z_sql + z_sep + "Price='" + this.z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "ACC_T='" + this.z_WhereClause.ACC_T.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName=N'" + this.z_WhereClause.CName?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "ACC_K='" + this.z_WhereClause.ACC_K.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "ACC_M='" + this.z_WhereClause.ACC_M.ToString() + "'";
                z_sep = " AND ";
            }
            // Set clause
            if (this.z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + this.z_WhereClause.MyWhere;
                z_sep = " AND ";
            }
            return z_sql;
        }
        /// <summary>
        /// Selects all columns and uses the same WHERE construction as Update and Delete. With only
        /// Where.CName = "x" set, the result is "SELECT * FROM tbl_FactorAmel WHERE CName=N'x'".
        /// </summary>
        public string SearchSQL()
        {
            string z_sep = " WHERE ";
            string z_sql = "SELECT * FROM tbl_FactorAmel";
            // Where
            if (this.z_WhereClause.z_bool.m_id)
            {
                z_sql = z_sql + z_sep + "id='" + this.z_WhereClause.id.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_Price)
            {
                z_sql = z_sql + z_sep + "Price='" + this.z_WhereClause.Price.ToString(CultureInfo.InvariantCulture) + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_T)
            {
                z_sql = z_sql + z_sep + "ACC_T='" + this.z_WhereClause.ACC_T.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName=N'" + this.z_WhereClause.CName?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_K)
            {
                z_sql = z_sql + z_sep + "ACC_K='" + this.z_WhereClause.ACC_K.ToString() + "'";
                z_sep = " AND ";
            }
            if (this.z_WhereClause.z_bool.m_ACC_M)
            {
                z_sql = z_sql + z_sep + "ACC_M='" + this.z_WhereClause.ACC_M.ToString() + "'";
                z_sep = " AND ";
            }
            // Set clause
            if (this.z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + this.z_WhereClause.MyWhere;
                z_sep = " AND ";
            }

            return z_sql;
        }

        /// <summary>
        /// Column flags for tbl_FactorAmel, raised by its setters and read by Insert and Update;
        /// nothing in the class clears them.
        /// </summary>
        public struct IsDirty_tbl_FactorAmel
        {
            public bool m_id;
            public bool m_Price;
            public bool m_ACC_T;
            public bool m_CName;
            public bool m_ACC_K;
            public bool m_ACC_M;
        }
    }

    /// <summary>
    /// Filter object for tbl_FactorAmel, following the same append-on-set pattern as
    /// tbl_Factor_Criteria. tbl_FactorAmel reads its z_bool flags and properties, while
    /// WhereClause() offers the same conditions as one string in assignment order.
    /// </summary>
    public class tbl_FactorAmel_Criteria
    {
        #region Declaration
        int m_id;
        double m_Price;
        int m_ACC_T;
        string m_CName;
        int m_ACC_K;
        int m_ACC_M;
        /// <summary>
        /// Raw condition text; tbl_FactorAmel reads it through MyWhere when the MyWhere flag is
        /// set.
        /// </summary>
        string z_MyWhere;
        /// <summary>
        /// Stays null until the first setter appends; concatenation treats the initial null as
        /// empty.
        /// </summary>
        private string _zWhereClause;
        /// <summary>
        /// The leading single space is used only before the first appended condition; every setter
        /// then switches it to " AND ".
        /// </summary>
        private string z_sep = " ";
        /// <summary>
        /// Public struct field, so tbl_FactorAmel can check which criteria were assigned and the
        /// setters can change the flags in place.
        /// </summary>
        public IsDirty_tbl_FactorAmel_Criteria z_bool = new IsDirty_tbl_FactorAmel_Criteria();
        #endregion

        #region Constructors
        public tbl_FactorAmel_Criteria()
        {
        }
        #endregion

        #region Setters and Getters
        public int id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                // The setter both raises the flag read by tbl_FactorAmel and appends to the local
                // string. For example, id = 3 then ACC_M = 4 makes WhereClause() return " id='3'
                // AND ACC_M='4'".
                this.z_bool.m_id = true;
                this.m_id = value;
                if (this.z_bool.m_id)
                {
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "id='" + this.id.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public double Price
        {
            get
            {
                return this.m_Price;
            }
            set
            {
                this.z_bool.m_Price = true;
                this.m_Price = value;
                if (this.z_bool.m_Price)
                {
                    // The value is formatted with the invariant culture, so 0.25 becomes
                    // Price='0.25'.
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "Price='" + this.Price.ToString(CultureInfo.InvariantCulture) + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int ACC_T
        {
            get
            {
                return this.m_ACC_T;
            }
            set
            {
                this.z_bool.m_ACC_T = true;
                this.m_ACC_T = value;
                if (this.z_bool.m_ACC_T)
                {
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "ACC_T='" + this.ACC_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public string CName
        {
            get
            {
                return this.m_CName;
            }
            set
            {
                this.z_bool.m_CName = true;
                this.m_CName = value;
                if (this.z_bool.m_CName)
                {
                    // Quotes are doubled and the literal is N-prefixed; a null name gives
                    // CName=N''.
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "CName=N'" + this.CName?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int ACC_K
        {
            get
            {
                return this.m_ACC_K;
            }
            set
            {
                this.z_bool.m_ACC_K = true;
                this.m_ACC_K = value;
                if (this.z_bool.m_ACC_K)
                {
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "ACC_K='" + this.ACC_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int ACC_M
        {
            get
            {
                return this.m_ACC_M;
            }
            set
            {
                this.z_bool.m_ACC_M = true;
                this.m_ACC_M = value;
                if (this.z_bool.m_ACC_M)
                {
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + "ACC_M='" + this.ACC_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// The text is stored for tbl_FactorAmel to append and is also added unescaped to the
        /// accumulated string here.
        /// </summary>
        public string MyWhere
        {
            get
            {
                return this.z_MyWhere;
            }
            set
            {
                // Set clause
                this.z_bool.MyWhere = true;
                this.z_MyWhere = value;
                if (this.z_bool.MyWhere)
                {
                    this._zWhereClause = this._zWhereClause +
                                         z_sep + this.z_MyWhere;
                    z_sep = " AND ";
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns conditions in the order their setters ran, including repeats; it is null if
        /// nothing was set.
        /// </summary>
        public string WhereClause()
        {
            return this._zWhereClause;
        }
        /// <summary>
        /// Flags read by tbl_FactorAmel's Update, Delete and SearchSQL to decide which conditions
        /// to emit; this class never clears them.
        /// </summary>
        public struct IsDirty_tbl_FactorAmel_Criteria
        {
            public bool m_id;
            public bool m_Price;
            public bool m_ACC_T;
            public bool m_CName;
            public bool m_ACC_K;
            public bool m_ACC_M;
            public bool MyWhere;
        }
    }
}
