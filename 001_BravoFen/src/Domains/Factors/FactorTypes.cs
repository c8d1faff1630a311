/*
 * Describes a factor type by code, group, title, active flag, InOutType and HaveDocument. Name is
 * a read-only alias that returns Title.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorTypes : Entity<FactorTypes>
    {
        public int Code { get; set; }
        public int Group { get; set; }
        public string Title { get; set; }
        public bool Active { get; set; }
        public int InOutType { get; set; }
        public bool HaveDocument { get; set; }
        public string Name => Title;
    }
}
