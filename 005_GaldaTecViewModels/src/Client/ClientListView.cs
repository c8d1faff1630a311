/*
 * Row for client lists. Its type and status titles are held as display-ready strings, and its
 * ToString produces a short notice carrying the client's credentials.
 */
using System.Text;

namespace GaldaTec.ViewModels.Client
{
	public class ClientListView
	{
		public int ID { get; set; }
		public string FullName { get; set; }
		public string MobilePhone { get; set; }
		public string City { get; set; }
		public string Email { get; set; }
		public string UserName { get; set; }
		public int SuperViserID { get; set; }
		public string HCode { get; set; }
		public string LatLong { get; set; }
		public string DateRegister { get; set; }
		public string TitleType { get; set; }
		public string TitleStatus { get; set; }
		public string CompanyName { get; set; }
		public string Type { get; set; }
		public string Status { get; set; }
		public int AdminID { get; set; }
		public string VersionUse { get; set; }

		/// <summary>
		/// Emits the name, a label line, the user name, and then a fixed password line with no
		/// trailing newline. It uses "\n" rather than Environment.NewLine, and null fields
		/// concatenate as empty text.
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
