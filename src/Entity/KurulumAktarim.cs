/*
 * Holds one record of a data-transfer run, mapped by its Table attribute to table KurulumAktarim
 * with Id as key. The constructor pre-fills Id, the current local time, machine name, public IP
 * address and version text from Tools. GLN, AktarilanProgram, Durum and Mesajlar are left for the
 * caller to set.
 */
using System;
using System.Data.SqlClient;
using BTNetwork.Attributes;
using System.Net;

namespace TalreTo.Entity
{
    [Table(TableName = "KurulumAktarim",PrimaryKey = "Id",IdentityColumn = "Id")]
    public class KurulumAktarim
    {
        public KurulumAktarim()
        {
            Id = Tools.ID;
            Tarih = DateTime.Now;
            PCName = Tools.PcName;
            IPAddress = TalreTo.Tools.PublicIPAddress;
            Versiyon = Tools.VersionText;
        }
        public Guid Id { get; set; }
        public DateTime Tarih { get; set; }
        public string GLN { get; set; }
        public string AktarilanProgram { get; set; }
        public string PCName { get; set; }
        public string IPAddress { get; set; }
        public string Durum { get; set; }
        public string Mesajlar { get; set; }
        public string Versiyon { get; set; }
    }
}
