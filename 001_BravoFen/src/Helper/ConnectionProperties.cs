/*
 * Holds the settings for one SQL Server connection and turns them into a keyword=value connection
 * string through CreateEntityConnection.
 */
using System.Data.Common;

namespace BravoFen.Helper;

public class ConnectionProperties
{
    public string Name { get; set; }
    public string ProviderName { get; set; }
    public string DataSource { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string InitCatalogue { get; set; }
    public string MetaData { get; set; }
    public string ConType { get; set; }

    public bool Encrypt { get; set; }
    public bool Trust_Server_Certificate { get; set; }

    /// <summary>
    /// Only Username and Password start as empty strings, which CreateEntityConnection needs
    /// because it reads their Length; the other strings start null.
    /// </summary>
    public ConnectionProperties()
    {
        Username = "";
        Password = "";
    }
    public static string CreateEntityConnection(ConnectionProperties cp)
    {
        var sqlBuilder = new DbConnectionStringBuilder();
        sqlBuilder.Add(@"Data Source", cp.DataSource);
        sqlBuilder.Add(@"Initial Catalog", cp.InitCatalogue);
        // A non-empty Username selects a SQL login with Persist Security Info; an empty one
        // selects Windows authentication through Integrated Security.
        if (cp.Username.Length > 0)
        {
            sqlBuilder.Add(@"User Id", cp.Username);
            sqlBuilder.Add(@"Persist Security Info", "True");

        }
        else
            sqlBuilder.Add(@"Integrated Security", "True");

        // Password is tested on its own, so it is written even when Username is empty and
        // Integrated Security is on.
        if (cp.Password.Length > 0)
            sqlBuilder.Add(@"Password", cp.Password);

        if (cp.Encrypt)
            sqlBuilder.Add(@"Encrypt", true);

        if (cp.Trust_Server_Certificate)
            sqlBuilder.Add(@"Trust Server Certificate", true);


        return sqlBuilder.ToString();
    }
}
