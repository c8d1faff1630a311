// Stand-in for SQL Server, backed by SQLite: runs statements on one SQLite file per database
// and writes the results as TDS tokens.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class Engine : IDisposable
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly string _dir;
    SqliteConnection _db;
    string _loginDb;
    bool _noCount;
    long _rowCount, _tranId;
    int _tranDepth;
    Dictionary<string, Dictionary<string, string>> _tables;
    public bool Tds72 = true;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQL_STANDIN_TRACE") == "1";
    public string Database { get; private set; }

    public Engine(string dir) { _dir = dir; }

    public static List<string> DatabaseNames(string dir) =>
        Directory.GetFiles(dir, "*.sqlite").Select(f => Path.GetFileNameWithoutExtension(f)).Prepend("master").ToList();

    string FileOf(string name) =>
        Directory.GetFiles(_dir, "*.sqlite").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));

    public string Login(string db)
    {
        var err = Use(db);
        _loginDb = Database;
        return err;
    }

    string Use(string db)
    {
        db = db.Trim('[', ']');
        string file = FileOf(db);
        if (file == null && !db.Equals("master", StringComparison.OrdinalIgnoreCase))
            return $"Cannot open database \"{db}\" requested by the login. The login failed.";
        _db?.Dispose();
        // master opens an empty in-memory SQLite database, unlike SQL Server's master with its
        // system tables, and whatever is created there is gone once another database is opened.
        _db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file ?? ":memory:", Pooling = false, DefaultTimeout = 30 }.ToString());
        _db.Open();
        Functions(_db);
        Exec("PRAGMA journal_mode=WAL");
        // These views list every table and view under schema dbo and give SQLite's declared column
        // type as DATA_TYPE, where SQL Server reports each object's own schema and its system type
        // name.
        Exec(@"CREATE TEMP VIEW __columns AS SELECT 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,
                 p.type AS DATA_TYPE, CASE WHEN p.""notnull"" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view');
               CREATE TEMP VIEW __syscolumns AS SELECT p.name AS name, m.rowid AS id, p.cid + 1 AS colid FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view');
               CREATE TEMP VIEW __sysobjects AS SELECT name, rowid AS id, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type FROM main.sqlite_master WHERE type IN ('table','view');
               CREATE TEMP TABLE __dbs(name nvarchar(128), dbid int, database_id int, crdate datetime, create_date datetime);");
        Database = file == null ? "master" : Path.GetFileNameWithoutExtension(file);
        _tables = null;
        _tranDepth = 0;
        return null;
    }

    void Exec(string sql)
    {
        using var c = _db.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    static void Functions(SqliteConnection c)
    {
        c.CreateFunction("charindex", (string a, string b) => a == null || b == null ? (int?)null : b.IndexOf(a, StringComparison.OrdinalIgnoreCase) + 1);
        c.CreateFunction("charindex", (string a, string b, int from) => a == null || b == null ? (int?)null : from > b.Length ? 0 : b.IndexOf(a, Math.Max(from - 1, 0), StringComparison.OrdinalIgnoreCase) + 1);
        c.CreateFunction("len", (object s) => s == null ? (int?)null : Convert.ToString(s, Inv).TrimEnd().Length);
        // Every non-binary value counts two bytes per character of its text, so an int of five
        // digits gives 10 and a three-character varchar gives 6, where SQL Server gives 4 for any
        // int and 3 for that varchar.
        c.CreateFunction("datalength", (object s) => s == null ? (int?)null : s is byte[] b ? b.Length : Convert.ToString(s, Inv).Length * 2);
        c.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
        c.CreateFunction("sysdatetime", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
        c.CreateFunction("getutcdate", () => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
        c.CreateFunction("newid", () => Guid.NewGuid().ToString());
        c.CreateFunction("__left", (string s, int n) => s?[..Math.Min(Math.Max(n, 0), s.Length)]);
        c.CreateFunction("__right", (string s, int n) => s?[^Math.Min(Math.Max(n, 0), s.Length)..]);
        c.CreateFunction("__objname", (string s) => s == null ? null : Regex.Replace(s, @"^\[?dbo\]?\.", "", RegexOptions.IgnoreCase).Trim('[', ']'));
        c.CreateFunction("__dt", (object v, string type) => v == null ? null : ToDate(v) is DateTime d ? (type == "date" ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv)) : null);
        c.CreateFunction("round", (double? v, int n, int f) => v == null ? (double?)null : f != 0 ? Math.Truncate(v.Value * Math.Pow(10, n)) / Math.Pow(10, n) : Math.Round(v.Value, n, MidpointRounding.AwayFromZero));
        // Only text that parses as a date gives a part; any other value, such as an integer, gives
        // null, where SQL Server converts an integer to a date counted in days from 1900.
        c.CreateFunction("year", (object v) => ToDate(v)?.Year);
        c.CreateFunction("month", (object v) => ToDate(v)?.Month);
        c.CreateFunction("day", (object v) => ToDate(v)?.Day);
    }

    static DateTime? ToDate(object v) => v switch
    {
        null => null,
        string s when DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) => d,
        _ => null,
    };

    public void Reset(bool rollback)
    {
        if (rollback && _tranDepth > 0) { TryExec("ROLLBACK"); _tranDepth = 0; }
        _noCount = false;
        if (_loginDb != null && Database != _loginDb) Use(_loginDb);
    }

    void TryExec(string sql) { try { Exec(sql); } catch (SqliteException) { } }

    public void Begin(TokenWriter w)
    {
        if (_tranDepth++ > 0) return;
        Exec("BEGIN");
        _tranId++;
        w.EnvChangeBytes(8, BitConverter.GetBytes(_tranId), null);
    }

    public void Commit(TokenWriter w)
    {
        if (_tranDepth == 0) throw new InvalidOperationException("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--_tranDepth > 0) return;
        Exec("COMMIT");
        w.EnvChangeBytes(9, null, BitConverter.GetBytes(_tranId));
    }

    public void Rollback(TokenWriter w)
    {
        if (_tranDepth == 0) throw new InvalidOperationException("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        _tranDepth = 0;
        TryExec("ROLLBACK");
        w.EnvChangeBytes(10, null, BitConverter.GetBytes(_tranId));
    }

    public void Dispose() { _db?.Dispose(); }

    Dictionary<string, Dictionary<string, string>> Tables()
    {
        if (_tables != null) return _tables;
        var t = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        using var c = _db.CreateCommand();
        c.CommandText = "SELECT m.name, p.name, p.type FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view')";
        using var r = c.ExecuteReader();
        while (r.Read())
        {
            if (!t.TryGetValue(r.GetString(0), out var cols)) t[r.GetString(0)] = cols = new(StringComparer.OrdinalIgnoreCase);
            cols.TryAdd(r.GetString(1), r.GetString(2));
        }
        if (t.ContainsKey("__types"))
        {
            using var c2 = _db.CreateCommand();
            c2.CommandText = "SELECT obj, cols FROM __types";
            using var r2 = c2.ExecuteReader();
            while (r2.Read())
                if (t.TryGetValue(r2.GetString(0), out var cols))
                    foreach (var col in r2.GetString(1).Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                    {
                        int sp = col.IndexOf(' ');
                        cols[col[..sp]] = "!" + col[(sp + 1)..];
                    }
        }
        return _tables = t;
    }

    Func<string, string> ColTypes(string stmt)
    {
        var all = Tables();
        var used = all.Where(kv => Regex.IsMatch(stmt, @"(?<![\w])\[?" + Regex.Escape(kv.Key) + @"\]?(?![\w])", RegexOptions.IgnoreCase)).Select(kv => kv.Value).ToList();
        return name =>
        {
            foreach (var cols in used.Concat(all.Values))
                if (cols.TryGetValue(name, out var t) && t != "") return t;
            return null;
        };
    }

    public void Batch(string sql, List<(string Name, object Value)> ps, TokenWriter w, bool rpc = false)
    {
        var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var (n, v) in ps ?? new())
            pars[n.StartsWith('@') ? n : "@" + n] = v;
        bool error = false;
        foreach (var stmt in TSql.Split(sql))
        {
            try { Statement(stmt.Trim(), pars, w, rpc); }
            catch (Exception e)
            {
                Console.Error.WriteLine($"[{Database}] {e.Message}\n  {stmt.Trim()}");
                // Every SQLite constraint failure (code 19), including NOT NULL, CHECK and foreign
                // key ones, is reported as 2627, and every other error as 50000, where SQL Server
                // uses distinct numbers such as 515 and 547.
                w.Error(e is SqliteException se && se.SqliteErrorCode == 19 ? 2627 : 50000, e.Message, 16);
                error = true;
                // The first failing statement ends the batch, whereas SQL Server goes on to the
                // next statement after most severity-16 errors, such as a duplicate key, unless
                // XACT_ABORT is on.
                break;
            }
        }
        if (rpc) { w.ReturnStatus(error ? -6 : 0); w.Done(error ? 2 : 0, 0, false, 0xFE); }
        else w.Done(error ? 2 : 0, 0, false);
    }

    void Done(TokenWriter w, long count, bool rpc, bool isSelect)
    {
        _rowCount = count;
        w.Done(1, count, isSelect || !_noCount, rpc ? (byte)0xFF : (byte)0xFD, isSelect ? 0xC1 : 0xC5);
    }

    void Statement(string stmt, Dictionary<string, object> pars, TokenWriter w, bool rpc)
    {
        var lits = new List<string>();
        var p = TSql.Protect(stmt, lits).Trim();
        Match m;
        if ((m = Regex.Match(p, @"^IF\s+(.+?)\s+((?:EXEC|EXECUTE|SELECT|INSERT|UPDATE|DELETE|BEGIN|SET)\b.*)$", I)).Success)
        {
            var rest = m.Groups[2].Value;
            var em = Regex.Match(rest, @"\sELSE\s", I);
            var cond = TSql.Restore(TSql.Rewrite("SELECT CASE WHEN " + m.Groups[1].Value + " THEN 1 ELSE 0 END", _ => false, _ => null, _rowCount, _tranDepth), lits);
            using var c = _db.CreateCommand();
            c.CommandText = cond;
            foreach (var (n, v) in pars) if (cond.Contains(n, StringComparison.OrdinalIgnoreCase)) c.Parameters.AddWithValue(n, ToSqlite(v));
            var chosen = Convert.ToInt64(c.ExecuteScalar()) != 0 ? (em.Success ? rest[..em.Index] : rest) : em.Success ? rest[(em.Index + em.Length)..] : null;
            if (chosen == null) return;
            chosen = Regex.Replace(chosen.Trim(), @"^BEGIN\s+(.*)\s+END$", "$1", I);
            foreach (var s in TSql.Split(TSql.Restore(chosen, lits))) Statement(s.Trim(), pars, w, rpc);
            return;
        }
        if ((m = Regex.Match(p, @"^EXEC(?:UTE)?\s+sp_executesql\s+\u0001(\d+)\u0002(?:\s*,\s*\u0001\d+\u0002)?(.*)$", I)).Success)
        {
            var np = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (Match a in Regex.Matches(m.Groups[2].Value, @"(@\w+)\s*=\s*(@\w+|\u0001\d+\u0002|-?[\d.]+|NULL)", I))
            {
                var v = a.Groups[2].Value;
                np[a.Groups[1].Value] = v.StartsWith('@') ? pars.GetValueOrDefault(v) : v.StartsWith('\u0001') ? Unquote(TSql.Restore(v, lits))
                    : v.Equals("NULL", StringComparison.OrdinalIgnoreCase) ? null : v.Contains('.') ? double.Parse(v, Inv) : long.Parse(v, Inv);
            }
            foreach (var s in TSql.Split(Unquote(lits[int.Parse(m.Groups[1].Value)]))) Statement(s.Trim(), np, w, rpc);
            return;
        }
        if ((m = Regex.Match(p, @"^DECLARE\s+@(\w+)\s+TABLE\s*\((.*)\)$", I)).Success)
        {
            Exec($"DROP TABLE IF EXISTS temp.__tv_{m.Groups[1].Value}; CREATE TEMP TABLE __tv_{m.Groups[1].Value}({m.Groups[2].Value})");
            _tableVars.Add("@" + m.Groups[1].Value);
            return;
        }
        foreach (var tv in _tableVars) p = Regex.Replace(p, Regex.Escape(tv) + @"\b", "temp.__tv_" + tv[1..], I);
        if ((m = Regex.Match(p, @"^MERGE\s+(?:INTO\s+)?(\S+)\s+USING\s*\(\s*VALUES\s*(.*)\)\s*AS\s+(\w+)\s*\(([^)]*)\)\s*ON\s+1\s*=\s*0\s+WHEN\s+NOT\s+MATCHED(?:\s+BY\s+TARGET)?\s+THEN\s+INSERT\s*\(([^)]*)\)\s*VALUES\s*\(([^)]*)\)\s*OUTPUT\s+(.*?)\s+INTO\s+(\S+)$", I)).Success)
        {
            Merge(m, lits, pars, w, rpc);
            return;
        }
        if ((m = Regex.Match(p, @"^SET\s+NOCOUNT\s+(ON|OFF)$", I)).Success) { _noCount = m.Groups[1].Value.Equals("ON", StringComparison.OrdinalIgnoreCase); return; }
        // Every other SET and every DECLARE of a scalar variable is ignored, so SET @x = ...
        // assigns nothing and options such as XACT_ABORT have no effect.
        if (Regex.IsMatch(p, @"^SET\s", I) || Regex.IsMatch(p, @"^(DECLARE|PRINT)\s", I)) return;
        if (Regex.IsMatch(p, @"^BEGIN\s+TRAN(SACTION)?\b", I)) { Begin(w); return; }
        if (Regex.IsMatch(p, @"^COMMIT(\s+(TRAN|TRANSACTION|WORK)\b.*)?$", I)) { Commit(w); return; }
        if (Regex.IsMatch(p, @"^ROLLBACK(\s+(TRAN|TRANSACTION|WORK)\b.*)?$", I)) { Rollback(w); return; }
        if ((m = Regex.Match(p, @"^USE\s+(\S+)$", I)).Success)
        {
            var old = Database;
            var err = Use(m.Groups[1].Value);
            if (err != null) throw new InvalidOperationException(err);
            w.EnvChange(1, Database, old);
            return;
        }
        if ((m = Regex.Match(p, @"^(EXEC(UTE)?\s+)?(\[?(master|dbo)\]?\.)*\[?(\w+)\]?\s*(.*)$", I)).Success &&
            (m.Groups[1].Success || Regex.IsMatch(p, @"^\[?\w+\]?$")) && !Regex.IsMatch(m.Groups[5].Value, "^(SELECT|INSERT|UPDATE|DELETE|WITH)$", I))
        {
            // sp_databases is the only procedure here; any other name, system procedures included,
            // throws as if it did not exist.
            if (!m.Groups[5].Value.Equals("sp_databases", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException($"Could not find stored procedure '{m.Groups[5].Value}'.");
            // DATABASE_SIZE is always 0 here, while SQL Server reports each database's size in
            // kilobytes.
            p = "SELECT name AS DATABASE_NAME, CAST(0 AS int) AS DATABASE_SIZE, NULL AS REMARKS FROM sysdatabases";
        }
        // Only the sequence of the first NEXT VALUE FOR is advanced, once before the statement
        // runs, so a multi-row INSERT gives every row the same value, where SQL Server gives each
        // row its own.
        if ((m = Regex.Match(p, @"\bNEXT\s+VALUE\s+FOR\s+\[?(\w+)\]?", I)).Success)
        {
            using var c = _db.CreateCommand();
            c.CommandText = "UPDATE __seq SET value = value + inc WHERE name = $n COLLATE NOCASE";
            c.Parameters.AddWithValue("$n", m.Groups[1].Value);
            if (c.ExecuteNonQuery() == 0) throw new InvalidOperationException($"Invalid object name '{m.Groups[1].Value}'.");
            p = Regex.Replace(p, @"\bNEXT\s+VALUE\s+FOR\s+\[?(\w+)\]?", "(SELECT value FROM __seq WHERE name = '$1' COLLATE NOCASE)", I);
        }
        var colType = ColTypes(p);
        var sqlite = TSql.Rewrite(p, n => colType(n) is string t && Regex.IsMatch(t, "char|text|xml", I),
            n => pars.TryGetValue(n, out var v) ? v : null, _rowCount, _tranDepth);
        sqlite = TSql.Restore(sqlite, lits);
        if (sqlite.Contains("__dbs")) FillDatabases();
        if (Trace) Console.WriteLine($"[{Database}] {sqlite}\n  -- {string.Join(", ", pars.Select(x => x.Key + "=" + x.Value))}");
        using var cmd = _db.CreateCommand();
        cmd.CommandText = sqlite;
        foreach (var (n, v) in pars)
            if (Regex.IsMatch(sqlite, Regex.Escape(n) + @"(?![\w])", RegexOptions.IgnoreCase))
                cmd.Parameters.AddWithValue(n, ToSqlite(v));
        using var r = cmd.ExecuteReader();
        if (r.FieldCount == 0)
        {
            Done(w, r.RecordsAffected, rpc, false);
            if (Regex.IsMatch(p, @"^(CREATE|ALTER|DROP)\s", I)) _tables = null;
            return;
        }
        var hints = TSql.SelectHints(p, colType) ?? new List<string>();
        int count = WriteResult(r, hints, w);
        while (r.NextResult()) { }
        Done(w, count, rpc, true);
    }

    readonly HashSet<string> _tableVars = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>MERGE ... USING (VALUES ...) ON 1=0 WHEN NOT MATCHED THEN INSERT ... OUTPUT ... INTO @t, one INSERT per row.</summary>
    void Merge(Match m, List<string> lits, Dictionary<string, object> pars, TokenWriter w, bool rpc)
    {
        string target = m.Groups[1].Value, alias = m.Groups[3].Value, into = m.Groups[8].Value;
        var srcCols = m.Groups[4].Value.Split(',').Select(x => x.Trim().Trim('[', ']')).ToList();
        var insCols = m.Groups[5].Value;
        var insVals = m.Groups[6].Value.Split(',').Select(x => x.Trim()).ToList();
        var output = m.Groups[7].Value.Split(',').Select(x => x.Trim()).ToList();
        var rows = Regex.Split(m.Groups[2].Value.Trim(), @"\)\s*,\s*\(").Select(r => r.Trim().TrimStart('(').TrimEnd(')').Split(',').Select(x => x.Trim()).ToList()).ToList();
        string Src(List<string> row, string expr)
        {
            var col = Regex.Replace(expr, "^" + Regex.Escape(alias) + @"\s*\.\s*", "", I).Trim('[', ']');
            int k = srcCols.FindIndex(c => c.Equals(col, StringComparison.OrdinalIgnoreCase));
            return k >= 0 ? row[k] : expr;
        }
        var returning = output.Where(o => o.StartsWith("INSERTED", StringComparison.OrdinalIgnoreCase)).Select(o => Regex.Replace(o, @"^INSERTED\s*\.\s*", "", I)).ToList();
        foreach (var row in rows)
        {
            var sql = TSql.Restore($"INSERT INTO {target} ({insCols}) VALUES ({string.Join(", ", insVals.Select(v => Src(row, v)))}) RETURNING {string.Join(", ", returning)}", lits);
            var got = new List<object>();
            using (var c = _db.CreateCommand())
            {
                c.CommandText = sql;
                foreach (var (n, v) in pars) if (Regex.IsMatch(sql, Regex.Escape(n) + @"(?![\w])", I)) c.Parameters.AddWithValue(n, ToSqlite(v));
                using var r = c.ExecuteReader();
                r.Read();
                for (int i = 0; i < r.FieldCount; i++) got.Add(r.GetValue(i));
            }
            int ri = 0;
            var outVals = output.Select(o => o.StartsWith("INSERTED", StringComparison.OrdinalIgnoreCase) ? "$r" + ri++ : Src(row, o)).ToList();
            using (var c = _db.CreateCommand())
            {
                c.CommandText = TSql.Restore($"INSERT INTO {into} VALUES ({string.Join(", ", outVals)})", lits);
                for (int i = 0; i < got.Count; i++) c.Parameters.AddWithValue("$r" + i, got[i]);
                foreach (var (n, v) in pars) if (Regex.IsMatch(c.CommandText, Regex.Escape(n) + @"(?![\w])", I)) c.Parameters.AddWithValue(n, ToSqlite(v));
                c.ExecuteNonQuery();
            }
        }
        Done(w, rows.Count, rpc, false);
    }

    static string Unquote(string lit) => lit.Length >= 2 ? lit[1..^1].Replace("''", "'") : lit;

    void FillDatabases()
    {
        Exec("DELETE FROM temp.__dbs");
        int id = 1;
        foreach (var n in DatabaseNames(_dir))
        {
            using var c = _db.CreateCommand();
            c.CommandText = "INSERT INTO temp.__dbs VALUES ($n, $i, $i, '2024-01-01 00:00:00', '2024-01-01 00:00:00')";
            c.Parameters.AddWithValue("$n", n);
            c.Parameters.AddWithValue("$i", id++);
            c.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// decimal goes to SQLite as double, so values beyond about 15 significant digits lose
    /// precision, unlike SQL Server's decimal of up to 38 digits.
    /// </summary>
    static object ToSqlite(object v) => v switch
    {
        null => DBNull.Value,
        bool b => b ? 1L : 0L,
        decimal d => (double)d,
        DateTime d => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv),
        Guid g => g.ToString(),
        _ => v,
    };

    enum K { Int, Bit, Dec, Flt, Date, Guid, Str, Bin }

    sealed class Col { public string Name; public K Kind; public int Size; public byte Scale; public bool Max; }

    int WriteResult(SqliteDataReader r, List<string> hints, TokenWriter w)
    {
        var rows = new List<object[]>();
        var decl = new string[r.FieldCount];
        var schema = r.GetSchemaTable();
        for (int i = 0; i < decl.Length; i++)
        {
            var row = schema.Rows[i];
            if (row["BaseTableName"] is string bt && row["BaseColumnName"] is string bc && Tables().TryGetValue(bt, out var tc) && tc.TryGetValue(bc, out var dt) && dt != "")
                decl[i] = dt.TrimStart('!');
        }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        var cols = new Col[r.FieldCount];
        for (int i = 0; i < cols.Length; i++)
        {
            string hint = i < hints.Count ? hints[i] : null;
            bool strong = hint != null && hint.StartsWith('!');
            string type = strong ? hint[1..] : decl[i] ?? hint;
            cols[i] = ColumnOf(r.GetName(i), type, rows.Select(x => x[i]).Where(x => x != null).ToList(), strong || decl[i] != null);
        }
        w.B(0x81); w.U16(cols.Length);
        foreach (var c in cols)
        {
            if (w.Tds72) w.I32(0); else w.U16(0);
            w.U16(0x0009);
            switch (c.Kind)
            {
                case K.Int: w.B(0x26); w.B((byte)c.Size); break;
                case K.Bit: w.B(0x68); w.B(1); break;
                // Every decimal or money column is described as decimal(38, scale), whatever
                // precision or type it was declared with.
                case K.Dec: w.B(0x6A); w.B(17); w.B(38); w.B(c.Scale); break;
                case K.Flt: w.B(0x6D); w.B(8); break;
                // date, datetime2 and smalldatetime are all sent as 8-byte datetime, so they take
                // datetime's range and its 1/300-second precision instead of their own types.
                case K.Date: w.B(0x6F); w.B(8); break;
                case K.Guid: w.B(0x24); w.B(16); break;
                // Every text column is sent as nvarchar(4000) or nvarchar(max), char and varchar
                // included, which SQL Server would send as varchar in its collation's code page.
                case K.Str: w.B(0xE7); w.U16(c.Max ? 0xFFFF : 8000); w.Bytes(TokenWriter.Collation); break;
                case K.Bin: w.B(0xA5); w.U16(c.Max ? 0xFFFF : 8000); break;
            }
            // SQL Server names an unaliased expression with an empty name; SQLite gives its text, which may pass a name's 255 characters.
            w.BVarChar(c.Name.Length > 128 ? "" : c.Name);
        }
        foreach (var row in rows)
        {
            w.B(0xD1);
            for (int i = 0; i < cols.Length; i++) Value(w, cols[i], row[i]);
        }
        return rows.Count;
    }

    static Col ColumnOf(string name, string type, List<object> values, bool declared)
    {
        var c = new Col { Name = name };
        string t = (type ?? "").ToLowerInvariant().Trim();
        var bare = Regex.Replace(t, @"\s*\(.*$", "");
        if (!declared && values.Count > 0 && (Regex.IsMatch(bare, "char|text|xml") ? values.All(v => v is long or double)
            : Regex.IsMatch(bare, "int|bit|dec|num|money|float|real") && values.Any(v => v is string str && !double.TryParse(str, NumberStyles.Float, Inv, out _)))) bare = "";
        switch (bare)
        {
            case "int": c.Kind = K.Int; c.Size = 4; break;
            case "bigint": c.Kind = K.Int; c.Size = 8; break;
            case "smallint": c.Kind = K.Int; c.Size = 2; break;
            case "tinyint": c.Kind = K.Int; c.Size = 1; break;
            case "bit": c.Kind = K.Bit; break;
            case "money": case "smallmoney": c.Kind = K.Dec; c.Scale = 4; break;
            case "decimal": case "numeric":
                c.Kind = K.Dec;
                var sm = Regex.Match(t, @",\s*(\d+)");
                c.Scale = (byte)(sm.Success ? int.Parse(sm.Groups[1].Value) : 0);
                break;
            case "float": case "real": case "double": c.Kind = K.Flt; break;
            case "date": case "datetime": case "datetime2": case "smalldatetime": c.Kind = K.Date; break;
            case "uniqueidentifier": c.Kind = K.Guid; break;
            case "varbinary": case "binary": case "image": case "blob": case "timestamp": case "rowversion": c.Kind = K.Bin; break;
            default:
                if (Regex.IsMatch(bare, "char|text|xml|sysname")) c.Kind = K.Str;
                else if (values.Count == 0) c.Kind = bare == "integer" ? K.Int : K.Str;
                else if (values.All(v => v is long)) c.Kind = K.Int;
                else if (values.All(v => v is long or double)) c.Kind = K.Flt;
                else if (values.All(v => v is byte[])) c.Kind = K.Bin;
                else c.Kind = K.Str;
                if (c.Kind == K.Int) c.Size = values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? 4 : 8;
                break;
        }
        if (c.Kind == K.Str) c.Max = values.Any(v => Convert.ToString(v, Inv).Length > 4000);
        if (c.Kind == K.Bin) c.Max = values.Any(v => v is byte[] b && b.Length > 8000);
        return c;
    }

    static void Value(TokenWriter w, Col c, object v)
    {
        try
        {
            if (v != null) { WriteValue(w, c, v); return; }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { }
        if (c.Kind is K.Str or K.Bin) { if (c.Max) w.I64(-1); else w.U16(0xFFFF); }
        else w.B(0);
    }

    static void WriteValue(TokenWriter w, Col c, object v)
    {
        switch (c.Kind)
        {
            case K.Int:
            {
                long l = v is string s ? long.Parse(s, Inv) : Convert.ToInt64(v, Inv);
                var b = BitConverter.GetBytes(l);
                w.B((byte)c.Size); w.Bytes(b[..c.Size]);
                break;
            }
            case K.Bit:
                bool bit = v is string bs ? bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToInt64(v, Inv) != 0;
                w.B(1); w.B((byte)(bit ? 1 : 0));
                break;
            case K.Dec:
            {
                decimal d = Convert.ToDecimal(v, Inv);
                decimal scaled = Math.Round(Math.Abs(d), c.Scale, MidpointRounding.AwayFromZero);
                for (int i = 0; i < c.Scale; i++) scaled *= 10;
                var bits = decimal.GetBits(decimal.Truncate(scaled));
                w.B(17); w.B((byte)(d < 0 ? 0 : 1));
                w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
                break;
            }
            case K.Flt: w.B(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, Inv))); break;
            case K.Date:
            {
                var d = v is string s ? DateTime.Parse(s.Replace('/', '-'), Inv) : Convert.ToDateTime(v, Inv);
                var b1900 = new DateTime(1900, 1, 1);
                w.B(8); w.I32((d.Date - b1900).Days); w.I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            }
            case K.Guid:
                var g = v is byte[] gb ? new Guid(gb) : Guid.Parse(Convert.ToString(v, Inv));
                w.B(16); w.Bytes(g.ToByteArray());
                break;
            default:
            {
                byte[] b = c.Kind == K.Bin ? (v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Inv)))
                    : Encoding.Unicode.GetBytes(v is double dv ? dv.ToString("R", Inv) : Convert.ToString(v, Inv));
                if (c.Max) { w.I64(b.Length); if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); } w.I32(0); }
                else { w.U16(b.Length); w.Bytes(b); }
                break;
            }
        }
    }
}
