/*
 * One stored value for a TCode and KeyId pair, in bool, int and text forms, with TValue capped at
 * 1000 characters like DefaultTValue.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Settings
{
    public class SettingValueView
    {
        public int ID { get; set; }
        public int TCode { get; set; }
        public int KeyId { get; set; }
        public bool BValue { get; set; }
        public int IValue { get; set; }

        [StringLength(1000)]
        public string TValue { get; set; }

        public string TitleName { get; set; }
    }
}
