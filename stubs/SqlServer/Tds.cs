// TDS 7.4 side of the SQL Server stand-in: packets, PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql,
// and the tokens of the answers (COLMETADATA, ROW, DONE*, ERROR, ENVCHANGE, LOGINACK).
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServer;

/// <summary>One client connection and its SQL state (current database, identity values, options).</summary>
sealed class Session(Socket sock)
{
    [ThreadStatic] public static Session Current;
    public string DbName = "master", LoginDb = "master";
    public readonly HashSet<string> IdentityInsert = new(StringComparer.OrdinalIgnoreCase);
    public bool NoCount;
    public object Scope, LastIdentity;
    public Dictionary<string, object> Params;
    NetworkStream net;
    int packetSize = 4096;
    byte packetId;
    readonly ushort spid = (ushort)Interlocked.Increment(ref spids);
    static int spids = 50;

    public Db Db() => Engine.Find(DbName) ?? throw new SqlErr(911, $"Database '{DbName}' does not exist. Make sure that the name is entered correctly.");

    public void Run()
    {
        try
        {
            using (net = new NetworkStream(sock, true))
                while (Read() is var (type, status, data))
                    switch (type)
                    {
                        case 0x12: Send(PreLogin()); break;
                        case 0x10: if (!Login(data)) return; break;
                        case 0x01: case 0x03: Request(type == 0x03, status, data); break;
                        case 0x06: Send(new Out(false) { Attention = true }.Finish()); break;
                        // Unlike SQL Server, which begins, commits or rolls back a transaction on
                        // this request, this stub changes no state and answers with only a final
                        // DONE.
                        case 0x0E: Send(new Out(false).Finish()); break;     // transaction manager: nothing to do
                        default: return;
                    }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("SqlServer: connection closed after " + e); }
    }

    (byte, byte, byte[])? Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!Fill(h)) return null;
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return null;
            if (first) { type = h[0]; status = h[1]; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int o = 0, n; o < b.Length; o += n)
            if ((n = net.Read(b, o, b.Length - o)) <= 0) return false;
        return true;
    }

    /// <summary>Sends a message as packets of the negotiated size.</summary>
    void Send(byte[] data)
    {
        var ms = new MemoryStream();
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            ms.Write([4, (byte)(off + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, packetId++, 0]);
            ms.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Write(ms.GetBuffer(), 0, (int)ms.Length);
    }

    static byte[] PreLogin()
    {
        // VERSION 15.0.2000, ENCRYPTION = NOT_SUP, INSTOPT = 0, MARS = 0
        var opts = new (byte id, byte[] v)[] { (0, [15, 0, 0x07, 0xD0, 0, 0]), (1, [2]), (2, [0]), (4, [0]) };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (id, v) in opts) { ms.Write([id, (byte)(off >> 8), (byte)off, 0, (byte)v.Length]); off += v.Length; }
        ms.WriteByte(0xFF);
        foreach (var (_, v) in opts) ms.Write(v);
        return ms.ToArray();
    }

    bool Login(byte[] b)
    {
        int u16(int p) => b[p] | b[p + 1] << 8;
        string str(int p) => Encoding.Unicode.GetString(b, u16(p), u16(p + 2) * 2);
        int size = Math.Clamp(BitConverter.ToInt32(b, 8), 512, 32767);
        // Unlike SQL Server, the stub never checks the password or whether the login exists. A
        // login fails only when the engine cannot find the requested database.
        string user = str(40), db = str(68);
        var o = new Out(false);
        var d = Engine.Find(db == "" ? "master" : db);
        if (d == null)
        {
            o.Error(new SqlErr(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11));
            o.Error(new SqlErr(18456, $"Login failed for user '{user}'.", 14));
            Send(o.Finish());
            return false;
        }
        DbName = LoginDb = d.Name;
        o.Env(1, d.Name, "master");
        o.Env(7, null, null);
        o.LoginAck();
        o.Env(4, size.ToString(CultureInfo.InvariantCulture), "4096");
        o.Done(null);
        Send(o.Finish());
        packetSize = size;
        return true;
    }

    void Request(bool rpc, byte status, byte[] data)
    {
        var o = new Out(rpc);
        Current = this;
        if ((status & 0x18) != 0)   // a pooled connection is reset
        {
            if (DbName != LoginDb) o.Env(1, LoginDb, DbName);
            // A reset here restores only the database, IDENTITY_INSERT, NOCOUNT and the last
            // identity. SQL Server also drops temporary objects and resets every SET option.
            DbName = LoginDb; IdentityInsert.Clear(); NoCount = false; LastIdentity = null;
        }
        var r = new R(data);
        Params = null;
        try
        {
            r.Pos = r.I32();   // ALL_HEADERS
            if (!rpc) Engine.Batch(this, Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos), o);
            else Rpc(r, o);
        }
        catch (Exception e) when (e is not IOException)
        {
            o = new Out(rpc);
            o.Error(e as SqlErr ?? new SqlErr(50000, "SQL Server stand-in: " + e.Message));
            if (rpc) o.EndProc();
        }
        Send(o.Finish());
    }

    void Rpc(R r, Out o)
    {
        while (!r.End)
        {
            int nl = r.U16();
            string proc = nl == 0xFFFF ? (r.U16() is var id && id == 10 ? "sp_executesql" : "proc id " + id) : r.Uni(nl);
            r.U16();   // option flags
            var ps = new List<(string name, object v)>();
            while (!r.End && r.Peek != 0xFF && r.Peek != 0x80)
            {
                string name = r.Uni(r.U8());
                // The status flags are read and dropped, so output parameters get no RETURNVALUE
                // token back, unlike in SQL Server. Any procedure other than sp_executesql fails
                // with error 2812.
                r.U8();   // status flags
                ps.Add((name, Val(r)));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0 && ps[0].v is string sql)
            {
                Params = ps.Skip(2).ToDictionary(p => "@" + p.name.TrimStart('@').ToLowerInvariant(), p => p.v);
                Engine.Batch(this, sql, o);
            }
            else o.Error(new SqlErr(2812, $"Could not find stored procedure '{proc}'."));
            o.EndProc();
            if (!r.End) r.U8();   // batch separator
        }
    }

    static readonly DateTime Base = new(1900, 1, 1);
    static string DateText(DateTime d) => d.ToString(Sql.DateFmt, CultureInfo.InvariantCulture);

    /// <summary>An RPC parameter (TYPE_INFO and value) as a value SQLite can bind: long, double, string, byte[] or null.</summary>
    static object Val(R r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: case 0x32: return (long)r.U8();
            case 0x34: return (long)(short)r.U16();
            case 0x38: return (long)r.I32();
            case 0x7F: return r.I64();
            case 0x3B: return (double)BitConverter.ToSingle(r.Bytes(4));
            case 0x3E: return BitConverter.ToDouble(r.Bytes(8));
            case 0x3D: return DateText(Base.AddDays(r.I32()).AddTicks((long)Math.Round(r.U32() * 10000000.0 / 300)));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: case 0x6A: case 0x6C:
                {
                    r.U8();
                    int scale = 0;
                    if (t is 0x6A or 0x6C) { r.U8(); scale = r.U8(); }
                    int len = r.U8();
                    if (len == 0) return null;
                    var v = r.Bytes(len);
                    switch (t)
                    {
                        case 0x26: return len switch { 1 => (long)v[0], 2 => (long)BitConverter.ToInt16(v), 4 => (long)BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) };
                        case 0x68: return v[0] != 0 ? 1L : 0L;
                        case 0x6D: return len == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
                        case 0x6E: return (len == 4 ? BitConverter.ToInt32(v) : (long)BitConverter.ToInt32(v) << 32 | BitConverter.ToUInt32(v, 4)) / 10000.0;
                        case 0x6F: return DateText(len == 4 ? Base.AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2))
                            : Base.AddDays(BitConverter.ToInt32(v)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * 10000000.0 / 300)));
                        case 0x24: return new Guid(v).ToString().ToUpperInvariant();
                        default:
                            // Decimal and numeric values come out as double, so digits beyond
                            // double precision are lost, whereas SQL Server keeps the exact value.
                            var m = (decimal)new BigInteger(v.AsSpan(1), true) / (decimal)BigInteger.Pow(10, scale);
                            return (double)(v[0] == 1 ? m : -m);
                    }
                }
            case 0x28:
                {
                    if (r.U8() == 0) return null;
                    var v = r.Bytes(3);
                    return DateText(DateTime.MinValue.AddDays(v[0] | v[1] << 8 | v[2] << 16));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int sc = r.U8(), len = r.U8();
                    if (len == 0) return null;
                    int tl = len - (t == 0x29 ? 0 : 3) - (t == 0x2B ? 2 : 0);
                    long tv = 0;
                    for (int i = 0; i < tl; i++) tv |= (long)r.U8() << 8 * i;
                    var time = TimeSpan.FromTicks(tv * (long)Math.Pow(10, 7 - sc));
                    if (t == 0x29) return time.ToString(@"hh\:mm\:ss\.fff");
                    var v = r.Bytes(3);
                    var dt = DateTime.MinValue.AddDays(v[0] | v[1] << 8 | v[2] << 16) + time;
                    return DateText(t == 0x2B ? dt.AddMinutes((short)r.U16()) : dt);
                }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = r.U16();
                    bool chr = t is not (0xA5 or 0xAD);
                    if (chr) r.Bytes(5);
                    byte[] v;
                    if (max == 0xFFFF)
                    {
                        ulong total = r.U64();
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
                        v = ms.ToArray();
                    }
                    else
                    {
                        int len = r.U16();
                        if (len == 0xFFFF) return null;
                        v = r.Bytes(len);
                    }
                    return !chr ? v : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(v) : Encoding.Latin1.GetString(v);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    r.I32();
                    if (t != 0x22) r.Bytes(5);
                    int len = r.I32();
                    if (len < 0) return null;
                    var v = r.Bytes(len);
                    return t == 0x63 ? Encoding.Unicode.GetString(v) : t == 0x23 ? Encoding.Latin1.GetString(v) : v;
                }
            default:
                throw new SqlErr(8009, $"The SQL Server stand-in does not read RPC parameters of TDS type 0x{t:X2}.");
        }
    }
}

/// <summary>Reads little-endian values from a request.</summary>
sealed class R(byte[] b)
{
    public int Pos;
    public bool End => Pos >= b.Length;
    public byte Peek => b[Pos];
    public byte U8() => b[Pos++];
    public byte[] Bytes(int n) { var v = b[Pos..(Pos + n)]; Pos += n; return v; }
    public ushort U16() => BitConverter.ToUInt16(Bytes(2));
    public int I32() => BitConverter.ToInt32(Bytes(4));
    public uint U32() => BitConverter.ToUInt32(Bytes(4));
    public long I64() => BitConverter.ToInt64(Bytes(8));
    public ulong U64() => BitConverter.ToUInt64(Bytes(8));
    public string Uni(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
}

/// <summary>The tokens of one answer. Each statement's DONE waits until the next token shows whether more follow.</summary>
sealed class Out(bool rpc)
{
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];   // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream m = new();
    public readonly List<SqlErr> Errors = new();
    public bool Attention;
    (int status, int cmd, long count)? pending;

    void B(params byte[] v) => m.Write(v);
    void U16(int v) => B((byte)v, (byte)(v >> 8));
    void I32(int v) => m.Write(BitConverter.GetBytes(v));
    void BVar(string s) { B((byte)(s ?? "").Length); m.Write(Encoding.Unicode.GetBytes(s ?? "")); }

    /// <summary>A token with a 2-byte length before its body.</summary>
    void Tok(byte type, Action body)
    {
        B(type);
        long at = m.Position;
        U16(0);
        body();
        long end = m.Position;
        m.Position = at;
        U16((int)(end - at - 2));
        m.Position = end;
    }

    void DoneTok(byte tok, int status, int cmd, long count) { B(tok); U16(status); U16(cmd); m.Write(BitConverter.GetBytes(count)); }

    void Flush()
    {
        if (pending is var (st, cmd, n)) DoneTok(rpc ? (byte)0xFF : (byte)0xFD, st | 1, cmd, n);
        pending = null;
    }

    public void Done(long? count, int cmd = 0) { Flush(); pending = (count != null ? 0x10 : 0, cmd, count ?? 0); }

    public void Error(SqlErr e)
    {
        Flush();
        Errors.Add(e);
        Tok(0xAA, () =>
        {
            I32(e.Number); B(1, e.Class);
            U16(e.Message.Length); m.Write(Encoding.Unicode.GetBytes(e.Message));
            BVar("SQLSTANDIN"); BVar(""); I32(1);
        });
        pending = (2, 0, 0);
    }

    public void Env(byte type, string nw, string old) => Tok(0xE3, () =>
    {
        B(type);
        if (type == 7) { B(5); m.Write(Collation); B(0); }
        else { BVar(nw); BVar(old); }
    });

    public void EnvDb(string nw, string old) { Flush(); Env(1, nw, old); }

    public void LoginAck() => Tok(0xAD, () => { B(1, 0x74, 0, 0, 4); BVar("Microsoft SQL Server"); B(15, 0, 0x07, 0xD0); });

    public void EndProc()
    {
        Flush();
        B(0x79); I32(0);
        DoneTok(0xFE, Errors.Count > 0 ? 2 : 0, 0, 0);
    }

    public byte[] Finish()
    {
        if (Attention) DoneTok(0xFD, 0x20, 0, 0);
        else if (pending is var (st, cmd, n)) DoneTok(0xFD, st, cmd, n);
        else if (!rpc) DoneTok(0xFD, 0, 0, 0);
        return m.ToArray();
    }

    public void Result(List<Col> cols, List<object[]> rows)
    {
        Flush();
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            // Every column is flagged nullable, even where SQL Server would report it as NOT NULL.
            I32(0); U16(1);   // user type, flags: nullable
            switch (c.Kind)
            {
                case Col.T.Int1: B(0x26, 1); break;
                case Col.T.Int2: B(0x26, 2); break;
                case Col.T.Int4: B(0x26, 4); break;
                case Col.T.Int8: B(0x26, 8); break;
                case Col.T.Bit: B(0x68, 1); break;
                case Col.T.Dec: B(0x6A, 17, Math.Max(c.P, c.S), c.S); break;
                case Col.T.Flt8: B(0x6D, 8); break;
                case Col.T.Flt4: B(0x6D, 4); break;
                case Col.T.Date: B(0x6F, 8); break;
                case Col.T.Guid: B(0x24, 16); break;
                // Strings and binaries are always described as nvarchar(max) and varbinary(max),
                // and every date value as an 8-byte datetime. SQL Server describes each column
                // with its declared type and length.
                case Col.T.Str: B(0xE7, 0xFF, 0xFF); m.Write(Collation); break;
                default: B(0xA5, 0xFF, 0xFF); break;
            }
            BVar(c.Name);
        }
        foreach (var row in rows)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]);
        }
        pending = (0x10, 0xC1, rows.Count);
    }

    void Value(Col c, object v)
    {
        if (v == null)
        {
            if (c.Kind is Col.T.Str or Col.T.Bin) m.Write(BitConverter.GetBytes(ulong.MaxValue)); else B(0);
            return;
        }
        switch (c.Kind)
        {
            case Col.T.Int1: B(1, (byte)(long)v); break;
            case Col.T.Int2: B(2); U16((short)(long)v); break;
            case Col.T.Int4: B(4); I32((int)(long)v); break;
            case Col.T.Int8: B(8); m.Write(BitConverter.GetBytes((long)v)); break;
            case Col.T.Bit: B(1, (byte)((bool)v ? 1 : 0)); break;
            case Col.T.Flt8: B(8); m.Write(BitConverter.GetBytes((double)v)); break;
            case Col.T.Flt4: B(4); m.Write(BitConverter.GetBytes((float)(double)v)); break;
            case Col.T.Dec:
                {
                    var d = (decimal)v;
                    var mant = BigInteger.Parse(Math.Abs(d).ToString("F" + c.S, CultureInfo.InvariantCulture).Replace(".", ""), CultureInfo.InvariantCulture);
                    var bytes = new byte[16];
                    mant.TryWriteBytes(bytes, out _, true);
                    B(17, (byte)(d < 0 ? 0 : 1)); m.Write(bytes);
                    break;
                }
            case Col.T.Date:
                {
                    var d = (DateTime)v;
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long t = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / 10000000);
                    if (t >= 25920000) { days++; t = 0; }
                    B(8); I32(days); I32((int)t);
                    break;
                }
            case Col.T.Guid: B(16); m.Write(((Guid)v).ToByteArray()); break;
            default:
                {
                    var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    m.Write(BitConverter.GetBytes((ulong)b.Length));
                    if (b.Length > 0) { I32(b.Length); m.Write(b); }
                    I32(0);
                    break;
                }
        }
    }
}
