/*
 * Runs connection checks and raw text queries through PrirerenConnection, an EF Core context built
 * from a connection string. Each call reads the stored string at call time, so assigning
 * ConnectionString redirects later calls. SplitLast is a standalone string utility.
 */
using System.Data;
using BravoFen.AccountingEntitiy.Prireren;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.Helper;

/// <summary>
/// Wraps one connection string and creates a new PrirerenConnection on every call, so no context is
/// shared between calls.
/// </summary>
public class PrirerenHelper
{
    private string _connectionString;

    public string ConnectionString
    {
        get => _connectionString;
        set => _connectionString = value;
    }

    public PrirerenHelper(string connectionString)
    {
        _connectionString = connectionString;
    }

    public static PrirerenHelper With(string connectionString)
    {
        return new PrirerenHelper(connectionString);
    }

    /// <summary>
    /// Cuts text at the last ordinal match of character, dropping the match and everything after
    /// it: ("a.b.c", ".") gives "a.b". Empty text or no match returns text unchanged, and null text
    /// throws.
    /// </summary>
    public static string SplitLast(string text, string character)
    {
        if (text.Length < 1) return text;
        var index = text.LastIndexOf(character, StringComparison.Ordinal);
        if (index < 0) return text;
        return text.Remove(index, text.Length - index);
    }

    /// <summary>
    /// Any exception while building the context or connecting is swallowed and reported as false.
    /// </summary>
    public async Task<bool> TestConnection()
    {
        try
        {
            var db=new PrirerenConnection(_connectionString);
            return await db.Database.CanConnectAsync();
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Runs the same check against the given string and leaves the stored one unchanged.
    /// </summary>
    public async Task<bool> TestConnection(string str)
    {
        try
        {
            var db=new PrirerenConnection(str);
            return await db.Database.CanConnectAsync();
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// map is called once per row, in reader order, while the reader sits on that row, so it must
    /// copy values out rather than keep the reader. An empty result gives an empty list.
    /// </summary>
    public async Task<List<T>> SqlQueryAsync<T>(string query, Func<System.Data.Common.DbDataReader, T> map)
    {
        var db=new PrirerenConnection(_connectionString);
        var command = db.Database.GetDbConnection().CreateCommand();
        command.CommandText = query;
        command.CommandType = CommandType.Text;
        if (db.Database.GetDbConnection().State == ConnectionState.Closed)
            await db.Database.OpenConnectionAsync();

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
}
