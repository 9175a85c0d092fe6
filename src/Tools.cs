using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using BTNetwork.Attributes;
using TalreTo.Entity;

namespace TalreTo
{
    /// <summary>
    /// Database access by the [Table] attribute of the entity classes, facts about this machine and
    /// the web calls to the setup server. The database calls open and close the connection they are
    /// given; all but Select report a failure in their result instead of throwing.
    /// </summary>
    public static class Tools
    {
        #region Veritabanı

        /// <summary>
        /// Runs a query into a DataTable. A failure is thrown, as SqlDataAdapter.Fill throws it.
        /// </summary>
        public static DataTable Select(SqlConnection con, string sql)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, con))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Runs a query and maps its rows onto T by column name. On failure Data is an empty list.
        /// </summary>
        public static Result<List<T>> Select<T>(SqlConnection con, string sql, SqlParameter[] parameters = null, CommandType commandType = CommandType.Text) where T : new()
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.CommandType = commandType;
                    if (parameters != null)
                    {
                        cmd.Parameters.AddRange(parameters);
                    }
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
                return new Result<List<T>>() { State = ResultState.Success, Data = dt.ToList<T>() };
            }
            catch (Exception x)
            {
                return new Result<List<T>>() { State = ResultState.Exception, Message = x.Message, Data = new List<T>() };
            }
        }

        /// <summary>
        /// Inserts the columns of T (not of the object's own type) and leaves the identity column out.
        /// The new identity is written back into the entity and returned in Data.
        /// </summary>
        public static Result Insert<T>(SqlConnection con, T entity)
        {
            try
            {
                TableAttribute tablo = Tablo(typeof(T));
                PropertyInfo kimlik = Kolonlar(typeof(T)).FirstOrDefault(p => Ayni(p.Name, tablo.IdentityColumn));
                List<PropertyInfo> kolonlar = Kolonlar(typeof(T)).Where(p => p != kimlik).ToList();
                string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", tablo.TableName,
                    string.Join(",", kolonlar.Select(p => "[" + p.Name + "]")),
                    string.Join(",", kolonlar.Select((p, i) => "@p" + i)));
                if (kimlik != null)
                {
                    sql += "; SELECT CAST(SCOPE_IDENTITY() AS int)";
                }
                object yeniId = Calistir(con, sql, kolonlar, entity, true);
                if (kimlik != null && yeniId != null && yeniId != DBNull.Value)
                {
                    kimlik.SetValue(entity, Donustur(yeniId, kimlik.PropertyType), null);
                    return new Result() { State = ResultState.Success, Data = yeniId };
                }
                return new Result() { State = ResultState.Success };
            }
            catch (Exception x)
            {
                return new Result() { State = ResultState.Exception, Message = x.Message };
            }
        }

        /// <summary>
        /// Updates the columns of T in the row whose primary key has the entity's key value.
        /// </summary>
        public static Result Update<T>(SqlConnection con, T entity)
        {
            try
            {
                TableAttribute tablo = Tablo(typeof(T));
                PropertyInfo anahtar = Kolonlar(typeof(T)).First(p => Ayni(p.Name, tablo.PrimaryKey));
                List<PropertyInfo> kolonlar = Kolonlar(typeof(T)).Where(p => p != anahtar && !Ayni(p.Name, tablo.IdentityColumn)).ToList();
                kolonlar.Add(anahtar);
                string sql = string.Format("UPDATE [{0}] SET {1} WHERE [{2}] = @p{3}", tablo.TableName,
                    string.Join(",", kolonlar.Take(kolonlar.Count - 1).Select((p, i) => "[" + p.Name + "] = @p" + i)),
                    anahtar.Name, kolonlar.Count - 1);
                object sayi = Calistir(con, sql, kolonlar, entity, false);
                return new Result() { State = ResultState.Success, Data = sayi };
            }
            catch (Exception x)
            {
                return new Result() { State = ResultState.Exception, Message = x.Message };
            }
        }

        /// <summary>
        /// Runs a batch and returns the number of rows it changed (-1 when no statement reports a
        /// count), or -999 when it fails.
        /// </summary>
        public static int Execute(SqlConnection con, string sql)
        {
            try
            {
                return (int)Calistir(con, sql, new List<PropertyInfo>(), null, false);
            }
            catch (Exception)
            {
                return -999;
            }
        }

        private static object Calistir(SqlConnection con, string sql, List<PropertyInfo> kolonlar, object entity, bool skaler)
        {
            bool ac = con.State != ConnectionState.Open;
            try
            {
                if (ac)
                {
                    con.Open();
                }
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    for (int i = 0; i < kolonlar.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, kolonlar[i].GetValue(entity, null) ?? DBNull.Value);
                    }
                    return skaler ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (ac)
                {
                    con.Close();
                }
            }
        }

        private static TableAttribute Tablo(Type tip)
        {
            TableAttribute tablo = (TableAttribute)Attribute.GetCustomAttribute(tip, typeof(TableAttribute));
            if (tablo == null)
            {
                throw new InvalidOperationException(tip.Name + " için tablo tanımı yok.");
            }
            return tablo;
        }

        /// <summary>
        /// The public read-write properties of simple types: these are the table's columns.
        /// </summary>
        private static IEnumerable<PropertyInfo> Kolonlar(Type tip)
        {
            return tip.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && BasitTip(p.PropertyType));
        }

        private static bool BasitTip(Type tip)
        {
            tip = Nullable.GetUnderlyingType(tip) ?? tip;
            return tip.IsPrimitive || tip.IsEnum || tip == typeof(string) || tip == typeof(decimal) || tip == typeof(DateTime) || tip == typeof(Guid) || tip == typeof(byte[]);
        }

        internal static bool Ayni(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        internal static object Donustur(object deger, Type hedef)
        {
            if (deger == null || deger == DBNull.Value)
            {
                return null;
            }
            Type tip = Nullable.GetUnderlyingType(hedef) ?? hedef;
            if (tip.IsInstanceOfType(deger))
            {
                return deger;
            }
            if (tip.IsEnum)
            {
                return Enum.ToObject(tip, Convert.ToInt64(deger, CultureInfo.InvariantCulture));
            }
            if (tip == typeof(Guid))
            {
                return new Guid(deger.ToString());
            }
            return Convert.ChangeType(deger, tip, CultureInfo.InvariantCulture);
        }

        public static int? RowToInt(object deger)
        {
            return deger == null || deger is DBNull ? (int?)null : Convert.ToInt32(deger);
        }

        public static string RowToString(object deger)
        {
            return deger == null || deger is DBNull ? "" : deger.ToString();
        }

        public static decimal? RowToDec(object deger)
        {
            return deger == null || deger is DBNull ? (decimal?)null : Convert.ToDecimal(deger);
        }

        public static byte? RowToByte(object deger)
        {
            return deger == null || deger is DBNull ? (byte?)null : Convert.ToByte(deger);
        }

        /// <summary>
        /// Saves a transfer run's record into the setup log database.
        /// </summary>
        public static Result AktarimLogKaydet(KurulumAktarim kurulumAktarim)
        {
            return Insert(new SqlConnection(SetupVariables.KurulumDataConnectionString), kurulumAktarim);
        }

        #endregion

        #region Makine

        /// <summary>
        /// The pharmacy being set up; the transfers' "Kendimi Al" step and the start page set it.
        /// </summary>
        public static Eczanem Eczanem { get; set; }

        public static Guid ID { get { return Guid.NewGuid(); } }

        public static string PcName { get { return Environment.MachineName; } }

        public static string LocalIpAddress
        {
            get
            {
                IPAddress adres = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return adres == null ? "" : adres.ToString();
            }
        }

        private static string publicIPAddress;

        /// <summary>
        /// The address the setup server sees this machine at, asked once; empty when it cannot be reached.
        /// </summary>
        public static string PublicIPAddress
        {
            get
            {
                if (publicIPAddress == null)
                {
                    publicIPAddress = (AdrestenVeriCek("https://setup-server.example/destek/ip") ?? "").Trim();
                }
                return publicIPAddress;
            }
        }

        public static string VersionText { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }

        /// <summary>
        /// The machine that the installed program's connection string names, empty when the
        /// program is not installed here.
        /// </summary>
        public static string AnaMakineAdi
        {
            get
            {
                string baglanti = SetupVariables.KuruluSelravikConnectionString;
                if (string.IsNullOrEmpty(baglanti))
                {
                    return "";
                }
                string sunucu = new SqlConnectionStringBuilder(baglanti).DataSource.Split('\\')[0].Trim();
                return sunucu == "." || Ayni(sunucu, "localhost") || Ayni(sunucu, "(local)") ? PcName : sunucu;
            }
        }

        /// <summary>
        /// Adds a Windows firewall rule that allows the program at the given path.
        /// </summary>
        public static void AddFirewall(string name, string path)
        {
            ProcessStartInfo bilgi = new ProcessStartInfo("netsh", string.Format("advfirewall firewall add rule name=\"{0}\" dir=in action=allow program=\"{1}\" enable=yes", name, Environment.ExpandEnvironmentVariables(path)));
            bilgi.UseShellExecute = false;
            bilgi.CreateNoWindow = true;
            using (Process islem = Process.Start(bilgi))
            {
                islem.WaitForExit();
            }
        }

        #endregion

        #region Web

        public static string CreateHash(string metin)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(metin ?? "")).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Posts form data and returns the answer; the default of T when the server cannot be reached.
        /// </summary>
        public static T AdreseVeriGonder<T>(string url, string data)
        {
            try
            {
                using (WebClient istemci = new WebClient())
                {
                    istemci.Encoding = Encoding.UTF8;
                    istemci.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return (T)Convert.ChangeType(istemci.UploadString(AdresCevir(url), data), typeof(T));
                }
            }
            catch (WebException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns the body of a GET, or null when the server cannot be reached.
        /// </summary>
        public static string AdrestenVeriCek(string url)
        {
            try
            {
                using (WebClient istemci = new WebClient())
                {
                    istemci.Encoding = Encoding.UTF8;
                    return istemci.DownloadString(AdresCevir(url));
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// Points an address of a server the code names at the address App.config gives for it.
        /// </summary>
        public static string AdresCevir(string url)
        {
            foreach (string sunucu in ConfigurationManager.AppSettings.AllKeys)
            {
                if (url.StartsWith(sunucu, StringComparison.OrdinalIgnoreCase))
                {
                    return ConfigurationManager.AppSettings[sunucu] + url.Substring(sunucu.Length);
                }
            }
            return url;
        }

        #endregion
    }

    public static class DataTableExtensions
    {
        /// <summary>
        /// Maps each row onto a new T, column to writable property by name, ignoring case. Columns
        /// without a property are skipped; DBNull leaves the property's default.
        /// </summary>
        public static List<T> ToList<T>(this DataTable dt) where T : new()
        {
            List<T> liste = new List<T>();
            if (dt == null)
            {
                return liste;
            }
            PropertyInfo[] ozellikler = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite).ToArray();
            var eslesmeler = dt.Columns.Cast<DataColumn>()
                .Select(c => new { Kolon = c, Ozellik = ozellikler.FirstOrDefault(p => Tools.Ayni(p.Name, c.ColumnName)) })
                .Where(e => e.Ozellik != null).ToList();
            foreach (DataRow satir in dt.Rows)
            {
                T item = new T();
                foreach (var e in eslesmeler)
                {
                    if (!(satir[e.Kolon] is DBNull))
                    {
                        e.Ozellik.SetValue(item, Tools.Donustur(satir[e.Kolon], e.Ozellik.PropertyType), null);
                    }
                }
                liste.Add(item);
            }
            return liste;
        }
    }
}
