/*
 * Carries one database name, as read by DataBaseHelper's server listing.
 */
namespace BravoFen.Model
{
    public class DataBaseList
    {
        public string name { get; set; }
    }
}
