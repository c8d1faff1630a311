/*
 * Holds an invoice-style header with money totals and its item rows, serialized under compact JSON
 * keys. Due is derived whenever it is read and is never written to the JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Dispatch
{
    public class DispatchFactorDoc
    {
        [JsonProperty("n")]
        public long No { get; set; }
        [JsonProperty("k")]
        public int Kind { get; set; }
        /// <summary>
        /// Date is kept as a string, so no date parsing or format checking happens here.
        /// </summary>
        [JsonProperty("d")]
        public String Date { get; set; }
        [JsonProperty("sn")]
        public long SanadNo { get; set; }
        [JsonProperty("cm")]
        public String Comment { get; set; }
        [JsonProperty("gr")]
        public decimal Gross { get; set; }
        [JsonProperty("rd")]
        public decimal RowDiscount { get; set; }
        [JsonProperty("hd")]
        public decimal HeaderDiscount { get; set; }
        [JsonProperty("tx")]
        public decimal Tax { get; set; }
        [JsonProperty("ex")]
        public decimal Extra { get; set; }
        [JsonProperty("nt")]
        public decimal Net { get; set; }
        [JsonProperty("pd")]
        public decimal Paid { get; set; }
        [JsonProperty("sd")]
        public decimal SettlementDiscount { get; set; }
        [JsonProperty("rm")]
        public decimal AccountRemain { get; set; }
        /// <summary>
        /// Due is computed, not stored: Net minus Paid minus SettlementDiscount, so 1000 - 600 - 50
        /// gives 350. JsonIgnore keeps it out of the JSON, so whoever reads the payload must work
        /// it out again.
        /// </summary>
        [JsonIgnore]
        public decimal Due => (Net - Paid - SettlementDiscount);
        /// <summary>
        /// Rows stays null when the "r" key is missing, because Newtonsoft leaves unset properties
        /// at their default.
        /// </summary>
        [JsonProperty("r")]
        public List<DispatchRowDoc> Rows { get; set; }
    }
}
