/*
 * Defines one setting: its code and title, its status, key-type and value-type codes, a priority,
 * and a default in each of the three value forms. SettingDisplayTitles.Apply fills the three title
 * fields from the codes. A new instance starts with Status 1.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Settings
{
    public class SettingTitleView
    {
        public int Code { get; set; }

        [StringLength(200)]
        public string Title { get; set; }

        // وضعیت: 0=غیرفعال 1=فعال
        public short Status { get; set; } = 1;

        // نوع کلید: 101=Product,105=OrderHead,106=OrderRow,102=User
        public short KeyType { get; set; }

        // نوع مقدار: 1=Bool,2=Int,3=Text
        public short Type { get; set; }

        // عنوان نمایشی فارسی
        public string StatusTitle { get; set; }
        public string KeyTypeTitle { get; set; }
        public string TypeTitle { get; set; }

        [StringLength(1000)]
        public string Description { get; set; }

        public int Priorirty { get; set; }

        public bool DefaultBValue { get; set; }
        public int DefaultIValue { get; set; }

        [StringLength(1000)]
        public string DefaultTValue { get; set; }
    }
}
