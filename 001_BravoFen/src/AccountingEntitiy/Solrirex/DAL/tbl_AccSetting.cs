/*
 * Holds one in-memory row of the tbl_AccSetting table as 97 typed members (95 int, 2 bool) and
 * turns it into SQL statement text. Every property setter stores its value and raises the matching
 * flag in the z_bool struct. Insert and the SET part of Update write only flagged columns, always
 * in one fixed declaration order. Conditions come from a separate criteria object reached through
 * Where: its own flags and values become AND-joined equality tests in Update, Delete and
 * SearchSQL, optionally followed by its raw MyWhere text. The methods only return strings and
 * never clear a flag, so assign values and conditions before calling a builder.
 */
using System.Data.SqlClient;
namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	#region tbl_AccSetting
	/// <summary>
	/// پیکربندی فیلدهای جدول اطلاعات حسابداری
	/// </summary>
	public class tbl_AccSetting : BaseEntity
	{
		/*****************************************
		 *تعریف متغیرهای محلی برای فیلدهای جدول
		 * Local variable definition for Table fields
		 *****************************************/

		private int m_BakSell_T;
		/// <summary>
		/// Backing fields, one per column, read only through the matching properties and the
		/// statement builders. An int field starts at 0 and a bool at false, but those defaults
		/// never reach SQL by themselves. The builders test the z_bool flag, not the value, so a
		/// column appears only after its property setter has run at least once.
		/// </summary>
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
		/// <summary>
		/// Holds the ID column value, which the shown code treats exactly like every other column.
		/// Insert writes it only when its flag is set. Update puts ID='…' in its SET list whenever
		/// the entity's ID was assigned, independently of any ID condition taken from the criteria
		/// object.
		/// </summary>
		private int m_ID;
		/// <summary>
		/// Spelled with a lower-case k, unlike the other _K members. The builders write the literal
		/// column text Cost_k, so the field, its property, its flag and every builder block must
		/// keep that spelling in step with the table.
		/// </summary>
		private int m_Cost_k;
		private int m_Bank_T;
		private int m_CostTrans_T;
		private int m_Bes_K;
		/// <summary>
		/// One of only two bool members; every other member, including m_bPriceKind, is int. When
		/// written, bool.ToString produces the text True or False, which the builders wrap in
		/// single quotes just like the numbers.
		/// </summary>
		private bool m_bScreenSaver;
		private int m_Bes_M;
		private int m_BakBuy_M;
		private int m_RecDoc_K;
		private int m_Wage_K;
		private int m_Buy_K;
		private int m_Buy_M;
		private int m_Factor_K;
		/// <summary>
		/// Declared int despite the b prefix, so the builders emit it as a quoted decimal number
		/// such as '2', never as True or False.
		/// </summary>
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
		/// <summary>
		/// The second bool member. Like m_bScreenSaver, Insert and Update emit it as the quoted
		/// text 'True' or 'False' once its flag is set.
		/// </summary>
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
		/// <summary>
		/// Last member of the fixed order shared by the fields, the properties, the flag struct and
		/// every builder. A new column has to be added to the flag struct and to each builder block
		/// list, in matching positions, so that Insert's column list and value list stay aligned.
		/// </summary>
		private int m_DisBuy_T;

		/*****************************************
		 * پیاده سازی ویژگی های مربوط به متغیرهای محلی
		 * Implement properties for local variables
		 *****************************************/
		public int BakSell_T
		{
			// Getters return the stored value and leave the flag alone. A read of 0 therefore
			// cannot tell an unassigned column from one set to 0; z_bool.m_BakSell_T is what
			// records whether the column was assigned.
			get
			{
				return m_BakSell_T;
			}
			set
			{
				// Every setter raises the column's dirty flag and then stores the value; this is
				// the only place in the class that sets a flag to true. Assigning 0, or the value
				// already held, still marks the column, so Insert and Update will write it.
				z_bool.m_BakSell_T = true;
				m_BakSell_T = value;
			}
		}
		/// <summary>
		/// Joint_K is second in the fixed order. Setting BakSell_T = 4 and Joint_K = 9 makes Insert
		/// return INSERT INTO tbl_AccSetting ( BakSell_T , Joint_K) VALUES ('4' , '9'), whichever
		/// of the two was assigned first, because the builders walk declaration order, not
		/// assignment order.
		/// </summary>
		public int Joint_K
		{
			get
			{
				return m_Joint_K;
			}
			set
			{
				z_bool.m_Joint_K = true;
				m_Joint_K = value;
			}
		}
		/// <summary>
		/// Assigning twice leaves the flag true and keeps only the last value. BakSell_K = 1
		/// followed by BakSell_K = 6 yields BakSell_K='6' in Update and '6' in Insert; nothing
		/// records the earlier value.
		/// </summary>
		public int BakSell_K
		{
			get
			{
				return m_BakSell_K;
			}
			set
			{
				z_bool.m_BakSell_K = true;
				m_BakSell_K = value;
			}
		}
		/// <summary>
		/// z_bool is a struct stored in a field. The setter's z_bool.m_BahayeTam_K = true therefore
		/// writes into this object's own flags. Copying z_bool into a local variable and changing
		/// the copy would not change what the builders see.
		/// </summary>
		public int BahayeTam_K
		{
			get
			{
				return m_BahayeTam_K;
			}
			set
			{
				z_bool.m_BahayeTam_K = true;
				m_BahayeTam_K = value;
			}
		}
		/// <summary>
		/// The setter performs no range or sign check, so any int is accepted. A negative value
		/// such as -15 is converted by ToString and emitted as '-15'.
		/// </summary>
		public int BakSell_M
		{
			get
			{
				return m_BakSell_M;
			}
			set
			{
				z_bool.m_BakSell_M = true;
				m_BakSell_M = value;
			}
		}
		/// <summary>
		/// This entity's BahayeTam_M and the criteria object's BahayeTam_M are separate values with
		/// separate flags. The entity's feeds Insert and Update's SET list. The criteria's feeds
		/// only the WHERE tests of Update, Delete and SearchSQL.
		/// </summary>
		public int BahayeTam_M
		{
			get
			{
				return m_BahayeTam_M;
			}
			set
			{
				z_bool.m_BahayeTam_M = true;
				m_BahayeTam_M = value;
			}
		}
		public int DlDoc_T
		{
			get
			{
				return m_DlDoc_T;
			}
			set
			{
				z_bool.m_DlDoc_T = true;
				m_DlDoc_T = value;
			}
		}
		/// <summary>
		/// The builders hold column names as string literals such as "Sod_Zian_T", underscore
		/// included. Renaming this C# property changes none of the SQL text; the literals in all
		/// builder blocks must be edited separately.
		/// </summary>
		public int Sod_Zian_T
		{
			get
			{
				return m_Sod_Zian_T;
			}
			set
			{
				z_bool.m_Sod_Zian_T = true;
				m_Sod_Zian_T = value;
			}
		}
		public int DlDoc_K
		{
			get
			{
				return m_DlDoc_K;
			}
			set
			{
				z_bool.m_DlDoc_K = true;
				m_DlDoc_K = value;
			}
		}
		public int DlDoc_M
		{
			get
			{
				return m_DlDoc_M;
			}
			set
			{
				z_bool.m_DlDoc_M = true;
				m_DlDoc_M = value;
			}
		}
		/// <summary>
		/// Entity values and criteria values combine in Update. With Loan_M = 12 on the entity and
		/// only the criteria's ID set to 1, Update returns UPDATE tbl_AccSetting SET Loan_M='12'
		/// WHERE ID='1'.
		/// </summary>
		public int Loan_M
		{
			get
			{
				return m_Loan_M;
			}
			set
			{
				z_bool.m_Loan_M = true;
				m_Loan_M = value;
			}
		}
		public int CostLoanFuture_T
		{
			get
			{
				return m_CostLoanFuture_T;
			}
			set
			{
				z_bool.m_CostLoanFuture_T = true;
				m_CostLoanFuture_T = value;
			}
		}
		public int Joint_T
		{
			get
			{
				return m_Joint_T;
			}
			set
			{
				z_bool.m_Joint_T = true;
				m_Joint_T = value;
			}
		}
		public int Cost_M
		{
			get
			{
				return m_Cost_M;
			}
			set
			{
				z_bool.m_Cost_M = true;
				m_Cost_M = value;
			}
		}
		public int Jary_M
		{
			get
			{
				return m_Jary_M;
			}
			set
			{
				z_bool.m_Jary_M = true;
				m_Jary_M = value;
			}
		}
		/// <summary>
		/// Cash_K comes before ID in declaration order. So Cash_K = 3 together with ID = 5 inserts
		/// as INSERT INTO tbl_AccSetting ( Cash_K , ID) VALUES ('3' , '5'), with ID written as an
		/// ordinary value.
		/// </summary>
		public int Cash_K
		{
			get
			{
				return m_Cash_K;
			}
			set
			{
				z_bool.m_Cash_K = true;
				m_Cash_K = value;
			}
		}
		public int Sell_M
		{
			get
			{
				return m_Sell_M;
			}
			set
			{
				z_bool.m_Sell_M = true;
				m_Sell_M = value;
			}
		}
		public int Bank_M
		{
			get
			{
				return m_Bank_M;
			}
			set
			{
				z_bool.m_Bank_M = true;
				m_Bank_M = value;
			}
		}
		public int BakBuy_T
		{
			get
			{
				return m_BakBuy_T;
			}
			set
			{
				z_bool.m_BakBuy_T = true;
				m_BakBuy_T = value;
			}
		}
		/// <summary>
		/// Unassigned columns are left out of Insert entirely rather than written as 0. With only
		/// Other_T = 2 set, the statement is INSERT INTO tbl_AccSetting ( Other_T) VALUES ('2').
		/// </summary>
		public int Other_T
		{
			get
			{
				return m_Other_T;
			}
			set
			{
				z_bool.m_Other_T = true;
				m_Other_T = value;
			}
		}
		public int Karmozd_T
		{
			get
			{
				return m_Karmozd_T;
			}
			set
			{
				z_bool.m_Karmozd_T = true;
				m_Karmozd_T = value;
			}
		}
		public int CostLoan_T
		{
			get
			{
				return m_CostLoan_T;
			}
			set
			{
				z_bool.m_CostLoan_T = true;
				m_CostLoan_T = value;
			}
		}
		public int Sell_K
		{
			get
			{
				return m_Sell_K;
			}
			set
			{
				z_bool.m_Sell_K = true;
				m_Sell_K = value;
			}
		}
		public int CostLoan_K
		{
			get
			{
				return m_CostLoan_K;
			}
			set
			{
				z_bool.m_CostLoan_K = true;
				m_CostLoan_K = value;
			}
		}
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
		/// <summary>
		/// Flags belong to the instance. Setting DisSell_K on one tbl_AccSetting does not mark it
		/// on another, so a freshly constructed object has nothing to write until its setters run.
		/// </summary>
		public int DisSell_K
		{
			get
			{
				return m_DisSell_K;
			}
			set
			{
				z_bool.m_DisSell_K = true;
				m_DisSell_K = value;
			}
		}
		public int Bank_K
		{
			get
			{
				return m_Bank_K;
			}
			set
			{
				z_bool.m_Bank_K = true;
				m_Bank_K = value;
			}
		}
		public int DisBuy_M
		{
			get
			{
				return m_DisBuy_M;
			}
			set
			{
				z_bool.m_DisBuy_M = true;
				m_DisBuy_M = value;
			}
		}
		public int Income_T
		{
			get
			{
				return m_Income_T;
			}
			set
			{
				z_bool.m_Income_T = true;
				m_Income_T = value;
			}
		}
		public int MojodyMavad_M
		{
			get
			{
				return m_MojodyMavad_M;
			}
			set
			{
				z_bool.m_MojodyMavad_M = true;
				m_MojodyMavad_M = value;
			}
		}
		public int MavadAval_T
		{
			get
			{
				return m_MavadAval_T;
			}
			set
			{
				z_bool.m_MavadAval_T = true;
				m_MavadAval_T = value;
			}
		}
		public int MojodyMavad_K
		{
			get
			{
				return m_MojodyMavad_K;
			}
			set
			{
				z_bool.m_MojodyMavad_K = true;
				m_MojodyMavad_K = value;
			}
		}
		/// <summary>
		/// Any value assigned through the setter, for whatever reason, is sent again by Update. An
		/// object whose Bed_T was filled only to show it still carries Bed_T='…' in its SET list,
		/// because the flag cannot tell why the assignment happened.
		/// </summary>
		public int Bed_T
		{
			get
			{
				return m_Bed_T;
			}
			set
			{
				z_bool.m_Bed_T = true;
				m_Bed_T = value;
			}
		}
		public int MojodyMavad_T
		{
			get
			{
				return m_MojodyMavad_T;
			}
			set
			{
				z_bool.m_MojodyMavad_T = true;
				m_MojodyMavad_T = value;
			}
		}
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
		public int MavadAval_M
		{
			get
			{
				return m_MavadAval_M;
			}
			set
			{
				z_bool.m_MavadAval_M = true;
				m_MavadAval_M = value;
			}
		}
		public int MavadAval_K
		{
			get
			{
				return m_MavadAval_K;
			}
			set
			{
				z_bool.m_MavadAval_K = true;
				m_MavadAval_K = value;
			}
		}
		public int CostLoan_M
		{
			get
			{
				return m_CostLoan_M;
			}
			set
			{
				z_bool.m_CostLoan_M = true;
				m_CostLoan_M = value;
			}
		}
		public int CostLoanFuture_M
		{
			get
			{
				return m_CostLoanFuture_M;
			}
			set
			{
				z_bool.m_CostLoanFuture_M = true;
				m_CostLoanFuture_M = value;
			}
		}
		public int DisSell_M
		{
			get
			{
				return m_DisSell_M;
			}
			set
			{
				z_bool.m_DisSell_M = true;
				m_DisSell_M = value;
			}
		}
		public int Sod_Zian_K
		{
			get
			{
				return m_Sod_Zian_K;
			}
			set
			{
				z_bool.m_Sod_Zian_K = true;
				m_Sod_Zian_K = value;
			}
		}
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
			}
		}
		public int CostTrans_M
		{
			get
			{
				return m_CostTrans_M;
			}
			set
			{
				z_bool.m_CostTrans_M = true;
				m_CostTrans_M = value;
			}
		}
		/// <summary>
		/// Sell_T is emitted after Sell_M and Sell_K because the builders follow declaration order,
		/// not name order. Sell_M = 1, Sell_K = 2 and Sell_T = 3 give SET Sell_M='1' , Sell_K='2' ,
		/// Sell_T='3' in Update.
		/// </summary>
		public int Sell_T
		{
			get
			{
				return m_Sell_T;
			}
			set
			{
				z_bool.m_Sell_T = true;
				m_Sell_T = value;
			}
		}
		public int Karmozd_M
		{
			get
			{
				return m_Karmozd_M;
			}
			set
			{
				z_bool.m_Karmozd_M = true;
				m_Karmozd_M = value;
			}
		}
		public int CostTrans_K
		{
			get
			{
				return m_CostTrans_K;
			}
			set
			{
				z_bool.m_CostTrans_K = true;
				m_CostTrans_K = value;
			}
		}
		public int Factor_M
		{
			get
			{
				return m_Factor_M;
			}
			set
			{
				z_bool.m_Factor_M = true;
				m_Factor_M = value;
			}
		}
		public int Sod_Zian_M
		{
			get
			{
				return m_Sod_Zian_M;
			}
			set
			{
				z_bool.m_Sod_Zian_M = true;
				m_Sod_Zian_M = value;
			}
		}
		/// <summary>
		/// Assigning ID on the entity flags it like any other column, so Update will rewrite ID in
		/// its SET list as well as filtering on any ID condition from Where. The builders take
		/// conditions only from the criteria object. To leave ID out of the SET list, the entity's
		/// ID must stay unassigned.
		/// </summary>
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
		/// <summary>
		/// The property keeps the lower-case k of its field. Code that looks for a Cost_K member,
		/// or the text Cost_K in generated SQL, will not find this column.
		/// </summary>
		public int Cost_k
		{
			get
			{
				return m_Cost_k;
			}
			set
			{
				z_bool.m_Cost_k = true;
				m_Cost_k = value;
			}
		}
		public int Bank_T
		{
			get
			{
				return m_Bank_T;
			}
			set
			{
				z_bool.m_Bank_T = true;
				m_Bank_T = value;
			}
		}
		public int CostTrans_T
		{
			get
			{
				return m_CostTrans_T;
			}
			set
			{
				z_bool.m_CostTrans_T = true;
				m_CostTrans_T = value;
			}
		}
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
			}
		}
		/// <summary>
		/// Setting false still raises the flag. bScreenSaver = false therefore makes Insert and
		/// Update write bScreenSaver='False'; the flag records that an assignment happened, not
		/// which value was assigned.
		/// </summary>
		public bool bScreenSaver
		{
			get
			{
				return m_bScreenSaver;
			}
			set
			{
				z_bool.m_bScreenSaver = true;
				m_bScreenSaver = value;
			}
		}
		public int Bes_M
		{
			get
			{
				return m_Bes_M;
			}
			set
			{
				z_bool.m_Bes_M = true;
				m_Bes_M = value;
			}
		}
		public int BakBuy_M
		{
			get
			{
				return m_BakBuy_M;
			}
			set
			{
				z_bool.m_BakBuy_M = true;
				m_BakBuy_M = value;
			}
		}
		public int RecDoc_K
		{
			get
			{
				return m_RecDoc_K;
			}
			set
			{
				z_bool.m_RecDoc_K = true;
				m_RecDoc_K = value;
			}
		}
		public int Wage_K
		{
			get
			{
				return m_Wage_K;
			}
			set
			{
				z_bool.m_Wage_K = true;
				m_Wage_K = value;
			}
		}
		public int Buy_K
		{
			get
			{
				return m_Buy_K;
			}
			set
			{
				z_bool.m_Buy_K = true;
				m_Buy_K = value;
			}
		}
		public int Buy_M
		{
			get
			{
				return m_Buy_M;
			}
			set
			{
				z_bool.m_Buy_M = true;
				m_Buy_M = value;
			}
		}
		public int Factor_K
		{
			get
			{
				return m_Factor_K;
			}
			set
			{
				z_bool.m_Factor_K = true;
				m_Factor_K = value;
			}
		}
		/// <summary>
		/// An int property, so values such as 0, 1 or 2 are written as '0', '1' or '2'. No check
		/// limits it to two values.
		/// </summary>
		public int bPriceKind
		{
			get
			{
				return m_bPriceKind;
			}
			set
			{
				z_bool.m_bPriceKind = true;
				m_bPriceKind = value;
			}
		}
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
		public int Cost_T
		{
			get
			{
				return m_Cost_T;
			}
			set
			{
				z_bool.m_Cost_T = true;
				m_Cost_T = value;
			}
		}
		public int Buy_T
		{
			get
			{
				return m_Buy_T;
			}
			set
			{
				z_bool.m_Buy_T = true;
				m_Buy_T = value;
			}
		}
		public int BakBuy_K
		{
			get
			{
				return m_BakBuy_K;
			}
			set
			{
				z_bool.m_BakBuy_K = true;
				m_BakBuy_K = value;
			}
		}
		public int Bes_T
		{
			get
			{
				return m_Bes_T;
			}
			set
			{
				z_bool.m_Bes_T = true;
				m_Bes_T = value;
			}
		}
		public int Wage_M
		{
			get
			{
				return m_Wage_M;
			}
			set
			{
				z_bool.m_Wage_M = true;
				m_Wage_M = value;
			}
		}
		public int RecDoc_M
		{
			get
			{
				return m_RecDoc_M;
			}
			set
			{
				z_bool.m_RecDoc_M = true;
				m_RecDoc_M = value;
			}
		}
		public int Karmozd_K
		{
			get
			{
				return m_Karmozd_K;
			}
			set
			{
				z_bool.m_Karmozd_K = true;
				m_Karmozd_K = value;
			}
		}
		public int Loan_T
		{
			get
			{
				return m_Loan_T;
			}
			set
			{
				z_bool.m_Loan_T = true;
				m_Loan_T = value;
			}
		}
		public int Asset_T
		{
			get
			{
				return m_Asset_T;
			}
			set
			{
				z_bool.m_Asset_T = true;
				m_Asset_T = value;
			}
		}
		public int Jary_T
		{
			get
			{
				return m_Jary_T;
			}
			set
			{
				z_bool.m_Jary_T = true;
				m_Jary_T = value;
			}
		}
		/// <summary>
		/// The second bool property. Like bScreenSaver, assigning either true or false flags it,
		/// and its text form True or False is what reaches the statement.
		/// </summary>
		public bool bPermanentDoc
		{
			get
			{
				return m_bPermanentDoc;
			}
			set
			{
				z_bool.m_bPermanentDoc = true;
				m_bPermanentDoc = value;
			}
		}
		public int Loan_K
		{
			get
			{
				return m_Loan_K;
			}
			set
			{
				z_bool.m_Loan_K = true;
				m_Loan_K = value;
			}
		}
		public int Cash_M
		{
			get
			{
				return m_Cash_M;
			}
			set
			{
				z_bool.m_Cash_M = true;
				m_Cash_M = value;
			}
		}
		public int DisSell_T
		{
			get
			{
				return m_DisSell_T;
			}
			set
			{
				z_bool.m_DisSell_T = true;
				m_DisSell_T = value;
			}
		}
		public int Asset_M
		{
			get
			{
				return m_Asset_M;
			}
			set
			{
				z_bool.m_Asset_M = true;
				m_Asset_M = value;
			}
		}
		public int Income_M
		{
			get
			{
				return m_Income_M;
			}
			set
			{
				z_bool.m_Income_M = true;
				m_Income_M = value;
			}
		}
		/// <summary>
		/// Cash_K, Cash_M and Cash_T are emitted in that order because of their positions in the
		/// declaration list. Setting them to 1, 2 and 3 makes Insert write ( Cash_K , Cash_M ,
		/// Cash_T) VALUES ('1' , '2' , '3').
		/// </summary>
		public int Cash_T
		{
			get
			{
				return m_Cash_T;
			}
			set
			{
				z_bool.m_Cash_T = true;
				m_Cash_T = value;
			}
		}
		public int Asset_K
		{
			get
			{
				return m_Asset_K;
			}
			set
			{
				z_bool.m_Asset_K = true;
				m_Asset_K = value;
			}
		}
		public int Factor_T
		{
			get
			{
				return m_Factor_T;
			}
			set
			{
				z_bool.m_Factor_T = true;
				m_Factor_T = value;
			}
		}
		public int Benefit_M
		{
			get
			{
				return m_Benefit_M;
			}
			set
			{
				z_bool.m_Benefit_M = true;
				m_Benefit_M = value;
			}
		}
		public int Bed_M
		{
			get
			{
				return m_Bed_M;
			}
			set
			{
				z_bool.m_Bed_M = true;
				m_Bed_M = value;
			}
		}
		public int Benefit_K
		{
			get
			{
				return m_Benefit_K;
			}
			set
			{
				z_bool.m_Benefit_K = true;
				m_Benefit_K = value;
			}
		}
		public int Benefit_T
		{
			get
			{
				return m_Benefit_T;
			}
			set
			{
				z_bool.m_Benefit_T = true;
				m_Benefit_T = value;
			}
		}
		public int Other_M
		{
			get
			{
				return m_Other_M;
			}
			set
			{
				z_bool.m_Other_M = true;
				m_Other_M = value;
			}
		}
		public int Other_K
		{
			get
			{
				return m_Other_K;
			}
			set
			{
				z_bool.m_Other_K = true;
				m_Other_K = value;
			}
		}
		public int Income_K
		{
			get
			{
				return m_Income_K;
			}
			set
			{
				z_bool.m_Income_K = true;
				m_Income_K = value;
			}
		}
		/// <summary>
		/// BahayeTam_T sits far after BahayeTam_K and BahayeTam_M in the fixed order, so other
		/// flagged columns set between them appear in between in every generated statement.
		/// </summary>
		public int BahayeTam_T
		{
			get
			{
				return m_BahayeTam_T;
			}
			set
			{
				z_bool.m_BahayeTam_T = true;
				m_BahayeTam_T = value;
			}
		}
		public int Wage_T
		{
			get
			{
				return m_Wage_T;
			}
			set
			{
				z_bool.m_Wage_T = true;
				m_Wage_T = value;
			}
		}
		public int DisBuy_K
		{
			get
			{
				return m_DisBuy_K;
			}
			set
			{
				z_bool.m_DisBuy_K = true;
				m_DisBuy_K = value;
			}
		}
		public int RecDoc_T
		{
			get
			{
				return m_RecDoc_T;
			}
			set
			{
				z_bool.m_RecDoc_T = true;
				m_RecDoc_T = value;
			}
		}
		public int Jary_K
		{
			get
			{
				return m_Jary_K;
			}
			set
			{
				z_bool.m_Jary_K = true;
				m_Jary_K = value;
			}
		}
		public int Joint_M
		{
			get
			{
				return m_Joint_M;
			}
			set
			{
				z_bool.m_Joint_M = true;
				m_Joint_M = value;
			}
		}
		public int CostLoanFuture_K
		{
			get
			{
				return m_CostLoanFuture_K;
			}
			set
			{
				z_bool.m_CostLoanFuture_K = true;
				m_CostLoanFuture_K = value;
			}
		}
		/// <summary>
		/// Last property in the shared order. Its builder blocks are the final ones before each
		/// list is closed, and before the MyWhere step in the condition lists.
		/// </summary>
		public int DisBuy_T
		{
			get
			{
				return m_DisBuy_T;
			}
			set
			{
				z_bool.m_DisBuy_T = true;
				m_DisBuy_T = value;
			}
		}

		/************************************************
		 * Where clause definition
		 ************************************************/
		private tbl_AccSetting_Criteria z_WhereClause;
		/// <summary>
		/// Where clause
		/// </summary>
		public tbl_AccSetting_Criteria Where
		{
			// Returns the criteria object that Update, Delete and SearchSQL read when they run.
			// Conditions set on it before a builder call shape that call's WHERE clause.
			get
			{
				return z_WhereClause;
			}
			set
			{
				// Replacing the object discards every condition set on the previous one. Insert
				// never reads it, so this setter affects only Update, Delete and SearchSQL.
				z_WhereClause = value;
			}
		}

		/// <summary>
		/// وضعیت تغییر فیلدها
		/// </summary>
		public IsDirty_tbl_AccSetting z_bool;

		/// <summary>
		/// سازنده کلاس
		/// </summary>
		public tbl_AccSetting()
		{
			// Creates the criteria object before any condition is set, so Where can be used
			// immediately after construction. z_bool is not assigned here; as a struct field it
			// starts with every flag false, so a new entity has no columns marked.
			z_WhereClause = new tbl_AccSetting_Criteria();
		}

		/************************************************
		 *درج رکورد جدید در جدول اطلاعات حسابداری از طریق این تابع انجام می شود
		 * Insert Method
		 ***********************************************/
		/// <summary>
		/// درج رکورد جدید در جدول اطلاعات حسابداری
		/// </summary>
		public string Insert()
		{
			// z_Coma is the separator written before the next item. It starts with no separator,
			// so the first flagged column has nothing before it. After anything has been written
			// it becomes " , ", which keeps a stray comma out of the front of the list.
			string z_Coma = "";
			// Opens the column list. If no flag is set at all, both passes add nothing and the
			// method returns INSERT INTO tbl_AccSetting ( ) VALUES () with empty column and value
			// lists.
			string z_ReturnValue = "INSERT INTO tbl_AccSetting ( ";
			// First pass, column names only. There is one block per column, guarded by its z_bool
			// flag, in the fixed declaration order. Only which flags are true matters, not the
			// order in which calling code assigned them.
			if (z_bool.m_BakSell_T)
			{
				z_ReturnValue += z_Coma + "BakSell_T";
				z_Coma = " , ";
			}
			// After any column is written z_Coma stays " , " for the rest of the pass, so every
			// later flagged column gets exactly one separator in front.
			if (z_bool.m_Joint_K)
			{
				z_ReturnValue += z_Coma + "Joint_K";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_K)
			{
				z_ReturnValue += z_Coma + "BakSell_K";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_K)
			{
				z_ReturnValue += z_Coma + "BahayeTam_K";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_M)
			{
				z_ReturnValue += z_Coma + "BakSell_M";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_M)
			{
				z_ReturnValue += z_Coma + "BahayeTam_M";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_T)
			{
				z_ReturnValue += z_Coma + "DlDoc_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_T)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_T";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_K)
			{
				z_ReturnValue += z_Coma + "DlDoc_K";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_M)
			{
				z_ReturnValue += z_Coma + "DlDoc_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_M)
			{
				z_ReturnValue += z_Coma + "Loan_M";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_T)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_T)
			{
				z_ReturnValue += z_Coma + "Joint_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_M)
			{
				z_ReturnValue += z_Coma + "Cost_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_M)
			{
				z_ReturnValue += z_Coma + "Jary_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_K)
			{
				z_ReturnValue += z_Coma + "Cash_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_M)
			{
				z_ReturnValue += z_Coma + "Sell_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_M)
			{
				z_ReturnValue += z_Coma + "Bank_M";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_T)
			{
				z_ReturnValue += z_Coma + "BakBuy_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_T)
			{
				z_ReturnValue += z_Coma + "Other_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_T)
			{
				z_ReturnValue += z_Coma + "Karmozd_T";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_T)
			{
				z_ReturnValue += z_Coma + "CostLoan_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_K)
			{
				z_ReturnValue += z_Coma + "Sell_K";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_K)
			{
				z_ReturnValue += z_Coma + "CostLoan_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_M)
			{
				z_ReturnValue += z_Coma + "Dealer_M";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_K)
			{
				z_ReturnValue += z_Coma + "DisSell_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_K)
			{
				z_ReturnValue += z_Coma + "Bank_K";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_M)
			{
				z_ReturnValue += z_Coma + "DisBuy_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_T)
			{
				z_ReturnValue += z_Coma + "Income_T";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_M)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_M";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_T)
			{
				z_ReturnValue += z_Coma + "MavadAval_T";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_K)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_T)
			{
				z_ReturnValue += z_Coma + "Bed_T";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_T)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_K)
			{
				z_ReturnValue += z_Coma + "Dealer_K";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_M)
			{
				z_ReturnValue += z_Coma + "MavadAval_M";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_K)
			{
				z_ReturnValue += z_Coma + "MavadAval_K";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_M)
			{
				z_ReturnValue += z_Coma + "CostLoan_M";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_M)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_M";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_M)
			{
				z_ReturnValue += z_Coma + "DisSell_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_K)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_K)
			{
				z_ReturnValue += z_Coma + "Bed_K";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_M)
			{
				z_ReturnValue += z_Coma + "CostTrans_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_T)
			{
				z_ReturnValue += z_Coma + "Sell_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_M)
			{
				z_ReturnValue += z_Coma + "Karmozd_M";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_K)
			{
				z_ReturnValue += z_Coma + "CostTrans_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_M)
			{
				z_ReturnValue += z_Coma + "Factor_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_M)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_M";
				z_Coma = " , ";
			}
			// ID is written like any other column when its flag is true; no block in Insert skips
			// or treats it specially.
			if (z_bool.m_ID)
			{
				z_ReturnValue += z_Coma + "ID";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_k)
			{
				z_ReturnValue += z_Coma + "Cost_k";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_T)
			{
				z_ReturnValue += z_Coma + "Bank_T";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_T)
			{
				z_ReturnValue += z_Coma + "CostTrans_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_K)
			{
				z_ReturnValue += z_Coma + "Bes_K";
				z_Coma = " , ";
			}
			// Same pattern for the bool column: only the name goes here, and the True or False
			// text is added in the value pass.
			if (z_bool.m_bScreenSaver)
			{
				z_ReturnValue += z_Coma + "bScreenSaver";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_M)
			{
				z_ReturnValue += z_Coma + "Bes_M";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_M)
			{
				z_ReturnValue += z_Coma + "BakBuy_M";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_K)
			{
				z_ReturnValue += z_Coma + "RecDoc_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_K)
			{
				z_ReturnValue += z_Coma + "Wage_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_K)
			{
				z_ReturnValue += z_Coma + "Buy_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_M)
			{
				z_ReturnValue += z_Coma + "Buy_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_K)
			{
				z_ReturnValue += z_Coma + "Factor_K";
				z_Coma = " , ";
			}
			// The int-typed bPriceKind column goes into the list the same way as every numeric
			// column.
			if (z_bool.m_bPriceKind)
			{
				z_ReturnValue += z_Coma + "bPriceKind";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_T)
			{
				z_ReturnValue += z_Coma + "Dealer_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_T)
			{
				z_ReturnValue += z_Coma + "Cost_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_T)
			{
				z_ReturnValue += z_Coma + "Buy_T";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_K)
			{
				z_ReturnValue += z_Coma + "BakBuy_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_T)
			{
				z_ReturnValue += z_Coma + "Bes_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_M)
			{
				z_ReturnValue += z_Coma + "Wage_M";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_M)
			{
				z_ReturnValue += z_Coma + "RecDoc_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_K)
			{
				z_ReturnValue += z_Coma + "Karmozd_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_T)
			{
				z_ReturnValue += z_Coma + "Loan_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_T)
			{
				z_ReturnValue += z_Coma + "Asset_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_T)
			{
				z_ReturnValue += z_Coma + "Jary_T";
				z_Coma = " , ";
			}
			if (z_bool.m_bPermanentDoc)
			{
				z_ReturnValue += z_Coma + "bPermanentDoc";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_K)
			{
				z_ReturnValue += z_Coma + "Loan_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_M)
			{
				z_ReturnValue += z_Coma + "Cash_M";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_T)
			{
				z_ReturnValue += z_Coma + "DisSell_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_M)
			{
				z_ReturnValue += z_Coma + "Asset_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_M)
			{
				z_ReturnValue += z_Coma + "Income_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_T)
			{
				z_ReturnValue += z_Coma + "Cash_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_K)
			{
				z_ReturnValue += z_Coma + "Asset_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_T)
			{
				z_ReturnValue += z_Coma + "Factor_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_M)
			{
				z_ReturnValue += z_Coma + "Benefit_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_M)
			{
				z_ReturnValue += z_Coma + "Bed_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_K)
			{
				z_ReturnValue += z_Coma + "Benefit_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_T)
			{
				z_ReturnValue += z_Coma + "Benefit_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_M)
			{
				z_ReturnValue += z_Coma + "Other_M";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_K)
			{
				z_ReturnValue += z_Coma + "Other_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_K)
			{
				z_ReturnValue += z_Coma + "Income_K";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_T)
			{
				z_ReturnValue += z_Coma + "BahayeTam_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_T)
			{
				z_ReturnValue += z_Coma + "Wage_T";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_K)
			{
				z_ReturnValue += z_Coma + "DisBuy_K";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_T)
			{
				z_ReturnValue += z_Coma + "RecDoc_T";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_K)
			{
				z_ReturnValue += z_Coma + "Jary_K";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_M)
			{
				z_ReturnValue += z_Coma + "Joint_M";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_K)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_K";
				z_Coma = " , ";
			}
			// Last name block. The value pass below must test the same flags in the same order, or
			// values would land under the wrong column names.
			if (z_bool.m_DisBuy_T)
			{
				z_ReturnValue += z_Coma + "DisBuy_T";
				z_Coma = " , ";
			}
			// Closes the column list and opens the value list. Both passes run over the same flags
			// at the same moment, so the number of names always equals the number of values.
			z_ReturnValue += ") VALUES (";
			// Reset so the first value has no leading separator, mirroring the start of the column
			// pass.
			z_Coma = "";
			if (z_bool.m_BakSell_T)
			{
				// Each value is its ToString text wrapped in single quotes, numbers included, so
				// BakSell_T = 4 contributes '4' at the same position its name took in the column
				// list.
				z_ReturnValue += z_Coma + "'" + m_BakSell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_K)
			{
				// The value pass follows the column pass block for block. With BakSell_T and
				// Joint_K both set, this block adds " , '9'" after '4' when Joint_K is 9.
				z_ReturnValue += z_Coma + "'" + m_Joint_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_K)
			{
				z_ReturnValue += z_Coma + "'" + m_BakSell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_K)
			{
				z_ReturnValue += z_Coma + "'" + m_BahayeTam_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_M)
			{
				z_ReturnValue += z_Coma + "'" + m_BakSell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_M)
			{
				z_ReturnValue += z_Coma + "'" + m_BahayeTam_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_T)
			{
				z_ReturnValue += z_Coma + "'" + m_DlDoc_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Sod_Zian_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_K)
			{
				z_ReturnValue += z_Coma + "'" + m_DlDoc_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_M)
			{
				z_ReturnValue += z_Coma + "'" + m_DlDoc_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Loan_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_T)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoanFuture_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Joint_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Cost_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Jary_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Cash_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Sell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Bank_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_T)
			{
				z_ReturnValue += z_Coma + "'" + m_BakBuy_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Other_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Karmozd_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_T)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoan_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Sell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_K)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoan_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Dealer_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_K)
			{
				z_ReturnValue += z_Coma + "'" + m_DisSell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Bank_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_M)
			{
				z_ReturnValue += z_Coma + "'" + m_DisBuy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Income_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_M)
			{
				z_ReturnValue += z_Coma + "'" + m_MojodyMavad_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_T)
			{
				z_ReturnValue += z_Coma + "'" + m_MavadAval_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_K)
			{
				z_ReturnValue += z_Coma + "'" + m_MojodyMavad_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Bed_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_T)
			{
				z_ReturnValue += z_Coma + "'" + m_MojodyMavad_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Dealer_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_M)
			{
				z_ReturnValue += z_Coma + "'" + m_MavadAval_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_K)
			{
				z_ReturnValue += z_Coma + "'" + m_MavadAval_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_M)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoan_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_M)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoanFuture_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_M)
			{
				z_ReturnValue += z_Coma + "'" + m_DisSell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Sod_Zian_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Bed_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_M)
			{
				z_ReturnValue += z_Coma + "'" + m_CostTrans_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Sell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Karmozd_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_K)
			{
				z_ReturnValue += z_Coma + "'" + m_CostTrans_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Factor_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Sod_Zian_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_ID)
			{
				// ID's value is quoted like the rest, so ID = 5 contributes '5'.
				z_ReturnValue += z_Coma + "'" + m_ID.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_k)
			{
				z_ReturnValue += z_Coma + "'" + m_Cost_k.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Bank_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_T)
			{
				z_ReturnValue += z_Coma + "'" + m_CostTrans_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Bes_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bScreenSaver)
			{
				// bool.ToString yields True or False, so a set bScreenSaver contributes 'True' or
				// 'False' at this position.
				z_ReturnValue += z_Coma + "'" + m_bScreenSaver.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Bes_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_M)
			{
				z_ReturnValue += z_Coma + "'" + m_BakBuy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_K)
			{
				z_ReturnValue += z_Coma + "'" + m_RecDoc_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Wage_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Buy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Buy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Factor_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bPriceKind)
			{
				// bPriceKind is an int, so this block yields digits such as '1', not True or
				// False.
				z_ReturnValue += z_Coma + "'" + m_bPriceKind.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Dealer_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Cost_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Buy_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_K)
			{
				z_ReturnValue += z_Coma + "'" + m_BakBuy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Bes_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Wage_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_M)
			{
				z_ReturnValue += z_Coma + "'" + m_RecDoc_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Karmozd_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Loan_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Asset_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Jary_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bPermanentDoc)
			{
				// Same conversion as bScreenSaver: the quoted text is 'True' or 'False'.
				z_ReturnValue += z_Coma + "'" + m_bPermanentDoc.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Loan_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Cash_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_T)
			{
				z_ReturnValue += z_Coma + "'" + m_DisSell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Asset_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Income_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Cash_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Asset_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Factor_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Benefit_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Bed_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Benefit_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Benefit_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Other_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Other_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Income_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_T)
			{
				z_ReturnValue += z_Coma + "'" + m_BahayeTam_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_T)
			{
				z_ReturnValue += z_Coma + "'" + m_Wage_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_K)
			{
				z_ReturnValue += z_Coma + "'" + m_DisBuy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_T)
			{
				z_ReturnValue += z_Coma + "'" + m_RecDoc_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_K)
			{
				z_ReturnValue += z_Coma + "'" + m_Jary_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_M)
			{
				z_ReturnValue += z_Coma + "'" + m_Joint_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_K)
			{
				z_ReturnValue += z_Coma + "'" + m_CostLoanFuture_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_T)
			{
				// Final value block. A value added or removed here without the matching change in
				// the column pass would shift every later value under the wrong column.
				z_ReturnValue += z_Coma + "'" + m_DisBuy_T.ToString() + "'";
				z_Coma = " , ";
			}
			// Closes the value list. For example, Cash_K = 3 and ID = 5 produce ('3' , '5').
			z_ReturnValue += ")";
			// Returns the text without running it and without clearing any flag. A second Insert
			// call on the same object repeats the same columns plus any assigned since.
			return z_ReturnValue;
		}

		/************************************************
		 *به روزرسانی اطلاعات رکورد در جدول اطلاعات حسابداری از طریق این تابع انجام می شود
		 *پس از اینکه دستورات گام به گام برای بروزرسانی رکورد اجرا می شود این تابع فراخوانی می شود
		 * Update Method
		 ***********************************************/
		/// <summary>
		/// به روزرسانی اطلاعات رکورد در جدول اطلاعات حسابداری
		/// </summary>
		public string Update()
		{
			// Separator for the SET list. The first assignment gets none, later ones get " , ".
			string z_Coma = "";
			// If no entity flag is set, the SET list stays empty and the text runs straight from
			// SET into the WHERE part, or ends there if no condition is set either.
			string z_ReturnValue = "UPDATE tbl_AccSetting SET ";
			if (z_bool.m_BakSell_T)
			{
				// Each flagged column becomes name='value' in declaration order. For example,
				// Joint_K = 9 and Cash_K = 3 give SET Joint_K='9' , Cash_K='3'.
				z_ReturnValue += z_Coma + "BakSell_T='" + m_BakSell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_K)
			{
				z_ReturnValue += z_Coma + "Joint_K='" + m_Joint_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_K)
			{
				z_ReturnValue += z_Coma + "BakSell_K='" + m_BakSell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_K)
			{
				z_ReturnValue += z_Coma + "BahayeTam_K='" + m_BahayeTam_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakSell_M)
			{
				z_ReturnValue += z_Coma + "BakSell_M='" + m_BakSell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_M)
			{
				z_ReturnValue += z_Coma + "BahayeTam_M='" + m_BahayeTam_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_T)
			{
				z_ReturnValue += z_Coma + "DlDoc_T='" + m_DlDoc_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_T)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_T='" + m_Sod_Zian_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_K)
			{
				z_ReturnValue += z_Coma + "DlDoc_K='" + m_DlDoc_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DlDoc_M)
			{
				z_ReturnValue += z_Coma + "DlDoc_M='" + m_DlDoc_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_M)
			{
				z_ReturnValue += z_Coma + "Loan_M='" + m_Loan_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_T)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_T='" + m_CostLoanFuture_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_T)
			{
				z_ReturnValue += z_Coma + "Joint_T='" + m_Joint_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_M)
			{
				z_ReturnValue += z_Coma + "Cost_M='" + m_Cost_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_M)
			{
				z_ReturnValue += z_Coma + "Jary_M='" + m_Jary_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_K)
			{
				z_ReturnValue += z_Coma + "Cash_K='" + m_Cash_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_M)
			{
				z_ReturnValue += z_Coma + "Sell_M='" + m_Sell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_M)
			{
				z_ReturnValue += z_Coma + "Bank_M='" + m_Bank_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_T)
			{
				z_ReturnValue += z_Coma + "BakBuy_T='" + m_BakBuy_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_T)
			{
				z_ReturnValue += z_Coma + "Other_T='" + m_Other_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_T)
			{
				z_ReturnValue += z_Coma + "Karmozd_T='" + m_Karmozd_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_T)
			{
				z_ReturnValue += z_Coma + "CostLoan_T='" + m_CostLoan_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_K)
			{
				z_ReturnValue += z_Coma + "Sell_K='" + m_Sell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_K)
			{
				z_ReturnValue += z_Coma + "CostLoan_K='" + m_CostLoan_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_M)
			{
				z_ReturnValue += z_Coma + "Dealer_M='" + m_Dealer_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_K)
			{
				z_ReturnValue += z_Coma + "DisSell_K='" + m_DisSell_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_K)
			{
				z_ReturnValue += z_Coma + "Bank_K='" + m_Bank_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_M)
			{
				z_ReturnValue += z_Coma + "DisBuy_M='" + m_DisBuy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_T)
			{
				z_ReturnValue += z_Coma + "Income_T='" + m_Income_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_M)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_M='" + m_MojodyMavad_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_T)
			{
				z_ReturnValue += z_Coma + "MavadAval_T='" + m_MavadAval_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_K)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_K='" + m_MojodyMavad_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_T)
			{
				z_ReturnValue += z_Coma + "Bed_T='" + m_Bed_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MojodyMavad_T)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_T='" + m_MojodyMavad_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_K)
			{
				z_ReturnValue += z_Coma + "Dealer_K='" + m_Dealer_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_M)
			{
				z_ReturnValue += z_Coma + "MavadAval_M='" + m_MavadAval_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_MavadAval_K)
			{
				z_ReturnValue += z_Coma + "MavadAval_K='" + m_MavadAval_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoan_M)
			{
				z_ReturnValue += z_Coma + "CostLoan_M='" + m_CostLoan_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_M)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_M='" + m_CostLoanFuture_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_M)
			{
				z_ReturnValue += z_Coma + "DisSell_M='" + m_DisSell_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_K)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_K='" + m_Sod_Zian_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_K)
			{
				z_ReturnValue += z_Coma + "Bed_K='" + m_Bed_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_M)
			{
				z_ReturnValue += z_Coma + "CostTrans_M='" + m_CostTrans_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sell_T)
			{
				z_ReturnValue += z_Coma + "Sell_T='" + m_Sell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_M)
			{
				z_ReturnValue += z_Coma + "Karmozd_M='" + m_Karmozd_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_K)
			{
				z_ReturnValue += z_Coma + "CostTrans_K='" + m_CostTrans_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_M)
			{
				z_ReturnValue += z_Coma + "Factor_M='" + m_Factor_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Sod_Zian_M)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_M='" + m_Sod_Zian_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_ID)
			{
				// Present whenever the entity's ID was assigned, so an entity that carries its key
				// in ID also rewrites ID with that same value.
				z_ReturnValue += z_Coma + "ID='" + m_ID.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_k)
			{
				z_ReturnValue += z_Coma + "Cost_k='" + m_Cost_k.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bank_T)
			{
				z_ReturnValue += z_Coma + "Bank_T='" + m_Bank_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostTrans_T)
			{
				z_ReturnValue += z_Coma + "CostTrans_T='" + m_CostTrans_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_K)
			{
				z_ReturnValue += z_Coma + "Bes_K='" + m_Bes_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bScreenSaver)
			{
				// Writes bScreenSaver='True' or bScreenSaver='False' from bool.ToString.
				z_ReturnValue += z_Coma + "bScreenSaver='" + m_bScreenSaver.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_M)
			{
				z_ReturnValue += z_Coma + "Bes_M='" + m_Bes_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_M)
			{
				z_ReturnValue += z_Coma + "BakBuy_M='" + m_BakBuy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_K)
			{
				z_ReturnValue += z_Coma + "RecDoc_K='" + m_RecDoc_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_K)
			{
				z_ReturnValue += z_Coma + "Wage_K='" + m_Wage_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_K)
			{
				z_ReturnValue += z_Coma + "Buy_K='" + m_Buy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_M)
			{
				z_ReturnValue += z_Coma + "Buy_M='" + m_Buy_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_K)
			{
				z_ReturnValue += z_Coma + "Factor_K='" + m_Factor_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bPriceKind)
			{
				// Writes the int as digits, such as bPriceKind='2'.
				z_ReturnValue += z_Coma + "bPriceKind='" + m_bPriceKind.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Dealer_T)
			{
				z_ReturnValue += z_Coma + "Dealer_T='" + m_Dealer_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cost_T)
			{
				z_ReturnValue += z_Coma + "Cost_T='" + m_Cost_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Buy_T)
			{
				z_ReturnValue += z_Coma + "Buy_T='" + m_Buy_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BakBuy_K)
			{
				z_ReturnValue += z_Coma + "BakBuy_K='" + m_BakBuy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bes_T)
			{
				z_ReturnValue += z_Coma + "Bes_T='" + m_Bes_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_M)
			{
				z_ReturnValue += z_Coma + "Wage_M='" + m_Wage_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_M)
			{
				z_ReturnValue += z_Coma + "RecDoc_M='" + m_RecDoc_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Karmozd_K)
			{
				z_ReturnValue += z_Coma + "Karmozd_K='" + m_Karmozd_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_T)
			{
				z_ReturnValue += z_Coma + "Loan_T='" + m_Loan_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_T)
			{
				z_ReturnValue += z_Coma + "Asset_T='" + m_Asset_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_T)
			{
				z_ReturnValue += z_Coma + "Jary_T='" + m_Jary_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_bPermanentDoc)
			{
				z_ReturnValue += z_Coma + "bPermanentDoc='" + m_bPermanentDoc.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Loan_K)
			{
				z_ReturnValue += z_Coma + "Loan_K='" + m_Loan_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_M)
			{
				z_ReturnValue += z_Coma + "Cash_M='" + m_Cash_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisSell_T)
			{
				z_ReturnValue += z_Coma + "DisSell_T='" + m_DisSell_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_M)
			{
				z_ReturnValue += z_Coma + "Asset_M='" + m_Asset_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_M)
			{
				z_ReturnValue += z_Coma + "Income_M='" + m_Income_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Cash_T)
			{
				z_ReturnValue += z_Coma + "Cash_T='" + m_Cash_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Asset_K)
			{
				z_ReturnValue += z_Coma + "Asset_K='" + m_Asset_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Factor_T)
			{
				z_ReturnValue += z_Coma + "Factor_T='" + m_Factor_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_M)
			{
				z_ReturnValue += z_Coma + "Benefit_M='" + m_Benefit_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Bed_M)
			{
				z_ReturnValue += z_Coma + "Bed_M='" + m_Bed_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_K)
			{
				z_ReturnValue += z_Coma + "Benefit_K='" + m_Benefit_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Benefit_T)
			{
				z_ReturnValue += z_Coma + "Benefit_T='" + m_Benefit_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_M)
			{
				z_ReturnValue += z_Coma + "Other_M='" + m_Other_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Other_K)
			{
				z_ReturnValue += z_Coma + "Other_K='" + m_Other_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Income_K)
			{
				z_ReturnValue += z_Coma + "Income_K='" + m_Income_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_BahayeTam_T)
			{
				z_ReturnValue += z_Coma + "BahayeTam_T='" + m_BahayeTam_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Wage_T)
			{
				z_ReturnValue += z_Coma + "Wage_T='" + m_Wage_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_K)
			{
				z_ReturnValue += z_Coma + "DisBuy_K='" + m_DisBuy_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_RecDoc_T)
			{
				z_ReturnValue += z_Coma + "RecDoc_T='" + m_RecDoc_T.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Jary_K)
			{
				z_ReturnValue += z_Coma + "Jary_K='" + m_Jary_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_Joint_M)
			{
				z_ReturnValue += z_Coma + "Joint_M='" + m_Joint_M.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_CostLoanFuture_K)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_K='" + m_CostLoanFuture_K.ToString() + "'";
				z_Coma = " , ";
			}
			if (z_bool.m_DisBuy_T)
			{
				// Last SET item. The loop-free layout means each column has its own block here,
				// separate from its condition block below.
				z_ReturnValue += z_Coma + "DisBuy_T='" + m_DisBuy_T.ToString() + "'";
				z_Coma = " , ";
			}
			// z_Coma is reused as the condition prefix: the first condition written gets " WHERE
			// ", later ones " AND ". If no condition is written, the prefix is never appended and
			// the returned statement has no WHERE clause at all, so it applies to every row of
			// tbl_AccSetting.
			z_Coma = " WHERE ";
			// Conditions come only from the criteria object's flags and values, never from this
			// entity's fields, and follow the same declaration order. Each is an equality test
			// against the quoted ToString text of the criteria value.
			if (z_WhereClause.z_bool.m_BakSell_T)
			{
				z_ReturnValue += z_Coma + "BakSell_T='" + z_WhereClause.BakSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			// With BakSell_T and Joint_K both flagged on the criteria, holding 4 and 9, the
			// conditions read WHERE BakSell_T='4' AND Joint_K='9'.
			if (z_WhereClause.z_bool.m_Joint_K)
			{
				z_ReturnValue += z_Coma + "Joint_K='" + z_WhereClause.Joint_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_K)
			{
				z_ReturnValue += z_Coma + "BakSell_K='" + z_WhereClause.BakSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_K)
			{
				z_ReturnValue += z_Coma + "BahayeTam_K='" + z_WhereClause.BahayeTam_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_M)
			{
				z_ReturnValue += z_Coma + "BakSell_M='" + z_WhereClause.BakSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_M)
			{
				z_ReturnValue += z_Coma + "BahayeTam_M='" + z_WhereClause.BahayeTam_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_T)
			{
				z_ReturnValue += z_Coma + "DlDoc_T='" + z_WhereClause.DlDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_T)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_T='" + z_WhereClause.Sod_Zian_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_K)
			{
				z_ReturnValue += z_Coma + "DlDoc_K='" + z_WhereClause.DlDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_M)
			{
				z_ReturnValue += z_Coma + "DlDoc_M='" + z_WhereClause.DlDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_M)
			{
				z_ReturnValue += z_Coma + "Loan_M='" + z_WhereClause.Loan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_T)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_T='" + z_WhereClause.CostLoanFuture_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_T)
			{
				z_ReturnValue += z_Coma + "Joint_T='" + z_WhereClause.Joint_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_M)
			{
				z_ReturnValue += z_Coma + "Cost_M='" + z_WhereClause.Cost_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_M)
			{
				z_ReturnValue += z_Coma + "Jary_M='" + z_WhereClause.Jary_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_K)
			{
				z_ReturnValue += z_Coma + "Cash_K='" + z_WhereClause.Cash_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_M)
			{
				z_ReturnValue += z_Coma + "Sell_M='" + z_WhereClause.Sell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_M)
			{
				z_ReturnValue += z_Coma + "Bank_M='" + z_WhereClause.Bank_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_T)
			{
				z_ReturnValue += z_Coma + "BakBuy_T='" + z_WhereClause.BakBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_T)
			{
				z_ReturnValue += z_Coma + "Other_T='" + z_WhereClause.Other_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_T)
			{
				z_ReturnValue += z_Coma + "Karmozd_T='" + z_WhereClause.Karmozd_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_T)
			{
				z_ReturnValue += z_Coma + "CostLoan_T='" + z_WhereClause.CostLoan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_K)
			{
				z_ReturnValue += z_Coma + "Sell_K='" + z_WhereClause.Sell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_K)
			{
				z_ReturnValue += z_Coma + "CostLoan_K='" + z_WhereClause.CostLoan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_M)
			{
				z_ReturnValue += z_Coma + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_K)
			{
				z_ReturnValue += z_Coma + "DisSell_K='" + z_WhereClause.DisSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_K)
			{
				z_ReturnValue += z_Coma + "Bank_K='" + z_WhereClause.Bank_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_M)
			{
				z_ReturnValue += z_Coma + "DisBuy_M='" + z_WhereClause.DisBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_T)
			{
				z_ReturnValue += z_Coma + "Income_T='" + z_WhereClause.Income_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_M)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_M='" + z_WhereClause.MojodyMavad_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_T)
			{
				z_ReturnValue += z_Coma + "MavadAval_T='" + z_WhereClause.MavadAval_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_K)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_K='" + z_WhereClause.MojodyMavad_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_T)
			{
				z_ReturnValue += z_Coma + "Bed_T='" + z_WhereClause.Bed_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_T)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_T='" + z_WhereClause.MojodyMavad_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_K)
			{
				z_ReturnValue += z_Coma + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_M)
			{
				z_ReturnValue += z_Coma + "MavadAval_M='" + z_WhereClause.MavadAval_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_K)
			{
				z_ReturnValue += z_Coma + "MavadAval_K='" + z_WhereClause.MavadAval_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_M)
			{
				z_ReturnValue += z_Coma + "CostLoan_M='" + z_WhereClause.CostLoan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_M)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_M='" + z_WhereClause.CostLoanFuture_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_M)
			{
				z_ReturnValue += z_Coma + "DisSell_M='" + z_WhereClause.DisSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_K)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_K='" + z_WhereClause.Sod_Zian_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_K)
			{
				z_ReturnValue += z_Coma + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_M)
			{
				z_ReturnValue += z_Coma + "CostTrans_M='" + z_WhereClause.CostTrans_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_T)
			{
				z_ReturnValue += z_Coma + "Sell_T='" + z_WhereClause.Sell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_M)
			{
				z_ReturnValue += z_Coma + "Karmozd_M='" + z_WhereClause.Karmozd_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_K)
			{
				z_ReturnValue += z_Coma + "CostTrans_K='" + z_WhereClause.CostTrans_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_M)
			{
				z_ReturnValue += z_Coma + "Factor_M='" + z_WhereClause.Factor_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_M)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_M='" + z_WhereClause.Sod_Zian_M.ToString() + "'";
				z_Coma = " AND ";
			}
			// To target one row by ID, set only this criterion. With it set to 1 and Loan_M = 12
			// on the entity, the result is UPDATE tbl_AccSetting SET Loan_M='12' WHERE ID='1'.
			if (z_WhereClause.z_bool.m_ID)
			{
				z_ReturnValue += z_Coma + "ID='" + z_WhereClause.ID.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_k)
			{
				z_ReturnValue += z_Coma + "Cost_k='" + z_WhereClause.Cost_k.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_T)
			{
				z_ReturnValue += z_Coma + "Bank_T='" + z_WhereClause.Bank_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_T)
			{
				z_ReturnValue += z_Coma + "CostTrans_T='" + z_WhereClause.CostTrans_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_K)
			{
				z_ReturnValue += z_Coma + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bScreenSaver)
			{
				// The condition text is whatever the criteria's bScreenSaver ToString returns,
				// quoted, so it matches the form Insert and Update use for the same column only
				// when both produce the same text.
				z_ReturnValue += z_Coma + "bScreenSaver='" + z_WhereClause.bScreenSaver.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_M)
			{
				z_ReturnValue += z_Coma + "Bes_M='" + z_WhereClause.Bes_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_M)
			{
				z_ReturnValue += z_Coma + "BakBuy_M='" + z_WhereClause.BakBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_K)
			{
				z_ReturnValue += z_Coma + "RecDoc_K='" + z_WhereClause.RecDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_K)
			{
				z_ReturnValue += z_Coma + "Wage_K='" + z_WhereClause.Wage_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_K)
			{
				z_ReturnValue += z_Coma + "Buy_K='" + z_WhereClause.Buy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_M)
			{
				z_ReturnValue += z_Coma + "Buy_M='" + z_WhereClause.Buy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_K)
			{
				z_ReturnValue += z_Coma + "Factor_K='" + z_WhereClause.Factor_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPriceKind)
			{
				z_ReturnValue += z_Coma + "bPriceKind='" + z_WhereClause.bPriceKind.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_T)
			{
				z_ReturnValue += z_Coma + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_T)
			{
				z_ReturnValue += z_Coma + "Cost_T='" + z_WhereClause.Cost_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_T)
			{
				z_ReturnValue += z_Coma + "Buy_T='" + z_WhereClause.Buy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_K)
			{
				z_ReturnValue += z_Coma + "BakBuy_K='" + z_WhereClause.BakBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_T)
			{
				z_ReturnValue += z_Coma + "Bes_T='" + z_WhereClause.Bes_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_M)
			{
				z_ReturnValue += z_Coma + "Wage_M='" + z_WhereClause.Wage_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_M)
			{
				z_ReturnValue += z_Coma + "RecDoc_M='" + z_WhereClause.RecDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_K)
			{
				z_ReturnValue += z_Coma + "Karmozd_K='" + z_WhereClause.Karmozd_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_T)
			{
				z_ReturnValue += z_Coma + "Loan_T='" + z_WhereClause.Loan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_T)
			{
				z_ReturnValue += z_Coma + "Asset_T='" + z_WhereClause.Asset_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_T)
			{
				z_ReturnValue += z_Coma + "Jary_T='" + z_WhereClause.Jary_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPermanentDoc)
			{
				z_ReturnValue += z_Coma + "bPermanentDoc='" + z_WhereClause.bPermanentDoc.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_K)
			{
				z_ReturnValue += z_Coma + "Loan_K='" + z_WhereClause.Loan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_M)
			{
				z_ReturnValue += z_Coma + "Cash_M='" + z_WhereClause.Cash_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_T)
			{
				z_ReturnValue += z_Coma + "DisSell_T='" + z_WhereClause.DisSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_M)
			{
				z_ReturnValue += z_Coma + "Asset_M='" + z_WhereClause.Asset_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_M)
			{
				z_ReturnValue += z_Coma + "Income_M='" + z_WhereClause.Income_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_T)
			{
				z_ReturnValue += z_Coma + "Cash_T='" + z_WhereClause.Cash_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_K)
			{
				z_ReturnValue += z_Coma + "Asset_K='" + z_WhereClause.Asset_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_T)
			{
				z_ReturnValue += z_Coma + "Factor_T='" + z_WhereClause.Factor_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_M)
			{
				z_ReturnValue += z_Coma + "Benefit_M='" + z_WhereClause.Benefit_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_M)
			{
				z_ReturnValue += z_Coma + "Bed_M='" + z_WhereClause.Bed_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_K)
			{
				z_ReturnValue += z_Coma + "Benefit_K='" + z_WhereClause.Benefit_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_T)
			{
				z_ReturnValue += z_Coma + "Benefit_T='" + z_WhereClause.Benefit_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_M)
			{
				z_ReturnValue += z_Coma + "Other_M='" + z_WhereClause.Other_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_K)
			{
				z_ReturnValue += z_Coma + "Other_K='" + z_WhereClause.Other_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_K)
			{
				z_ReturnValue += z_Coma + "Income_K='" + z_WhereClause.Income_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_T)
			{
				z_ReturnValue += z_Coma + "BahayeTam_T='" + z_WhereClause.BahayeTam_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_T)
			{
				z_ReturnValue += z_Coma + "Wage_T='" + z_WhereClause.Wage_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_K)
			{
				z_ReturnValue += z_Coma + "DisBuy_K='" + z_WhereClause.DisBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_T)
			{
				z_ReturnValue += z_Coma + "RecDoc_T='" + z_WhereClause.RecDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_K)
			{
				z_ReturnValue += z_Coma + "Jary_K='" + z_WhereClause.Jary_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_M)
			{
				z_ReturnValue += z_Coma + "Joint_M='" + z_WhereClause.Joint_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_K)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_K='" + z_WhereClause.CostLoanFuture_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_T)
			{
				z_ReturnValue += z_Coma + "DisBuy_T='" + z_WhereClause.DisBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			// The criteria flag MyWhere switches on a free-text condition. The criteria's MyWhere
			// value is appended as given, after all equality tests, without quotes. It is prefixed
			// by " WHERE " when it is the only condition, and by " AND " otherwise.
			if(z_WhereClause.z_bool.MyWhere)
			{
				z_ReturnValue += z_Coma + z_WhereClause.MyWhere;
				z_Coma = " AND ";
			}
			// Returns the statement text without running it; neither the entity's flags nor the
			// criteria's are cleared.
			return z_ReturnValue;
		}

		/************************************************
		 *حذف رکورد در جدول اطلاعات حسابداری از طریق این تابع انجام می شود
		 *پس از اینکه دستورات گام به گام برای حذف رکورد اجرا می شود این تابع فراخوانی می شود
		 * Delete Method
		 ***********************************************/
		/// <summary>
		/// حذف رکورد جدول اطلاعات حسابداری
		/// </summary>
		public string Delete()
		{
			// Starts at " WHERE " because there is no column list to build; every item written
			// here is a filter.
			string z_Coma = " WHERE ";
			// With no criterion flagged and no MyWhere text, the result is exactly DELETE FROM
			// tbl_AccSetting, which removes every row. The entity's own values and flags play no
			// part in this method.
			string z_ReturnValue = "DELETE FROM tbl_AccSetting";
			// Same condition blocks, order and format as the WHERE part of Update, so one criteria
			// object produces identical filters for both. Only the ID criterion set to 7 yields
			// DELETE FROM tbl_AccSetting WHERE ID='7'.
			if (z_WhereClause.z_bool.m_BakSell_T)
			{
				z_ReturnValue += z_Coma + "BakSell_T='" + z_WhereClause.BakSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_K)
			{
				z_ReturnValue += z_Coma + "Joint_K='" + z_WhereClause.Joint_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_K)
			{
				z_ReturnValue += z_Coma + "BakSell_K='" + z_WhereClause.BakSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_K)
			{
				z_ReturnValue += z_Coma + "BahayeTam_K='" + z_WhereClause.BahayeTam_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_M)
			{
				z_ReturnValue += z_Coma + "BakSell_M='" + z_WhereClause.BakSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_M)
			{
				z_ReturnValue += z_Coma + "BahayeTam_M='" + z_WhereClause.BahayeTam_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_T)
			{
				z_ReturnValue += z_Coma + "DlDoc_T='" + z_WhereClause.DlDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_T)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_T='" + z_WhereClause.Sod_Zian_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_K)
			{
				z_ReturnValue += z_Coma + "DlDoc_K='" + z_WhereClause.DlDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_M)
			{
				z_ReturnValue += z_Coma + "DlDoc_M='" + z_WhereClause.DlDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_M)
			{
				z_ReturnValue += z_Coma + "Loan_M='" + z_WhereClause.Loan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_T)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_T='" + z_WhereClause.CostLoanFuture_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_T)
			{
				z_ReturnValue += z_Coma + "Joint_T='" + z_WhereClause.Joint_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_M)
			{
				z_ReturnValue += z_Coma + "Cost_M='" + z_WhereClause.Cost_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_M)
			{
				z_ReturnValue += z_Coma + "Jary_M='" + z_WhereClause.Jary_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_K)
			{
				z_ReturnValue += z_Coma + "Cash_K='" + z_WhereClause.Cash_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_M)
			{
				z_ReturnValue += z_Coma + "Sell_M='" + z_WhereClause.Sell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_M)
			{
				z_ReturnValue += z_Coma + "Bank_M='" + z_WhereClause.Bank_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_T)
			{
				z_ReturnValue += z_Coma + "BakBuy_T='" + z_WhereClause.BakBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_T)
			{
				z_ReturnValue += z_Coma + "Other_T='" + z_WhereClause.Other_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_T)
			{
				z_ReturnValue += z_Coma + "Karmozd_T='" + z_WhereClause.Karmozd_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_T)
			{
				z_ReturnValue += z_Coma + "CostLoan_T='" + z_WhereClause.CostLoan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_K)
			{
				z_ReturnValue += z_Coma + "Sell_K='" + z_WhereClause.Sell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_K)
			{
				z_ReturnValue += z_Coma + "CostLoan_K='" + z_WhereClause.CostLoan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_M)
			{
				z_ReturnValue += z_Coma + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_K)
			{
				z_ReturnValue += z_Coma + "DisSell_K='" + z_WhereClause.DisSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_K)
			{
				z_ReturnValue += z_Coma + "Bank_K='" + z_WhereClause.Bank_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_M)
			{
				z_ReturnValue += z_Coma + "DisBuy_M='" + z_WhereClause.DisBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_T)
			{
				z_ReturnValue += z_Coma + "Income_T='" + z_WhereClause.Income_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_M)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_M='" + z_WhereClause.MojodyMavad_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_T)
			{
				z_ReturnValue += z_Coma + "MavadAval_T='" + z_WhereClause.MavadAval_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_K)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_K='" + z_WhereClause.MojodyMavad_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_T)
			{
				z_ReturnValue += z_Coma + "Bed_T='" + z_WhereClause.Bed_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_T)
			{
				z_ReturnValue += z_Coma + "MojodyMavad_T='" + z_WhereClause.MojodyMavad_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_K)
			{
				z_ReturnValue += z_Coma + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_M)
			{
				z_ReturnValue += z_Coma + "MavadAval_M='" + z_WhereClause.MavadAval_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_K)
			{
				z_ReturnValue += z_Coma + "MavadAval_K='" + z_WhereClause.MavadAval_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_M)
			{
				z_ReturnValue += z_Coma + "CostLoan_M='" + z_WhereClause.CostLoan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_M)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_M='" + z_WhereClause.CostLoanFuture_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_M)
			{
				z_ReturnValue += z_Coma + "DisSell_M='" + z_WhereClause.DisSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_K)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_K='" + z_WhereClause.Sod_Zian_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_K)
			{
				z_ReturnValue += z_Coma + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_M)
			{
				z_ReturnValue += z_Coma + "CostTrans_M='" + z_WhereClause.CostTrans_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_T)
			{
				z_ReturnValue += z_Coma + "Sell_T='" + z_WhereClause.Sell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_M)
			{
				z_ReturnValue += z_Coma + "Karmozd_M='" + z_WhereClause.Karmozd_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_K)
			{
				z_ReturnValue += z_Coma + "CostTrans_K='" + z_WhereClause.CostTrans_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_M)
			{
				z_ReturnValue += z_Coma + "Factor_M='" + z_WhereClause.Factor_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_M)
			{
				z_ReturnValue += z_Coma + "Sod_Zian_M='" + z_WhereClause.Sod_Zian_M.ToString() + "'";
				z_Coma = " AND ";
			}
			// The ID test. Combined with other flagged criteria it is joined by AND, so every
			// flagged condition must match for a row to be deleted.
			if (z_WhereClause.z_bool.m_ID)
			{
				z_ReturnValue += z_Coma + "ID='" + z_WhereClause.ID.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_k)
			{
				z_ReturnValue += z_Coma + "Cost_k='" + z_WhereClause.Cost_k.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_T)
			{
				z_ReturnValue += z_Coma + "Bank_T='" + z_WhereClause.Bank_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_T)
			{
				z_ReturnValue += z_Coma + "CostTrans_T='" + z_WhereClause.CostTrans_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_K)
			{
				z_ReturnValue += z_Coma + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bScreenSaver)
			{
				z_ReturnValue += z_Coma + "bScreenSaver='" + z_WhereClause.bScreenSaver.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_M)
			{
				z_ReturnValue += z_Coma + "Bes_M='" + z_WhereClause.Bes_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_M)
			{
				z_ReturnValue += z_Coma + "BakBuy_M='" + z_WhereClause.BakBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_K)
			{
				z_ReturnValue += z_Coma + "RecDoc_K='" + z_WhereClause.RecDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_K)
			{
				z_ReturnValue += z_Coma + "Wage_K='" + z_WhereClause.Wage_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_K)
			{
				z_ReturnValue += z_Coma + "Buy_K='" + z_WhereClause.Buy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_M)
			{
				z_ReturnValue += z_Coma + "Buy_M='" + z_WhereClause.Buy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_K)
			{
				z_ReturnValue += z_Coma + "Factor_K='" + z_WhereClause.Factor_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPriceKind)
			{
				z_ReturnValue += z_Coma + "bPriceKind='" + z_WhereClause.bPriceKind.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_T)
			{
				z_ReturnValue += z_Coma + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_T)
			{
				z_ReturnValue += z_Coma + "Cost_T='" + z_WhereClause.Cost_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_T)
			{
				z_ReturnValue += z_Coma + "Buy_T='" + z_WhereClause.Buy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_K)
			{
				z_ReturnValue += z_Coma + "BakBuy_K='" + z_WhereClause.BakBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_T)
			{
				z_ReturnValue += z_Coma + "Bes_T='" + z_WhereClause.Bes_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_M)
			{
				z_ReturnValue += z_Coma + "Wage_M='" + z_WhereClause.Wage_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_M)
			{
				z_ReturnValue += z_Coma + "RecDoc_M='" + z_WhereClause.RecDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_K)
			{
				z_ReturnValue += z_Coma + "Karmozd_K='" + z_WhereClause.Karmozd_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_T)
			{
				z_ReturnValue += z_Coma + "Loan_T='" + z_WhereClause.Loan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_T)
			{
				z_ReturnValue += z_Coma + "Asset_T='" + z_WhereClause.Asset_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_T)
			{
				z_ReturnValue += z_Coma + "Jary_T='" + z_WhereClause.Jary_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPermanentDoc)
			{
				z_ReturnValue += z_Coma + "bPermanentDoc='" + z_WhereClause.bPermanentDoc.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_K)
			{
				z_ReturnValue += z_Coma + "Loan_K='" + z_WhereClause.Loan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_M)
			{
				z_ReturnValue += z_Coma + "Cash_M='" + z_WhereClause.Cash_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_T)
			{
				z_ReturnValue += z_Coma + "DisSell_T='" + z_WhereClause.DisSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_M)
			{
				z_ReturnValue += z_Coma + "Asset_M='" + z_WhereClause.Asset_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_M)
			{
				z_ReturnValue += z_Coma + "Income_M='" + z_WhereClause.Income_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_T)
			{
				z_ReturnValue += z_Coma + "Cash_T='" + z_WhereClause.Cash_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_K)
			{
				z_ReturnValue += z_Coma + "Asset_K='" + z_WhereClause.Asset_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_T)
			{
				z_ReturnValue += z_Coma + "Factor_T='" + z_WhereClause.Factor_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_M)
			{
				z_ReturnValue += z_Coma + "Benefit_M='" + z_WhereClause.Benefit_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_M)
			{
				z_ReturnValue += z_Coma + "Bed_M='" + z_WhereClause.Bed_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_K)
			{
				z_ReturnValue += z_Coma + "Benefit_K='" + z_WhereClause.Benefit_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_T)
			{
				z_ReturnValue += z_Coma + "Benefit_T='" + z_WhereClause.Benefit_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_M)
			{
				z_ReturnValue += z_Coma + "Other_M='" + z_WhereClause.Other_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_K)
			{
				z_ReturnValue += z_Coma + "Other_K='" + z_WhereClause.Other_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_K)
			{
				z_ReturnValue += z_Coma + "Income_K='" + z_WhereClause.Income_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_T)
			{
				z_ReturnValue += z_Coma + "BahayeTam_T='" + z_WhereClause.BahayeTam_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_T)
			{
				z_ReturnValue += z_Coma + "Wage_T='" + z_WhereClause.Wage_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_K)
			{
				z_ReturnValue += z_Coma + "DisBuy_K='" + z_WhereClause.DisBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_T)
			{
				z_ReturnValue += z_Coma + "RecDoc_T='" + z_WhereClause.RecDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_K)
			{
				z_ReturnValue += z_Coma + "Jary_K='" + z_WhereClause.Jary_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_M)
			{
				z_ReturnValue += z_Coma + "Joint_M='" + z_WhereClause.Joint_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_K)
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_K='" + z_WhereClause.CostLoanFuture_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_T)
			{
				z_ReturnValue += z_Coma + "DisBuy_T='" + z_WhereClause.DisBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			// Free-text condition, handled the same way as in Update. Its text is appended
			// unquoted and can stand alone as the only filter.
			if(z_WhereClause.z_bool.MyWhere)
			{
				z_ReturnValue += z_Coma + z_WhereClause.MyWhere;
				z_Coma = " AND ";
			}
			// Returns the statement text only; the caller runs it.
			return z_ReturnValue;
		}

		/************************************************
		 *جستجوی رکورد در جدول اطلاعات حسابداری از طریق این تابع انجام می شود
		 *پس از اینکه دستورات گام به گام برای تعیین شرایط جستجوی رکورد اجرا می شود این تابع فراخوانی می شود
		 ***********************************************/
		/// <summary>
		/// جستجوی رکورد جدول اطلاعات حسابداری
		/// </summary>
		public string SearchSQL()
		{
			// Condition prefix as in Delete: " WHERE " for the first condition, " AND " after it.
			string z_Coma = " WHERE ";
			// SELECT * returns every column in table order. With no criteria flagged the statement
			// reads the whole table.
			string z_ReturnValue = "SELECT * FROM tbl_AccSetting";
			// The same criteria blocks as Update and Delete. Cash_K = 3 and ID = 7 on the criteria
			// give SELECT * FROM tbl_AccSetting WHERE Cash_K='3' AND ID='7', with Cash_K first
			// because of declaration order.
			if (z_WhereClause.z_bool.m_BakSell_T )
			{
				z_ReturnValue += z_Coma + "BakSell_T='" + z_WhereClause.BakSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_K )
			{
				z_ReturnValue += z_Coma + "Joint_K='" + z_WhereClause.Joint_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_K )
			{
				z_ReturnValue += z_Coma + "BakSell_K='" + z_WhereClause.BakSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_K )
			{
				z_ReturnValue += z_Coma + "BahayeTam_K='" + z_WhereClause.BahayeTam_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakSell_M )
			{
				z_ReturnValue += z_Coma + "BakSell_M='" + z_WhereClause.BakSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_M )
			{
				z_ReturnValue += z_Coma + "BahayeTam_M='" + z_WhereClause.BahayeTam_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_T )
			{
				z_ReturnValue += z_Coma + "DlDoc_T='" + z_WhereClause.DlDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_T )
			{
				z_ReturnValue += z_Coma + "Sod_Zian_T='" + z_WhereClause.Sod_Zian_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_K )
			{
				z_ReturnValue += z_Coma + "DlDoc_K='" + z_WhereClause.DlDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DlDoc_M )
			{
				z_ReturnValue += z_Coma + "DlDoc_M='" + z_WhereClause.DlDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_M )
			{
				z_ReturnValue += z_Coma + "Loan_M='" + z_WhereClause.Loan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_T )
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_T='" + z_WhereClause.CostLoanFuture_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_T )
			{
				z_ReturnValue += z_Coma + "Joint_T='" + z_WhereClause.Joint_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_M )
			{
				z_ReturnValue += z_Coma + "Cost_M='" + z_WhereClause.Cost_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_M )
			{
				z_ReturnValue += z_Coma + "Jary_M='" + z_WhereClause.Jary_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_K )
			{
				z_ReturnValue += z_Coma + "Cash_K='" + z_WhereClause.Cash_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_M )
			{
				z_ReturnValue += z_Coma + "Sell_M='" + z_WhereClause.Sell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_M )
			{
				z_ReturnValue += z_Coma + "Bank_M='" + z_WhereClause.Bank_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_T )
			{
				z_ReturnValue += z_Coma + "BakBuy_T='" + z_WhereClause.BakBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_T )
			{
				z_ReturnValue += z_Coma + "Other_T='" + z_WhereClause.Other_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_T )
			{
				z_ReturnValue += z_Coma + "Karmozd_T='" + z_WhereClause.Karmozd_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_T )
			{
				z_ReturnValue += z_Coma + "CostLoan_T='" + z_WhereClause.CostLoan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_K )
			{
				z_ReturnValue += z_Coma + "Sell_K='" + z_WhereClause.Sell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_K )
			{
				z_ReturnValue += z_Coma + "CostLoan_K='" + z_WhereClause.CostLoan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_M )
			{
				z_ReturnValue += z_Coma + "Dealer_M='" + z_WhereClause.Dealer_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_K )
			{
				z_ReturnValue += z_Coma + "DisSell_K='" + z_WhereClause.DisSell_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_K )
			{
				z_ReturnValue += z_Coma + "Bank_K='" + z_WhereClause.Bank_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_M )
			{
				z_ReturnValue += z_Coma + "DisBuy_M='" + z_WhereClause.DisBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_T )
			{
				z_ReturnValue += z_Coma + "Income_T='" + z_WhereClause.Income_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_M )
			{
				z_ReturnValue += z_Coma + "MojodyMavad_M='" + z_WhereClause.MojodyMavad_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_T )
			{
				z_ReturnValue += z_Coma + "MavadAval_T='" + z_WhereClause.MavadAval_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_K )
			{
				z_ReturnValue += z_Coma + "MojodyMavad_K='" + z_WhereClause.MojodyMavad_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_T )
			{
				z_ReturnValue += z_Coma + "Bed_T='" + z_WhereClause.Bed_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MojodyMavad_T )
			{
				z_ReturnValue += z_Coma + "MojodyMavad_T='" + z_WhereClause.MojodyMavad_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_K )
			{
				z_ReturnValue += z_Coma + "Dealer_K='" + z_WhereClause.Dealer_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_M )
			{
				z_ReturnValue += z_Coma + "MavadAval_M='" + z_WhereClause.MavadAval_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_MavadAval_K )
			{
				z_ReturnValue += z_Coma + "MavadAval_K='" + z_WhereClause.MavadAval_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoan_M )
			{
				z_ReturnValue += z_Coma + "CostLoan_M='" + z_WhereClause.CostLoan_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_M )
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_M='" + z_WhereClause.CostLoanFuture_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_M )
			{
				z_ReturnValue += z_Coma + "DisSell_M='" + z_WhereClause.DisSell_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_K )
			{
				z_ReturnValue += z_Coma + "Sod_Zian_K='" + z_WhereClause.Sod_Zian_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_K )
			{
				z_ReturnValue += z_Coma + "Bed_K='" + z_WhereClause.Bed_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_M )
			{
				z_ReturnValue += z_Coma + "CostTrans_M='" + z_WhereClause.CostTrans_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sell_T )
			{
				z_ReturnValue += z_Coma + "Sell_T='" + z_WhereClause.Sell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_M )
			{
				z_ReturnValue += z_Coma + "Karmozd_M='" + z_WhereClause.Karmozd_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_K )
			{
				z_ReturnValue += z_Coma + "CostTrans_K='" + z_WhereClause.CostTrans_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_M )
			{
				z_ReturnValue += z_Coma + "Factor_M='" + z_WhereClause.Factor_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Sod_Zian_M )
			{
				z_ReturnValue += z_Coma + "Sod_Zian_M='" + z_WhereClause.Sod_Zian_M.ToString() + "'";
				z_Coma = " AND ";
			}
			// Filters by ID when that criterion is flagged. Flagging it with its value still at 0
			// filters for ID='0'.
			if (z_WhereClause.z_bool.m_ID )
			{
				z_ReturnValue += z_Coma + "ID='" + z_WhereClause.ID.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_k )
			{
				z_ReturnValue += z_Coma + "Cost_k='" + z_WhereClause.Cost_k.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bank_T )
			{
				z_ReturnValue += z_Coma + "Bank_T='" + z_WhereClause.Bank_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostTrans_T )
			{
				z_ReturnValue += z_Coma + "CostTrans_T='" + z_WhereClause.CostTrans_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_K )
			{
				z_ReturnValue += z_Coma + "Bes_K='" + z_WhereClause.Bes_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bScreenSaver )
			{
				z_ReturnValue += z_Coma + "bScreenSaver='" + z_WhereClause.bScreenSaver.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_M )
			{
				z_ReturnValue += z_Coma + "Bes_M='" + z_WhereClause.Bes_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_M )
			{
				z_ReturnValue += z_Coma + "BakBuy_M='" + z_WhereClause.BakBuy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_K )
			{
				z_ReturnValue += z_Coma + "RecDoc_K='" + z_WhereClause.RecDoc_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_K )
			{
				z_ReturnValue += z_Coma + "Wage_K='" + z_WhereClause.Wage_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_K )
			{
				z_ReturnValue += z_Coma + "Buy_K='" + z_WhereClause.Buy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_M )
			{
				z_ReturnValue += z_Coma + "Buy_M='" + z_WhereClause.Buy_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_K )
			{
				z_ReturnValue += z_Coma + "Factor_K='" + z_WhereClause.Factor_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPriceKind )
			{
				z_ReturnValue += z_Coma + "bPriceKind='" + z_WhereClause.bPriceKind.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Dealer_T )
			{
				z_ReturnValue += z_Coma + "Dealer_T='" + z_WhereClause.Dealer_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cost_T )
			{
				z_ReturnValue += z_Coma + "Cost_T='" + z_WhereClause.Cost_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Buy_T )
			{
				z_ReturnValue += z_Coma + "Buy_T='" + z_WhereClause.Buy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BakBuy_K )
			{
				z_ReturnValue += z_Coma + "BakBuy_K='" + z_WhereClause.BakBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bes_T )
			{
				z_ReturnValue += z_Coma + "Bes_T='" + z_WhereClause.Bes_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_M )
			{
				z_ReturnValue += z_Coma + "Wage_M='" + z_WhereClause.Wage_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_M )
			{
				z_ReturnValue += z_Coma + "RecDoc_M='" + z_WhereClause.RecDoc_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Karmozd_K )
			{
				z_ReturnValue += z_Coma + "Karmozd_K='" + z_WhereClause.Karmozd_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_T )
			{
				z_ReturnValue += z_Coma + "Loan_T='" + z_WhereClause.Loan_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_T )
			{
				z_ReturnValue += z_Coma + "Asset_T='" + z_WhereClause.Asset_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_T )
			{
				z_ReturnValue += z_Coma + "Jary_T='" + z_WhereClause.Jary_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_bPermanentDoc )
			{
				z_ReturnValue += z_Coma + "bPermanentDoc='" + z_WhereClause.bPermanentDoc.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Loan_K )
			{
				z_ReturnValue += z_Coma + "Loan_K='" + z_WhereClause.Loan_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_M )
			{
				z_ReturnValue += z_Coma + "Cash_M='" + z_WhereClause.Cash_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisSell_T )
			{
				z_ReturnValue += z_Coma + "DisSell_T='" + z_WhereClause.DisSell_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_M )
			{
				z_ReturnValue += z_Coma + "Asset_M='" + z_WhereClause.Asset_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_M )
			{
				z_ReturnValue += z_Coma + "Income_M='" + z_WhereClause.Income_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Cash_T )
			{
				z_ReturnValue += z_Coma + "Cash_T='" + z_WhereClause.Cash_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Asset_K )
			{
				z_ReturnValue += z_Coma + "Asset_K='" + z_WhereClause.Asset_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Factor_T )
			{
				z_ReturnValue += z_Coma + "Factor_T='" + z_WhereClause.Factor_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_M )
			{
				z_ReturnValue += z_Coma + "Benefit_M='" + z_WhereClause.Benefit_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Bed_M )
			{
				z_ReturnValue += z_Coma + "Bed_M='" + z_WhereClause.Bed_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_K )
			{
				z_ReturnValue += z_Coma + "Benefit_K='" + z_WhereClause.Benefit_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Benefit_T )
			{
				z_ReturnValue += z_Coma + "Benefit_T='" + z_WhereClause.Benefit_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_M )
			{
				z_ReturnValue += z_Coma + "Other_M='" + z_WhereClause.Other_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Other_K )
			{
				z_ReturnValue += z_Coma + "Other_K='" + z_WhereClause.Other_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Income_K )
			{
				z_ReturnValue += z_Coma + "Income_K='" + z_WhereClause.Income_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_BahayeTam_T )
			{
				z_ReturnValue += z_Coma + "BahayeTam_T='" + z_WhereClause.BahayeTam_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Wage_T )
			{
				z_ReturnValue += z_Coma + "Wage_T='" + z_WhereClause.Wage_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_K )
			{
				z_ReturnValue += z_Coma + "DisBuy_K='" + z_WhereClause.DisBuy_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_RecDoc_T )
			{
				z_ReturnValue += z_Coma + "RecDoc_T='" + z_WhereClause.RecDoc_T.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Jary_K )
			{
				z_ReturnValue += z_Coma + "Jary_K='" + z_WhereClause.Jary_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_Joint_M )
			{
				z_ReturnValue += z_Coma + "Joint_M='" + z_WhereClause.Joint_M.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_CostLoanFuture_K )
			{
				z_ReturnValue += z_Coma + "CostLoanFuture_K='" + z_WhereClause.CostLoanFuture_K.ToString() + "'";
				z_Coma = " AND ";
			}
			if (z_WhereClause.z_bool.m_DisBuy_T )
			{
				z_ReturnValue += z_Coma + "DisBuy_T='" + z_WhereClause.DisBuy_T.ToString() + "'";
				z_Coma = " AND ";
			}
			// Appends the free-text condition last, after every equality test, exactly as Update
			// and Delete do.
			if (z_WhereClause.z_bool.MyWhere)
			{
				z_ReturnValue += z_Coma + z_WhereClause.MyWhere;
				z_Coma = " AND ";
			}
			// Returns the query text; reading the results happens in the code that runs it.
			return z_ReturnValue;
		}

		/// <summary>
		///متغیرهای بولی.
		///در صورت که مقدار هر متغیر درست باشد می توانیم از پیاده سازی مربوط به آن استفاده کنیم
		///Bool Variables
		/// </summary>
		public struct IsDirty_tbl_AccSetting
		{
			/// <summary>
			/// One flag per column, with the same names and order as the backing fields. The
			/// setters raise them and the builders read them. Nothing in this class lowers them, so
			/// a flag stays true for the life of the object once its column is assigned.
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
			/// <summary>
			/// Flag for ID. It is raised only through the ID setter, so an ID left at 0 and never
			/// assigned is absent from Insert and from Update's SET list.
			/// </summary>
			public bool m_ID;
			/// <summary>
			/// Keeps the lower-case k of its column, matching m_Cost_k and the Cost_k property.
			/// </summary>
			public bool m_Cost_k;
			public bool m_Bank_T;
			public bool m_CostTrans_T;
			public bool m_Bes_K;
			/// <summary>
			/// Flag for a bool column. It being true means bScreenSaver was assigned, whatever the
			/// value; the assigned true or false is held separately in m_bScreenSaver.
			/// </summary>
			public bool m_bScreenSaver;
			public bool m_Bes_M;
			public bool m_BakBuy_M;
			public bool m_RecDoc_K;
			public bool m_Wage_K;
			public bool m_Buy_K;
			public bool m_Buy_M;
			public bool m_Factor_K;
			/// <summary>
			/// A bool flag for the int-typed bPriceKind column; all flags are bool regardless of
			/// the column's own type.
			/// </summary>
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
			/// <summary>
			/// Flag for the second bool column, with the same meaning as m_bScreenSaver: assigned
			/// or not, independent of the stored value.
			/// </summary>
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
			/// <summary>
			/// Last flag. Adding a column means adding a flag here in the matching position, since
			/// every builder tests flags by name in this same order.
			/// </summary>
			public bool m_DisBuy_T;
		}
	}
	#endregion
	
}
