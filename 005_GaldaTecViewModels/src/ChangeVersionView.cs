/*
 * Holds one version record for a software item, with its release time kept as a string rather than
 * a DateTime.
 */
namespace GaldaTec.ViewModels
{
    public class ChangeVersionView
    {
        public int ID { get; set; }
        public string SoftwareID { get; set; }
        public string VersionSerial { get; set; }
        public string VersionDateTime { get; set; }
        public string Changes { get; set; }
        public string Description { get; set; }
    }
}
