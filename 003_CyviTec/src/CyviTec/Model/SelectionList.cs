/*
 * Holds a code, display name and selection flag for one choice.
 */
namespace CyviTec.Model
{
    public class SelectionList
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool Selected { get; set; }
    }
}
