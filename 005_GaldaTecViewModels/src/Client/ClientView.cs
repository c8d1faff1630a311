/*
 * Detailed client record covering identity, location, per-area limits, stored data and update
 * times, and bank and software details, all as plain settable values. TitleType and TitleStatus
 * are stored strings, not derived from Type or Status, so whoever fills the object must set each
 * pair together.
 */
using System.Text;

namespace GaldaTec.ViewModels.Client
{
	public class ClientView
	{
		public int ID { get; set; }
		public string FullName { get; set; }
		public string CompanyName { get; set; }
		public string MobilePhone { get; set; }
		public string City { get; set; }
		public string Address { get; set; }
		public string Email { get; set; }
		public string Des { get; set; }
		public string UserName { get; set; }
		public int SuperViserID { get; set; }
		public string Status { get; set; }
		public string DateRegister { get; set; }
		public string LastTimeLogin { get; set; }
		public string LastVerifyCode { get; set; }
		public int AdminID { get; set; }
		public string DetectionSRI { get; set; }
		public string Local { get; set; }
		public string Route { get; set; }
		public string HCode { get; set; }
		public string LatLong { get; set; }
		public string Type { get; set; }
		public string TitleType { get; set; }
		public string TitleStatus { get; set; }
		public string LimitsH { get; set; }
		public string LimitsK { get; set; }
		public string LimitsS { get; set; }
		public string LimitsP { get; set; }
		public string Online { get; set; }
		public string LastBlock { get; set; }
		public string SanCode { get; set; }
		public int StrhCode { get; set; }
		public string StrhData { get; set; }
		public string StrhUpdateTime { get; set; }
		public string StrhLastAccessTime { get; set; }
		public string BankCode { get; set; }
		public string VersionUse { get; set; }
		public string AdminType { get; set; }
		public string Hesabs { get; set; }
		public string SoftwareUSE { get; set; }
		public string Access { get; set; }

		/// <summary>
		/// Produces exactly the same text as ClientListView.ToString, using only FullName and
		/// UserName. The two copies are separate, so any change to the wording must be made in
		/// both. The last line is fixed text that shows no password value and ends without a
		/// newline.
		/// </summary>
		public override string ToString()
		{
			StringBuilder txt = new StringBuilder();
			txt.Append("نام:" + FullName + "\n");
			txt.Append("نام کاربر\n");
			txt.Append(UserName + "\n");
			txt.Append("کلمه عبور:پیامک شده");
			return txt.ToString();
		}
	}
}
