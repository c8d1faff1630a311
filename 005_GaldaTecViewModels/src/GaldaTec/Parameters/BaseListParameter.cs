/*
 * Paging and sorting input shared by list queries; OpinionParameter extends it.
 */
namespace GaldaTec.Parameters
{
    public class BaseListParameter
    {
        public int Limit { get; set; }
        public int Offset { get; set; }
        public int TotalCount { get; set; }
        public string OrderBy { get; set; }

    }
}
