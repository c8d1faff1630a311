/*
 * Holds a Lat and Lang pair of doubles and converts it to and from JSON, display text and a WKT
 * point string. Both parsers return (0, 0) instead of throwing when the text fails to parse.
 */
using Newtonsoft.Json.Linq;

namespace CyviTec.Model
{
    public class JLocation
    {
        public double Lat { get; set; }
        public double Lang { get; set; }
        public JLocation()
        {
            Lat = 0;
            Lang = 0;
        }
        public JLocation(double lat, double lang)
        {
            Lat = lat;
            Lang = lang;
        }
        /// <summary>
        /// Reads the Lat and Lang keys. A missing key converts from null to 0, so partial JSON
        /// still yields a location.
        /// </summary>
        public static JLocation LocatinFromJson(string JLocation)
        {
            try
            {
                JObject obj = JObject.Parse(JLocation);
                return new JLocation(System.Convert.ToDouble(obj["Lat"]), System.Convert.ToDouble(obj["Lang"]));
            }
            catch
            {
                return new JLocation(0, 0);
            }
        }
        /// <summary>
        /// Works like LocatinFromJson except that the second value comes from a Long key, so JSON
        /// written by Convert2JLocation gives 0 there.
        /// </summary>
        public static JLocation LocatinFromJson2(string JLocation)
        {
            try
            {
                JObject obj = JObject.Parse(JLocation);
                return new JLocation(System.Convert.ToDouble(obj["Lat"]), System.Convert.ToDouble(obj["Long"]));
            }
            catch
            {
                return new JLocation(0, 0);
            }
        }
        public JObject Convert2JLocation()
        {
            JObject obj = new JObject();
            obj.Add("Lat", Lat);
            obj.Add("Lang", Lang);
            return obj;
        }
        public override string ToString()
        {
            return Lat.ToString() + " , " + Lang.ToString();
        }
        /// <summary>
        /// Writes Lang before Lat using the invariant culture: Lat 35.7 and Lang 51.4 give
        /// POINT(51.4 35.7) under any current culture. ToString above uses the current culture
        /// instead.
        /// </summary>
        public string ToDbGeographyString()
        {
            return "POINT(" + Lang.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Lat.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    }
}
