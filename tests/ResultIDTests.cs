/*
 * Checks ResultID's name and description lookup for known HRESULT codes, the "unknown 0x" fallback
 * with eight hex digits, the Succeeded flag, and the equality operators, including comparison with
 * null.
 */
using Fenvovo.ClientAce.OpcDaClient;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class ResultIDTests
    {
        [Fact]
        public void FailureCodeHasNameDescriptionAndFails()
        {
            // The unchecked cast is needed because 0xC0040007 exceeds int.MaxValue; its set high
            // bit marks the code as a failure.
            ResultID result = new ResultID(unchecked((int)0xC0040007));

            Assert.Equal("OPC_E_UNKNOWNITEMID", result.Name);
            Assert.Equal("The item ID is not defined in the server address space or no longer exists in the server address space", result.Description);
            Assert.False(result.Succeeded);
        }

        [Fact]
        public void SuccessCodeSucceeds()
        {
            // The high bit is clear, so this code counts as a success.
            ResultID result = new ResultID(0x0004000E);

            Assert.Equal("OPC_S_CLAMP", result.Name);
            Assert.True(result.Succeeded);
        }

        [Fact]
        public void UnknownCodeFallsBack()
        {
            ResultID result = new ResultID(0x00049999);

            Assert.Equal("unknown 0x00049999", result.Name);
            Assert.Equal("unknown 0x00049999", result.Description);
        }

        [Fact]
        public void EqualityComparesCodes()
        {
            Assert.True(new ResultID(unchecked((int)0xC0040007)) == ResultID.OPC_E_UNKNOWNITEMID);
            Assert.True(ResultID.OPC_E_UNKNOWNITEMID != ResultID.OPC_E_INVALIDITEMID);
            // Comparing a constant with null must give false rather than throw.
            Assert.False(ResultID.WIN_S_OK == null);
        }
    }
}
