/*
 * One enter and exit record for a user in the scheduler. Its Persian-formatted time properties and
 * title properties are computed on each read from the stored fields, and only TitleUserName has to
 * be set by hand.
 */
using CyviTec.Helper;
using CyviTec.Tools;
using System;

namespace GaldaTec.ViewModels.CRM
{
	public class SchedulerView
	{
		public int ID { get; set; }
		public int? KeyId { get; set; }
		public short KeyType { get; set; }
		public DateTime? EnterTime { get; set; }
		public DateTime? ExitTime { get; set; }
		public string Comment { get; set; }
		public short Status { get; set; }
		public string Tags { get; set; }
		public string Project { get; set; }

		public string EnterTimeFa => DateUtils.GetShamsiDateTime(EnterTime);
		public string ExitTimeFa => DateUtils.GetShamsiDateTime(ExitTime, "خروج ثبت نشده");
		public string TitleType => EnumHelper.GetEnumDescription<UserTypeTitle>(KeyType);
		/// <summary>
		/// A plain settable property, not derived from other fields the way its neighbors are.
		/// </summary>
		public string TitleUserName { get; set; }
		public string TitleStatus => EnumHelper.GetEnumDescription<StatusScheduler>(Status);
	}
}
