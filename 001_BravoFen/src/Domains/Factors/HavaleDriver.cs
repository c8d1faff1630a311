namespace BravoFen.Domains.Factors
{
    /// <summary>
    /// Driver of a sales transfer. ReadError carries why the driver row could not be read.
    /// </summary>
    public class HavaleDriver
    {
        public string AccCode { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Mobile { get; set; } = string.Empty;
        public string CarNumber { get; set; } = string.Empty;
        public string BarNumber { get; set; } = string.Empty;
        public string UnloadAddress { get; set; } = string.Empty;
        public string ReadError { get; set; } = string.Empty;
    }
}
