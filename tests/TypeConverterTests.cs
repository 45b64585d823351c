/*
 * Checks that GetUaType maps an SByte array to the UA SByte type with its array flag set to 1, and
 * that GetType maps that pair back to the same array type.
 */
using System;
using Fenvovo.ClientAce.OpcDaClient;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public unsafe class TypeConverterTests
    {
        [Fact]
        public void SignedByteArrayRoundTrips()
        {
            byte isArray;
            _OpcUa_BuiltInType uaType = TypeConverter.GetUaType(typeof(SByte[]), &isArray);

            Assert.Equal(_OpcUa_BuiltInType.OpcUa_BuiltInType_SByte, uaType);
            Assert.Equal(1, isArray);
            Assert.Equal(typeof(SByte[]), TypeConverter.GetType(uaType, isArray));
        }
    }
}
