/*
 * Checks that Yardimcilar.KarekodCozumle splits a data matrix text into its GTIN, SN, XD and BN
 * parts, and that it returns null for text it cannot split.
 */
using Xunit;

namespace TalreTo.Tests
{
    public class KarekodTests
    {
        /// <summary>
        /// A day of 00 is expected to come back as the month's last day, so 250200 becomes 250228.
        /// </summary>
        [Theory]
        [InlineData("010869900000000121ABC123-1726063010LOT9", "ABC123", "260630", "LOT9")]
        [InlineData("010869900000000121ABC1231726063010LOT9", "ABC123", "260630", "LOT9")]
        [InlineData("010869900000000121A17B991726063010LOT9", "A17B99", "260630", "LOT9")]
        [InlineData("010869900000000121X17Y10Z1726063010LOT9", "X17Y10Z", "260630", "LOT9")]
        [InlineData("010869900000000121ABC123-1725020010LOT9", "ABC123", "250228", "LOT9")]
        [InlineData("010869900000000121ABC1231725020010LOT9", "ABC123", "250228", "LOT9")]
        public void KarekodCozumle_ParcalarinaAyirir(string metin, string sn, string xd, string bn)
        {
            // Example: "010869900000000121ABC123-1726063010LOT9" gives GTIN 08699000000001, SN
            // ABC123, XD 260630 and BN LOT9. The row without the hyphen splits the same way, and
            // in the third and fourth rows a "17" inside the serial must not end it.
            Karekod kk = Yardimcilar.KarekodCozumle(metin);

            Assert.Equal("08699000000001", kk.GTIN);
            Assert.Equal(sn, kk.SN);
            Assert.Equal(xd, kk.XD);
            Assert.Equal(bn, kk.BN);
        }

        [Theory]
        [InlineData("010869900000000121ABC")]
        [InlineData("KAREKOD")]
        [InlineData("990869900000000121ABC1231726063010LOT9")]
        [InlineData("010869900000000199ABC1231726063010LOT9")]
        public void KarekodCozumle_AyrilamayanMetniReddeder(string metin)
        {
            // Text that is too short, starts with the wrong digits, or has the wrong marker after
            // the GTIN gives null instead of a partial result.
            Assert.Null(Yardimcilar.KarekodCozumle(metin));
        }
    }
}
