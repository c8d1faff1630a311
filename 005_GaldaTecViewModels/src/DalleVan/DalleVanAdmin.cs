/*
 * Defines two data shapes. One is an admin's session status: counters, two message strings and the
 * admin's own details. The other is a remote setting whose JSON keys are shortened to two letters.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels.Admin;
using System;

namespace GaldaTec.ViewModels.DalleVan
{
    public class AdminUserCheckStatusView
    {
        public bool IsLogined { get; set; }
        public int CountRequest { get; set; }
        public int Count { get; set; }
        public string msg2 { get; set; }
        public string msg { get; set; }

        public string Remote { get; set; }
        public String Demo { get; set; }
        public int HaveNews { get; set; }
        public int CountPayLock { get; set; }
        public int CountPay { get; set; }
        public AdminView AdminInfo { get; set; }
    }

    public class RemoteSetting
    {
        /// <summary>
        /// Newtonsoft.Json reads and writes this member under the key "it", so the C# name never
        /// appears in the JSON.
        /// </summary>
        [JsonProperty("it")]
        public string InstallType { get; set; }

        [JsonProperty("rf")]
        public string RunFrom { get; set; }
    }
}
