/*
 * Holds one page of string data for a named collection, keyed by company id.
 */
namespace GaldaTec.ViewModels.Mongo
{
    public class SyncMessage
    {
        public int CompanyId { get; set; }
        public string CollectionName { get; set; }
        public string Data { get; set; }
        public int Page { get; set; }
    }
}
