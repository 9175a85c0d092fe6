using System;
using System.Data.SqlClient;
using System.IO;

namespace TalreTo.Tests
{
    /// <summary>
    /// Databases on the SQL Server stand-in made afresh from scripts of the repository: the target from
    /// src/Veritabani/eczane.sql, the sample sources from tests/Veri.
    /// </summary>
    static class Veritabani
    {
        public static string Baglanti(string ad)
        {
            return "Server=127.0.0.1;Database=" + ad + ";User=sa;Pwd=x";
        }

        /// <summary>Drops the database if it is there, creates it and runs each script (a path under the repository root) in it.</summary>
        public static string Olustur(string ad, params string[] betikler)
        {
            if (Convert.ToInt32(Deger(Baglanti("master"), "select count(*) from sys.databases where name = @ad", new SqlParameter("@ad", ad))) > 0)
                Calistir(Baglanti("master"), "DROP DATABASE " + ad);
            Calistir(Baglanti("master"), "CREATE DATABASE " + ad);
            foreach (string betik in betikler)
                Calistir(Baglanti(ad), File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TALRETO_KOK"), betik)));
            return Baglanti(ad);
        }

        public static void Calistir(string baglanti, string sql)
        {
            using (SqlConnection con = new SqlConnection(baglanti))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static object Deger(string baglanti, string sql, params SqlParameter[] parametreler)
        {
            using (SqlConnection con = new SqlConnection(baglanti))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parametreler);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
