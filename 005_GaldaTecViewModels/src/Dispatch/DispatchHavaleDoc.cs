/*
 * Groups a dispatch's date, comment and driver details with a flag that says whether the driver
 * may edit, serialized under short JSON keys.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Dispatch
{
   public class DispatchHavaleDoc
    {
      [JsonProperty("d")]
      public string Date { get; set; }
      [JsonProperty("cm")]
      public string Comment { get; set; }
      /// <summary>
      /// The driver nests as its own JSON object under "dr".
      /// </summary>
      [JsonProperty("dr")]
      public DispatchDriverDoc Driver { get; set; }
      [JsonProperty("ed")]
      public bool DriverCanEdit { get; set; }
    }
}
