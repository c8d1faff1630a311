/*
 * One recorded location: a visitor id, a nullable timestamp, coordinates as a single string, and a
 * result code.
 */
using System;

namespace GaldaTec.ViewModels
{
    public class Locations
    {
        public int ID { get; set; }
        public int? VisitorID { get; set; }
        public DateTime? FDateTime { get; set; }
        public string LatLong { get; set; }
        public short? Result { get; set; }
    }
}
