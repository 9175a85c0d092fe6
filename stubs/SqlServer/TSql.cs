// T-SQL → SQLite: tokenizer, statement splitter and rewriter of the SQL Server stand-in,
// plus the SQL Server functions, collation and LIKE it registers in every SQLite connection.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

enum K { Id, QId, Num, Str, Par, Op }

sealed class Tok
{
    public K K; public string S;
    public bool Is(string w) => K == K.Id && S.Equals(w, StringComparison.OrdinalIgnoreCase);
    public bool Op(string o) => K == K.Op && S == o;
    public bool Name => K == K.QId || K == K.Id && !Sql.Keywords.Contains(S);
    public override string ToString() => K == K.Str ? "'" + S + "'" : K == K.QId ? "[" + S + "]" : S;
}

/// <summary>A token, a parenthesised group (Kids), a CASE…END (Kids, Case) or rewritten text (Raw).</summary>
sealed class Node
{
    public Tok T; public List<Node> Kids; public bool Case; public string Raw; public string Type;
    public bool Is(string w) => T != null && T.Is(w);
    public bool IsOp(string o) => T != null && T.Op(o);
    public bool Group => Kids != null && !Case;
    public bool Name => T != null && T.Name;
    public bool OpTok => T != null && T.K == K.Op;
}

/// <summary>An error as SQL Server reports it; Go = the batch goes on after it.</summary>
sealed class SqlErr : Exception
{
    [ThreadStatic] public static SqlErr Last;   // the latest one made: an error thrown inside a SQLite function
    public int Number; public byte Class; public bool Go;
    public SqlErr(int number, string msg, byte cls = 16, bool go = false) : base(msg) { Number = number; Class = cls; Go = go; Last = this; }
}

static class Sql
{
    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "FROM", "WHERE", "GROUP", "BY", "ORDER", "HAVING", "AND", "OR", "NOT", "BETWEEN", "IN", "LIKE", "IS",
        "ESCAPE", "WHEN", "THEN", "ELSE", "END", "AS", "ON", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL",
        "SET", "VALUES", "INTO", "UNION", "ALL", "DISTINCT", "ASC", "DESC", "INSERT", "UPDATE", "DELETE", "EXISTS", "TOP",
        "WITH", "UNIQUE", "PRIMARY", "KEY", "DEFAULT", "TABLE", "VIEW", "INDEX", "CREATE", "DROP", "ALTER", "EXCEPT",
        "INTERSECT", "PERCENT", "NULL", "CASE", "OPTION", "FOR" };
    // words SQLite reserves but T-SQL does not: quoted when used as names
    static readonly HashSet<string> Risky = new(StringComparer.OrdinalIgnoreCase) {
        "LIMIT", "OFFSET", "GLOB", "REGEXP", "MATCH", "NOTNULL", "ISNULL", "AUTOINCREMENT", "ABORT", "RAISE", "TEMP", "PRAGMA" };
    public static bool RiskyName(string s) => Risky.Contains(s);
    public static string MapFunc(string n) => Funcs.TryGetValue(n, out var f) ? f : null;
    /// <summary>
    /// DATALENGTH maps to the same trimmed character count as LEN, unlike SQL Server, which counts
    /// bytes and keeps trailing spaces. SYSDATETIME gives the same millisecond text as GETDATE,
    /// unlike SQL Server, whose SYSDATETIME returns datetime2 with 100 ns precision.
    /// </summary>
    static readonly Dictionary<string, string> Funcs = new(StringComparer.OrdinalIgnoreCase) {
        ["isnull"] = "ifnull", ["len"] = "t_len", ["charindex"] = "t_charindex", ["substring"] = "t_substring",
        ["reverse"] = "t_reverse", ["left"] = "t_left", ["right"] = "t_right", ["replace"] = "t_replace",
        ["upper"] = "t_upper", ["lower"] = "t_lower", ["getdate"] = "t_getdate", ["sysdatetime"] = "t_getdate",
        ["scope_identity"] = "t_scope", ["nchar"] = "char", ["newid"] = "t_newid", ["count_big"] = "count", ["datalength"] = "t_len" };
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "TRUNCATE", "USE", "SET", "RESTORE", "BACKUP",
        "EXEC", "EXECUTE", "DECLARE", "PRINT", "BEGIN", "COMMIT", "ROLLBACK", "IF", "GO" };
    static readonly HashSet<string> PrevKeep = new(StringComparer.OrdinalIgnoreCase) {
        "ON", "OF", "FOR", "WITH", "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "TABLE", "VIEW", "DATABASE", "INDEX" };

    #region Tokens and statements

    public static List<Tok> Lex(string s)
    {
        var l = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2; continue;
            }
            int st = i;
            if (c == '\'' || (c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
            {
                bool nl = c != '\''; i += nl ? 2 : 1;
                var sb = new StringBuilder();
                while (true)
                {
                    if (i >= n) throw new SqlErr(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                l.Add(new Tok { K = K.Str, S = sb.ToString() });
            }
            else if (c == '[' || c == '"')
            {
                char q = c == '[' ? ']' : '"'; i++;
                var sb = new StringBuilder();
                while (true)
                {
                    if (i >= n) throw new SqlErr(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == q) { if (i + 1 < n && s[i + 1] == q) { sb.Append(q); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                l.Add(new Tok { K = K.QId, S = sb.ToString() });
            }
            else if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))
            {
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || (s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2])))
                    {
                        i += 2; while (i < n && char.IsDigit(s[i])) i++;
                    }
                }
                l.Add(new Tok { K = K.Num, S = s[st..i] });
            }
            else if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                l.Add(new Tok { K = c == '@' ? K.Par : K.Id, S = s[st..i] });
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                bool t = two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=";
                i += t ? 2 : 1;
                l.Add(new Tok { K = K.Op, S = s[st..i] });
            }
        }
        return l;
    }

    /// <summary>Splits a batch at ';' and where a new statement starts without one ("update … update …").</summary>
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (depth == 0 && k.Op(";")) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); continue; }
            if (depth == 0 && cur.Count > 0 && Starts(cur, k, t[i - 1])) { res.Add(cur); cur = new List<Tok>(); }
            if (k.Op("(")) depth++;
            else if (k.Op(")") && --depth < 0) throw new SqlErr(102, "Incorrect syntax near ')'.");
            cur.Add(k);
        }
        if (cur.Count > 0) res.Add(cur);
        return res;
    }

    static bool Starts(List<Tok> cur, Tok k, Tok prev)
    {
        if (k.K != K.Id || !Starters.Contains(k.S)) return false;
        if (prev.Op(",") || prev.K == K.Id && PrevKeep.Contains(prev.S)) return false;
        bool has(string w) => cur.Exists(c => c.Is(w));
        var f = cur[0];
        switch (k.S.ToUpperInvariant())
        {
            case "SELECT": return !(f.Is("INSERT") && !has("VALUES") && !has("SELECT"));
            case "SET": return !((f.Is("UPDATE") || f.Is("ALTER")) && !has("SET"));
            case "DROP": case "ALTER": return !f.Is("ALTER");
            default: return true;
        }
    }

    public static List<Node> Tree(List<Tok> t)
    {
        int i = 0;
        return Tree(t, ref i, null);
    }

    static List<Node> Tree(List<Tok> t, ref int i, string end)
    {
        var l = new List<Node>();
        while (i < t.Count)
        {
            var k = t[i++];
            if (k.Op("(")) l.Add(new Node { Kids = Tree(t, ref i, ")") });
            else if (k.Op(")")) { if (end == ")") return l; throw new SqlErr(102, "Incorrect syntax near ')'."); }
            else if (k.Is("CASE")) l.Add(new Node { Kids = Tree(t, ref i, "END"), Case = true });
            else if (k.Is("END") && end == "END") return l;
            else l.Add(new Node { T = k });
        }
        if (end != null) throw new SqlErr(102, "Incorrect syntax near the end of the statement (missing " + end + ").");
        return l;
    }

    public static List<List<Node>> SplitComma(List<Node> s)
    {
        var r = new List<List<Node>> { new() };
        foreach (var n in s) if (n.IsOp(",")) r.Add(new()); else r[^1].Add(n);
        return r;
    }

    #endregion

    #region Literals, names and types

    public const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly Regex DateRx = new(@"^(\d{4})[-./](\d{1,2})[-./](\d{1,2})(?:[ T](\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?)?$", RegexOptions.Compiled);

    /// <summary>A yyyy-first date text as a DateTime, else null.</summary>
    public static DateTime? ParseDate(string v)
    {
        var m = DateRx.Match(v.Trim());
        if (!m.Success) return DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;
        int g(int x) => m.Groups[x].Success ? int.Parse(m.Groups[x].Value) : 0;
        try
        {
            var r = new DateTime(g(1), g(2), g(3), g(4), g(5), g(6));
            return m.Groups[7].Success ? r.AddTicks(long.Parse(m.Groups[7].Value.PadRight(7, '0'))) : r;
        }
        catch (ArgumentException) { return null; }
    }

    /// <summary>A string literal: one that reads as a date (the formats the program writes) becomes the stored date
    /// form; others compare case-insensitively like the database's default collation.</summary>
    public static string Lit(string v)
    {
        // A literal that reads as a date is rewritten to the stored date form wherever it appears.
        // For example, SELECT '2020-1-2' gives '2020-01-02 00:00:00.000', unlike SQL Server, which
        // returns the text as written.
        if (v.Length >= 8 && char.IsDigit(v[0]) && DateRx.IsMatch(v) && ParseDate(v) is DateTime d)
            return "'" + d.ToString(DateFmt, CultureInfo.InvariantCulture) + "'";
        return "'" + v.Replace("'", "''") + "' COLLATE CI";
    }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    /// <summary>A type written as nodes (name and optional (args)) as text: "decimal(18,2)".</summary>
    public static string TypeText(List<Node> t, int i = 0)
    {
        if (i >= t.Count || t[i].T == null) throw new SqlErr(102, "Incorrect syntax: type name expected.");
        string s = t[i].T.S.ToLowerInvariant();
        if (i + 1 < t.Count && t[i + 1].Group) s += "(" + string.Join(",", t[i + 1].Kids.Where(k => !k.IsOp(",")).Select(k => k.T?.S.ToLowerInvariant())) + ")";
        return s;
    }

    public static (string b, int[] a) TypeParts(string type)
    {
        int p = type.IndexOf('(');
        string b = (p < 0 ? type : type[..p]).Trim().Split(' ')[0].ToLowerInvariant();
        var a = p < 0 ? [] : type[(p + 1)..].TrimEnd(')').Split(',').Select(x => int.TryParse(x.Trim(), out var v) ? v : -1).ToArray();
        return (b, a);
    }

    public static bool IsText(string b) => b is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" or "uniqueidentifier";

    /// <summary>The SQLite column type for a T-SQL type: keeps the T-SQL name first (read back from decltype) and picks the affinity.</summary>
    public static string Decl(string type)
    {
        // decimal, numeric, money and smallmoney columns get REAL affinity, so their values are
        // held as doubles, unlike SQL Server, which stores exact decimals.
        var (b, a) = TypeParts(type);
        string args = a.Length > 0 && a.All(x => x >= 0) ? "(" + string.Join(",", a) + ")" : "";
        return b switch
        {
            "decimal" or "numeric" or "dec" => b + " real(" + (a.Length > 0 && a[0] > 0 ? a[0] : 18) + "," + (a.Length > 1 ? a[1] : 0) + ")",
            "money" => "money real(19,4)",
            "smallmoney" => "smallmoney real(10,4)",
            "uniqueidentifier" => "uniqueidentifier text",
            "varbinary" or "binary" or "image" or "rowversion" or "timestamp" => b + " blob",
            _ when IsText(b) => b + args,
            _ => b
        };
    }

    #endregion

    #region Functions registered in SQLite

    static bool Nul(object o) => o == null || o is DBNull;
    static string Str(object o) => o switch
    {
        null or DBNull => null,
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        byte[] b => Encoding.UTF8.GetString(b),
        _ => Convert.ToString(o, CultureInfo.InvariantCulture)
    };
    static long Int(object o) => o is string s ? (long)double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToInt64(o, CultureInfo.InvariantCulture);

    /// <summary>Case folding of the _CI_ comparisons: upper case, with dotted and dotless I alike.</summary>
    public static string Fold(string s)
    {
        var c = s.ToCharArray();
        for (int i = 0; i < c.Length; i++) { c[i] = char.ToUpperInvariant(c[i]); if (c[i] == 'İ' || c[i] == 'ı') c[i] = 'I'; }
        return new string(c);
    }

    public static int CompareCi(string a, string b) => string.CompareOrdinal(Fold(a.TrimEnd(' ')), Fold(b.TrimEnd(' ')));

    static readonly ConcurrentDictionary<string, Regex> LikeCache = new();

    static object Like(object pat, object val, object esc)
    {
        if (Nul(pat) || Nul(val)) return null;
        string p = Fold(Str(pat)), e = Nul(esc) ? null : Str(esc);
        var rx = LikeCache.GetOrAdd(p + "\0" + e, _ =>
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (e != null && e.Length == 1 && c == e[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                else if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[' && p.IndexOf(']', i + 1) is int j && j > i + 1)
                {
                    string cls = p.Substring(i + 1, j - i - 1);
                    bool neg = cls[0] == '^';
                    sb.Append('[').Append(neg ? "^" : "").Append((neg ? cls[1..] : cls).Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = j;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(sb.Append('$').ToString(), RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
        return rx.IsMatch(Fold(Str(val))) ? 1L : 0L;
    }

    /// <summary>T-SQL '+': numbers add, strings concatenate, NULL gives NULL.</summary>
    static object Add(object a, object b)
    {
        if (Nul(a) || Nul(b)) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string || b is string)
        {
            string s = a as string ?? (string)b;
            // A string that does not read as a number is joined to the other operand, so 'abc' + 1
            // gives 'abc1'. SQL Server instead raises conversion error 245, because int takes
            // precedence over varchar.
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) return Str(a) + Str(b);
            a = Num(a); b = Num(b);
        }
        if (a is long x && b is long y) return x + y;
        return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
    }

    static object Num(object o) => o is string s ? (long.TryParse(s, out var l) ? l : (object)double.Parse(s, CultureInfo.InvariantCulture)) : o;

    static object Substring(object s, object st, object ln)
    {
        if (Nul(s) || Nul(st) || Nul(ln)) return null;
        string v = Str(s);
        long a = Int(st), e = a + Int(ln);          // characters at positions a .. e-1 (1-based)
        if (e < a) throw new SqlErr(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
        a = Math.Max(a, 1); e = Math.Min(e, v.Length + 1);
        return e <= a ? "" : v.Substring((int)a - 1, (int)(e - a));
    }

    static object Replace(object s, object f, object r)
    {
        if (Nul(s) || Nul(f) || Nul(r)) return null;
        string v = Str(s), find = Str(f), fv = Fold(v), ff = Fold(find);
        if (find.Length == 0) return v;
        var sb = new StringBuilder();
        int i = 0, j;
        while ((j = fv.IndexOf(ff, i, StringComparison.Ordinal)) >= 0) { sb.Append(v, i, j - i).Append(Str(r)); i = j + ff.Length; }
        return sb.Append(v, i, v.Length - i).ToString();
    }

    static object CharIndex(object f, object s, object start)
    {
        if (Nul(f) || Nul(s)) return null;
        int st = Nul(start) ? 0 : (int)Math.Max(0, Int(start) - 1);
        string v = Fold(Str(s)), ff = Fold(Str(f));
        if (ff.Length == 0 || st >= v.Length) return 0L;
        return (long)v.IndexOf(ff, st, StringComparison.Ordinal) + 1;
    }

    static object Bit(object o) => Nul(o) ? null : o is string s ? (s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L
        : s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? 0L : double.Parse(s, CultureInfo.InvariantCulture) != 0 ? 1L : 0L)
        : Convert.ToDouble(o, CultureInfo.InvariantCulture) != 0 ? 1L : 0L;

    static object ToDate(object o, bool dateOnly)
    {
        if (Nul(o)) return null;
        var d = ParseDate(Str(o)) ?? throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.");
        return (dateOnly ? d.Date : d).ToString(DateFmt, CultureInfo.InvariantCulture);
    }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("CI", CompareCi);
        c.CreateFunction("like", (object p, object v) => Like(p, v, null));
        c.CreateFunction("like", (object p, object v, object e) => Like(p, v, e));
        c.CreateFunction("t_add", (object a, object b) => Add(a, b), true);
        c.CreateFunction("t_len", (object s) => Nul(s) ? null : (object)(long)Str(s).TrimEnd(' ').Length, true);
        c.CreateFunction("t_charindex", (object f, object s) => CharIndex(f, s, null), true);
        c.CreateFunction("t_charindex", (object f, object s, object st) => CharIndex(f, s, st), true);
        c.CreateFunction("t_substring", (object s, object a, object l) => Substring(s, a, l), true);
        c.CreateFunction("t_reverse", (object s) => Nul(s) ? null : new string(Str(s).Reverse().ToArray()), true);
        c.CreateFunction("t_left", (object s, object n) => Nul(s) || Nul(n) ? null : Substring(s, 1L, n), true);
        c.CreateFunction("t_right", (object s, object n) => Nul(s) || Nul(n) ? null : Str(s) is var v && Int(n) is var k && k < 0
            ? throw new SqlErr(536, "Invalid length parameter passed to the RIGHT function.") : v[(int)Math.Max(0, v.Length - k)..], true);
        c.CreateFunction("t_replace", (object s, object f, object r) => Replace(s, f, r), true);
        c.CreateFunction("t_upper", (object s) => Nul(s) ? null : Str(s).ToUpperInvariant().Replace('ı', 'I'), true);
        c.CreateFunction("t_lower", (object s) => Nul(s) ? null : Str(s).ToLowerInvariant(), true);
        c.CreateFunction("t_getdate", () => DateTime.Now.ToString(DateFmt, CultureInfo.InvariantCulture));
        c.CreateFunction("t_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("t_scope", () => Session.Current?.Scope);
        c.CreateFunction("t_ident", () => Session.Current?.LastIdentity);
        c.CreateFunction("t_bit", (object o) => Bit(o), true);
        c.CreateFunction("t_int", (object o) => o is string s ? long.TryParse(s.Trim(), out var l) ? l
            : throw new SqlErr(245, $"Conversion failed when converting the varchar value '{s}' to data type int.")
            : o is double d ? (long)Math.Truncate(d) : o, true);
        c.CreateFunction("t_date", (object o, long d) => ToDate(o, d != 0), true);
    }

    #endregion
}

/// <summary>Rewrites one statement's nodes as SQLite text; Hints collects the CAST types of named select items.</summary>
sealed class Tr
{
    public readonly Dictionary<string, string> Hints = new(StringComparer.OrdinalIgnoreCase);
    int gen;

    public string Seq(List<Node> s0)
    {
        var s = Prep(s0);
        var sb = new StringBuilder();
        string limit = null;
        int i = 0;
        while (i < s.Count)
        {
            if (s[i].Is("SELECT"))
            {
                sb.Append(" SELECT"); i++;
                while (i < s.Count && (s[i].Is("DISTINCT") || s[i].Is("ALL"))) sb.Append(' ').Append(s[i++].T.S);
                if (i + 1 < s.Count && s[i].Is("TOP"))
                {
                    limit = s[i + 1].Group ? Seq(s[i + 1].Kids) : s[i + 1].T.S;
                    i += 2;
                    // TOP n PERCENT drops the limit, so all rows come back, unlike SQL Server,
                    // which returns only that percentage of them.
                    if (i < s.Count && s[i].Is("PERCENT")) { limit = null; i++; }
                    // WITH TIES is skipped, so rows that tie with the last of the n are not added,
                    // unlike SQL Server, which adds them.
                    if (i + 1 < s.Count && s[i].Is("WITH") && s[i + 1].Is("TIES")) i += 2;
                    while (i < s.Count && (s[i].Is("DISTINCT") || s[i].Is("ALL"))) sb.Append(' ').Append(s[i++].T.S);
                }
                int e = i;
                while (e < s.Count && !(s[e].T != null && (s[e].T.K == K.Id && ListEndWord(s[e].T.S) || s[e].IsOp(";")))) e++;
                sb.Append(SelectList(s.GetRange(i, e - i)));
                i = e;
            }
            else
            {
                int e = i + 1;
                while (e < s.Count && !s[e].Is("SELECT")) e++;
                sb.Append(Expr(s.GetRange(i, e - i)));
                i = e;
            }
        }
        if (limit != null) sb.Append(" LIMIT ").Append(limit);
        return sb.ToString();
    }

    static bool ListEndWord(string w) => w.ToUpperInvariant() is "FROM" or "WHERE" or "GROUP" or "ORDER" or "HAVING" or "UNION" or "EXCEPT" or "INTERSECT" or "INTO" or "OPTION";

    /// <summary>Rewrites names and calls at one level: dbo. prefixes, system views, functions, CAST, COLLATE, NOLOCK.</summary>
    List<Node> Prep(List<Node> s)
    {
        var r = new List<Node>();
        for (int i = 0; i < s.Count; i++)
        {
            var n = s[i];
            bool dot = i + 2 < s.Count && s[i + 1].IsOp(".") && s[i + 2].Name;
            if (n.Name && dot && n.T.S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && !(r.Count > 0 && r[^1].IsOp("."))) { i++; continue; }
            if (n.Name && dot)
            {
                string q = (n.T.S + "." + s[i + 2].T.S).ToLowerInvariant();
                string sys = q == "sys.databases" ? "temp.sys_databases" : q == "information_schema.tables" ? "temp.info_tables" : null;
                if (sys != null) { r.Add(new Node { Raw = sys }); i += 2; continue; }
            }
            if (i + 1 < s.Count && s[i + 1].Group && s[i + 1].Kids.Count == 1 && s[i + 1].Kids[0].Is("NOLOCK"))
            {
                if (!n.Is("WITH")) r.Add(n);
                i++; continue;
            }
            if (n.T?.K == K.Id && i + 1 < s.Count && s[i + 1].Group && (!Sql.Keywords.Contains(n.T.S) || n.Is("LEFT") || n.Is("RIGHT")))
            {
                r.Add(Func(n.T.S, s[i + 1].Kids)); i++; continue;
            }
            if (n.Case)
            {
                var k = Prep(n.Kids);   // a CASE whose results are typed (CAST …) has that type
                int j = k.FindIndex(x => x.Type != null);
                while (j > 0 && !(k[j - 1].Is("THEN") || k[j - 1].Is("ELSE"))) j = k.FindIndex(j + 1, x => x.Type != null);
                r.Add(new Node { Raw = "CASE " + Seq(k) + " END", Type = j > 0 ? k[j].Type : null });
                continue;
            }
            if (n.Is("COLLATE") && i + 1 < s.Count)
            {
                string c = s[++i].T?.S ?? "";
                // Any collation whose name contains _CS or BIN compares in binary, and all others
                // compare with CI, which folds only case. An accent-insensitive collation
                // therefore still tells accents apart here, unlike SQL Server.
                r.Add(new Node { Raw = c.Contains("_CS", StringComparison.OrdinalIgnoreCase) || c.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "COLLATE BINARY" : "COLLATE CI" });
                continue;
            }
            r.Add(n);
        }
        return r;
    }

    Node Func(string name, List<Node> kids)
    {
        string ln = name.ToLowerInvariant();
        // TRY_CAST is handled as CAST, so a failed conversion raises an error, such as 245 from
        // t_int, instead of giving NULL as in SQL Server.
        if (ln == "cast" || ln == "try_cast")
        {
            int k = kids.FindLastIndex(x => x.Is("AS"));
            if (k < 0) throw new SqlErr(102, "Incorrect syntax near 'CAST'.");
            string type = Sql.TypeText(kids, k + 1);
            return new Node { Raw = Cast(Seq(kids.GetRange(0, k)), type), Type = type };
        }
        var args = Sql.SplitComma(kids);
        // TRY_CONVERT is handled as CONVERT, and any style argument after the expression is
        // ignored. SQL Server fails softly with NULL and formats dates and numbers by the style.
        if (ln == "convert" || ln == "try_convert")
        {
            string type = Sql.TypeText(args[0]);
            return new Node { Raw = Cast(Seq(args[1]), type), Type = type };
        }
        // The third ROUND argument is dropped, so ROUND always rounds, unlike SQL Server, where a
        // nonzero third argument truncates.
        if (ln == "round" && args.Count == 3) args.RemoveAt(2);
        string f = Sql.MapFunc(ln) ?? name;
        string rt = ln switch   // the result type SQL Server gives, for columns whose values are all NULL
        {
            "ltrim" or "rtrim" or "replace" or "substring" or "left" or "right" or "upper" or "lower" or "reverse" => "nvarchar",
            "len" or "charindex" or "count" or "datalength" => "int",
            "getdate" or "sysdatetime" => "datetime",
            _ => null
        };
        return new Node { Raw = f + "(" + (kids.Count == 0 ? "" : string.Join(", ", args.Select(Seq))) + ")", Type = rt };
    }

    /// <summary>
    /// For decimal and money the precision is not checked, so no arithmetic overflow error is
    /// raised as in SQL Server, and the result is a double. A uniqueidentifier cast only
    /// upper-cases the text, without SQL Server's check that it is a valid GUID.
    /// </summary>
    static string Cast(string e, string type)
    {
        var (b, a) = Sql.TypeParts(type);
        return b switch
        {
            "int" or "integer" or "bigint" or "smallint" or "tinyint" => $"t_int({e})",
            "bit" => $"t_bit({e})",
            "decimal" or "numeric" or "dec" => $"round(CAST({e} AS REAL), {(a.Length > 1 ? a[1] : 0)})",
            "money" or "smallmoney" => $"round(CAST({e} AS REAL), 4)",
            "float" or "real" => $"CAST({e} AS REAL)",
            "date" => $"t_date({e}, 1)",
            "datetime" or "datetime2" or "smalldatetime" => $"t_date({e}, 0)",
            "uniqueidentifier" => $"upper(CAST({e} AS TEXT))",
            _ when Sql.IsText(b) => a.Length > 0 && a[0] > 0 ? $"substr(CAST({e} AS TEXT), 1, {a[0]})" : $"CAST({e} AS TEXT)",
            _ => e
        };
    }

    string SelectList(List<Node> s)
    {
        var parts = new List<string>();
        foreach (var it in Sql.SplitComma(s))
        {
            int n = it.Count;
            if (n == 0) throw new SqlErr(102, "Incorrect syntax near ','.");
            string alias = null;
            var ex = it;
            if (n >= 3 && it[n - 2].Is("AS") && (it[n - 1].Name || it[n - 1].T?.K == K.Str)) { alias = it[n - 1].T.S; ex = it.GetRange(0, n - 2); }
            else if (n >= 2 && it[n - 1].Name && !it[n - 2].OpTok) { alias = it[n - 1].T.S; ex = it.GetRange(0, n - 1); }
            else if (n >= 3 && it[1].IsOp("=") && it[0].Name) { alias = it[0].T.S; ex = it.GetRange(2, n - 2); }
            bool star = ex[^1].IsOp("*");
            bool col = ex.Count % 2 == 1 && ex.Select((x, j) => j % 2 == 0 ? x.Name : x.IsOp(".")).All(b => b);
            if (alias == null && col) alias = ex[^1].T.S;
            // An expression with no name gets a generated one, "__e" plus a counter, unlike SQL
            // Server, which sends such a column with an empty name.
            if (alias == null && !star) alias = "__e" + gen++;
            if (alias != null && ex.Count == 1 && ex[0].Type != null) Hints[alias] = ex[0].Type;
            parts.Add(Expr(ex) + (alias == null ? "" : " AS " + Sql.Q(alias)));
        }
        return " " + string.Join(",", parts);
    }

    /// <summary>A run of nodes: '+' becomes t_add between the operators that bind less, '+=' becomes c = t_add(c, …).</summary>
    public string Expr(List<Node> s)
    {
        var sb = new StringBuilder();
        var chunk = new List<Node>();
        foreach (var n in s)
        {
            bool bound = n.T != null && (n.T.K == K.Op && (n.T.S is "," or "=" or "<>" or "!=" or "<" or ">" or "<=" or ">=" or "!<" or "!>" or ";")
                || n.T.K == K.Id && Sql.Keywords.Contains(n.T.S) && !n.Is("NULL"));
            if (!bound) { chunk.Add(n); continue; }
            Flush(chunk, sb);
            sb.Append(' ').Append(Emit(n));
        }
        Flush(chunk, sb);
        return sb.ToString();
    }

    void Flush(List<Node> c, StringBuilder sb)
    {
        if (c.Count == 0) return;
        int pe = c.FindIndex(n => n.IsOp("+=") || n.IsOp("-="));
        if (pe > 0)
        {
            string l = Plain(c.GetRange(0, pe)), r = Fold(c.GetRange(pe + 1, c.Count - pe - 1));
            sb.Append(' ').Append(l).Append(" = ").Append(c[pe].T.S == "+=" ? $"t_add({l}, {r})" : $"({l} - ({r}))");
        }
        else sb.Append(' ').Append(Fold(c));
        c.Clear();
    }

    string Fold(List<Node> c)
    {
        string acc = null, op = null;
        var term = new List<Node>();
        foreach (var n in c)
        {
            if ((n.IsOp("+") || n.IsOp("-")) && term.Count > 0 && !term[^1].OpTok)
            {
                string t = Plain(term);
                acc = acc == null ? t : op == "+" ? $"t_add({acc}, {t})" : $"({acc} - {t})";
                op = n.T.S; term.Clear();
            }
            else term.Add(n);
        }
        string last = Plain(term);
        return acc == null ? last : op == "+" ? $"t_add({acc}, {last})" : $"({acc} - {last})";
    }

    string Plain(List<Node> l)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < l.Count; i++)
        {
            if (i > 0 && !l[i].IsOp(".") && !l[i - 1].IsOp(".")) sb.Append(' ');
            sb.Append(Emit(l[i]));
        }
        return sb.ToString();
    }

    string Emit(Node n)
    {
        if (n.Raw != null) return n.Raw;
        if (n.Case) return "CASE " + Seq(n.Kids) + " END";
        if (n.Kids != null) return "(" + Seq(n.Kids) + ")";
        var t = n.T;
        return t.K switch
        {
            K.QId => Sql.Q(t.S),
            K.Str => Sql.Lit(t.S),
            K.Num => t.S.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "X'" + (t.S.Length % 2 == 1 ? "0" : "") + t.S[2..] + "'" : t.S,
            K.Par => t.S.StartsWith("@@") ? t.S.ToUpperInvariant() switch
            {
                "@@IDENTITY" => "t_ident()",
                "@@VERSION" => "'Microsoft SQL Server (stand-in)'",
                _ => throw new SqlErr(137, "Must declare the scalar variable \"" + t.S + "\".")
            } : "@" + t.S[1..].ToLowerInvariant(),
            K.Op => t.S == "!<" ? ">=" : t.S == "!>" ? "<=" : t.S,
            _ => Sql.RiskyName(t.S) ? Sql.Q(t.S) : t.S
        };
    }
}
