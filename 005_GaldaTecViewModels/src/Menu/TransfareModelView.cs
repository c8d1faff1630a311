/*
 * Names a source, a destination and an array of product item ids; ProductItems may be null or
 * empty.
 */
namespace GaldaTec.ViewModels.Menu
{
    public class TransfareModelView
    {
        public int Source { get; set; }
        public int Destination { get; set; }
        public int[] ProductItems { get; set; }
    }
}
