/*
 * Holds one opinion message with its sender, answer and status. It derives three display strings
 * from the stored fields on every read. The status and sender-type codes map to fixed Persian
 * labels, and the send date is turned into a Shamsi string through DateUtils.
 */
using CyviTec.Tools;
using System;

namespace GaldaTec.ViewModels
{
    public class OpinionView
    {
        public int ID { get; set; }
        public int? SenderID { get; set; }
        public string SenderType { get; set; }
        public string Text { get; set; }
        public DateTime? DateSend { get; set; }
        public string Answer { get; set; }
        public int? UserRead { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Matches single-letter codes exactly and case-sensitively. "A", "B" and "C" get labels;
        /// null, lower-case or any other value yields an empty string.
        /// </summary>
        public string StatusTitle
        {
            get
            {
                switch (Status)
                {
                    case "A":
                        {
                            return "پاسخ داده شده";
                        }
                    case "B":
                        {
                            return "منتظر بررسی";
                        }
                    case "C":
                        {
                            return "ملاحظه شد";
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }
        /// <summary>
        /// Recomputed on each access. The nullable DateSend is passed as is with an empty second
        /// argument, so the way a null date is rendered depends on DateUtils.
        /// </summary>
        public string DateSendShamsi
        {
            get
            {
                return DateUtils.GetShamsiDateTime((DateTime?)DateSend, "");
            }
        }
        /// <summary>
        /// Uses the same pattern as StatusTitle with its own codes V, T, W and A. The letter "A"
        /// appears in both switches, but each switch reads a different field, so the two label sets
        /// never mix.
        /// </summary>
        public string SenderTypeTitle
        {
            get
            {
                switch (this.SenderType)
                {
                    case "V":
                        {
                            return "رایانه لوحی";
                        }
                    case "T":
                        {
                            return "پنل تحت وب";
                        }
                    case "W":
                        {
                            return "وب سایت";
                        }
                    case "A":
                        {
                            return "پنل ویندوز";
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }
    }
}
