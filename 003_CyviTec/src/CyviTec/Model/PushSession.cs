/*
 * Stores one app's push session with an online flag and up to three tokens. StringLength caps
 * AppName at 20 and each token at 512, which GetMaxLength reads back.
 */
using System.ComponentModel.DataAnnotations;

namespace CyviTec.Model
{
    public class PushSession
    {
        public int ID { get; set; }
        [StringLength(20)]
        public string AppName { get; set; }
        public short IsOnline { get; set; }
        [StringLength(512)]
        public string PushToken1 { get; set; }
        [StringLength(512)]
        public string PushToken2 { get; set; }
        [StringLength(512)]
        public string PushToken3 { get; set; }
    }
}
