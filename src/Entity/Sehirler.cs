/*
 * Plain holder of an integer SehirId and a string SehirAdi.
 */
using BTNetwork.Attributes;

namespace TalreTo.Entity {
    public class Sehirler {
        public int SehirId { get; set; }
        public string SehirAdi { get; set; }
        public Sehirler() {
        }
    }
}
