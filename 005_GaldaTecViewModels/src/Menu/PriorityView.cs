/*
 * Pairs two ids with their two priority values, together with a tag and a key type.
 */
namespace GaldaTec.ViewModels.Menu
{
    public class PriorityView
    {
        public string Tag { get; set; }
        public int KeyType { get; set; }
        public int FisrtId { get; set; }
        public int SecondId { get; set; }
        public int PriorityFisrt { get; set; }
        public int PrioritySecond { get; set; }
    }
}
