/*
 * Holds filter values for the goods table and turns them into SQL conditions as they are assigned.
 * Every setter stores its value, raises the matching flag in z_bool and appends column='value' to
 * a shared fragment joined by AND. Text columns are written as N'...' with single quotes doubled,
 * numbers and booleans as quoted text, and the price and tax columns in invariant culture.
 * WhereClause() returns the fragment in the order the setters were called, and z_bool tells a
 * consumer which columns were given.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using IxvaZoUtils; 
namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
	/// <summary>
	/// Nothing here resets the flags or the fragment, so each distinct filter needs a new instance.
	/// </summary>
	public class tbl_Goods_Criteria
	{
	   #region private variables & Seperator...
		/// <summary>
		/// Each value is captured into the fragment at the moment it is assigned; a later
		/// assignment appends a new term rather than replacing the earlier one.
		/// </summary>
		private string m_Barcode;
		private string m_UnitName_1;
		private string m_UnitName_2;
		private int m_OrderPoint;
		private int m_CountNumber;
		private int m_Equal;
		private int m_VATPercent;
		private double m_Code;
		private double m_ParentID;
		private int m_Kind;
		private int m_GroupCode;
		private string m_Other;
		private string m_Country;
		private string m_CName;
		private double m_Price_2;
		private double m_Price_3;
		private double m_Price_1;
		private string m_G_FLD4;
		private bool m_HaveChild;
		private string m_G_FLD3;
		private int m_Weight;
		private int m_Acc_T;
		private double m_Price_4;
		private string m_FaniNum;
		private int m_Acc_K;
		private string m_G_FLD2;
		private int m_Acc_M;
		private string m_G_FLD5;
		private double m_Price_5;
		private string m_G_FLD1;
		private int m_DiscontPer_BUY;
		private int m_CashPercent;
		private int m_PointNum;
		private int m_AvarezPercent;
		private decimal m_TaxAmount;
		private string m_PhysicalAddress;
		private int m_DiscontPer;
		private string m_CLatin;
		private int m_DealerPercent;
		private bool m_IsActive;
		private string z_MyWhere;
		/// <summary>
		/// The first appended term is preceded by this single space and every later one by AND.
		/// Setting Barcode = "12" then Kind = 4 produces " Barcode=N'12' AND Kind='4'".
		/// </summary>
		private string z_sep=" ";
		/// <summary>
		/// A public struct field with all flags false by default; setters flip their flag to true
		/// and nothing here turns it back.
		/// </summary>
		public IsDirty_tbl_Goods_Criteria z_bool;
	   #endregion

	   #region default constructor 
		public tbl_Goods_Criteria()
		{

		}
		#endregion
		public string Barcode
		{
		   get
			{
				return m_Barcode;
			}
			set
			{
				z_bool.m_Barcode= true;
				m_Barcode= value;
				if (z_bool.m_Barcode)
				{
				   // Single quotes are doubled inside the N'...' literal, so a barcode AB'1
				   // becomes Barcode=N'AB''1'; a null value leaves N''.
				   _zWhereClause= _zWhereClause + z_sep + "Barcode=N'" + Barcode?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string UnitName_1
		{
		   get
			{
				return m_UnitName_1;
			}
			set
			{
				z_bool.m_UnitName_1= true;
				m_UnitName_1= value;
				if (z_bool.m_UnitName_1)
				{
				   _zWhereClause= _zWhereClause + z_sep + "UnitName_1=N'" + UnitName_1?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string UnitName_2
		{
		   get
			{
				return m_UnitName_2;
			}
			set
			{
				z_bool.m_UnitName_2= true;
				m_UnitName_2= value;
				if (z_bool.m_UnitName_2)
				{
				   _zWhereClause= _zWhereClause + z_sep + "UnitName_2=N'" + UnitName_2?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int OrderPoint
		{
		   get
			{
				return m_OrderPoint;
			}
			set
			{
				z_bool.m_OrderPoint= true;
				m_OrderPoint= value;
				if (z_bool.m_OrderPoint)
				{
				   // Integers are also emitted inside quotes, for example OrderPoint = 10 gives
				   // OrderPoint='10'.
				   _zWhereClause= _zWhereClause + z_sep + "OrderPoint='" + OrderPoint.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int CountNumber
		{
		   get
			{
				return m_CountNumber;
			}
			set
			{
				z_bool.m_CountNumber= true;
				m_CountNumber= value;
				if (z_bool.m_CountNumber)
				{
				   _zWhereClause= _zWhereClause + z_sep + "CountNumber='" + CountNumber.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Equal
		{
		   get
			{
				return m_Equal;
			}
			set
			{
				z_bool.m_Equal= true;
				m_Equal= value;
				if (z_bool.m_Equal)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Equal='" + Equal.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int VATPercent
		{
		   get
			{
				return m_VATPercent;
			}
			set
			{
				z_bool.m_VATPercent= true;
				m_VATPercent= value;
				if (z_bool.m_VATPercent)
				{
				   _zWhereClause= _zWhereClause + z_sep + "VATPercent='" + VATPercent.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		/// <summary>
		/// Code is a double here, unlike the int Code of the goods group criteria; a value of 3
		/// yields Code='3'.
		/// </summary>
		public double Code
		{
		   get
			{
				return m_Code;
			}
			set
			{
				z_bool.m_Code= true;
				m_Code= value;
				if (z_bool.m_Code)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Code='" + Code.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double ParentID
		{
		   get
			{
				return m_ParentID;
			}
			set
			{
				z_bool.m_ParentID= true;
				m_ParentID= value;
				if (z_bool.m_ParentID)
				{
				   // ParentID = 0 still adds ParentID='0', because the flag, not the value,
				   // decides whether a term is added.
				   _zWhereClause= _zWhereClause + z_sep + "ParentID='" + ParentID.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Kind
		{
		   get
			{
				return m_Kind;
			}
			set
			{
				z_bool.m_Kind= true;
				m_Kind= value;
				if (z_bool.m_Kind)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Kind='" + Kind.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int GroupCode
		{
		   get
			{
				return m_GroupCode;
			}
			set
			{
				z_bool.m_GroupCode= true;
				m_GroupCode= value;
				if (z_bool.m_GroupCode)
				{
				   _zWhereClause= _zWhereClause + z_sep + "GroupCode='" + GroupCode.ToString() + "'";
				   z_sep=" AND ";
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
				z_bool.m_Other= true;
				m_Other= value;
				if (z_bool.m_Other)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Other=N'" + Other?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string Country
		{
		   get
			{
				return m_Country;
			}
			set
			{
				z_bool.m_Country= true;
				m_Country= value;
				if (z_bool.m_Country)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Country=N'" + Country?.Replace("'", "''") + "'";
				   z_sep=" AND ";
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
				z_bool.m_CName= true;
				m_CName= value;
				if (z_bool.m_CName)
				{
				   _zWhereClause= _zWhereClause + z_sep + "CName=N'" + CName?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double Price_2
		{
		   get
			{
				return m_Price_2;
			}
			set
			{
				z_bool.m_Price_2= true;
				m_Price_2= value;
				if (z_bool.m_Price_2)
				{
				   // InvariantCulture keeps a dot as the decimal separator, so Price_2 = 12.5
				   // gives Price_2='12.5' even where the current culture uses a comma.
				   _zWhereClause= _zWhereClause + z_sep + "Price_2='" + Price_2.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double Price_3
		{
		   get
			{
				return m_Price_3;
			}
			set
			{
				z_bool.m_Price_3= true;
				m_Price_3= value;
				if (z_bool.m_Price_3)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Price_3='" + Price_3.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double Price_1
		{
		   get
			{
				return m_Price_1;
			}
			set
			{
				z_bool.m_Price_1= true;
				m_Price_1= value;
				if (z_bool.m_Price_1)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Price_1='" + Price_1.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string G_FLD4
		{
		   get
			{
				return m_G_FLD4;
			}
			set
			{
				z_bool.m_G_FLD4= true;
				m_G_FLD4= value;
				if (z_bool.m_G_FLD4)
				{
				   _zWhereClause= _zWhereClause + z_sep + "G_FLD4=N'" + G_FLD4?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public bool HaveChild
		{
		   get
			{
				return m_HaveChild;
			}
			set
			{
				z_bool.m_HaveChild= true;
				m_HaveChild= value;
				if (z_bool.m_HaveChild)
				{
				   // A bool is written as True or False in quotes, for example HaveChild='False'.
				   _zWhereClause= _zWhereClause + z_sep + "HaveChild='" + HaveChild.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string G_FLD3
		{
		   get
			{
				return m_G_FLD3;
			}
			set
			{
				z_bool.m_G_FLD3= true;
				m_G_FLD3= value;
				if (z_bool.m_G_FLD3)
				{
				   _zWhereClause= _zWhereClause + z_sep + "G_FLD3=N'" + G_FLD3?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Weight
		{
		   get
			{
				return m_Weight;
			}
			set
			{
				z_bool.m_Weight= true;
				m_Weight= value;
				if (z_bool.m_Weight)
				{
				   // Weight is stored as an int, so a filter here can only name whole weights.
				   _zWhereClause= _zWhereClause + z_sep + "Weight='" + Weight.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Acc_T
		{
		   get
			{
				return m_Acc_T;
			}
			set
			{
				z_bool.m_Acc_T= true;
				m_Acc_T= value;
				if (z_bool.m_Acc_T)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Acc_T='" + Acc_T.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double Price_4
		{
		   get
			{
				return m_Price_4;
			}
			set
			{
				z_bool.m_Price_4= true;
				m_Price_4= value;
				if (z_bool.m_Price_4)
				{
				   // Price_1 through Price_5 share the invariant formatting; setting several
				   // appends one term each in the order assigned, not in numeric order.
				   _zWhereClause= _zWhereClause + z_sep + "Price_4='" + Price_4.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string FaniNum
		{
		   get
			{
				return m_FaniNum;
			}
			set
			{
				z_bool.m_FaniNum= true;
				m_FaniNum= value;
				if (z_bool.m_FaniNum)
				{
				   // An empty string is not skipped: it produces FaniNum=N'' like any other text
				   // value.
				   _zWhereClause= _zWhereClause + z_sep + "FaniNum=N'" + FaniNum?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Acc_K
		{
		   get
			{
				return m_Acc_K;
			}
			set
			{
				z_bool.m_Acc_K= true;
				m_Acc_K= value;
				if (z_bool.m_Acc_K)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Acc_K='" + Acc_K.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string G_FLD2
		{
		   get
			{
				return m_G_FLD2;
			}
			set
			{
				z_bool.m_G_FLD2= true;
				m_G_FLD2= value;
				if (z_bool.m_G_FLD2)
				{
				   _zWhereClause= _zWhereClause + z_sep + "G_FLD2=N'" + G_FLD2?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int Acc_M
		{
		   get
			{
				return m_Acc_M;
			}
			set
			{
				z_bool.m_Acc_M= true;
				m_Acc_M= value;
				if (z_bool.m_Acc_M)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Acc_M='" + Acc_M.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string G_FLD5
		{
		   get
			{
				return m_G_FLD5;
			}
			set
			{
				z_bool.m_G_FLD5= true;
				m_G_FLD5= value;
				if (z_bool.m_G_FLD5)
				{
				   _zWhereClause= _zWhereClause + z_sep + "G_FLD5=N'" + G_FLD5?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public double Price_5
		{
		   get
			{
				return m_Price_5;
			}
			set
			{
				z_bool.m_Price_5= true;
				m_Price_5= value;
				if (z_bool.m_Price_5)
				{
				   _zWhereClause= _zWhereClause + z_sep + "Price_5='" + Price_5.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string G_FLD1
		{
		   get
			{
				return m_G_FLD1;
			}
			set
			{
				z_bool.m_G_FLD1= true;
				m_G_FLD1= value;
				if (z_bool.m_G_FLD1)
				{
				   _zWhereClause= _zWhereClause + z_sep + "G_FLD1=N'" + G_FLD1?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int DiscontPer_BUY
		{
		   get
			{
				return m_DiscontPer_BUY;
			}
			set
			{
				z_bool.m_DiscontPer_BUY= true;
				m_DiscontPer_BUY= value;
				if (z_bool.m_DiscontPer_BUY)
				{
				   _zWhereClause= _zWhereClause + z_sep + "DiscontPer_BUY='" + DiscontPer_BUY.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int CashPercent
		{
		   get
			{
				return m_CashPercent;
			}
			set
			{
				z_bool.m_CashPercent= true;
				m_CashPercent= value;
				if (z_bool.m_CashPercent)
				{
				   // Assigning CashPercent twice appends two CashPercent terms joined by AND,
				   // while the getter returns only the second value.
				   _zWhereClause= _zWhereClause + z_sep + "CashPercent='" + CashPercent.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int PointNum
		{
		   get
			{
				return m_PointNum;
			}
			set
			{
				z_bool.m_PointNum= true;
				m_PointNum= value;
				if (z_bool.m_PointNum)
				{
				   _zWhereClause= _zWhereClause + z_sep + "PointNum='" + PointNum.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int AvarezPercent
		{
		   get
			{
				return m_AvarezPercent;
			}
			set
			{
				z_bool.m_AvarezPercent= true;
				m_AvarezPercent= value;
				if (z_bool.m_AvarezPercent)
				{
				   _zWhereClause= _zWhereClause + z_sep + "AvarezPercent='" + AvarezPercent.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public decimal TaxAmount
		{
		   get
			{
				return m_TaxAmount;
			}
			set
			{
				z_bool.m_TaxAmount= true;
				m_TaxAmount= value;
				if (z_bool.m_TaxAmount)
				{
				   // decimal keeps its scale when printed, so 1.50m yields TaxAmount='1.50', and
				   // InvariantCulture fixes the dot.
				   _zWhereClause= _zWhereClause + z_sep + "TaxAmount='" + TaxAmount.ToString(CultureInfo.InvariantCulture) + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string PhysicalAddress
		{
		   get
			{
				return m_PhysicalAddress;
			}
			set
			{
				z_bool.m_PhysicalAddress= true;
				m_PhysicalAddress= value;
				if (z_bool.m_PhysicalAddress)
				{
				   _zWhereClause= _zWhereClause + z_sep + "PhysicalAddress=N'" + PhysicalAddress?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int DiscontPer
		{
		   get
			{
				return m_DiscontPer;
			}
			set
			{
				z_bool.m_DiscontPer= true;
				m_DiscontPer= value;
				if (z_bool.m_DiscontPer)
				{
				   _zWhereClause= _zWhereClause + z_sep + "DiscontPer='" + DiscontPer.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string CLatin
		{
		   get
			{
				return m_CLatin;
			}
			set
			{
				z_bool.m_CLatin= true;
				m_CLatin= value;
				if (z_bool.m_CLatin)
				{
				   _zWhereClause= _zWhereClause + z_sep + "CLatin=N'" + CLatin?.Replace("'", "''") + "'";
				   z_sep=" AND ";
				}
			}
		}
		public int DealerPercent
		{
		   get
			{
				return m_DealerPercent;
			}
			set
			{
				z_bool.m_DealerPercent= true;
				m_DealerPercent= value;
				if (z_bool.m_DealerPercent)
				{
				   _zWhereClause= _zWhereClause + z_sep + "DealerPercent='" + DealerPercent.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public bool IsActive
		{
		   get
			{
				return m_IsActive;
			}
			set
			{
				z_bool.m_IsActive= true;
				m_IsActive= value;
				if (z_bool.m_IsActive)
				{
				   // Setting IsActive = false still adds IsActive='False'; leaving it unset is the
				   // only way to omit the column.
				   _zWhereClause= _zWhereClause + z_sep + "IsActive='" + IsActive.ToString() + "'";
				   z_sep=" AND ";
				}
			}
		}
		public string MyWhere
		{
		   get
			{
				return z_MyWhere;
			}
			set
			{
				z_bool.MyWhere= true;
				z_MyWhere= value;
				if (z_bool.MyWhere)
				{
				   // The raw text is joined with AND like any typed term but gets no quotes of its
				   // own, so Code = 3 followed by MyWhere = "Kind<>2" yields " Code='3' AND
				   // Kind<>2".
				   _zWhereClause= _zWhereClause + z_sep + z_MyWhere;
				   z_sep=" AND ";
				}
			}
		}
		#region WhereClause 
		/// <summary>
		/// Null until the first setter runs; C# concatenation treats that null as empty, so the
		/// first term starts the string.
		/// </summary>
		private string _zWhereClause;
		
		/// <summary>
		/// Returns null when no property has been set, otherwise the fragment with its leading
		/// space and without the WHERE keyword.
		/// </summary>
		public string WhereClause()
		{
			return _zWhereClause;
		}

		#endregion

		#region IsDirty_tbl_Goods_Criteria Structure 
		/// <summary>
		/// One flag per settable property plus MyWhere. The field order here differs from the
		/// property order, but flags are matched by name, so their order has no effect.
		/// </summary>
		public struct IsDirty_tbl_Goods_Criteria
		{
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
			public bool MyWhere;
		}
		#endregion
	}

}
