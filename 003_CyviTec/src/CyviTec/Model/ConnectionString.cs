/*
 * Describes a connection either by parts or as one whole string. The parameterless constructor
 * defaults UserId and Password to empty strings. The string constructor only stores the full text
 * in AbsoluteConnection and leaves every part null.
 */
namespace CyviTec.Model
{
    public class ConnectionString
    {
        public string Name { get; set; }
        public string ProviderName { get; set; }
        public string DataSource { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string InitCatalogue { get; set; }
        public string MetaData { get; set; }
        public string ConType { get; set; }
        public string AbsoluteConnection { get; set; }
        public ConnectionString()
        {
            UserId = "";
            Password = "";
        }
        public ConnectionString(string connectionString)
        {
            AbsoluteConnection = connectionString;
        }
    }
}
