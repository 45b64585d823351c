/*
 * Checks how QualityID splits a raw OPC quality into quality, limit and vendor bits, how it names
 * the result, and how it compares.
 */
using Fenvovo.ClientAce.OpcDaClient;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class QualityIDTests
    {
        [Fact]
        public void QualityIsSplitAndNamed()
        {
            QualityID good = new QualityID(0xC1);
            Assert.Equal(0xC0, good.Quality);
            Assert.Equal(1, good.LimitBits);
            Assert.Equal("OPC_QUALITY_GOOD", good.Name);
            Assert.True(good.IsGood);

            // The low byte 0xDA gives quality 0xD8 once limit bits 2 are removed, and the high
            // byte gives vendor bits 0x12.
            QualityID overridden = new QualityID(0x12DA);
            Assert.Equal("OPC_QUALITY_LOCAL_OVERRIDE", overridden.Name);
            Assert.Equal(0x12, overridden.VendorBits);

            QualityID exceeded = new QualityID(0x54);
            Assert.Equal("OPC_QUALITY_EGU_EXCEEDED", exceeded.Name);
            Assert.False(exceeded.IsGood);

            Assert.True(new QualityID(0xC3) == QualityID.OPC_QUALITY_GOOD);
            // 0xFC matches no named quality, so the name falls back to its hex form.
            Assert.Equal("unknown 0xFC", new QualityID(0xFC).Name);
        }
    }
}
