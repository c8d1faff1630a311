/*
 * Shapes one payment header for display: ids, a title, dates as strings, amounts and status
 * titles. Its DisplayName attributes give Persian column labels. Rows and the payment terminal
 * hang off it as PayRowViews and TherminalView. Sum, Discount and Pure are doubles while
 * SumVatValue is a decimal, so combining them needs an explicit conversion.
 */
using GaldaTec.ViewModels.Admin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.PayViewModels
{
    public class PayHeadView
    {
        [DisplayName("شماره")]
        public int ID { get; set; }
        public int? CID { get; set; }
        public int? AID { get; set; }
        public int? TID { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        public short? Critical { get; set; }
        /// <summary>
        /// Critical and Status are nullable codes. StatusTitle and CriticalTitle hold their display
        /// text and are filled by whoever builds this view.
        /// </summary>
        public short? Status { get; set; }
        [DisplayName("ایجاد کننده")]
        public string Creator { get; set; }
        [DisplayName("تاریخ ایجاد")]
        public string CDateTime { get; set; }
        [DisplayName("مهلت پرداخت")]
        public string DDateTime { get; set; }
        [DisplayName("تاریخ پرداخت")]
        public string PDateTime { get; set; }
        [DisplayName("توضیحات")]
        public string Des { get; set; }
        [DisplayName("وضعیت")]
        public string StatusTitle { get; set; }
        [DisplayName("اولویت")]
        public string CriticalTitle { get; set; }
        [DisplayName("جمع")]
        public double Sum { get; set; }
        [DisplayName("تخفیف")]
        public double Discount { get; set; }
        [DisplayName("مالیات ارزش افزوده")]
        public Decimal SumVatValue { get; set; }
        /// <summary>
        /// Pure is a stored value; nothing here computes it from Sum, Discount and SumVatValue.
        /// </summary>
        [DisplayName("خالص")]
        public double Pure { get; set; }

        [DisplayName("کد هش")]
        public string HashCode { get; set; }
        [DisplayName("ارجاع")]
        public string Authority { get; set; }
        [DisplayName("مبلغ نماینده")]
        public double AgentValue { get; set; }
        public int AgentID { get; set; }
        public string AgentName { get; set; }
        public short? Category { get; set; }

        /// <summary>
        /// RegNum, ReNewal and FinalResult are non-nullable, unlike Status, so an unset value reads
        /// as 0.
        /// </summary>
        public int RegNum { get; set; }
        public short ReNewal { get; set; }
        public short FinalResult { get; set; }
        [DisplayName("نتیجه")]
        public string FinalResultPayTitle { get; set; }
        public string AdminName { get; set; }
        public string AccCode { get; set; }
        /// <summary>
        /// StringLength limits on TaxId and MNum take effect only where DataAnnotations validation
        /// runs; plain assignment accepts longer text.
        /// </summary>
        [StringLength(50)]
        public string TaxId { get; set; }
        [StringLength(10)]
        public string MNum { get; set; }
        /// <summary>
        /// Stays null unless filled, since no initializer creates the list.
        /// </summary>
        public List<PayRowView> PayRowViews { get; set; }
        public TherminalView TherminalView { get; set; }
    }
}
