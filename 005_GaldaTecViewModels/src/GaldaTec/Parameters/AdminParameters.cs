/*
 * Query input for admin lookups: an ID and a free-text Search string.
 */
namespace GaldaTec.Parameters
{
    public class AdminParameters
    {
        public int ID { get; set; }
        public string Search { get; set; }
    }
}
