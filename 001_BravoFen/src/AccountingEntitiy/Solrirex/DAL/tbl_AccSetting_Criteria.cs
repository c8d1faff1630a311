/*
 * Builds the text of a SQL WHERE condition as a side effect of assigning properties. Each setter
 * stores its value, raises the matching flag in the z_bool struct, and appends "Column='value'" to
 * a private string. The first condition appended gets a single leading space and every later one
 * gets " AND ", so conditions are joined in the order the setters run. MyWhere splices
 * caller-supplied condition text into the same chain. WhereClause returns the accumulated string.
 * Nothing in the class clears that string or the flags, so each new filter needs a fresh instance.
 */
using System.Data.SqlClient;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	#region " tbl_AccSetting_Criteria "
	/// <summary>
	/// Holds one filter value per column plus the running condition string, and only writes change
	/// the condition. For example, new tbl_AccSetting_Criteria { ID = 4, Bank_T = 2 } runs the two
	/// setters in initializer order and yields " ID='4' AND Bank_T='2'".
	/// </summary>
	public class tbl_AccSetting_Criteria
	{
        /// <summary>
        /// Holds the text placed before the next appended condition. It starts as one space and
        /// becomes " AND " after the first append, and no code sets it back. Only the first
        /// condition gets the bare space, which also ends up as the clause's leading character.
        /// </summary>
        private string z_sep = " ";

        #region " common "

        /// <summary>
        /// Backing values for the filter properties, starting at 0 or false. A value of 0 is not
        /// read as "unset". A column joins the condition only because its setter ran, never because
        /// of the value it holds.
        /// </summary>
        private int m_BakSell_T;
		private int m_Joint_K;
		private int m_BakSell_K;
		private int m_BahayeTam_K;
		private int m_BakSell_M;
		private int m_BahayeTam_M;
		private int m_DlDoc_T;
		private int m_Sod_Zian_T;
		private int m_DlDoc_K;
		private int m_DlDoc_M;
		private int m_Loan_M;
		private int m_CostLoanFuture_T;
		private int m_Joint_T;
		private int m_Cost_M;
		private int m_Jary_M;
		private int m_Cash_K;
		private int m_Sell_M;
		private int m_Bank_M;
		private int m_BakBuy_T;
		private int m_Other_T;
		private int m_Karmozd_T;
		private int m_CostLoan_T;
		private int m_Sell_K;
		private int m_CostLoan_K;
		private int m_Dealer_M;
		private int m_DisSell_K;
		private int m_Bank_K;
		private int m_DisBuy_M;
		private int m_Income_T;
		private int m_MojodyMavad_M;
		private int m_MavadAval_T;
		private int m_MojodyMavad_K;
		private int m_Bed_T;
		private int m_MojodyMavad_T;
		private int m_Dealer_K;
		private int m_MavadAval_M;
		private int m_MavadAval_K;
		private int m_CostLoan_M;
		private int m_CostLoanFuture_M;
		private int m_DisSell_M;
		private int m_Sod_Zian_K;
		private int m_Bed_K;
		private int m_CostTrans_M;
		private int m_Sell_T;
		private int m_Karmozd_M;
		private int m_CostTrans_K;
		private int m_Factor_M;
		private int m_Sod_Zian_M;
		private int m_ID;
		private int m_Cost_k;
		private int m_Bank_T;
		private int m_CostTrans_T;
		private int m_Bes_K;
		private bool m_bScreenSaver;
		private int m_Bes_M;
		private int m_BakBuy_M;
		private int m_RecDoc_K;
		private int m_Wage_K;
		private int m_Buy_K;
		private int m_Buy_M;
		private int m_Factor_K;
		private int m_bPriceKind;
		private int m_Dealer_T;
		private int m_Cost_T;
		private int m_Buy_T;
		private int m_BakBuy_K;
		private int m_Bes_T;
		private int m_Wage_M;
		private int m_RecDoc_M;
		private int m_Karmozd_K;
		private int m_Loan_T;
		private int m_Asset_T;
		private int m_Jary_T;
		private bool m_bPermanentDoc;
		private int m_Loan_K;
		private int m_Cash_M;
		private int m_DisSell_T;
		private int m_Asset_M;
		private int m_Income_M;
		private int m_Cash_T;
		private int m_Asset_K;
		private int m_Factor_T;
		private int m_Benefit_M;
		private int m_Bed_M;
		private int m_Benefit_K;
		private int m_Benefit_T;
		private int m_Other_M;
		private int m_Other_K;
		private int m_Income_K;
		private int m_BahayeTam_T;
		private int m_Wage_T;
		private int m_DisBuy_K;
		private int m_RecDoc_T;
		private int m_Jary_K;
		private int m_Joint_M;
		private int m_CostLoanFuture_K;
		private int m_DisBuy_T;
		/// <summary>
		/// Stores the last text given to MyWhere for its getter. The condition string already
		/// received the text when the setter ran, so changing this field alone would not alter
		/// WhereClause.
		/// </summary>
		private string z_MyWhere;

        #endregion

        /// <summary>
        /// Leaves _zWhereClause null, z_sep as one space and every z_bool flag false. WhereClause
        /// returns null until some setter runs.
        /// </summary>
        public tbl_AccSetting_Criteria() { }
		public int BakSell_T
		{
			get{ return m_BakSell_T; }
			// The flag is set true just before it is tested, so the test always passes and every
			// assignment appends. On an empty object, BakSell_T = 5 turns the null clause into "
			// BakSell_T='5'", because C# string concatenation treats null as empty text.
			set{ z_bool.m_BakSell_T = true; m_BakSell_T = value;
                if (z_bool.m_BakSell_T == true)
                {
                    // The value is read back through the getter, which returns the value stored
                    // one statement earlier, and is wrapped in single quotes. An int column
                    // therefore appears as quoted text, such as '5'.
                    _zWhereClause = _zWhereClause + z_sep + "BakSell_T='" + BakSell_T.ToString() + "'";
                    // This switch makes a second condition start with " AND " instead of a space.
                    // Without it, " BakSell_T='5' Joint_K='3'" would come out with no operator
                    // between the terms.
                    z_sep = " AND ";
                }
            }
		}
        public int Joint_K
        {
			get{ return m_Joint_K; }
			// After BakSell_T = 5, assigning Joint_K = 3 gives " BakSell_T='5' AND Joint_K='3'".
			// Terms follow assignment order, not the order the properties are declared in.
			set{ z_bool.m_Joint_K = true; m_Joint_K = value;
                if (z_bool.m_Joint_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Joint_K='" + Joint_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BakSell_K
        {
			get{ return m_BakSell_K; }
			// Earlier text is never replaced. Setting BakSell_K to 1 and then 2 appends both,
			// giving " BakSell_K='1' AND BakSell_K='2'", while the getter reports only 2.
			set{ z_bool.m_BakSell_K = true; m_BakSell_K = value;
                if (z_bool.m_BakSell_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BakSell_K='" + BakSell_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BahayeTam_K
        {
			get{ return m_BahayeTam_K; }
			// Zero is appended like any other value, so BahayeTam_K = 0 adds BahayeTam_K='0'. To
			// leave this column out of the filter, the setter must not be called at all.
			set{ z_bool.m_BahayeTam_K = true; m_BahayeTam_K = value;
                if (z_bool.m_BahayeTam_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BahayeTam_K='" + BahayeTam_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BakSell_M
        {
			get{ return m_BakSell_M; }
			// Once this runs, z_bool.m_BakSell_M stays true for the object's lifetime, since no
			// code here lowers a flag. The flag means "was assigned at least once".
			set{ z_bool.m_BakSell_M = true; m_BakSell_M = value;
                if (z_bool.m_BakSell_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BakSell_M='" + BakSell_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BahayeTam_M
        {
			get{ return m_BahayeTam_M; }
			// The getter shows only the newest BahayeTam_M. The clause may also hold older
			// BahayeTam_M terms from earlier assignments, so read WhereClause, not the properties,
			// to see what will be filtered.
			set{ z_bool.m_BahayeTam_M = true; m_BahayeTam_M = value;
                if (z_bool.m_BahayeTam_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BahayeTam_M='" + BahayeTam_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DlDoc_T
        {
			get{ return m_DlDoc_T; }
			// The column name is typed three times: as the backing field, as the z_bool flag and
			// as the string literal. Renaming the property changes none of them, and adding a
			// column means adding all three plus the struct field.
			set{ z_bool.m_DlDoc_T = true; m_DlDoc_T = value;
                if (z_bool.m_DlDoc_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DlDoc_T='" + DlDoc_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sod_Zian_T
        {
			get{ return m_Sod_Zian_T; }
			// Underscores in the name are copied as written, so Sod_Zian_T = 9 adds
			// Sod_Zian_T='9'.
			set{ z_bool.m_Sod_Zian_T = true; m_Sod_Zian_T = value;
                if (z_bool.m_Sod_Zian_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sod_Zian_T='" + Sod_Zian_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DlDoc_K
        {
			get{ return m_DlDoc_K; }
			// The order inside every setter matters. The value is stored before the append, so the
			// getter read inside the append sees the new value. With the two steps swapped,
			// DlDoc_K = 4 on a fresh object would append DlDoc_K='0'.
			set{ z_bool.m_DlDoc_K = true; m_DlDoc_K = value;
                if (z_bool.m_DlDoc_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DlDoc_K='" + DlDoc_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DlDoc_M
        {
			get{ return m_DlDoc_M; }
			// With two earlier terms, DlDoc_M = 3 gives " X='1' AND Y='2' AND DlDoc_M='3'". Only
			// the very first term carries the lone leading space.
			set{ z_bool.m_DlDoc_M = true; m_DlDoc_M = value;
                if (z_bool.m_DlDoc_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DlDoc_M='" + DlDoc_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Loan_M
        {
			get{ return m_Loan_M; }
			// Assigning the value the field already holds still appends. Loan_M starts at 0, yet
			// Loan_M = 0 adds Loan_M='0' and sets its flag.
			set{ z_bool.m_Loan_M = true; m_Loan_M = value;
                if (z_bool.m_Loan_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Loan_M='" + Loan_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoanFuture_T
        {
			get{ return m_CostLoanFuture_T; }
			// The text comes from int.ToString, so the largest int gives
			// CostLoanFuture_T='2147483647'. An int value cannot overflow the digits written here.
			set{ z_bool.m_CostLoanFuture_T = true; m_CostLoanFuture_T = value;
                if (z_bool.m_CostLoanFuture_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoanFuture_T='" + CostLoanFuture_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Joint_T
        {
			get{ return m_Joint_T; }
			// Joint_T and Joint_K have separate fields and flags. Setting one neither reads nor
			// alters the other, and each produces its own term when assigned.
			set{ z_bool.m_Joint_T = true; m_Joint_T = value;
                if (z_bool.m_Joint_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Joint_T='" + Joint_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cost_M
        {
			get{ return m_Cost_M; }
			// Every property produces an equality test with '='. Any other comparison, such as a
			// range on Cost_M, can only enter through MyWhere.
			set{ z_bool.m_Cost_M = true; m_Cost_M = value;
                if (z_bool.m_Cost_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cost_M='" + Cost_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Jary_M
        {
			get{ return m_Jary_M; }
			// Assignments accumulate with AND. Setting Jary_M to 1 and then 2 produces "Jary_M='1'
			// AND Jary_M='2'", which a single row cannot satisfy, so alternatives cannot be
			// expressed by assigning twice.
			set{ z_bool.m_Jary_M = true; m_Jary_M = value;
                if (z_bool.m_Jary_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Jary_M='" + Jary_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cash_K
        {
			get{ return m_Cash_K; }
			// Callers can check z_bool.m_Cash_K to tell "filtered on 0" apart from "never
			// assigned". The value 0 looks the same in both cases.
			set{ z_bool.m_Cash_K = true; m_Cash_K = value;
                if (z_bool.m_Cash_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cash_K='" + Cash_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sell_M
        {
			get{ return m_Sell_M; }
			// Reading Sell_M, or any getter, has no side effect on the clause, the separator or
			// the flags. Only the set accessor touches them.
			set{ z_bool.m_Sell_M = true; m_Sell_M = value;
                if (z_bool.m_Sell_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sell_M='" + Sell_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bank_M
        {
			get{ return m_Bank_M; }
			// Setting Bank_M = 12 after other terms adds " AND Bank_M='12'", so the clause grows
			// by one term per assignment rather than per distinct column.
			set{ z_bool.m_Bank_M = true; m_Bank_M = value;
                if (z_bool.m_Bank_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bank_M='" + Bank_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BakBuy_T
        {
			get{ return m_BakBuy_T; }
			// Filters on BakBuy_T follow the same flag, store, test and append sequence as every
			// other int column.
			set{ z_bool.m_BakBuy_T = true; m_BakBuy_T = value;
                if (z_bool.m_BakBuy_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BakBuy_T='" + BakBuy_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Other_T
        {
			get{ return m_Other_T; }
			// Other_T is written literally as the column name Other_T in the clause, e.g.
			// Other_T='2' for a value of 2.
			set{ z_bool.m_Other_T = true; m_Other_T = value;
                if (z_bool.m_Other_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Other_T='" + Other_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Karmozd_T
        {
			get{ return m_Karmozd_T; }
			// z_sep is shared by all setters, so whichever property is assigned first receives the
			// leading space. Here, Karmozd_T first gives " Karmozd_T='…'".
			set{ z_bool.m_Karmozd_T = true; m_Karmozd_T = value;
                if (z_bool.m_Karmozd_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Karmozd_T='" + Karmozd_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoan_T
        {
			get{ return m_CostLoan_T; }
			// The CostLoan_T term is appended once per set call. Writing it through an object
			// initializer and again afterwards yields two CostLoan_T terms.
			set{ z_bool.m_CostLoan_T = true; m_CostLoan_T = value;
                if (z_bool.m_CostLoan_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoan_T='" + CostLoan_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sell_K
        {
			get{ return m_Sell_K; }
			// Sell_K and Sell_M are independent: Sell_K = 1 followed by Sell_M = 1 yields
			// "Sell_K='1' AND Sell_M='1'".
			set{ z_bool.m_Sell_K = true; m_Sell_K = value;
                if (z_bool.m_Sell_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sell_K='" + Sell_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoan_K
        {
			get{ return m_CostLoan_K; }
			// Assigning CostLoan_K = 7 stores 7, marks z_bool.m_CostLoan_K and adds
			// CostLoan_K='7', in that order.
			set{ z_bool.m_CostLoan_K = true; m_CostLoan_K = value;
                if (z_bool.m_CostLoan_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoan_K='" + CostLoan_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Dealer_M
        {
			get{ return m_Dealer_M; }
			// The Dealer_M term uses the same quoting as the others: 3 becomes Dealer_M='3'.
			set{ z_bool.m_Dealer_M = true; m_Dealer_M = value;
                if (z_bool.m_Dealer_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Dealer_M='" + Dealer_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisSell_K
        {
			get{ return m_DisSell_K; }
			// Repeated use of the same instance keeps growing the text. A second query built on
			// this object still carries every DisSell_K term set for the first.
			set{ z_bool.m_DisSell_K = true; m_DisSell_K = value;
                if (z_bool.m_DisSell_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisSell_K='" + DisSell_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bank_K
        {
			get{ return m_Bank_K; }
			// With nothing assigned before it, Bank_K = 1 gives exactly " Bank_K='1'", including
			// the leading space.
			set{ z_bool.m_Bank_K = true; m_Bank_K = value;
                if (z_bool.m_Bank_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bank_K='" + Bank_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisBuy_M
        {
			get{ return m_DisBuy_M; }
			set{ z_bool.m_DisBuy_M = true; m_DisBuy_M = value;
                if (z_bool.m_DisBuy_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisBuy_M='" + DisBuy_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Income_T
        {
			get{ return m_Income_T; }
			// The Income_T setter behaves identically to its _K and _M siblings, each writing only
			// its own column name.
			set{ z_bool.m_Income_T = true; m_Income_T = value;
                if (z_bool.m_Income_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Income_T='" + Income_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MojodyMavad_M
        {
			get{ return m_MojodyMavad_M; }
			// MojodyMavad_M = 0 still adds a term, because the always-true flag test does not look
			// at the value.
			set{ z_bool.m_MojodyMavad_M = true; m_MojodyMavad_M = value;
                if (z_bool.m_MojodyMavad_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MojodyMavad_M='" + MojodyMavad_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MavadAval_T
        {
			get{ return m_MavadAval_T; }
			set{ z_bool.m_MavadAval_T = true; m_MavadAval_T = value;
                if (z_bool.m_MavadAval_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MavadAval_T='" + MavadAval_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MojodyMavad_K
        {
			get{ return m_MojodyMavad_K; }
			set{ z_bool.m_MojodyMavad_K = true; m_MojodyMavad_K = value;
                if (z_bool.m_MojodyMavad_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MojodyMavad_K='" + MojodyMavad_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bed_T
        {
			get{ return m_Bed_T; }
			// Bed_T and the other Bed_ columns each keep their own flag. z_bool.m_Bed_T alone
			// records that Bed_T was assigned.
			set{ z_bool.m_Bed_T = true; m_Bed_T = value;
                if (z_bool.m_Bed_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bed_T='" + Bed_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MojodyMavad_T
        {
			get{ return m_MojodyMavad_T; }
			set{ z_bool.m_MojodyMavad_T = true; m_MojodyMavad_T = value;
                if (z_bool.m_MojodyMavad_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MojodyMavad_T='" + MojodyMavad_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Dealer_K
        {
			get{ return m_Dealer_K; }
			set{ z_bool.m_Dealer_K = true; m_Dealer_K = value;
                if (z_bool.m_Dealer_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Dealer_K='" + Dealer_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MavadAval_M
        {
			get{ return m_MavadAval_M; }
			// MavadAval_M values are written via ToString inside single quotes, so 10 becomes
			// MavadAval_M='10'.
			set{ z_bool.m_MavadAval_M = true; m_MavadAval_M = value;
                if (z_bool.m_MavadAval_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MavadAval_M='" + MavadAval_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int MavadAval_K
        {
			get{ return m_MavadAval_K; }
			set{ z_bool.m_MavadAval_K = true; m_MavadAval_K = value;
                if (z_bool.m_MavadAval_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "MavadAval_K='" + MavadAval_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoan_M
        {
			get{ return m_CostLoan_M; }
			set{ z_bool.m_CostLoan_M = true; m_CostLoan_M = value;
                if (z_bool.m_CostLoan_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoan_M='" + CostLoan_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoanFuture_M
        {
			get{ return m_CostLoanFuture_M; }
			// CostLoanFuture_M appends after whatever is already in the clause, including raw text
			// added earlier through MyWhere.
			set{ z_bool.m_CostLoanFuture_M = true; m_CostLoanFuture_M = value;
                if (z_bool.m_CostLoanFuture_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoanFuture_M='" + CostLoanFuture_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisSell_M
        {
			get{ return m_DisSell_M; }
			set{ z_bool.m_DisSell_M = true; m_DisSell_M = value;
                if (z_bool.m_DisSell_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisSell_M='" + DisSell_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sod_Zian_K
        {
			get{ return m_Sod_Zian_K; }
			set{ z_bool.m_Sod_Zian_K = true; m_Sod_Zian_K = value;
                if (z_bool.m_Sod_Zian_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sod_Zian_K='" + Sod_Zian_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bed_K
        {
			get{ return m_Bed_K; }
			// Bed_K adds "Bed_K='n'" for the stored n. Its getter and backing field are not read
			// anywhere else in this class.
			set{ z_bool.m_Bed_K = true; m_Bed_K = value;
                if (z_bool.m_Bed_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bed_K='" + Bed_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostTrans_M
        {
			get{ return m_CostTrans_M; }
			set{ z_bool.m_CostTrans_M = true; m_CostTrans_M = value;
                if (z_bool.m_CostTrans_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostTrans_M='" + CostTrans_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sell_T
        {
			get{ return m_Sell_T; }
			set{ z_bool.m_Sell_T = true; m_Sell_T = value;
                if (z_bool.m_Sell_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sell_T='" + Sell_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Karmozd_M
        {
			get{ return m_Karmozd_M; }
			// Karmozd_M follows the shared separator rule: first in the clause gets " ", later
			// gets " AND ".
			set{ z_bool.m_Karmozd_M = true; m_Karmozd_M = value;
                if (z_bool.m_Karmozd_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Karmozd_M='" + Karmozd_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostTrans_K
        {
			get{ return m_CostTrans_K; }
			set{ z_bool.m_CostTrans_K = true; m_CostTrans_K = value;
                if (z_bool.m_CostTrans_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostTrans_K='" + CostTrans_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Factor_M
        {
			get{ return m_Factor_M; }
			set{ z_bool.m_Factor_M = true; m_Factor_M = value;
                if (z_bool.m_Factor_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Factor_M='" + Factor_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Sod_Zian_M
        {
			get{ return m_Sod_Zian_M; }
			// Sod_Zian_M = 2 after Sod_Zian_T = 2 gives "Sod_Zian_T='2' AND Sod_Zian_M='2'".
			set{ z_bool.m_Sod_Zian_M = true; m_Sod_Zian_M = value;
                if (z_bool.m_Sod_Zian_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Sod_Zian_M='" + Sod_Zian_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int ID
        {
			get{ return m_ID; }
			// ID is handled like any other column. ID = 7 adds ID='7' as quoted text, and setting
			// ID never clears or bypasses terms that were already appended.
			set{ z_bool.m_ID = true; m_ID = value;
                if (z_bool.m_ID == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "ID='" + ID.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cost_k
        {
			get{ return m_Cost_k; }
			// The literal column text is Cost_k with a lowercase k, exactly as written in the
			// string. The emitted clause uses that spelling.
			set{ z_bool.m_Cost_k = true; m_Cost_k = value;
                if (z_bool.m_Cost_k == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cost_k='" + Cost_k.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bank_T
        {
			get{ return m_Bank_T; }
			set{ z_bool.m_Bank_T = true; m_Bank_T = value;
                if (z_bool.m_Bank_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bank_T='" + Bank_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostTrans_T
        {
			get{ return m_CostTrans_T; }
			set{ z_bool.m_CostTrans_T = true; m_CostTrans_T = value;
                if (z_bool.m_CostTrans_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostTrans_T='" + CostTrans_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bes_K
        {
			get{ return m_Bes_K; }
			set{ z_bool.m_Bes_K = true; m_Bes_K = value;
                if (z_bool.m_Bes_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bes_K='" + Bes_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public bool bScreenSaver
        {
			get{ return m_bScreenSaver; }
			// A bool is written through bool.ToString, which gives "True" or "False". bScreenSaver
			// = true adds bScreenSaver='True', and false adds bScreenSaver='False'; both count as
			// a filter.
			set{ z_bool.m_bScreenSaver = true; m_bScreenSaver = value;
                if (z_bool.m_bScreenSaver == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "bScreenSaver='" + bScreenSaver.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bes_M
        {
			get{ return m_Bes_M; }
			// Bes_M = 4 adds Bes_M='4'. As with every property, assigning it again would add a
			// second Bes_M term rather than replace this one.
			set{ z_bool.m_Bes_M = true; m_Bes_M = value;
                if (z_bool.m_Bes_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bes_M='" + Bes_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BakBuy_M
        {
			get{ return m_BakBuy_M; }
			set{ z_bool.m_BakBuy_M = true; m_BakBuy_M = value;
                if (z_bool.m_BakBuy_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BakBuy_M='" + BakBuy_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int RecDoc_K
        {
			get{ return m_RecDoc_K; }
			set{ z_bool.m_RecDoc_K = true; m_RecDoc_K = value;
                if (z_bool.m_RecDoc_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "RecDoc_K='" + RecDoc_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Wage_K
        {
			get{ return m_Wage_K; }
			// Wage_K appends its term and marks z_bool.m_Wage_K. The other Wage_ flags stay as
			// they were.
			set{ z_bool.m_Wage_K = true; m_Wage_K = value;
                if (z_bool.m_Wage_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Wage_K='" + Wage_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Buy_K
        {
			get{ return m_Buy_K; }
			set{ z_bool.m_Buy_K = true; m_Buy_K = value;
                if (z_bool.m_Buy_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Buy_K='" + Buy_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Buy_M
        {
			get{ return m_Buy_M; }
			set{ z_bool.m_Buy_M = true; m_Buy_M = value;
                if (z_bool.m_Buy_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Buy_M='" + Buy_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Factor_K
        {
			get{ return m_Factor_K; }
			set{ z_bool.m_Factor_K = true; m_Factor_K = value;
                if (z_bool.m_Factor_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Factor_K='" + Factor_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int bPriceKind
        {
			get{ return m_bPriceKind; }
			// bPriceKind is an int, unlike the bool-typed bScreenSaver and bPermanentDoc.
			// bPriceKind = 1 writes bPriceKind='1', not 'True'.
			set{ z_bool.m_bPriceKind = true; m_bPriceKind = value;
                if (z_bool.m_bPriceKind == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "bPriceKind='" + bPriceKind.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Dealer_T
        {
			get{ return m_Dealer_T; }
			set{ z_bool.m_Dealer_T = true; m_Dealer_T = value;
                if (z_bool.m_Dealer_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Dealer_T='" + Dealer_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cost_T
        {
			get{ return m_Cost_T; }
			set{ z_bool.m_Cost_T = true; m_Cost_T = value;
                if (z_bool.m_Cost_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cost_T='" + Cost_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Buy_T
        {
			get{ return m_Buy_T; }
			// Buy_T uses the same append step as the others. After Buy_K = 1 and Buy_M = 2 it
			// produces "Buy_K='1' AND Buy_M='2' AND Buy_T='…'".
			set{ z_bool.m_Buy_T = true; m_Buy_T = value;
                if (z_bool.m_Buy_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Buy_T='" + Buy_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BakBuy_K
        {
			get{ return m_BakBuy_K; }
			set{ z_bool.m_BakBuy_K = true; m_BakBuy_K = value;
                if (z_bool.m_BakBuy_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BakBuy_K='" + BakBuy_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bes_T
        {
			get{ return m_Bes_T; }
			set{ z_bool.m_Bes_T = true; m_Bes_T = value;
                if (z_bool.m_Bes_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bes_T='" + Bes_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Wage_M
        {
			get{ return m_Wage_M; }
			// Wage_M terms go into the same single string as every other column. There is no
			// per-column slot, so terms cannot be removed later.
			set{ z_bool.m_Wage_M = true; m_Wage_M = value;
                if (z_bool.m_Wage_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Wage_M='" + Wage_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int RecDoc_M
        {
			get{ return m_RecDoc_M; }
			set{ z_bool.m_RecDoc_M = true; m_RecDoc_M = value;
                if (z_bool.m_RecDoc_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "RecDoc_M='" + RecDoc_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Karmozd_K
        {
			get{ return m_Karmozd_K; }
			set{ z_bool.m_Karmozd_K = true; m_Karmozd_K = value;
                if (z_bool.m_Karmozd_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Karmozd_K='" + Karmozd_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Loan_T
        {
			get{ return m_Loan_T; }
			// Loan_T = 0 on a fresh object gives " Loan_T='0'", not an empty clause.
			set{ z_bool.m_Loan_T = true; m_Loan_T = value;
                if (z_bool.m_Loan_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Loan_T='" + Loan_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Asset_T
        {
			get{ return m_Asset_T; }
			set{ z_bool.m_Asset_T = true; m_Asset_T = value;
                if (z_bool.m_Asset_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Asset_T='" + Asset_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Jary_T
        {
			get{ return m_Jary_T; }
			set{ z_bool.m_Jary_T = true; m_Jary_T = value;
                if (z_bool.m_Jary_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Jary_T='" + Jary_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public bool bPermanentDoc
        {
			get{ return m_bPermanentDoc; }
			// Like bScreenSaver, bPermanentDoc is written through bool.ToString. bPermanentDoc =
			// false appends bPermanentDoc='False' and still switches the separator to " AND ".
			set{ z_bool.m_bPermanentDoc = true; m_bPermanentDoc = value;
                if (z_bool.m_bPermanentDoc == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "bPermanentDoc='" + bPermanentDoc.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Loan_K
        {
			get{ return m_Loan_K; }
			set{ z_bool.m_Loan_K = true; m_Loan_K = value;
                if (z_bool.m_Loan_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Loan_K='" + Loan_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cash_M
        {
			get{ return m_Cash_M; }
			set{ z_bool.m_Cash_M = true; m_Cash_M = value;
                if (z_bool.m_Cash_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cash_M='" + Cash_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisSell_T
        {
			get{ return m_DisSell_T; }
			// DisSell_T takes part in the filter only from the moment it is assigned. Terms
			// appended before it keep their place ahead of it.
			set{ z_bool.m_DisSell_T = true; m_DisSell_T = value;
                if (z_bool.m_DisSell_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisSell_T='" + DisSell_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Asset_M
        {
			get{ return m_Asset_M; }
			set{ z_bool.m_Asset_M = true; m_Asset_M = value;
                if (z_bool.m_Asset_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Asset_M='" + Asset_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Income_M
        {
			get{ return m_Income_M; }
			set{ z_bool.m_Income_M = true; m_Income_M = value;
                if (z_bool.m_Income_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Income_M='" + Income_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Cash_T
        {
			get{ return m_Cash_T; }
			// Cash_T, Cash_K and Cash_M each write their own literal column name. Assigning all
			// three yields three separate terms joined by AND.
			set{ z_bool.m_Cash_T = true; m_Cash_T = value;
                if (z_bool.m_Cash_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Cash_T='" + Cash_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Asset_K
        {
			get{ return m_Asset_K; }
			set{ z_bool.m_Asset_K = true; m_Asset_K = value;
                if (z_bool.m_Asset_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Asset_K='" + Asset_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Factor_T
        {
			get{ return m_Factor_T; }
			set{ z_bool.m_Factor_T = true; m_Factor_T = value;
                if (z_bool.m_Factor_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Factor_T='" + Factor_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Benefit_M
        {
			get{ return m_Benefit_M; }
			// Benefit_M writes "Benefit_M='n'" and sets z_bool.m_Benefit_M, which then stays true.
			set{ z_bool.m_Benefit_M = true; m_Benefit_M = value;
                if (z_bool.m_Benefit_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Benefit_M='" + Benefit_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Bed_M
        {
			get{ return m_Bed_M; }
			set{ z_bool.m_Bed_M = true; m_Bed_M = value;
                if (z_bool.m_Bed_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Bed_M='" + Bed_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Benefit_K
        {
			get{ return m_Benefit_K; }
			set{ z_bool.m_Benefit_K = true; m_Benefit_K = value;
                if (z_bool.m_Benefit_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Benefit_K='" + Benefit_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Benefit_T
        {
			get{ return m_Benefit_T; }
			// The order among Benefit_K, Benefit_M and Benefit_T in the clause is the order in
			// which their setters were called.
			set{ z_bool.m_Benefit_T = true; m_Benefit_T = value;
                if (z_bool.m_Benefit_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Benefit_T='" + Benefit_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Other_M
        {
			get{ return m_Other_M; }
			set{ z_bool.m_Other_M = true; m_Other_M = value;
                if (z_bool.m_Other_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Other_M='" + Other_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Other_K
        {
			get{ return m_Other_K; }
			set{ z_bool.m_Other_K = true; m_Other_K = value;
                if (z_bool.m_Other_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Other_K='" + Other_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Income_K
        {
			get{ return m_Income_K; }
			// Income_K uses the same text pattern as every other int property, so its term can be
			// predicted from the name and the value alone.
			set{ z_bool.m_Income_K = true; m_Income_K = value;
                if (z_bool.m_Income_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Income_K='" + Income_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int BahayeTam_T
        {
			get{ return m_BahayeTam_T; }
			set{ z_bool.m_BahayeTam_T = true; m_BahayeTam_T = value;
                if (z_bool.m_BahayeTam_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BahayeTam_T='" + BahayeTam_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Wage_T
        {
			get{ return m_Wage_T; }
			// Wage_T = 5 appends Wage_T='5'. The getter then returns 5, regardless of how many
			// earlier Wage_T terms exist.
			set{ z_bool.m_Wage_T = true; m_Wage_T = value;
                if (z_bool.m_Wage_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Wage_T='" + Wage_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisBuy_K
        {
			get{ return m_DisBuy_K; }
			set{ z_bool.m_DisBuy_K = true; m_DisBuy_K = value;
                if (z_bool.m_DisBuy_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisBuy_K='" + DisBuy_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int RecDoc_T
        {
			get{ return m_RecDoc_T; }
			set{ z_bool.m_RecDoc_T = true; m_RecDoc_T = value;
                if (z_bool.m_RecDoc_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "RecDoc_T='" + RecDoc_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Jary_K
        {
			get{ return m_Jary_K; }
			// Jary_K appends to the shared string, so it follows every earlier term, including any
			// MyWhere text.
			set{ z_bool.m_Jary_K = true; m_Jary_K = value;
                if (z_bool.m_Jary_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Jary_K='" + Jary_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int Joint_M
        {
			get{ return m_Joint_M; }
			set{ z_bool.m_Joint_M = true; m_Joint_M = value;
                if (z_bool.m_Joint_M == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Joint_M='" + Joint_M.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int CostLoanFuture_K
        {
			get{ return m_CostLoanFuture_K; }
			set{ z_bool.m_CostLoanFuture_K = true; m_CostLoanFuture_K = value;
                if (z_bool.m_CostLoanFuture_K == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CostLoanFuture_K='" + CostLoanFuture_K.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        public int DisBuy_T
        {
			get{ return m_DisBuy_T; }
			// DisBuy_T is the last column property before MyWhere and follows the same four-step
			// sequence as the rest.
			set{ z_bool.m_DisBuy_T = true; m_DisBuy_T = value;
                if (z_bool.m_DisBuy_T == true)
                {
                    _zWhereClause = _zWhereClause + z_sep + "DisBuy_T='" + DisBuy_T.ToString() + "'";
                    z_sep = " AND ";
                }
            }
		}
        /// <summary>
        /// Accepts caller-written condition text in place of a column and value.
        /// </summary>
        public string MyWhere
        {
			get{ return z_MyWhere; }
			// The text is appended as given, with no column name, quotes or parentheses added.
			// After ID = 2, MyWhere = "Bank_T>0 OR Bank_K>0" gives " ID='2' AND Bank_T>0 OR
			// Bank_K>0". Because SQL binds AND tighter than OR, that reads as (ID='2' AND
			// Bank_T>0) OR Bank_K>0.
			set{ z_bool.MyWhere = true; z_MyWhere = value;
                if (z_bool.MyWhere == true)
                {
                    // A null or empty value adds nothing after the separator, but z_sep still
                    // becomes " AND ". After ID = 2, MyWhere = null leaves " ID='2' AND " in the
                    // clause.
                    _zWhereClause = _zWhereClause + z_sep + z_MyWhere;
                    z_sep = " AND ";
                }
            }
		}
        /// <summary>
        /// Returns the accumulated text without copying or resetting it, so two calls in a row
        /// return the same content. The result is null if no setter ran, and otherwise starts with
        /// a single space.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }
        /// <summary>
        /// Starts null and only ever grows by concatenation. Each setter replaces it with a longer
        /// string, so no term already present is edited or removed.
        /// </summary>
        private string _zWhereClause;

        #region " IsDirty_tbl_AccSetting_Criteria "
        /// <summary>
        /// Public, so callers can see which properties were assigned. Because the flags live in a
        /// struct held as a field, z_bool.m_X = true updates this object's own flags, while a
        /// caller copying z_bool into a local gets a snapshot that later assignments will not
        /// change.
        /// </summary>
        public IsDirty_tbl_AccSetting_Criteria z_bool;
        /// <summary>
        /// Holds one bool per property, named like the backing fields, plus MyWhere. All start
        /// false and are only ever set true by the matching setter.
        /// </summary>
        public struct IsDirty_tbl_AccSetting_Criteria
		{
			/// <summary>
			/// Each flag stays true once its setter has run, so it answers "was this column ever
			/// assigned" rather than "how many times".
			/// </summary>
			public bool m_BakSell_T;
			public bool m_Joint_K;
			public bool m_BakSell_K;
			public bool m_BahayeTam_K;
			public bool m_BakSell_M;
			public bool m_BahayeTam_M;
			public bool m_DlDoc_T;
			public bool m_Sod_Zian_T;
			public bool m_DlDoc_K;
			public bool m_DlDoc_M;
			public bool m_Loan_M;
			public bool m_CostLoanFuture_T;
			public bool m_Joint_T;
			public bool m_Cost_M;
			public bool m_Jary_M;
			public bool m_Cash_K;
			public bool m_Sell_M;
			public bool m_Bank_M;
			public bool m_BakBuy_T;
			public bool m_Other_T;
			public bool m_Karmozd_T;
			public bool m_CostLoan_T;
			public bool m_Sell_K;
			public bool m_CostLoan_K;
			public bool m_Dealer_M;
			public bool m_DisSell_K;
			public bool m_Bank_K;
			public bool m_DisBuy_M;
			public bool m_Income_T;
			public bool m_MojodyMavad_M;
			public bool m_MavadAval_T;
			public bool m_MojodyMavad_K;
			public bool m_Bed_T;
			public bool m_MojodyMavad_T;
			public bool m_Dealer_K;
			public bool m_MavadAval_M;
			public bool m_MavadAval_K;
			public bool m_CostLoan_M;
			public bool m_CostLoanFuture_M;
			public bool m_DisSell_M;
			public bool m_Sod_Zian_K;
			public bool m_Bed_K;
			public bool m_CostTrans_M;
			public bool m_Sell_T;
			public bool m_Karmozd_M;
			public bool m_CostTrans_K;
			public bool m_Factor_M;
			public bool m_Sod_Zian_M;
			public bool m_ID;
			public bool m_Cost_k;
			public bool m_Bank_T;
			public bool m_CostTrans_T;
			public bool m_Bes_K;
			public bool m_bScreenSaver;
			public bool m_Bes_M;
			public bool m_BakBuy_M;
			public bool m_RecDoc_K;
			public bool m_Wage_K;
			public bool m_Buy_K;
			public bool m_Buy_M;
			public bool m_Factor_K;
			public bool m_bPriceKind;
			public bool m_Dealer_T;
			public bool m_Cost_T;
			public bool m_Buy_T;
			public bool m_BakBuy_K;
			public bool m_Bes_T;
			public bool m_Wage_M;
			public bool m_RecDoc_M;
			public bool m_Karmozd_K;
			public bool m_Loan_T;
			public bool m_Asset_T;
			public bool m_Jary_T;
			public bool m_bPermanentDoc;
			public bool m_Loan_K;
			public bool m_Cash_M;
			public bool m_DisSell_T;
			public bool m_Asset_M;
			public bool m_Income_M;
			public bool m_Cash_T;
			public bool m_Asset_K;
			public bool m_Factor_T;
			public bool m_Benefit_M;
			public bool m_Bed_M;
			public bool m_Benefit_K;
			public bool m_Benefit_T;
			public bool m_Other_M;
			public bool m_Other_K;
			public bool m_Income_K;
			public bool m_BahayeTam_T;
			public bool m_Wage_T;
			public bool m_DisBuy_K;
			public bool m_RecDoc_T;
			public bool m_Jary_K;
			public bool m_Joint_M;
			public bool m_CostLoanFuture_K;
			public bool m_DisBuy_T;
			/// <summary>
			/// Marks that raw condition text was supplied through MyWhere at least once, even if
			/// that text was null or empty.
			/// </summary>
			public bool MyWhere;
		}
        #endregion
    }
}
#endregion
