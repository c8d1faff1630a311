/*
 * Holds one remote operation as a name, a value and a message, keyed by an integer ID.
 */
using GaldaTec.ViewModels.Admin;

namespace GaldaTec.ViewModels.DalleVan
{
    public class RemoteOperation
    {
        public int ID { get; set; }
        public string OpName { get; set; }
        public string OpValue { get; set; }
        public string OpMessage { get; set; }
    }
}
