using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GaldaTec.ViewModels.CRM
{
    public class CRMCycleView
    {
        public int ID { get; set; }
        public int? CrmId { get; set; }        //شماره سیکل
        public int? RecKeyId { get; set; }          //کد تماس گیرنده
        /// <summary>
        /// RecKeyType says which kind of account RecKeyId points to, so the two fields must be read
        /// together.
        /// </summary>
        public short? RecKeyType { get; set; }          // 1 = حساب تفضیلی 2 = تامین کننده
        public string Message { get; set; }      //نتیجه تماس
        public short? Result { get; set; }          //نتیجه تماس   سطح 1 موفق 2 ناموفق
        public string CDateTime { get; set; }    //تاریخ و زمان ایجاد رکورد
        public string Unit { get; set; }         //کدشعبه
        public string RecKeyTitle { get; set; }
        public string ResultTitle { get; set; }
        public string RecTitle { get; set; }
        /// <summary>
        /// CrmNewStatus is not nullable, unlike Status in CRMView, so an unset value reads as 0.
        /// </summary>
        public short CrmNewStatus { get; set; }

    }
    public class CRMView
    {
        public int ID { get; set; }
        public int? KeyId { get; set; }          //کد مشتری
        public short? KeyType { get; set; }          // 1 = حساب تفضیلی 2 = تامین کننده
        public string Creator { get; set; }          //کد ایجاد رکورد
        public string CDateTime { get; set; }    //تاریخ ویرایش
        public string Title { get; set; }        // عنوان
        /// <summary>
        /// Status codes run from 1 to 5, and the meaning of each is listed in this comment.
        /// </summary>
        public short? Status { get; set; }          //وضعیت  1 = پتانسیل جدید 2 = پتانسیل قوی 3 = تماس ناموفق 4 = تماس موفق 5= مشتری دائمی 
        public string Color { get; set; }        //رنگ
        public string Tel { get; set; }          //تلفن
        public string Category { get; set; }     //موضوع
        /// <summary>
        /// StatusTitle and KeyTitle are display text that goes with Status and KeyId.
        /// </summary>
        public string StatusTitle { get; set; }
        public string KeyTitle { get; set; }

    }
}
