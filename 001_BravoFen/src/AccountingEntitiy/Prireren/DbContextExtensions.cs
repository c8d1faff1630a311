/*
 * Adds raw-SQL helpers to any EF Core DbContext. The first overload materializes rows through the
 * context's set for T. If T has no public properties, it only executes the command and returns
 * null. The second overload runs a query on the context's own connection and builds each row with
 * a mapper supplied by the caller.
 */
using Microsoft.EntityFrameworkCore;
using System.Reflection;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System;

namespace BravoFen.AccountingEntitiy.Prireren
{
    public static class DbContextExtensions
    {
        public static async Task<List<T>> SqlQueryAsync<T>(this DbContext db, string sql, object[] parameters = null, CancellationToken cancellationToken = default)
        where T : class
        {
            // This lets callers omit parameters, because FromSqlRaw and ExecuteSqlRawAsync take
            // the array as given.
            parameters ??= Array.Empty<object>();


            // Set<T> needs T to be part of the context's model for the query to run.
            if (typeof(T).GetProperties().Any())
            {
                return await db.Set<T>().FromSqlRaw(sql, parameters)
                               .ToListAsync(cancellationToken);
            }
            else
            {
                await db.Database.ExecuteSqlRawAsync(sql, parameters, cancellationToken);
                // This returns null rather than an empty list, so callers of a command-only T must
                // not enumerate the result.
                return default;
            }
        }
        /// <summary>
        /// The query takes no parameters. The context's connection is opened before the reader runs
        /// and closed once every row has passed through the mapper.
        /// </summary>
        public static async Task<List<T>> SqlQueryAsync<T>(this DbContext context, string query, Func<DbDataReader, T> map)
        {
            using (var command = context.Database.GetDbConnection().CreateCommand())
            {
                command.CommandText = query;
                command.CommandType = CommandType.Text;

                context.Database.OpenConnection();
                var result = await command.ExecuteReaderAsync();
                var entities = new List<T>();

                while (result.Read())
                {
                    entities.Add(map(result));
                }

                context.Database.CloseConnection();
                return entities;
            }
        }
    }
}
