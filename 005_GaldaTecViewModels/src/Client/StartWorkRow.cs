/*
 * A single work-start row whose user and time are nullable, so either may be absent.
 */
using System;

namespace GaldaTec.ViewModels.Client
{
	public class StartWorkRow
	{
		public int ID { get; set; }
		public int? UserID { get; set; }
		public DateTime? SDateTime { get; set; }			
		public string Type { get; set; }
		public string UserType { get; set; }		
	}
}
