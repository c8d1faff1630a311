/*
 * One coordinate sample: Lat and Long as doubles, plus a long Time.
 */
namespace GaldaTec.ViewModels.Tools
{
    public class LatLang
    {
        public double Lat { get; set; }
        public double Long { get; set; }
        public long Time { get; set; }
    }
}
