/*
 * One alert entry: nullable Code and Category ints with a Title and a Value string.
 */
namespace GaldaTec.ViewModels.Tools
{
    public class AlertsView
    {
        public int ID { get; set; }
        public int? Code { get; set; }
        public string Value { get; set; }
        public int? Category { get; set; }
        public string Title { get; set; }
    }
}
