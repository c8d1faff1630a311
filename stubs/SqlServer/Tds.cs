// Stand-in for SQL Server, backed by SQLite: the TDS side (pre-login, login, SQL batch, RPC,
// transaction requests, attention) of one client connection.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class Session
{
    readonly Stream _net;
    readonly Engine _engine;
    int _packetSize = 4096;
    byte _packetId;

    public Session(TcpClient client, string dataDir)
    {
        _net = client.GetStream();
        _engine = new Engine(dataDir);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (type < 0) return;
                if ((status & 0x18) != 0) _engine.Reset((status & 0x10) == 0);
                var w = new TokenWriter(_engine.Tds72);
                switch (type)
                {
                    case 18: PreLogin(w); break;
                    case 16: Login(payload, w); break;
                    case 1: _engine.Batch(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload)), null, w); break;
                    case 3: Rpc(payload, w); break;
                    case 14: TransactionRequest(payload, w); break;
                    // Messages are handled one at a time, so an attention arrives after the
                    // earlier request has finished and only gets a DONE with the attention bit;
                    // SQL Server cancels a request still running.
                    case 6: w.Done(0x20, 0, false); break;
                    // Message types SQL Server accepts, such as bulk load, get an error here.
                    default: w.Error(0, $"TDS message type {type} is not supported by this stand-in", 16); w.Done(2, 0, false); break;
                }
                Send(w.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { _engine.Dispose(); _net.Dispose(); }
    }

    (int, int, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        var head = new byte[8];
        int type = -1, status = 0, first = -1;
        while (true)
        {
            if (!ReadExact(head, 8)) return (-1, 0, null);
            type = head[0];
            if (first < 0) first = head[1];
            status = head[1];
            int len = (head[2] << 8) | head[3];
            var buf = new byte[len - 8];
            if (!ReadExact(buf, buf.Length)) return (-1, 0, null);
            body.Write(buf);
            if ((status & 1) != 0) break;
        }
        return (type, first, body.ToArray());
    }

    bool ReadExact(byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = _net.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Send(byte[] data)
    {
        if (data.Length == 0) return;
        int max = _packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[6] = ++_packetId;
            Array.Copy(data, off, p, 8, n);
            _net.Write(p);
            off += n;
        } while (off < data.Length);
        _net.Flush();
    }

    int SkipHeaders(byte[] p) => _engine.Tds72 && p.Length >= 4 ? BitConverter.ToInt32(p, 0) : 0;

    static void PreLogin(TokenWriter w)
    {
        // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS, terminator
        byte[][] data = { new byte[] { 14, 0, 0x0C, 0x1C, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.B((byte)i); w.B((byte)(off >> 8)); w.B((byte)off);
            w.B((byte)(data[i].Length >> 8)); w.B((byte)data[i].Length);
            off += data[i].Length;
        }
        w.B(0xFF);
        foreach (var d in data) w.Bytes(d);
    }

    void Login(byte[] p, TokenWriter w)
    {
        uint version = BitConverter.ToUInt32(p, 4);
        int requested = BitConverter.ToInt32(p, 8);
        string Field(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
        // Only the database name is read from the login record; user name and password are never
        // checked, whereas SQL Server rejects a login it cannot authenticate.
        string db = Field(68);
        _engine.Tds72 = version >= 0x72000000;
        w = new TokenWriter(_engine.Tds72);
        var err = _engine.Login(string.IsNullOrEmpty(db) ? "master" : db);
        if (err != null)
        {
            w.Error(4060, err, 11);
            w.Done(2, 0, false);
            Send(w.ToArray());
            throw new IOException("login failed");
        }
        if (requested >= 512 && requested <= 32767) _packetSize = requested;
        w.EnvChange(1, _engine.Database, "master");
        w.EnvChangeBytes(7, TokenWriter.Collation, null);
        w.EnvChange(2, "us_english", "");
        // LOGINACK
        var name = "Microsoft SQL Server";
        w.B(0xAD); w.U16((ushort)(10 + name.Length * 2));
        w.B(1);
        uint v = Math.Min(version, 0x74000004u);
        w.B((byte)(v >> 24)); w.B((byte)(v >> 16)); w.B((byte)(v >> 8)); w.B((byte)v);
        w.BVarChar(name);
        w.B(14); w.B(0); w.B(0x0C); w.B(0x1C);
        w.EnvChange(4, _packetSize.ToString(), "4096");
        w.Done(0, 0, false);
        Send(w.ToArray());
    }

    void Rpc(byte[] p, TokenWriter w)
    {
        var r = new Reader(p) { Pos = SkipHeaders(p) };
        while (r.Pos < p.Length)
        {
            string proc;
            int nameLen = r.U16();
            if (nameLen == 0xFFFF)
            {
                int id = r.U16();
                // Other built-in procedure ids, which SQL Server defines from 1 to 15, become
                // "proc" plus the id and reach the engine as an exec of that name.
                proc = id switch { 10 => "sp_executesql", 12 => "sp_execute", 13 => "sp_prepexec", 11 => "sp_prepare", _ => "proc" + id };
            }
            else proc = r.Str(nameLen);
            r.U16(); // option flags
            var args = new List<(string, object)>();
            while (r.Pos < p.Length && p[r.Pos] != 0x80 && p[r.Pos] != 0xFF)
            {
                string n = r.Str(r.B());
                r.B(); // status flags
                args.Add((n, r.TypedValue()));
            }
            bool more = r.Pos < p.Length;
            if (more) r.Pos++;
            RunProc(proc, args, w);
        }
    }

    void RunProc(string proc, List<(string Name, object Value)> args, TokenWriter w)
    {
        string key = proc.ToLowerInvariant().Replace("[", "").Replace("]", "");
        if (key.StartsWith("dbo.")) key = key[4..];
        if (key == "sp_executesql")
        {
            var ps = new List<(string, object)>();
            for (int i = 2; i < args.Count; i++)
            {
                var name = string.IsNullOrEmpty(args[i].Name) ? ParamName(args[1].Value as string, i - 2) : args[i].Name;
                ps.Add((name, args[i].Value));
            }
            _engine.Batch(args[0].Value as string ?? "", ps, w, rpc: true);
        }
        else if (key == "sp_reset_connection") { _engine.Reset(true); w.ReturnStatus(0); w.Done(0, 0, false, 0xFE); }
        else _engine.Batch("exec " + proc, args, w, rpc: true);
    }

    static string ParamName(string decl, int index)
    {
        var parts = (decl ?? "").Split(',');
        return index < parts.Length ? parts[index].Trim().Split(' ')[0] : "@p" + index;
    }

    void TransactionRequest(byte[] p, TokenWriter w)
    {
        var r = new Reader(p) { Pos = SkipHeaders(p) };
        int kind = r.U16();
        switch (kind)
        {
            case 5: _engine.Begin(w); break;
            case 7: _engine.Commit(w); break;
            case 8: _engine.Rollback(w); break;
            // A save point request gets a DONE but records no save point, unlike SQL Server, which
            // keeps one to roll back to.
            case 9: break; // save point
            default: w.Error(0, "transaction request " + kind + " not supported", 16); w.Done(2, 0, false); return;
        }
        w.Done(0, 0, false);
    }
}

/// <summary>Builds a TDS token stream.</summary>
sealed class TokenWriter
{
    // Persian_100_CI_AI: varchar values travel in code page 1256.
    public static readonly byte[] Collation = { 0x29, 0x04, 0x30, 0x20, 0x00 };
    readonly MemoryStream _m = new();
    public readonly bool Tds72;
    public TokenWriter(bool tds72) { Tds72 = tds72; }
    public byte[] ToArray() => _m.ToArray();
    public void B(byte b) => _m.WriteByte(b);
    public void Bytes(byte[] b) => _m.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void I64(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string nv, string ov)
    {
        B(0xE3); U16(3 + (nv.Length + ov.Length) * 2);
        B(type); BVarChar(nv); BVarChar(ov);
    }

    public void EnvChangeBytes(byte type, byte[] nv, byte[] ov)
    {
        nv ??= Array.Empty<byte>(); ov ??= Array.Empty<byte>();
        B(0xE3); U16(3 + nv.Length + ov.Length);
        B(type); B((byte)nv.Length); Bytes(nv); B((byte)ov.Length); Bytes(ov);
    }

    public void Done(int status, long count, bool countValid, byte token = 0xFD, int curCmd = 0xC1)
    {
        B(token); U16(status | (countValid ? 0x10 : 0)); U16(curCmd);
        if (Tds72) I64(count); else I32((int)count);
    }

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void Error(int number, string msg, byte cls)
    {
        string server = "127.0.0.1";
        B(0xAA);
        U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + (Tds72 ? 4 : 2));
        I32(number); B(1); B(cls);
        USVarChar(msg); BVarChar(server); BVarChar("");
        if (Tds72) I32(1); else U16(1);
    }
}

/// <summary>Reads RPC parameters (TYPE_INFO followed by a value).</summary>
sealed class Reader
{
    readonly byte[] _p;
    public int Pos;
    public Reader(byte[] p) { _p = p; }
    public byte B() => _p[Pos++];
    public int U16() { int v = _p[Pos] | (_p[Pos + 1] << 8); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(_p, Pos); Pos += 4; return v; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(_p, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Take(int n) { var b = _p.AsSpan(Pos, n).ToArray(); Pos += n; return b; }

    public object TypedValue()
    {
        byte t = B();
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: return (long)B();
            case 0x34: return (long)BitConverter.ToInt16(Take(2));
            case 0x38: return (long)BitConverter.ToInt32(Take(4));
            case 0x7F: return BitConverter.ToInt64(Take(8));
            case 0x32: return B() != 0;
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3D: return DateTimeValue(Take(8));
            case 0x3C: return Money(Take(8));
        }
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                B();
                int len = B();
                if (len == 0) return null;
                var b = Take(len);
                return t switch
                {
                    0x26 => len switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6E => len == 4 ? BitConverter.ToInt32(b) / 10000m : Money(b),
                    0x6F => len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)) : DateTimeValue(b),
                    _ => new Guid(b),
                };
            }
            case 0x6A: case 0x6C:
            {
                B(); B(); int scale = B();
                int len = B();
                if (len == 0) return null;
                var b = Take(len);
                var mag = new System.Numerics.BigInteger(b.AsSpan(1), isUnsigned: true);
                var d = (decimal)mag / (decimal)Math.Pow(10, scale);
                return b[0] == 0 ? -d : d;
            }
            case 0x28: { int len = B(); return len == 0 ? null : DateFromDays(Take(3)); }
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = B();
                int len = B();
                if (len == 0) return null;
                var b = Take(len);
                int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long units = 0;
                for (int i = tlen - 1; i >= 0; i--) units = units * 256 + b[i];
                var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return time.ToString();
                return DateFromDays(b.AsSpan(tlen, 3).ToArray()).Add(time);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool text = t != 0xA5 && t != 0xAD;
                Encoding enc = Encoding.Latin1;
                if (text) enc = AnsiOf(Take(5));
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int len = U16(); b = len == 0xFFFF ? null : Take(len); }
                if (b == null) return null;
                if (!text) return b;
                return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : enc.GetString(b);
            }
            case 0x63: case 0x23: case 0x22:
            {
                I32();
                Encoding enc = t != 0x22 ? AnsiOf(Take(5)) : null;
                int len = I32();
                if (len == -1) return null;
                var b = Take(len);
                return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? enc.GetString(b) : b;
            }
        }
        throw new NotSupportedException($"parameter type 0x{t:X2}");
    }

    static Encoding AnsiOf(byte[] collation) =>
        (collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16)) is 0x0429 or 0x0401 ? Encoding.GetEncoding(1256) : Encoding.Latin1;

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Take(8));
        if (total == ulong.MaxValue) return null;
        var m = new MemoryStream();
        while (true)
        {
            int n = I32();
            if (n == 0) break;
            m.Write(Take(n));
        }
        return m.ToArray();
    }

    static DateTime DateTimeValue(byte[] b) =>
        new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));

    static decimal Money(byte[] b) => ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;

    static DateTime DateFromDays(byte[] b) => new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
}
