/*
 * Full record of one admin account: contact data, per-role seat limits, software and version
 * details, settings text and an attached list of SettingValueView entries. Its only behavior is
 * ToString, which renders a fixed, sectioned Persian summary from a subset of these fields. Most
 * dates are strings while ExpireDate is a DateTime, so the summary formats them through different
 * DateUtils.GetShamsiDateTime overloads.
 */
using CyviTec.Model;
using GaldaTec.ViewModels.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Admin
{
    public class AdminView
    {
        public int ID { get; set; }
        public string FullName { get; set; }
        public string RegisterName { get; set; }
        public string Type { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        public string CompanyName { get; set; }
        public string UserName { get; set; }
        public string LimitsS { get; set; }
        public int MaxVisitors { get; set; }
        public int MaxCustomers { get; set; }
        public int MaxManagers { get; set; }
        public int MaxDrivers { get; set; }
        public int MaxUsers { get; set; }
        public int MaxOnline { get; set; }
        public int MaxKiosk { get; set; }
        public int MaxMoadian { get; set; }
        public int MaxDashboard { get; set; }
        public int MaxFree { get; set; }
        public int MaxMeno { get; set; }
        public string DateRegister { get; set; }
        public string SoftwareUSE { get; set; }
        public string LatLong { get; set; }
        public string Access { get; set; }
        public string Online { get; set; }
        public string Creator { get; set; }
        public string LastBlock { get; set; }
        public string DetectionSRI { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public int Agency { get; set; }
        public int IsAdmin { get; set; }
        public string Logo { get; set; }
        public string TempPassword { get; set; }
        public string VersionUse { get; set; }
        public string LastConnectTime { get; set; }
        /// <summary>
        /// The one date held as a DateTime; if it is never set it stays DateTime.MinValue, and
        /// ToString still formats that value.
        /// </summary>
        public DateTime ExpireDate { get; set; }
        public string Settings { get; set; }
        public int TelegramID { get; set; }
        public string Serial { get; set; }
        public short IsDemo { get; set; }
        public string AccCode { get; set; }
		/// <summary>
		/// This length limit is checked only by a validator that reads data annotations; plain
		/// assignment accepts a string of any length.
		/// </summary>
		[StringLength(1000)]
		public string ImageLogoUrl { get; set; }
		public string HashCode { get; set; }

		/// <summary>
		/// Has no initializer, so it is null until assigned; ToString does not read it.
		/// </summary>
		public List<SettingValueView> settingValues { get; set; }

		/// <summary>
		/// Builds the summary in five blocks in a fixed order: identity, contact, software, dates
		/// and limits. Each of the first four ends with a blank line, and the last ends with a rule
		/// line. Null string fields interpolate as empty text, so a missing value leaves an empty
		/// label instead of throwing.
		/// </summary>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();

			sb.AppendLine("──────── اطلاعات مشتری ────────");
			sb.AppendLine($"نام کامل: {FullName}");
			sb.AppendLine($"نام ثبت‌نامی: {RegisterName}");
			sb.AppendLine($"نام فروشگاه: {CompanyName}");
			sb.AppendLine($"کد حساب: {AccCode}");
			sb.AppendLine();

			sb.AppendLine("📍 اطلاعات تماس");
			sb.AppendLine($"موبایل: {Mobile}");
			sb.AppendLine($"تلفن ثابت: {Tel}");
			sb.AppendLine($"آدرس: {Address}");
			sb.AppendLine($"شهر / استان: {City} / {State}");
			sb.AppendLine();

			sb.AppendLine("💻 اطلاعات نرم‌افزار");
			sb.AppendLine($"نرم‌افزار: {SoftwareUSE}");
			sb.AppendLine($"نسخه: {VersionUse}");
			sb.AppendLine($"شناسه سیستم: {DetectionSRI}");
			sb.AppendLine();

			sb.AppendLine("📅 تاریخ‌ها");
			sb.AppendLine($"تاریخ ثبت‌نام: {CyviTec.Tools.DateUtils.GetShamsiDateTime(DateRegister)}");
			// ExpireDate is passed as a DateTime, unlike its string neighbors; changing its type
			// changes which overload formats it.
			sb.AppendLine($"تاریخ انقضا: {CyviTec.Tools.DateUtils.GetShamsiDateTime(ExpireDate)}");
			sb.AppendLine($"آخرین اتصال: {CyviTec.Tools.DateUtils.GetShamsiDateTime(LastConnectTime)}");
			sb.AppendLine();

			// Only three of the eleven Max* limits appear here; MaxDrivers, MaxOnline, MaxKiosk
			// and the rest are left out of the summary.
			sb.AppendLine("👥 محدودیت‌ها");
			sb.AppendLine($"حداکثر مدیر: {MaxManagers}");
			sb.AppendLine($"حداکثر ویزیتور: {MaxVisitors}");
			sb.AppendLine($"حداکثر کاربر: {MaxUsers}");
			sb.AppendLine($"──────────────────────────────");

			return sb.ToString();
		}
	}
}
