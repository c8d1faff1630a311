/*
 * Maps one-letter codes for user, admin and agent types and for user statuses to Persian display
 * titles. Supplies fixed key/value lists of application names and map providers for pickers, and
 * appends type suffixes to client names. Each mapper compares its input against a fixed set of
 * codes and falls back to a generic unknown title, so an unmatched code yields text rather than an
 * exception. The second namespace declares enums whose Persian member names or Description
 * attributes serve as display labels.
 */
using CyviTec.Model;
using GaldaTec.ViewModels.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GaldaTec.SupportHelper
{
    public class GlobalTitles
    {
        /// <summary>
        /// Covers four login codes; comparisons are case sensitive, so 'a' or any other char gets
        /// the fallback title.
        /// </summary>
        public static string getLoginedUserTitleType(char type)
        {
            if (type == 'A')
                return "ارشد";
            if (type == 'U')
                return "فرعی";
            if (type == 'L')
                return "محیطی";
            if (type == 'S')
                return "سرپرست فروش";
            return "ناشناس";
        }
        /// <summary>
        /// Chained comparisons map thirteen type codes to titles, and the first match wins; any
        /// other char, including lowercase letters, returns the fallback title. The titles for 'F'
        /// and 'M' start with a space, which shows up wherever they are concatenated.
        /// </summary>
        public static string GetTitleType(char type)
        {
            if (type == 'F')
            {
                return " رایگان";
            }
            else if (type == 'M')
            {
                return " مدیر";
            }
            else if (type == 'V')
            {
                return "پخش مویرگی";
            }
            else if (type == 'G')
            {
                return "پخش گرم";
            }
            else if (type == 'U')
            {
                return "کاربر سیستم";
            }
            else if (type == 'O')
            {
                return "کاربر شعب";
            }
            else if (type == 'L')
            {
                return "کاربر محیطی";
            }
            else if (type == 'D')
            {
                return "داشبورد";
            }
            else if (type == 'R')
            {
                return "راننده";
            }
            else if (type == 'C')
            {
                return "مشتری";
            }
            else if (type == 'S')
            {
                return "سرپرست فروش";
            }
            else if (type == 'K')
            {
                return "کاربر کیوسک";
            }else if (type == 'E')
            {
                return "کاربر منو";
            }
            else
            {

                return "کاربری نامشخص";
            }

        }
        /// <summary>
        /// Uses an overlapping but different code set from GetTitleType: eight codes, with 'U' and
        /// 'O' giving other titles here and 'D' padded with spaces on both sides.
        /// </summary>
        public static string GetAdminTitleType(char type)
        {
            if (type == 'F')
            {
                return "نسخه رایگان";
            }
            else if (type == 'M')
            {
                return "نسخه مدیر";
            }
            else if (type == 'V')
            {
                return "نسخه ویزیتور";
            }
            else if (type == 'G')
            {
                return "نسخه طلایی";
            }
            else if (type == 'L')
            {
                return "نسخه محیطی";
            }
            else if (type == 'D')
            {
                return " نسخه داشبورد ";
            }
            else if (type == 'U')
            {
                return "کاربر برنامه";
            }
            else if (type == 'O')
            {
                return "منوی آنلاین";
            }
            else
            {

                return "نوع کاربری نامشخص";
            }

        }
        /// <summary>
        /// Takes a string rather than a char, so only the exact strings "Z", "A" or "N" match;
        /// null, empty or longer strings fall to the unknown title. "Z" is the Type given to the
        /// placeholder row in setTypeTitleVisitors.
        /// </summary>
        public static string getAgentTypeString(string type)
        {
            if (type == "Z")
                return "سیستم خودکار";
            if (type == "A")
                return "مدیر کل سیستم";
            if (type == "N")
                return "نماینده";
            return "نوع کاربری نامشخص";
        }
        /// <summary>
        /// String equality here is ordinal, so "a" or " A" is not treated as active.
        /// </summary>
        public static string getStatusUserTitle(string status)
        {
            if (status == "A")
                return "فعال";
            if (status == "C")
                return "غیر فعال";
            if (status == "B")
                return "نیاز به ورود مجدد";
            return "وضعیت نامشخص";
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. Key holds the Persian
        /// label shown to users and Value holds the code, with nine entries in fixed order.
        /// </summary>
        public static List<KeyValue> GetAppNamesTitle()
        {
            List<KeyValue> list = new List<KeyValue>();
            KeyValue item = new KeyValue() { Key = "پارسیان اندروید", Value = "DalleVan" };
            list.Add(item);
            item = new KeyValue() { Key = "ریموت", Value = "Remote" };
            list.Add(item);
            item = new KeyValue() { Key = "کاربردی ویندوز", Value = "WindowsTools" };
            list.Add(item);
            item = new KeyValue() { Key = "کاربردی اندروید", Value = "AndroidTools" };
            list.Add(item);
            item = new KeyValue() { Key = "دیتابیس", Value = "DataBase" };
            list.Add(item);
            item = new KeyValue() { Key = "زیر بازار", Value = "ZireBazar" };
            list.Add(item);
            item = new KeyValue() { Key = "مودیان سافت", Value = "MoadianSoft" };
            list.Add(item);
            item = new KeyValue() { Key = "منوی انلاین", Value = "EMeno" };
            list.Add(item);
            item = new KeyValue() { Key = "سایر", Value = "Others" };
            list.Add(item);
            return list;
        }
        /// <summary>
        /// Same as GetAppNamesTitle without the ZireBazar, MoadianSoft and EMeno entries, leaving
        /// six that keep the same order.
        /// </summary>
        public static List<KeyValue> GetAppNamesTitleSite()
        {
            List<KeyValue> list = new List<KeyValue>();
            KeyValue item = new KeyValue() { Key = "پارسیان اندروید", Value = "DalleVan" };
            list.Add(item);
            item = new KeyValue() { Key = "ریموت", Value = "Remote" };
            list.Add(item);
            item = new KeyValue() { Key = "کاربردی ویندوز", Value = "WindowsTools" };
            list.Add(item);
            item = new KeyValue() { Key = "کاربردی اندروید", Value = "AndroidTools" };
            list.Add(item);
            item = new KeyValue() { Key = "دیتابیس", Value = "DataBase" };
            list.Add(item);
            item = new KeyValue() { Key = "سایر", Value = "Others" };
            list.Add(item);
            return list;
        }
        /// <summary>
        /// Key is the Persian label and Value the provider code; four entries in a new list each
        /// call.
        /// </summary>
        public static List<KeyValue> GetMapList()
        {
            return new List<KeyValue>()
            {   new KeyValue(){Key="نقشه گوگل",Value="Google" },
                new KeyValue(){Key="نقشه اپن استریت",Value="OSM" },
                new KeyValue(){Key="نقشه یاندکس روسیه",Value="Yandex" },
                 new KeyValue(){Key="نقشه مایکروسافت",Value="Bing" }
            };
        }
        /// <summary>
        /// Returns a new list that optionally starts with an "all users" row with ID 0 and Type
        /// "Z", followed by the given clients, whose FullName gets a Persian suffix for its type
        /// code. The clients are the same objects as in the input, so their names change in place,
        /// and a second call on the same list appends the suffix again.
        /// </summary>
        public static List<ClientListView> setTypeTitleVisitors(List<ClientListView> clientUsers, bool allusers = true)
        {
            List<ClientListView> customers = new List<ClientListView>();

            if (allusers == true)
            {
                customers.Add(new ClientListView
                {
                    FullName = "همه کاربران",
                    ID = 0,
                    Type = "Z",
                });
            }
            // AddRange throws if clientUsers is null.
            customers.AddRange(clientUsers);
            // Starting at 1 when the placeholder row exists keeps it out of the loop; with
            // allusers true and two clients, the loop visits indexes 1 and 2.
            for (int i = allusers ? 1 : 0; i < customers.Count; i++)
            {
                ClientListView user = customers[i];
                // Convert.ToChar on a string needs exactly one character, so a null, empty or
                // longer Type throws here. Types not listed, such as 'U', leave the name
                // unchanged.
                if (Convert.ToChar(user.Type) == 'V')
                {
                    user.FullName = user.FullName + "-مویرگی";
                }
                else if (Convert.ToChar(user.Type) == 'G')
                {
                    user.FullName = user.FullName + "-گرم";
                }
                else if (Convert.ToChar(user.Type) == 'M')
                {
                    user.FullName = user.FullName + "-مدیر";
                }
                else if (Convert.ToChar(user.Type) == 'O')
                {
                    user.FullName = user.FullName + "-شعبه";
                }
                else if (Convert.ToChar(user.Type) == 'D')
                {
                    user.FullName = user.FullName + "-راننده";
                }
                else if (Convert.ToChar(user.Type) == 'S')
                {
                    user.FullName = user.FullName + "-سرپرست";
                }else if (Convert.ToChar(user.Type) == 'E')
                {
                    user.FullName = user.FullName + "-منو";
                }
            }
            return customers;
        }
    }
}

namespace GaldaTec
{
    public enum UserTypeTitle
    {
        مشتری = 101,
        کاربر = 102,
        نماینده = 103
    }
    /// <summary>
    /// With no explicit values, the members take 0 to 3 in declaration order, so reordering them
    /// changes their numbers.
    /// </summary>
    public enum CustomerDemoType
    {
        خریداری_شده,
        آزمایشی,
        کاربری_نماینده,
        هدیه_خیریه

    }
    public enum CriticalPay
    {
        کم = 0,
        متوسط = 1,
        بالا = 2
    }
    public enum StatusMatch
    {
        فعال = 1,
        غیر_فعال = 0
    }
    /// <summary>
    /// Implicit values 0 through 6 follow declaration order, so new members must go at the end to
    /// keep the existing numbers.
    /// </summary>
    public enum FinalResultPay
    {
        نامعلوم, پرداخت_به_درگاه, پرداخت_نقدی, واریز_به_حساب, دریافت_چک, واریز_به_نماینده, پرداخت_توسط_نماینده
    }
    /// <summary>
    /// Values are declared out of numeric order and include -1; each member is defined by its
    /// number, not by its position.
    /// </summary>
    public enum StatusPay
    {
        پرداخت_شده = 2,
        در_انتظار_تایید = 1,
        پرداخت_نشده = 0,
        غیر_فعال = -1,
        پرداخت_نشده_فعال = 3,
        شارژ_بیشتر_یکسال = 4
    }
    /// <summary>
    /// The member with value 0 is also default(StatusLicense), so an unset field reads as that
    /// member.
    /// </summary>
    public enum StatusLicense
    {
        خام = 0,
        ثبت_نام_شده = 1,
        باطل_شده = -1,
        غیر_فعال = -2
    }
    public enum ActionTitlePAProduct
    {
        ورود = 1,
        خروج = -1
    }
    public enum ResultCRM
    {
        در_انتظار=1,
        بررسی_و_ارجاع=2,
        پاسخ_داده_شد=3,
        نتیجه_موفقیت_آمیز=4,
        نتیجه_ای_نگرفتم=5
    }
    public enum StatusCRM
    {
        ایجاد_شده=1,
        در_حال_رسیدگی=2,
        منتظر_پاسخ_مشتری=3,
        بسته_شده=4
    }
    /// <summary>
    /// Description attributes carry the display labels while the member names are English; values
    /// run from 101 to 107.
    /// </summary>
    public enum DownloadCenterCategory
    {
        [Description("نرم افزار های ویندوز")]
        WindowsSofts = 101,
        [Description("نرم افزار های اندروید")]
        AndroidSofts = 102,
        [Description("آموزش پارسیان اندروید")]
        TrainAndroid = 103,
        [Description("لینک ها")]
        Links = 104,
        [Description("آموزش پارسیان اندروید ویندوز")]
        TrainWindows = 105,
        [Description("دستگاه های کارتخوان")]
        Pos = 106,
        [Description("عکس های سیستم")]
        Pictures = 107
    }
    /// <summary>
    /// Values jump from 104 to 109, and only the declared numbers map to named members.
    /// </summary>
    public enum MediaKeyType
    {
        [Description("محصول")]
        Product = 101,
        [Description("کاربر")]
        User = 102,
        [Description("فروشگاه")]
        Shop = 103,
        [Description("دسته")]
        Category = 104,
        [Description("منو")]
        Menu = 109
    }
    public enum MenuMemberStatus
    {
        [Description("نامشخص")]
        Unknown = 0,
        [Description("فعال")]
        Active = 1,
        [Description("غیر فعال")]
        InActive = 2,
        [Description("معلق")]
        Checking = 3
    }
    /// <summary>
    /// Members are declared out of numeric order: 5 and 6 appear before 2, 3 and 4.
    /// </summary>
    public enum MenuStatus
    {
        [Description("غیرفعال کاربر ارشد")]
        Disable = 0,
        [Description("فعال-عمومی")]
        EnablePublic = 1,
        [Description("فعال-منو کاملا خصوصی برای اعضا")]
        EnablePrivate = 5,
        [Description("فعال-محصولات خصوصی بری اعضا")]
        EnablePrivateLanding = 6,
        [Description("در حال بروزرسانی")]
        OnUpdate = 2,
        [Description("عدم نمایش کالا ها")]
        OnlyProducts = 3,
        [Description("غیرفعال مالک منو")]
        InActiveUser = 4
    }
    public enum SatusMessageBox
    {
        خوانده_نشده = 0,
        خوانده_شده = 1,
        آرشیو_حذف = 2
    }
    /// <summary>
    /// The member with value 0 is also default(StatusScheduler).
    /// </summary>
    public enum StatusScheduler
    {
        [Description("همه")]
        همه = 0,
        [Description("شروع شده")]
        شروع_شده = 1,
        [Description("پایان")]
        پایان = 2,
        [Description("پایان سیستمی")]
        تعیین_تکلیف_نشده = 3
    }
    public enum TitleAlerts
    {
        تنظیمات_عمومی = 1001,
        تنظیمات_پرداخت = 1002
    }
}
