/*
 * Flat row shape for listing admin accounts, with no logic: every value is set by whatever code
 * fills the list, and most fields, dates and counts included, travel as ready-made strings.
 */
using CyviTec.Model;
using System;

namespace GaldaTec.ViewModels.Admin
{
	public class AdminListView
	{
		public int ID { get; set; }
		public string FullName { get; set; }
		public string RegisterName { get; set; }
		public string Type { get; set; }
		public string Tel { get; set; }
		public string Mobile { get; set; }
		public string Status { get; set; }
		public string CompanyName { get; set; }
		public string UserName { get; set; }
		/// <summary>
		/// DateRegister and ShamsiDateRegister are independent of each other; nothing here derives
		/// one from the other, so both must be filled by the caller.
		/// </summary>
		public string DateRegister { get; set; }
		public string ShamsiDateRegister { get; set; }
		public string Creator { get; set; }
		public string StateCity { get; set; }
		public int Agency { get; set; }
		public string LastConnectTime { get; set; }
		public string UsersCount { get; set; }
		public string SoftwareUSE { get; set; }
		public short IsDemo { get; set; }
		public int RPID { get; set; }
		public int RPStatus { get; set; }
		public int RPFinalResult { get; set; }
		public double Pure { get; set; }
		public string HashCode { get; set; }
	}
}
