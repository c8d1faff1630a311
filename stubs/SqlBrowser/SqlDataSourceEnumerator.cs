// Stand-in for Microsoft.Data.SqlClient's SqlDataSourceEnumerator on .NET: only the member 008 calls.
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Microsoft.Data.Sql;

/// <summary>
/// The SQL Server instances that answer the SQL Server Browser's broadcast (SSRP, UDP 1434).
/// Microsoft.Data.SqlClient 2.0, which EF Core 3.1 runs on, has this class on .NET Framework only;
/// the .NET builds that have it (5.1 and later) encrypt every connection by default, which the
/// accounting connection strings of 001 were not made for.
/// </summary>
public sealed class SqlDataSourceEnumerator
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(2);

    public static SqlDataSourceEnumerator Instance { get; } = new();

    /// <summary>
    /// Broadcasts CLNT_BCAST_EX and reads the SVR_RESP answers for two seconds: 0x05, a two-byte
    /// length, then "ServerName;S;InstanceName;I;IsClustered;No;Version;…;;" for each instance. The
    /// default instance (MSSQLSERVER) gets a blank InstanceName.
    /// </summary>
    public DataTable GetDataSources()
    {
        var table = new DataTable("SqlDataSources");
        table.Columns.Add("ServerName");
        table.Columns.Add("InstanceName");

        using var udp = new UdpClient { EnableBroadcast = true };
        udp.Send(new byte[] { 0x02 }, 1, new IPEndPoint(IPAddress.Broadcast, 1434));
        var until = DateTime.UtcNow + Wait;
        while (DateTime.UtcNow < until)
        {
            udp.Client.ReceiveTimeout = Math.Max(1, (int)(until - DateTime.UtcNow).TotalMilliseconds);
            IPEndPoint? from = null;
            byte[] data;
            try { data = udp.Receive(ref from); }
            catch (SocketException) { break; }
            if (data.Length < 3 || data[0] != 0x05) continue;

            foreach (var entry in Encoding.UTF8.GetString(data, 3, data.Length - 3).Split(";;", StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split(';');
                string? server = null, instance = null;
                for (var i = 0; i + 1 < parts.Length; i += 2)
                {
                    if (parts[i].Equals("ServerName", StringComparison.OrdinalIgnoreCase)) server = parts[i + 1];
                    else if (parts[i].Equals("InstanceName", StringComparison.OrdinalIgnoreCase)) instance = parts[i + 1];
                }
                if (!string.IsNullOrWhiteSpace(server))
                    table.Rows.Add(server, string.Equals(instance, "MSSQLSERVER", StringComparison.OrdinalIgnoreCase) ? "" : instance);
            }
        }
        return table;
    }
}
