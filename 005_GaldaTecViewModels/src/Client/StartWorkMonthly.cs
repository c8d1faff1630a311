/*
 * One user's work-start entries for a single month. StartWorkMonthly holds the year, month and
 * user identity, and its Points list carries StartWorkPoint items with day, weekday, date, time
 * and type.
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Client
{
	public class StartWorkMonthly
	{
		public int Year { get; set; }
		public int Month { get; set; }
		public string MonthTitle { get; set; }

		public int UserId { get; set; }
		public string UserFullName { get; set; }
		public string UserType { get; set; }

		/// <summary>
		/// Not initialized here, so it is null until a list is assigned.
		/// </summary>
		public List<StartWorkPoint> Points { get; set; }
	}

	public class StartWorkPoint
	{
		public int ID { get; set; }
		public int DayOfMonth { get; set; }
		public string DayOfWeek { get; set; }
		public System.DateTime Date { get; set; }
		public string Time { get; set; }
		public string Type { get; set; }
		public string Title { get; set; }
	}
}
