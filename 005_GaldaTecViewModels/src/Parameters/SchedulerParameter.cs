/*
 * Scheduler query input: a keyType/keyId pair, a status, sdate and edate as longs, and tag and
 * project arrays.
 */
namespace GaldaTec.ViewModels.Parameters
{
    public class SchedulerParameter
    {
        public short keyType { get; set; }
        public int keyId { get; set; }
        public short Status { get; set; }
        public long sdate { get; set; }
        public long edate { get; set; }
        public string[] tags { get; set; }
        public string[] projects { get; set; }
    }
}
