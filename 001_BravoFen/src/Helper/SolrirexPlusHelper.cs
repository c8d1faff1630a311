/*
 * Creates SolrirexSoftDBContext instances on SQL Server for connection checks and raw text
 * queries. The constructor builds one context that lives until Dispose, while TestConnection() and
 * SqlQueryAsync each build and dispose their own context from the stored string.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Microsoft.Data.SqlClient;

namespace BravoFen.Helper;

public class SolrirexPlusHelper : IDisposable
{
    private SolrirexSoftDBContext solrirexSoftDBContext;
    private string _connectionString;

    public SolrirexSoftDBContext SolrirexSoftDBContext => solrirexSoftDBContext;

    /// <summary>
    /// Setting this changes what TestConnection() and SqlQueryAsync connect to, but not the context
    /// already made in the constructor.
    /// </summary>
    public string ConnectionString
    {
        get { return _connectionString; }
        set { _connectionString = value; }
    }

    public SolrirexPlusHelper(string connectionString)
    {
        var contextOptions = new DbContextOptionsBuilder<SolrirexSoftDBContext>()
                .UseSqlServer(connectionString).Options;

        solrirexSoftDBContext = new SolrirexSoftDBContext(contextOptions);
        _connectionString= connectionString;
    }
    public static SolrirexPlusHelper With(string connectionString)
    {
        return new SolrirexPlusHelper(connectionString);
    }
    public void Dispose()
    {
        solrirexSoftDBContext?.Dispose();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// True only when TblGoodsGroups holds at least one row, so a reachable database with an empty
    /// table also gives false; any exception gives false.
    /// </summary>
    public async Task<bool> TestConnection()
    {
        try
        {
            var contextOptions = new DbContextOptionsBuilder<SolrirexSoftDBContext>()
                .UseSqlServer(_connectionString).Options;

            using (var plusContext = new SolrirexSoftDBContext(contextOptions))
            {
                return await plusContext.TblGoodsGroups.AnyAsync();
            }
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Tests the string passed in rather than the stored one, and only whether a connection opens.
    /// </summary>
    public async Task<bool> TestConnection(string str)
    {
        try
        {
            var contextOptions = new DbContextOptionsBuilder<SolrirexSoftDBContext>()
                .UseSqlServer(str).Options;

            using (var plusContext = new SolrirexSoftDBContext(contextOptions))
            {
                return await plusContext.Database.CanConnectAsync();
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Runs the text as given, with no parameters, and calls map once per row while the reader sits
    /// on that row, so map must copy what it needs then.
    /// </summary>
    public async Task<List<T>> SqlQueryAsync<T>(string query, Func<System.Data.Common.DbDataReader, T> map)
    {
        var contextOptions = new DbContextOptionsBuilder<SolrirexSoftDBContext>()
        .UseSqlServer(_connectionString)
        .Options;

        var context = new SolrirexSoftDBContext(contextOptions);
        try
        {
            var command = context.Database.GetDbConnection().CreateCommand();
            command.CommandText = query;
            command.CommandType = CommandType.Text;

            // The command was created on the context's connection, which must be open before it
            // executes.
            if (context.Database.GetDbConnection().State == ConnectionState.Closed)
                await context.Database.OpenConnectionAsync();

            var result = await command.ExecuteReaderAsync();
            var entities = new List<T>();
            while (await result.ReadAsync())
            {
                entities.Add(map(result));
            }
            result.Close();
            result.Dispose();
            command.Connection?.Close();
            return entities;
        }
        finally
        {
            context?.Dispose();
        }
    }
}
