// Stand-in for SQL Server, backed by SQLite: rewrites the T-SQL the project sends into SQLite SQL.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class TSql
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    /// <summary>Splits a batch at top-level semicolons.</summary>
    public static List<string> Split(string sql)
    {
        var list = new List<string>();
        int depth = 0, start = 0;
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'') i = sql.IndexOf('\'', i + 1) is var j && j < 0 ? sql.Length : j;
            else if (c == '[') i = sql.IndexOf(']', i + 1) is var k && k < 0 ? sql.Length : k;
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') i = sql.IndexOf('\n', i) is var l && l < 0 ? sql.Length : l;
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') i = sql.IndexOf("*/", i) is var m && m < 0 ? sql.Length : m + 1;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == ';' && depth == 0) { list.Add(sql[start..i]); start = i + 1; }
        }
        list.Add(sql[start..]);
        return list.Where(s => !string.IsNullOrWhiteSpace(Protect(s, new List<string>()))).ToList();
    }

    /// <summary>Replaces string literals with markers \u0001n\u0002 and drops comments.</summary>
    public static string Protect(string sql, List<string> lits)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'' )
            {
                int j = i + 1;
                while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
                if (sb.Length > 0 && (sb[^1] == 'N' || sb[^1] == 'n') && (sb.Length == 1 || !char.IsLetterOrDigit(sb[^2]) && sb[^2] != '_')) sb.Length--;
                sb.Append('\u0001').Append(lits.Count).Append('\u0002');
                lits.Add(sql.Substring(i, Math.Min(j, sql.Length - 1) - i + 1));
                i = j;
            }
            else if (c == '[')
            {
                int j = sql.IndexOf(']', i);
                if (j < 0) j = sql.Length - 1;
                sb.Append(sql, i, j - i + 1);
                i = j;
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') { i = sql.IndexOf('\n', i) is var l && l < 0 ? sql.Length : l - 1; sb.Append(' '); }
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { i = sql.IndexOf("*/", i) is var m && m < 0 ? sql.Length : m + 1; sb.Append(' '); }
            else sb.Append(c);
        }
        return sb.ToString();
    }

    public static string Restore(string s, List<string> lits) =>
        Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value)]);

    /// <summary>Rewrites one protected statement to SQLite.</summary>
    public static string Rewrite(string s, Func<string, bool> isTextColumn, Func<string, object> param, long rowCount, int tranCount)
    {
        s = Regex.Replace(s, @"(?:\bmaster\s*\.\s*(?:\[?\w+\]?)?\s*\.\s*|\bsys\s*\.\s*)?\bsysdatabases\b|(?:\bmaster\s*\.\s*)?\bsys\s*\.\s*databases\b", "__dbs", I);
        s = Regex.Replace(s, @"\[dbo\]\s*\.\s*|\bdbo\s*\.\s*", "", I);
        // Table hints are dropped: SQLite locks the whole database itself.
        s = Regex.Replace(s, @"\bWITH\s*\(\s*(?:NOLOCK|TABLOCKX|HOLDLOCK)(?:\s*,\s*(?:NOLOCK|TABLOCKX|HOLDLOCK))*\s*\)", "", I);
        s = Regex.Replace(s, @"\bINFORMATION_SCHEMA\s*\.\s*COLUMNS\b", "__columns", I);
        s = Regex.Replace(s, @"\bsyscolumns\b", "__syscolumns", I);
        s = Regex.Replace(s, @"\bsysobjects\b|\bsys\s*\.\s*(objects|tables)\b", "__sysobjects", I);
        s = Regex.Replace(s, @"\bOBJECT_ID\s*\(\s*(\u0001\d+\u0002)(?:\s*,\s*\u0001\d+\u0002)?\s*\)",
            "(SELECT rowid FROM main.sqlite_master WHERE name = __objname($1) COLLATE NOCASE)", I);
        s = Regex.Replace(s, @"@@ROWCOUNT\b", rowCount.ToString(), I);
        s = Regex.Replace(s, @"@@TRANCOUNT\b", tranCount.ToString(), I);
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()", I);
        s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
        s = Regex.Replace(s, @"\bLEFT\s*\((?!\s*SELECT\b)", "__left(", I);
        s = Regex.Replace(s, @"\bRIGHT\s*\((?!\s*SELECT\b)", "__right(", I);
        s = Regex.Replace(s, @"\bCURRENT_TIMESTAMP\b", "getdate()", I);
        s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
        s = Regex.Replace(s, @"\bOFFSET\s+(\S+?)\s+ROWS?\s+FETCH\s+(?:NEXT|FIRST)\s+(\S+?)\s+ROWS?\s+ONLY\b", "LIMIT $2 OFFSET $1", I);
        s = Regex.Replace(s, @"\bOFFSET\s+(\S+?)\s+ROWS?\b", "LIMIT -1 OFFSET $1", I);
        s = Output(s);
        s = Convert(s);
        s = Casts(s);
        s = Top(s);
        s = Plus(s, isTextColumn, param);
        return s;
    }

    static int Close(string s, int open)
    {
        int depth = 0;
        for (int i = open; i < s.Length; i++)
        {
            if (s[i] == '[') { i = s.IndexOf(']', i); if (i < 0) return s.Length; }
            else if (s[i] == '(') depth++;
            else if (s[i] == ')' && --depth == 0) return i;
        }
        return s.Length;
    }

    static int Open(string s, int close)
    {
        int depth = 0;
        for (int i = close; i >= 0; i--)
        {
            if (s[i] == ']') { i = s.LastIndexOf('[', i); if (i < 0) return 0; }
            else if (s[i] == ')') depth++;
            else if (s[i] == '(' && --depth == 0) return i;
        }
        return 0;
    }

    static List<string> Args(string inner)
    {
        var list = new List<string>();
        int depth = 0, start = 0;
        for (int i = 0; i < inner.Length; i++)
        {
            if (inner[i] == '[') i = Math.Max(i, inner.IndexOf(']', i));
            else if (inner[i] == '(') depth++;
            else if (inner[i] == ')') depth--;
            else if (inner[i] == ',' && depth == 0) { list.Add(inner[start..i]); start = i + 1; }
        }
        list.Add(inner[start..]);
        return list;
    }

    static string Convert(string s)
    {
        var rx = new Regex(@"\bCONVERT\s*\(", I);
        Match m;
        while ((m = rx.Matches(s).LastOrDefault()) != null)
        {
            int open = m.Index + m.Length - 1, close = Close(s, open);
            var a = Args(s[(open + 1)..Math.Min(close, s.Length)]);
            s = s[..m.Index] + "CAST(" + (a.Count > 1 ? a[1] : "NULL") + " AS " + a[0] + ")" + (close < s.Length ? s[(close + 1)..] : "");
        }
        return s;
    }

    /// <summary>CAST(x AS type) with SQL Server type names that SQLite would read with the wrong affinity.</summary>
    static string Casts(string s)
    {
        var rx = new Regex(@"\bCAST\s*\(", I);
        int from = s.Length;
        while (true)
        {
            var m = rx.Matches(s).LastOrDefault(x => x.Index < from);
            if (m == null) return s;
            from = m.Index;
            int open = m.Index + m.Length - 1, close = Close(s, open);
            var inner = s[(open + 1)..Math.Min(close, s.Length)];
            var am = Regex.Match(inner, @"^(.*)\sAS\s+([\w\s]+?)(\s*\([\d\s,]*\))?\s*$", I);
            if (!am.Success) continue;
            string type = am.Groups[2].Value.ToLowerInvariant(), expr = am.Groups[1].Value;
            string repl = type switch
            {
                "date" or "datetime" or "datetime2" or "smalldatetime" => $"__dt({expr}, '{type}')",
                "uniqueidentifier" => $"({expr})",
                _ when type.Contains("char") || type.Contains("text") => $"CAST({expr} AS TEXT)",
                "float" or "real" => $"CAST({expr} AS REAL)",
                "int" or "bigint" or "smallint" or "tinyint" or "bit" => $"CAST({expr} AS INTEGER)",
                _ => $"CAST({expr} AS NUMERIC)",
            };
            s = s[..m.Index] + repl + (close < s.Length ? s[(close + 1)..] : "");
        }
    }

    static string Top(string s)
    {
        var rx = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*(?:\(\s*(?<n>[^()]+?)\s*\)|(?<n>\d+|@\w+))(?:\s+PERCENT)?", I);
        Match m;
        while ((m = rx.Matches(s).LastOrDefault()) != null)
        {
            int start = m.Index + m.Length, end = s.Length, depth = 0;
            for (int i = start; i < s.Length; i++)
            {
                if (s[i] == '[') { i = s.IndexOf(']', i); if (i < 0) break; }
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) { end = i; break; }
            }
            s = s[..m.Index] + "SELECT " + m.Groups[1].Value + s[start..end] + " LIMIT " + m.Groups["n"].Value + " " + s[end..];
        }
        return s;
    }

    /// <summary>INSERT ... OUTPUT INSERTED.x VALUES ... becomes INSERT ... VALUES ... RETURNING x.</summary>
    static string Output(string s)
    {
        var m = Regex.Match(s, @"\bOUTPUT\s+(.+?)\s+(?=VALUES\b|SELECT\b|DEFAULT\s+VALUES\b|WHERE\b|$)", I);
        if (!m.Success || Regex.IsMatch(m.Groups[1].Value, @"\bINTO\b", I)) return s;
        var cols = Regex.Replace(m.Groups[1].Value, @"\bINSERTED\s*\.\s*", "", I);
        return s.Remove(m.Index, m.Length).TrimEnd() + " RETURNING " + cols;
    }

    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase)
        { "substring", "substr", "ltrim", "rtrim", "trim", "replace", "upper", "lower", "__left", "__right", "concat", "char", "nchar", "replicate", "space", "format", "str" };

    /// <summary>String concatenation: '+' next to a string operand becomes '||'.</summary>
    static string Plus(string s, Func<string, bool> isText, Func<string, object> param)
    {
        var sb = new StringBuilder(s);
        for (int i = 0; i < sb.Length; i++)
        {
            if (sb[i] == '[') { int j = sb.ToString().IndexOf(']', i); if (j < 0) break; i = j; continue; }
            if (sb[i] != '+') continue;
            var t = sb.ToString();
            if (LeftText(t, i - 1, isText, param) || RightText(t, i + 1, isText, param))
            {
                sb.Remove(i, 1).Insert(i, "||");
                i++;
            }
        }
        return sb.ToString();
    }

    static bool LeftText(string s, int i, Func<string, bool> isText, Func<string, object> param)
    {
        while (i >= 0 && char.IsWhiteSpace(s[i])) i--;
        if (i < 0) return false;
        if (s[i] == '\u0002') return true;
        if (s[i] == ')')
        {
            int open = Open(s, i);
            int k = open - 1;
            while (k >= 0 && char.IsWhiteSpace(s[k])) k--;
            int e = k;
            while (k >= 0 && (char.IsLetterOrDigit(s[k]) || s[k] == '_')) k--;
            return GroupText(s[(k + 1)..(e + 1)], s[(open + 1)..i], isText, param);
        }
        int end = i;
        while (i >= 0 && (char.IsLetterOrDigit(s[i]) || "_@[]. /".Contains(s[i])))
        {
            if (s[i] == ']') { int b = s.LastIndexOf('[', i); if (b < 0) break; i = b - 1; continue; }
            if (s[i] == ' ' || s[i] == '/') break;
            i--;
        }
        return OperandText(s[(i + 1)..(end + 1)], isText, param);
    }

    static bool RightText(string s, int i, Func<string, bool> isText, Func<string, object> param)
    {
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        if (i >= s.Length) return false;
        if (s[i] == '\u0001') return true;
        if (s[i] == '(') return GroupText("", s[(i + 1)..Math.Min(Close(s, i), s.Length)], isText, param);
        int start = i;
        while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_@[].".Contains(s[i])))
        {
            if (s[i] == '[') { int b = s.IndexOf(']', i); if (b < 0) break; i = b + 1; continue; }
            i++;
        }
        var word = s[start..i];
        int k = i;
        while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
        if (k < s.Length && s[k] == '(') return GroupText(word, s[(k + 1)..Math.Min(Close(s, k), s.Length)], isText, param);
        return OperandText(word, isText, param);
    }

    static bool GroupText(string func, string inner, Func<string, bool> isText, Func<string, object> param)
    {
        if (StrFuncs.Contains(func)) return true;
        if (func.Equals("CAST", StringComparison.OrdinalIgnoreCase)) return Regex.IsMatch(inner, @"\sAS\s+TEXT\s*$", I);
        if (inner.Contains("||")) return true;
        var a = Args(inner);
        if (func.Equals("IFNULL", StringComparison.OrdinalIgnoreCase) || func.Equals("COALESCE", StringComparison.OrdinalIgnoreCase) || func == "")
            return a.Any(x => x.Trim().StartsWith('\u0001') || OperandText(x.Trim(), isText, param));
        return false;
    }

    static bool OperandText(string word, Func<string, bool> isText, Func<string, object> param)
    {
        word = word.Trim();
        if (word.StartsWith('@')) return param(word) is string;
        var last = word.Split('.').Last().Trim('[', ']', ' ');
        return last.Length > 0 && isText(last);
    }

    /// <summary>Types hinted by the select list (CAST, COUNT, column names), by result position.</summary>
    public static List<string> SelectHints(string s, Func<string, string> colType)
    {
        var m = Regex.Match(s, @"^\s*SELECT\s+(DISTINCT\s+)?(TOP\s*(\([^()]*\)|\d+|@\w+)\s+)?", I);
        if (!m.Success) return null;
        int depth = 0, start = m.Length, end = s.Length;
        var items = new List<string>();
        for (int i = start; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '[') { i = s.IndexOf(']', i); if (i < 0) break; }
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (depth == 0 && c == ',') { items.Add(s[start..i]); start = i + 1; }
            else if (depth == 0 && Regex.IsMatch(s.Substring(i, Math.Min(6, s.Length - i)), @"^FROM\b", I) && (i == 0 || !char.IsLetterOrDigit(s[i - 1]))) { end = i; break; }
        }
        if (start < end) items.Add(s[start..end]);
        var hints = new List<string>();
        foreach (var raw in items)
        {
            var e = raw.Trim();
            if (e == "*" || e.EndsWith(".*")) return null;
            var am = Regex.Match(e, @"^(\[[^\]]+\]|\w+)\s*=\s*(.+)$", I);
            if (am.Success && !e.StartsWith("@")) e = am.Groups[2].Value;
            am = Regex.Match(e, @"^(.+?)\s+AS\s+(\[[^\]]+\]|\w+|\u0001\d+\u0002)$", I);
            if (am.Success) e = am.Groups[1].Value;
            else
            {
                am = Regex.Match(e, @"^(.*[\w\]\)\u0002])\s+(\[[^\]]+\]|[A-Za-z_]\w*)$");
                if (am.Success && !Regex.IsMatch(am.Groups[2].Value, "^(END|NULL)$", I)) e = am.Groups[1].Value;
            }
            hints.Add(Hint(e.Trim(), colType));
        }
        return hints;
    }

    static string Hint(string e, Func<string, string> colType)
    {
        while (true)
        {
            var w = Regex.Match(e, @"^(MAX|MIN|SUM|AVG|ISNULL|IFNULL|COALESCE|ABS|ROUND)\s*\(", I);
            if (!w.Success || Close(e, w.Length - 1) != e.Length - 1) break;
            var first = Args(e[w.Length..^1])[0].Trim();
            if (Regex.IsMatch(first, @"^\u0001\d+\u0002$")) break;
            e = first;
        }
        if (Regex.IsMatch(e, @"^\u0001\d+\u0002$")) return "nvarchar";
        if (Regex.IsMatch(e, @"^(GETDATE|SYSDATETIME|GETUTCDATE)\s*\(", I)) return "datetime";
        var cv = Regex.Match(e, @"^CONVERT\s*\(\s*(\w+(\s*\([^)]*\))?)\s*,", I);
        if (cv.Success) return cv.Groups[1].Value;
        var iif = Regex.Match(e, @"^IIF\s*\(", I);
        if (iif.Success && Close(e, iif.Length - 1) == e.Length - 1 && Args(e[iif.Length..^1]) is { Count: 3 } ia) return Hint(ia[1].Trim(), colType);
        var then = Regex.Match(e, @"^CASE\b.*?\bTHEN\s+(.+?)\s+(WHEN|ELSE|END)\b", I);
        if (then.Success) return Hint(then.Groups[1].Value.Trim(), colType);
        var c = Regex.Match(e, @"^CAST\s*\(", I);
        if (c.Success && Close(e, c.Length - 1) == e.Length - 1)
        {
            var t = Regex.Match(e[c.Length..^1], @"\sAS\s+([\w\s]+?(\s*\([\d\s,]*\))?)\s*$", I);
            if (t.Success) return t.Groups[1].Value;
        }
        if (Regex.IsMatch(e, @"\sAS\s+bit\s*\)", I)) return "bit";
        if (Regex.Match(e, @"^-?\d+\.(\d+)$") is { Success: true } lit) return $"decimal(38,{lit.Groups[1].Length})";
        if (Regex.IsMatch(e, @"^COUNT\s*\(", I)) return "int";
        if (Regex.IsMatch(e, @"^COUNT_BIG\s*\(", I)) return "bigint";
        if (Regex.IsMatch(e, @"^(LEN|CHARINDEX|DATALENGTH)\s*\(", I)) return "int";
        foreach (Match id in Regex.Matches(e, @"\[([^\]]+)\]|(?<![@\w\u0001])([A-Za-z_]\w*)"))
        {
            var name = id.Groups[1].Success ? id.Groups[1].Value : id.Groups[2].Value;
            var t = colType(name);
            if (t != null) return t;
        }
        return null;
    }
}
