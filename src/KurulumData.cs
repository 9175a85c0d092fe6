/*
 * Holds a pharmacy installation record and turns it into an Eczanem. The constructor stamps each
 * new instance with the machine name, the local and public IP addresses from Tools, and the
 * current time; the caller fills the other fields. ToEczanem then copies the pharmacy name,
 * phones, mail, address, GLN and location, and derives a surname from the pharmacist's name.
 */
using System;

namespace TalreTo
{
    public class KurulumData
    {
        public KurulumData()
        {
            PCName = Tools.PcName;
            LocalIP = Tools.LocalIpAddress;
            IPAddress = Tools.PublicIPAddress;
            Tarih = DateTime.Now;
        }
        
        public string GLN { get; set; }
        public DateTime Tarih { get; set; }
        public string EczaneAdi { get; set; }
        public string EczaciAdi { get; set; }
        public string Telefon { get; set; }
        public string CepTelefon { get; set; }
        public byte KurulumTip { get; set; }
        public string KullanilanProgram { get; set; }
        public string KurulumYapan { get; set; }
        public string IPAddress { get; set; }
        public string LocalIP { get; set; }
        public string PCName { get; set; }
        public string Ilce { get; set; }
        public int? SehirId { get; set; }
        public string Mail { get; set; }
        public string Adres { get; set; }
        public string SehirText { get; set; }
        public string Vers { get; set; }

        public Eczanem ToEczanem()
        {
            Eczanem e = new Eczanem();
            e.EczanemAdi = EczaneAdi;
            e.EczanemEczaciAdi = EczaciAdi;
            // EczaciAdi must be set before this call, since it is split on spaces.
            string[] bolunmus = EczaciAdi.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The surname is the last word, so "A B C" gives "C" and a single word gives itself. A
            // string of only spaces splits into nothing and is kept unchanged.
            e.EczanemEczaciSoyadi = bolunmus.Length == 0 ? EczaciAdi : bolunmus.Length > 1 ? bolunmus[bolunmus.Length - 1] : bolunmus[0];
            e.EczanemAdres = Adres;
            e.EczanemEmail = Mail;
            e.EczanemGLN = GLN;
            e.EczanemIlcesi = Ilce;
            e.EczanemIli = SehirText;
            e.EczanemTelCep = CepTelefon;
            e.EczanemTelIs = Telefon;
            return e;
        }
    }
}
