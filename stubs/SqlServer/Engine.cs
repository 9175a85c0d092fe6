// Databases and statements of the SQL Server stand-in: one SQLite file per database, the statements SQLite
// cannot take as they are (database DDL, RESTORE, USE, SET, TRUNCATE, CREATE TABLE, INSERT identity rules),
// and the typing of result columns.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer;

sealed class Result { public string[] Names, Decl; public List<object[]> Rows = new(); }

sealed class Db
{
    public string Name, File; public int Id;
    public readonly object Lock = new();
    SqliteConnection con;

    public sqlite3 H
    {
        get
        {
            if (con == null)
            {
                con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = File, Pooling = false }.ToString());
                con.Open();
                Sql.Register(con);
                raw.sqlite3_db_config(con.Handle, 1013, 0, out int _);   // SQLITE_DBCONFIG_DQS_DML off: "x" is only ever a name
                raw.sqlite3_db_config(con.Handle, 1014, 0, out int _);   // SQLITE_DBCONFIG_DQS_DDL off
                Run("PRAGMA journal_mode=MEMORY; PRAGMA synchronous=OFF");
            }
            return con.Handle;
        }
    }

    public void Close() { con?.Dispose(); con = null; }

    /// <summary>Runs SQLite text (one or more statements); the last result set and the last statement's change count.</summary>
    public (Result r, int changes) Run(string sql, Dictionary<string, object> ps = null)
    {
        Result res = null;
        int changes = 0;
        var db = H;
        string tail = sql;
        while (!string.IsNullOrWhiteSpace(tail))
        {
            int rc = raw.sqlite3_prepare_v2(db, tail, out sqlite3_stmt st, out tail);
            if (rc != raw.SQLITE_OK) throw Fail();
            if (st == null || st.IsInvalid) continue;
            using (st)
            {
                int np = raw.sqlite3_bind_parameter_count(st);
                for (int p = 1; p <= np; p++)
                {
                    string pn = raw.sqlite3_bind_parameter_name(st, p).utf8_to_string();
                    if (ps == null || !ps.TryGetValue(pn, out var v)) throw new SqlErr(137, $"Must declare the scalar variable \"{pn}\".");
                    rc = v switch
                    {
                        null => raw.sqlite3_bind_null(st, p),
                        long l => raw.sqlite3_bind_int64(st, p, l),
                        double d => raw.sqlite3_bind_double(st, p, d),
                        byte[] b => raw.sqlite3_bind_blob(st, p, b),
                        _ => raw.sqlite3_bind_text(st, p, v.ToString())
                    };
                }
                int n = raw.sqlite3_column_count(st);
                Result r = null;
                if (n > 0)
                {
                    r = new Result { Names = new string[n], Decl = new string[n] };
                    for (int i = 0; i < n; i++)
                    {
                        r.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                        r.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                    }
                }
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = raw.sqlite3_column_type(st, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                            _ => null
                        };
                    r?.Rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Fail();
                if (r != null) res = r; else changes = raw.sqlite3_changes(db);
            }
        }
        return (res, changes);
    }

    public List<object[]> Rows(string sql, Dictionary<string, object> ps = null) => Run(sql, ps).r?.Rows ?? new();

    static readonly (Regex rx, int num, string msg)[] Errors =
    {
        (new(@"^no such table: (?:\w+\.)?(.+)$"), 208, "Invalid object name '{0}'."),
        (new(@"^no such column: ""?([^""\s]+\.[^""\s]+)"), 4104, "The multi-part identifier \"{0}\" could not be bound."),
        (new(@"^no such column: ""?([^""\s]+)"), 207, "Invalid column name '{0}'."),
        (new(@"^(?:table|view|index) ""?([^""]+)""? already exists$"), 2714, "There is already an object named '{0}' in the database."),
        (new(@"^UNIQUE constraint failed: (\w+)\..*$"), 2627, "Violation of PRIMARY KEY constraint 'PK_{0}'. Cannot insert duplicate key in object 'dbo.{0}'."),
        (new(@"^NOT NULL constraint failed: (\w+)\.(\w+)$"), 515, "Cannot insert the value NULL into column '{1}', table 'dbo.{0}'; column does not allow nulls. INSERT fails."),
        (new(@"^near ""(.*)"": syntax error$"), 102, "Incorrect syntax near '{0}'."),
        (new(@"^ambiguous column name: (.+)$"), 209, "Ambiguous column name '{0}'."),
        (new(@"^no such function: (.+)$"), 195, "'{0}' is not a recognized built-in function name."),
        (new(@"^(?:table \S+ has \d+ columns but \d+ values were supplied|\d+ values for \d+ columns)$"), 213, "Column name or number of supplied values does not match table definition."),
        (new(@"^incomplete input$"), 102, "Incorrect syntax near the end of the statement."),
    };

    Exception Fail()
    {
        string m = raw.sqlite3_errmsg(H).utf8_to_string();
        var own = SqlErr.Last;
        SqlErr.Last = null;
        if (own != null && own.Message == m) return own;
        foreach (var (rx, num, msg) in Errors)
            if (rx.Match(m) is { Success: true } x) return new SqlErr(num, string.Format(msg, x.Groups[1].Value, x.Groups.Count > 2 ? x.Groups[2].Value : ""));
        return new SqlErr(50000, m);
    }
}

/// <summary>A result column as sent: its TDS type kind, precision and scale.</summary>
sealed class Col
{
    public enum T { Int1, Int2, Int4, Int8, Bit, Dec, Flt8, Flt4, Date, Guid, Str, Bin }
    public string Name; public T Kind; public byte P, S;

    public static Col Of(string type)
    {
        var (b, a) = Sql.TypeParts(type);
        Col c(T k, int p = 0, int s = 0) => new Col { Kind = k, P = (byte)p, S = (byte)s };
        return b switch
        {
            "int" or "integer" => c(T.Int4),
            "bigint" => c(T.Int8),
            "smallint" => c(T.Int2),
            "tinyint" => c(T.Int1),
            "bit" => c(T.Bit),
            "decimal" or "numeric" or "dec" => c(T.Dec, a.Length > 0 && a[0] > 0 ? a[0] : 18, a.Length > 1 ? a[1] : 0),
            "money" => c(T.Dec, 19, 4),
            "smallmoney" => c(T.Dec, 10, 4),
            "float" or "double" => c(T.Flt8),
            "real" => c(T.Flt4),
            "datetime" or "datetime2" or "smalldatetime" or "date" => c(T.Date),
            "uniqueidentifier" => c(T.Guid),
            "varbinary" or "binary" or "image" or "rowversion" or "timestamp" => c(T.Bin),
            _ => c(T.Str)
        };
    }

    /// <summary>The type of an expression column from its values: integers int, reals decimal, text nvarchar.</summary>
    public static Col Infer(List<object[]> rows, int i)
    {
        bool str = false, dbl = false, bin = false;
        int scale = 0;
        foreach (var r in rows)
            switch (r[i])
            {
                case string: str = true; break;
                case byte[]: bin = true; break;
                case double d:
                    dbl = true;
                    if (Math.Abs(d) < 1e15) scale = Math.Max(scale, (decimal.GetBits((decimal)d / 1.000000000000000000000000000000000m)[3] >> 16) & 0xFF);
                    break;
            }
        return new Col { Kind = str ? T.Str : bin ? T.Bin : dbl ? T.Dec : T.Int4, P = 18, S = (byte)Math.Min(scale, 10) };
    }

    static long ToLong(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s when long.TryParse(s.Trim(), out var l) => l,
        _ => throw new SqlErr(245, $"Conversion failed when converting the nvarchar value '{v}' to data type int.")
    };

    static readonly DateTime Base = new(1900, 1, 1);

    /// <summary>A stored value as the .NET value of this column's type.</summary>
    public object Conv(object v)
    {
        if (v == null) return null;
        var inv = CultureInfo.InvariantCulture;
        try
        {
            switch (Kind)
            {
                case T.Int1: case T.Int2: case T.Int4: case T.Int8: return ToLong(v);
                case T.Bit: return v is string s ? s.Trim() is "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, inv) != 0;
                case T.Dec: return Math.Round(v is double d ? (decimal)d : Convert.ToDecimal(v, inv), S, MidpointRounding.AwayFromZero);
                case T.Flt8: case T.Flt4: return Convert.ToDouble(v, inv);
                case T.Date:
                    return v is string ds ? Sql.ParseDate(ds) ?? throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.")
                        : Base.AddDays(Convert.ToDouble(v, inv));
                case T.Guid: return v is byte[] g ? new Guid(g) : Guid.Parse(v.ToString());
                case T.Bin: return v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, inv));
                default: return v is double f ? f.ToString("R", inv) : v is byte[] bs ? Encoding.UTF8.GetString(bs) : Convert.ToString(v, inv);
            }
        }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException)
        {
            throw new SqlErr(8114, $"Error converting data type nvarchar to {Kind.ToString().ToLowerInvariant()}: '{v}'.");
        }
    }

    /// <summary>Widens integer kinds and decimal precision so that every value fits.</summary>
    public void Fit(List<object[]> rows, int i)
    {
        foreach (var r in rows)
        {
            if (r[i] is long l)
            {
                if (Kind == T.Int1 && (l < 0 || l > 255)) Kind = T.Int2;
                if (Kind == T.Int2 && (l < short.MinValue || l > short.MaxValue)) Kind = T.Int4;
                if (Kind == T.Int4 && (l < int.MinValue || l > int.MaxValue)) Kind = T.Int8;
            }
            else if (r[i] is decimal d)
            {
                int digits = decimal.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).TrimStart('0').Length;
                P = (byte)Math.Min(38, Math.Max(P, digits + S));
            }
        }
    }
}

static class Engine
{
    public static string Dir;
    public static readonly ConcurrentDictionary<string, Db> Dbs = new(StringComparer.OrdinalIgnoreCase);
    static readonly object RegLock = new();
    static int nextId = 5;

    public static void Init(string dir)
    {
        Dir = Path.GetFullPath(dir);
        Directory.CreateDirectory(Dir);
        foreach (var f in Directory.GetFiles(Dir, "*.db").OrderBy(f => f, StringComparer.Ordinal)) Add(Path.GetFileNameWithoutExtension(f));
        // Only master is created here. SQL Server always has tempdb, model and msdb as well, so
        // USE cannot find those names and sys_databases does not list them.
        if (Find("master") == null) _ = Add("master").H;
    }

    static Db Add(string name) => Dbs[name] = new Db
    {
        Name = name, File = Path.Combine(Dir, name + ".db"),
        Id = name.Equals("master", StringComparison.OrdinalIgnoreCase) ? 1 : Interlocked.Increment(ref nextId)
    };

    public static Db Find(string name) => Dbs.TryGetValue(name, out var d) ? d : null;

    public static void CloseAll()
    {
        foreach (var d in Dbs.Values) lock (d.Lock) d.Close();
    }

    /// <summary>Runs a batch: its statements in order; an error ends the batch unless it is one that SQL Server goes on after.</summary>
    public static void Batch(Session s, string text, Out o)
    {
        List<List<Tok>> stmts;
        try
        {
            stmts = Sql.Split(Sql.Lex(text));
            foreach (var st in stmts) Sql.Tree(st);
        }
        catch (SqlErr e) { o.Error(e); return; }
        s.Scope = null;
        foreach (var st in stmts)
        {
            SqlErr err;
            try { Exec(s, st, o); continue; }
            catch (SqlErr e) { err = e; }
            catch (Exception e) when (e is not IOException) { err = new SqlErr(50000, e.Message); }
            o.Error(err);
            string sql = string.Join(" ", st);
            Console.Error.WriteLine($"SqlServer: error {err.Number} in {s.DbName}: {err.Message} <- {(sql.Length > 300 ? sql[..300] + "…" : sql)}");
            if (!err.Go) return;
        }
    }

    static string W(List<Node> n, int i) => i < n.Count && n[i].T?.K == K.Id ? n[i].T.S.ToUpperInvariant() : "";

    static SqlErr Unsupported(List<Node> n) =>
        new(102, $"Incorrect syntax near '{n[0].T?.S}'. (The SQL Server stand-in does not run this statement.)");

    static void Exec(Session s, List<Tok> st, Out o)
    {
        var n = Sql.Tree(st);
        switch (W(n, 0))
        {
            case "SELECT": Run(s, n, o, false); break;
            case "INSERT": Insert(s, n, o); break;
            case "UPDATE": Run(s, n, o, false); break;
            case "DELETE":
                if (!n[1].Is("FROM")) n.Insert(1, new Node { Raw = "FROM" });
                Run(s, n, o, false);
                break;
            case "TRUNCATE": Truncate(s, n, o); break;
            case "CREATE":
                switch (W(n, 1))
                {
                    case "TABLE": CreateTable(s, n, o); break;
                    case "VIEW": CreateView(s, n, o); break;
                    case "DATABASE": CreateDb(s, n, o); break;
                    case "INDEX": case "UNIQUE": case "CLUSTERED": case "NONCLUSTERED": CreateIndex(s, n, o); break;
                    default: throw Unsupported(n);
                }
                break;
            case "DROP":
                if (W(n, 1) == "DATABASE") DropDb(s, n, o); else DropObject(s, n, o);
                break;
            case "ALTER":
                if (W(n, 1) == "DATABASE") AlterDb(n, o);
                else if (W(n, 1) == "TABLE") AlterTable(s, n, o);
                else throw Unsupported(n);
                break;
            case "USE": Use(s, n, o); break;
            case "SET": Set(s, n, o); break;
            case "RESTORE": Restore(s, n, o); break;
            // No transaction is opened, committed or rolled back here, and PRINT sends no message,
            // unlike SQL Server; each statement takes effect as soon as it runs.
            case "GO": case "PRINT": case "BEGIN": case "COMMIT": case "ROLLBACK": o.Done(null); break;
            default: throw Unsupported(n);
        }
    }

    /// <summary>Reads [db.][schema.]name from i on; returns the last part.</summary>
    static string ObjName(List<Node> n, ref int i)
    {
        if (i >= n.Count || n[i].T == null || n[i].T.K is not (K.Id or K.QId)) throw new SqlErr(102, "Incorrect syntax: object name expected.");
        string name = n[i++].T.S;
        while (i + 1 < n.Count && n[i].IsOp(".") && n[i + 1].T?.K is K.Id or K.QId) { name = n[i + 1].T.S; i += 2; }
        return name;
    }

    static Dictionary<string, object> P(string name, object v) => new() { [name] = v };

    /// <summary>Translates and runs a SELECT / INSERT / UPDATE / DELETE; a result set or a row count goes to o.</summary>
    static void Run(Session s, List<Node> n, Out o, bool identity)
    {
        var tr = new Tr();
        string sql = tr.Seq(n);
        var d = s.Db();
        Result r; int ch;
        lock (d.Lock)
        {
            Session.Current = s;
            if (sql.Contains("temp.info_tables"))
                d.Run("CREATE TEMP TABLE IF NOT EXISTS info_tables(TABLE_CATALOG nvarchar(128) COLLATE CI, TABLE_SCHEMA nvarchar(128) COLLATE CI, "
                    + "TABLE_NAME nvarchar(128) COLLATE CI, TABLE_TYPE varchar(10) COLLATE CI); DELETE FROM temp.info_tables; "
                    + "INSERT INTO temp.info_tables SELECT @db, 'dbo', name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END "
                    + "FROM main.sqlite_master WHERE type IN ('table', 'view') AND substr(name, 1, 7) <> 'sqlite_'", P("@db", d.Name));
            if (sql.Contains("temp.sys_databases"))
            {
                d.Run("CREATE TEMP TABLE IF NOT EXISTS sys_databases(name nvarchar(128) COLLATE CI, database_id int); DELETE FROM temp.sys_databases");
                foreach (var x in Dbs.Values.OrderBy(x => x.Id))
                    d.Run("INSERT INTO temp.sys_databases VALUES (@n, @i)", new() { ["@n"] = x.Name, ["@i"] = (long)x.Id });
            }
            (r, ch) = d.Run(sql, s.Params);
            if (identity && ch > 0) s.Scope = s.LastIdentity = raw.sqlite3_last_insert_rowid(d.H);
        }
        if (r == null) { o.Done(s.NoCount ? null : ch); return; }
        var cols = new List<Col>();
        for (int i = 0; i < r.Names.Length; i++)
        {
            string type = r.Decl[i] ?? (tr.Hints.TryGetValue(r.Names[i], out var h) ? h : null);
            var c = type != null ? Col.Of(type) : Col.Infer(r.Rows, i);
            c.Name = r.Names[i].StartsWith("__e", StringComparison.Ordinal) ? "" : r.Names[i];
            foreach (var row in r.Rows) row[i] = c.Conv(row[i]);
            c.Fit(r.Rows, i);
            cols.Add(c);
        }
        o.Result(cols, r.Rows);
    }

    /// <summary>The identity column of a table (INTEGER PRIMARY KEY AUTOINCREMENT here) and all its columns.</summary>
    static (string ident, List<string> cols) TableInfo(Db d, string t)
    {
        lock (d.Lock)
        {
            var sql = d.Rows("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", P("@t", t));
            var cols = d.Rows("SELECT name, type, pk FROM pragma_table_info(@t)", P("@t", t));
            bool auto = sql.Count > 0 && (sql[0][0] as string ?? "").Contains("AUTOINCREMENT");
            var id = cols.FirstOrDefault(c => auto && (long)c[2] > 0 && (string)c[1] == "INTEGER");
            return (id?[0] as string, cols.Select(c => (string)c[0]).ToList());
        }
    }

    static void Insert(Session s, List<Node> n, Out o)
    {
        int i = 1;
        if (i < n.Count && n[i].Is("INTO")) i++;
        string t = ObjName(n, ref i);
        var (ident, cols) = TableInfo(s.Db(), t);
        // With IDENTITY_INSERT on, this stub runs an insert into the identity table even without a
        // column list, which SQL Server rejects.
        if (ident != null && !s.IdentityInsert.Contains(t))
        {
            bool list = i < n.Count && n[i].Group;
            if (list && n[i].Kids.Exists(k => k.T != null && k.T.S.Equals(ident, StringComparison.OrdinalIgnoreCase)))
                throw new SqlErr(544, $"Cannot insert explicit value for identity column in table '{t}' when IDENTITY_INSERT is set to OFF.");
            if (!list && i < n.Count && (n[i].Is("VALUES") || n[i].Is("SELECT")))
            {
                var kids = new List<Node>();
                foreach (var c in cols.Where(c => c != ident))
                {
                    if (kids.Count > 0) kids.Add(new Node { T = new Tok { K = K.Op, S = "," } });
                    kids.Add(new Node { T = new Tok { K = K.QId, S = c } });
                }
                n.Insert(i, new Node { Kids = kids });
            }
        }
        Run(s, n, o, ident != null);
    }

    static void Truncate(Session s, List<Node> n, Out o)
    {
        int i = n.Count > 1 && n[1].Is("TABLE") ? 2 : 1;
        string t = ObjName(n, ref i);
        var d = s.Db();
        lock (d.Lock)
        {
            var type = d.Rows("SELECT type FROM sqlite_master WHERE name = @t COLLATE NOCASE", P("@t", t));
            if (type.Count == 0 || (string)type[0][0] != "table")
                throw new SqlErr(4701, $"Cannot find the object \"{t}\" because it does not exist or you do not have permissions.");
            d.Run("DELETE FROM " + Sql.Q(t));
            if (d.Rows("SELECT 1 FROM sqlite_master WHERE name = 'sqlite_sequence'").Count > 0)
                d.Run("DELETE FROM sqlite_sequence WHERE name = @t COLLATE NOCASE", P("@t", t));
        }
        o.Done(null);
    }

    static bool IsMod(Node x) => x.Is("IDENTITY") || x.Is("NOT") || x.Is("NULL") || x.Is("PRIMARY") || x.Is("UNIQUE")
        || x.Is("CONSTRAINT") || x.Is("DEFAULT") || x.Is("COLLATE") || x.Is("REFERENCES") || x.Is("CHECK") || x.Is("FOREIGN");

    /// <summary>A column definition as SQLite text; identity columns become INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
    static string ColDef(Tr tr, List<Node> d, out bool ident, out bool pk)
    {
        ident = pk = false;
        if (d.Count < 2 || d[0].T == null) throw new SqlErr(102, "Incorrect syntax in a column definition.");
        if (d[1].Is("AS"))   // computed column: a generated column of SQLite, typed nvarchar
        {
            if (d.Count < 3 || !d[2].Group) throw new SqlErr(102, "Incorrect syntax near 'AS'.");
            // The computed column is always typed nvarchar here, whereas SQL Server takes its type
            // from the expression.
            return Sql.Q(d[0].T.S) + " nvarchar COLLATE CI GENERATED ALWAYS AS (" + tr.Seq(d[2].Kids) + ") VIRTUAL";
        }
        string name = d[0].T.S, type = Sql.TypeText(d, 1), def = null, coll = null;
        bool notNull = false, uniq = false;
        int j = d.Count > 2 && d[2].Group ? 3 : 2;
        while (j < d.Count)
        {
            var x = d[j];
            if (x.Is("IDENTITY")) { ident = true; j += j + 1 < d.Count && d[j + 1].Group ? 2 : 1; }
            else if (x.Is("NOT") && j + 1 < d.Count && d[j + 1].Is("NULL")) { notNull = true; j += 2; }
            else if (x.Is("PRIMARY")) { pk = true; j += 2; }
            else if (x.Is("UNIQUE")) { uniq = true; j++; }
            else if (x.Is("CONSTRAINT")) j += 2;
            else if (x.Is("COLLATE") && j + 1 < d.Count)
            {
                string c = d[j + 1].T?.S ?? "";
                coll = c.Contains("_CS", StringComparison.OrdinalIgnoreCase) || c.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "BINARY" : "CI";
                j += 2;
            }
            else if (x.Is("DEFAULT"))
            {
                int e = j + 1;
                while (e < d.Count && !IsMod(d[e])) e++;
                if (e > j + 1) def = tr.Seq(d.GetRange(j + 1, e - j - 1));
                j = e;
            }
            else if (x.Is("REFERENCES") || x.Is("CHECK") || x.Is("FOREIGN")) { j++; while (j < d.Count && !IsMod(d[j])) j++; }
            else j++;
        }
        // The IDENTITY seed and increment are skipped above, so values start at 1 and go up by 1
        // whatever was declared, and the column always becomes the primary key; SQL Server keeps
        // the given seed and increment and does not make an identity column a key. REFERENCES,
        // CHECK and FOREIGN clauses are also skipped above, so these constraints are not enforced
        // as they are in SQL Server.
        if (ident) return Sql.Q(name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
        coll ??= Sql.IsText(Sql.TypeParts(type).b) ? "CI" : null;
        return Sql.Q(name) + " " + Sql.Decl(type) + (notNull ? " NOT NULL" : "") + (def != null ? " DEFAULT (" + def + ")" : "")
            + (coll != null ? " COLLATE " + coll : "") + (uniq ? " UNIQUE" : "");
    }

    static void CreateTable(Session s, List<Node> n, Out o)
    {
        int i = 2;
        string t = ObjName(n, ref i);
        if (i >= n.Count || !n[i].Group) throw new SqlErr(102, $"Incorrect syntax near '{t}'.");
        var tr = new Tr();
        var cols = new List<(string text, bool pk, string name)>();
        var cons = new List<(bool pk, List<string> cols)>();
        string ident = null;
        foreach (var d in Sql.SplitComma(n[i].Kids))
        {
            if (d.Count == 0) continue;
            int k = d[0].Is("CONSTRAINT") ? 2 : 0;
            if (k < d.Count && (d[k].Is("PRIMARY") || d[k].Is("UNIQUE")))
            {
                var g = d.Skip(k).FirstOrDefault(x => x.Group) ?? throw new SqlErr(102, "Incorrect syntax near 'KEY'.");
                cons.Add((d[k].Is("PRIMARY"), Sql.SplitComma(g.Kids).Select(c => c[0].T.S).ToList()));
            }
            else if (k < d.Count && (d[k].Is("FOREIGN") || d[k].Is("CHECK") || d[k].Is("INDEX"))) { }
            else
            {
                string text = ColDef(tr, d, out bool id, out bool pk);
                if (id) ident = d[0].T.S;
                cols.Add((text, pk, d[0].T.S));
            }
        }
        // Table-level FOREIGN KEY, CHECK and INDEX items were passed over in the loop above, so
        // this table gets none of them, unlike the same statement in SQL Server.
        var parts = cols.Select(c => c.text + (c.pk && c.name != ident ? ident == null ? " PRIMARY KEY" : " UNIQUE" : "")).ToList();
        foreach (var (pk, cs) in cons)
        {
            if (pk && ident != null && cs.Count == 1 && cs[0].Equals(ident, StringComparison.OrdinalIgnoreCase)) continue;
            parts.Add((pk && ident == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cs.Select(Sql.Q)) + ")");
        }
        Locked(s, $"CREATE TABLE {Sql.Q(t)} ({string.Join(", ", parts)})");
        o.Done(null);
    }

    static void Locked(Session s, string sql)
    {
        var d = s.Db();
        lock (d.Lock) d.Run(sql);
    }

    static void CreateView(Session s, List<Node> n, Out o)
    {
        int i = 2;
        string v = ObjName(n, ref i);
        string cols = i < n.Count && n[i].Group ? " (" + string.Join(", ", Sql.SplitComma(n[i].Kids).Select(c => Sql.Q(c[0].T.S))) + ")" : "";
        int a = n.FindIndex(i, x => x.Is("AS"));
        if (a < 0) throw new SqlErr(102, $"Incorrect syntax near '{v}'.");
        Locked(s, $"CREATE VIEW {Sql.Q(v)}{cols} AS {new Tr().Seq(n.GetRange(a + 1, n.Count - a - 1))}");
        o.Done(null);
    }

    static void CreateIndex(Session s, List<Node> n, Out o)
    {
        int i = 1;
        bool uniq = false;
        while (i < n.Count && !n[i].Is("INDEX")) uniq |= n[i++].Is("UNIQUE");
        i++;
        string ix = ObjName(n, ref i);
        if (i >= n.Count || !n[i].Is("ON")) throw new SqlErr(102, $"Incorrect syntax near '{ix}'.");
        i++;
        string t = ObjName(n, ref i);
        if (i >= n.Count || !n[i].Group) throw new SqlErr(102, $"Incorrect syntax near '{t}'.");
        var cs = Sql.SplitComma(n[i].Kids).Select(c => Sql.Q(c[0].T.S));
        // The index is named table_index because SQLite index names must be unique across the
        // whole database, while SQL Server's only need to be unique within their table. CLUSTERED
        // and NONCLUSTERED have no effect here.
        Locked(s, $"CREATE {(uniq ? "UNIQUE " : "")}INDEX {Sql.Q(t + "_" + ix)} ON {Sql.Q(t)} ({string.Join(", ", cs)})");
        o.Done(null);
    }

    static void DropObject(Session s, List<Node> n, Out o)
    {
        string kind = W(n, 1);
        if (kind is not ("TABLE" or "VIEW" or "INDEX")) throw Unsupported(n);
        int i = 2;
        bool ifx = i + 1 < n.Count && n[i].Is("IF") && n[i + 1].Is("EXISTS");
        if (ifx) i += 2;
        foreach (var item in Sql.SplitComma(n.GetRange(i, n.Count - i)))
        {
            int k = 0;
            string name = ObjName(item, ref k);
            if (kind == "INDEX")
            {
                if (k + 1 < item.Count && item[k].Is("ON")) { k++; name = ObjName(item, ref k) + "_" + name; }
                else if (item.Count >= 3) name = item[^3].T.S + "_" + name;
            }
            var d = s.Db();
            lock (d.Lock)
            {
                try { d.Run($"DROP {kind} {(ifx ? "IF EXISTS " : "")}{Sql.Q(name)}"); }
                catch (SqlErr e) when (e.Number is 208 or 50000)
                {
                    throw new SqlErr(3701, $"Cannot drop the {kind.ToLowerInvariant()} '{name}', because it does not exist or you do not have permission.");
                }
            }
        }
        o.Done(null);
    }

    static void AlterTable(Session s, List<Node> n, Out o)
    {
        int i = 2;
        string t = ObjName(n, ref i);
        if (W(n, i) == "ADD" && !n[i + 1].Is("CONSTRAINT") && !n[i + 1].Is("PRIMARY") && !n[i + 1].Is("FOREIGN") && !n[i + 1].Is("CHECK"))
            foreach (var d in Sql.SplitComma(n.GetRange(i + 1, n.Count - i - 1)))
                Locked(s, $"ALTER TABLE {Sql.Q(t)} ADD COLUMN {ColDef(new Tr(), d, out _, out _)}");
        else if (W(n, i) == "DROP" && W(n, i + 1) == "COLUMN")
            foreach (var d in Sql.SplitComma(n.GetRange(i + 2, n.Count - i - 2)))
                Locked(s, $"ALTER TABLE {Sql.Q(t)} DROP COLUMN {Sql.Q(d[0].T.S)}");
        o.Done(null);   // constraints, ALTER COLUMN, CHECK/NOCHECK: nothing to do here
    }

    static string DbName(List<Node> n, int i) =>
        i < n.Count && n[i].T?.K is K.Id or K.QId ? n[i].T.S : throw new SqlErr(102, "Incorrect syntax: database name expected.");

    static void CreateDb(Session s, List<Node> n, Out o)
    {
        string name = DbName(n, 2);
        lock (RegLock)
        {
            if (Find(name) != null) throw new SqlErr(1801, $"Database '{name}' already exists. Choose a different database name.", go: true);
            _ = Add(name).H;
        }
        o.Done(null);
    }

    static void Remove(Db d)
    {
        lock (d.Lock)
        {
            d.Close();
            File.Delete(d.File);
            Dbs.TryRemove(d.Name, out _);
        }
    }

    static void DropDb(Session s, List<Node> n, Out o)
    {
        int i = 2;
        bool ifx = i + 1 < n.Count && n[i].Is("IF") && n[i + 1].Is("EXISTS");
        if (ifx) i += 2;
        foreach (var item in Sql.SplitComma(n.GetRange(i, n.Count - i)))
        {
            string name = DbName(item, 0);
            lock (RegLock)
            {
                var d = Find(name);
                if (name.ToLowerInvariant() is "master" or "tempdb" or "model" or "msdb")
                    throw new SqlErr(3708, $"Cannot drop the database '{name}' because it is a system database.", go: true);
                if (d == null)
                {
                    if (ifx) continue;
                    throw new SqlErr(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.", go: true);
                }
                // Only this session's own current database counts as in use here; SQL Server also
                // refuses while any other connection is using it.
                if (d.Name.Equals(s.DbName, StringComparison.OrdinalIgnoreCase))
                    throw new SqlErr(3702, $"Cannot drop database \"{d.Name}\" because it is currently in use.", go: true);
                Remove(d);
            }
        }
        o.Done(null);
    }

    static void AlterDb(List<Node> n, Out o)
    {
        string name = DbName(n, 2);
        if (Find(name) == null && !name.Equals("CURRENT", StringComparison.OrdinalIgnoreCase))
            throw new SqlErr(5011, $"User does not have permission to alter database '{name}', the database does not exist, or the database is not in a state that allows access checks.", 14, true);
        // This only checks that the database exists. The options the statement sets are not
        // applied, as SQL Server would apply them.
        o.Done(null);
    }

    static void Use(Session s, List<Node> n, Out o)
    {
        string name = DbName(n, 1);
        var d = Find(name) ?? throw new SqlErr(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        string old = s.DbName;
        s.DbName = d.Name;
        o.EnvDb(d.Name, old);
        o.Done(null);
    }

    static void Set(Session s, List<Node> n, Out o)
    {
        if (W(n, 1) == "IDENTITY_INSERT")
        {
            int i = 2;
            string t = ObjName(n, ref i);
            // In this stub any number of tables can have IDENTITY_INSERT on at once, and there is
            // no check that the table exists or has an identity column. SQL Server allows it for
            // one table per session and raises an error in those cases.
            if (W(n, i) == "ON") s.IdentityInsert.Add(t); else s.IdentityInsert.Remove(t);
        }
        else if (W(n, 1) == "NOCOUNT") s.NoCount = W(n, 2) == "ON";
        // Any other SET option is accepted here and has no effect, unlike SQL Server, which
        // applies it.
        o.Done(null);
    }

    /// <summary>RESTORE DATABASE x FROM DISK = 'file': the "backup" is a T-SQL script; x is made afresh and the script run in it.</summary>
    static void Restore(Session s, List<Node> n, Out o)
    {
        if (W(n, 1) != "DATABASE") throw Unsupported(n);
        string name = DbName(n, 2);
        int k = n.FindIndex(x => x.Is("DISK"));
        string path = k > 0 && k + 2 < n.Count && n[k + 2].T?.K == K.Str ? n[k + 2].T.S : throw new SqlErr(102, "Incorrect syntax near 'RESTORE'.");
        string file = new[] { path, path.Replace('\\', '/') }.FirstOrDefault(File.Exists)
            ?? throw new SqlErr(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).", go: true);
        string script = File.ReadAllText(file);
        lock (RegLock)
        {
            if (Find(name) is Db old) Remove(old);
            _ = Add(name).H;
        }
        var rs = new Session(null) { DbName = name, LoginDb = name };
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*(?:--[^\n]*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            var sink = new Out(false);
            Batch(rs, batch, sink);
            var e = sink.Errors.FirstOrDefault(x => x.Number != 1801);
            if (e != null) throw new SqlErr(3013, $"RESTORE DATABASE is terminating abnormally. {e.Message}", go: true);
        }
        o.Done(null);
    }
}
