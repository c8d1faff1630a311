/*
 * Shapes a factor payload: a header, its rows, and settlement details that contain cheques and an
 * optional new customer. Several parts appear twice, once as a raw string and once as a typed
 * object (Details/details, Checks/checks, NewCustomer/newCustomer). Nothing in these classes keeps
 * each pair in step. Account and dealer references are each split into three integer parts (K, M,
 * T).
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Orders
{
    /// <summary>
    /// Top-level container. Its two Details members differ only in case: one is a string, the other
    /// is the typed Details object.
    /// </summary>
    public class DCompressFactorHead
    {
        public FactorHead FactorHead { get; set; }
        public List<FactorRow> FactorRows { get; set; }
        public string Details { get; set; }
        public Details details { get; set; }
    }

    /// <summary>
    /// Numeric header fields are non-nullable, so an unset one reads as 0 and cannot be told apart
    /// from a real 0.
    /// </summary>
    public class FactorHead
    {       
        public int Factor_Num { get; set; }
        public string Factor_Date { get; set; }
        public string Factor_Time { get; set; }
        public int FactorKind { get; set; }
        public int Number { get; set; }
        //️طرف حساب
        public int Acc_K { get; set; }
        public int Acc_M { get; set; }
        public int Acc_T { get; set; }
        //️بازاریاب/ ویزیتور
        public int Dealer_K { get; set; }
        public int Dealer_M { get; set; }
        public int Dealer_T { get; set; }
        //️انبار مبدا
        public int StrhCode { get; set; }
        //️انبار مقصد
        public int StrhCodeDest { get; set; }
        /// <summary>
        /// FDiscont, FVatValue and AvarezKolValue are stored header totals. Nothing in these
        /// classes derives them from FactorRows, so the sender must make them agree.
        /// </summary>
        public double FDiscont { get; set; }
        public double FVatValue { get; set; }
        public double AvarezKolValue { get; set; }
        public int DealTasvieh { get; set; }
        public int PrintCount { get; set; }
    }

    /// <summary>
    /// One line of the factor. GoodsCode is a long, while the header's codes are ints.
    /// </summary>
    public class FactorRow
    {
        public long GoodsCode { get; set; }
        //️تعداد
        public double Tedad { get; set; }
        /// <summary>
        /// Row amounts are doubles, so sums over many rows can carry small binary rounding
        /// differences.
        /// </summary>
        public double Price { get; set; }
        public double Discont { get; set; }
        public string GoodsComment { get; set; }
        public double VatValue { get; set; }
        public double AvarezRowValue { get; set; }
    }

    /// <summary>
    /// One cheque in the typed checks list, with its short member names kept as is. MY is the only
    /// fractional number (double); K, M, T, BKK, BM, BT and CK are ints; the rest are strings.
    /// </summary>
    public class Check
    {
        public string CN { get; set; }
        public string AC { get; set; }
        public string ED { get; set; }
        public string RD { get; set; }
        public string GD { get; set; }
        public double MY { get; set; }
        public int K { get; set; }
        public int M { get; set; }
        public int T { get; set; }
        public int BKK { get; set; }
        public int BM { get; set; }
        public int BT { get; set; }
        public int CK { get; set; }
        public string CM { get; set; }
        public string BK { get; set; }
    }

    /// <summary>
    /// Cash and cheque amounts received are separate doubles. Nothing here checks that they add up
    /// to the factor total.
    /// </summary>
    public class Details
    {
        //توضیحات فاکتور
        public string Des { get; set; }
        //مبلغ دریافت نقد
        public double Daryaft_Hand { get; set; }
        //مبلغ دریافت چک
        public double Daryaft_Bank { get; set; }
        //️مبنای تسویه
        public int Tasvieh { get; set; }
        //نوع تراکنش{B= الكترونيكي،H = چک نقد، C = نقد}  
        public string Type { get; set; }
        //کد صندوق
        public string SanCode { get; set; }
        //کد بانک
        public string BankCode { get; set; }
        //️ فعال با تسویه
        public int FKinde { get; set; }
        //لیست چک{بانک،تاریخ سررسید مجازی،تاریخ سررسید حقیقی،تاریخ دریافت،مبلغ چک}  
        public string Checks { get; set; }

        /// <summary>
        /// Raw-string form of the new customer; newCustomer below is the typed form.
        /// </summary>
        public string NewCustomer { get; set; }

        public string Signature { get; set; }
        /// <summary>
        /// Both typed members stay null when absent, since no initializer creates them.
        /// </summary>
        public List<Check> checks { get; set; }
        public NewCustomer newCustomer { get; set; }
    }


    /// <summary>
    /// Coordinates are held as two doubles, Lat and Lang, unlike Locations, which keeps them in one
    /// string.
    /// </summary>
    public class NewCustomer
    {
        public string Name { get; set; }
        public string HCode { get; set; }
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Des { get; set; }
        public string Other { get; set; }
        public string Eghtesad { get; set; }
        public string MelliCode { get; set; }
        public double Lat { get; set; }
        public double Lang { get; set; }
    }
}
