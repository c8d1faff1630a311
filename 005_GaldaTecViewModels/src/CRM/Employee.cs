/*
 * Employee row for scheduling views. TitleType and TitleStatus are recomputed on every read by
 * passing KeyType and Status to EnumHelper.GetEnumDescription with UserTypeTitle and
 * StatusScheduler, so they always follow the current field values.
 */
using CyviTec.Helper;
using CyviTec.Tools;

namespace GaldaTec.ViewModels.CRM
{
    public class Employee
    {
        public int ID { get; set; }

        public int KeyId { get; set; }
        public short KeyType { get; set; }
        public string FullName { get; set; }
        public string Mobile { get; set; }
        public short Status { get; set; }
        public string Photo { get; set; }
        public string EnterTimeFa { get; set; }

        public string TitleType => EnumHelper.GetEnumDescription<UserTypeTitle>(KeyType);
        public string TitleStatus => EnumHelper.GetEnumDescription<StatusScheduler>(Status);
    }
}
