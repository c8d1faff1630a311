/*
 * One stored location point for a visitor, with a nullable visitor, time and result.
 */
using System;

namespace GaldaTec.ViewModels.Client
{
	public class UserLocation
	{
		public int ID { get; set; }
		public int? VisitorID { get; set; }
		public DateTime? FDateTime { get; set; }
		public string LatLong { get; set; }
		public short? Result { get; set; }
	}
}
