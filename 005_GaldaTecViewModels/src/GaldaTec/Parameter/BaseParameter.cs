/*
 * Carries request parameters for paged searches: BaseParameter holds query text, page size and
 * offset, and OrderParameter adds order filters such as ids, user type, status, type and a date
 * range kept as strings.
 */
namespace GaldaTec.Parameter
{
    public class BaseParameter
    {
        public string Query { get; set; }
        public int PageSize { get; set; }
        public int Offset { get; set; }
    }
    public class OrderParameter : BaseParameter
    {
        public int Aid { get; set; }
        public int Vid { get; set; }
        public int Sid { get; set; }
        public string UserType { get; set; }
        public string Status { get; set; }
        public short FType { get; set; }
        public string SDate { get; set; }
        public string EDate { get; set; }
        public bool withMesage { get; set; }
    }
}
