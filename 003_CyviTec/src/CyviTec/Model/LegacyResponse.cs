/*
 * Converts a status and message from and to compact JSON, and to readable text. LegacyResponseT
 * instead carries a typed message plus an error message.
 */
using Newtonsoft.Json.Linq;

namespace CyviTec.Model
{
    public class LegacyResponse
    {
        public int status { get; set; }
        public object message { get; set; }
        /// <summary>
        /// msg must be a JSON object, or JObject.Parse throws. A missing status becomes 0, a
        /// missing message becomes an empty string, and any message token is stored as its text.
        /// </summary>
        public static LegacyResponse ConvertToResponse(string msg)
        {
            LegacyResponse response = new LegacyResponse();
            JObject data = JObject.Parse(msg);
            response.status = System.Convert.ToInt32(data["status"]);
            response.message = System.Convert.ToString(data["message"]);
            return response;
        }
        /// <summary>
        /// message must be non-null, because its ToString result is written as a JSON string.
        /// </summary>
        public string ConvertToJsonString()
        {
            JObject ret = new JObject();
            ret.Add("status", status);
            ret.Add("message", message.ToString());
            return ret.ToString(Newtonsoft.Json.Formatting.None);
        }
        public string ConvertToString()
        {
            return "کد وضعیت status=" + status.ToString() + "\nپیغام message:\n" + message.ToString();
        }
    }
    public class LegacyResponseT<T>
    {
        public int status { get; set; }
        public T message { get; set; }
        public string errorMessage { get; set; }
    }
}
