/*
 * Fixed catalog of user kinds, each pairing a numeric code with a Persian title and a one-letter
 * type.
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Client
{
	public class UserType
	{
		public int Code { get; set; }
		public string Title { get; set; }
		public string Type { get; set; }

		/// <summary>
		/// Builds a new list on every call, with eight entries holding codes 101 through 108 in
		/// order. Callers can therefore change their copy without affecting later calls. The
		/// letters M, V, G, D, R, U, S and K are all distinct.
		/// </summary>
		public static List<UserType> Init()
		{
			List<UserType> userTypes = new List<UserType>();
			UserType row = new UserType() { Code = 101, Title = "مدیر", Type = "M" };
			userTypes.Add(row);
			row = new UserType() { Code = 102, Title = "ویزیتور پخش مویرگی", Type = "V" };
			userTypes.Add(row);
			row = new UserType() { Code = 103, Title = "ویزیتور پخش گرم", Type = "G" };
			userTypes.Add(row);
			row = new UserType() { Code = 104, Title = "داشبورد", Type = "D" };
			userTypes.Add(row);
			row = new UserType() { Code = 105, Title = "راننده", Type = "R" };
			userTypes.Add(row);
			row = new UserType() { Code = 106, Title = "کاربر سیستم", Type = "U" };
			userTypes.Add(row);
			row = new UserType() { Code = 107, Title = "سرپرست فروش", Type = "S" };
			userTypes.Add(row);
			row = new UserType() { Code = 108, Title = "کاربر کیوسک", Type = "K" };
			userTypes.Add(row);
			return userTypes;
		}
	}
}
