/*
 * Checks how EndpointIdentifier.ToString joins the application name, the security policy and the
 * message security mode with " - ".
 */
using Fenvovo.ClientAce.OpcCmn;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class EndpointIdentifierTests
    {
        [Fact]
        public void DescribesNamePolicyAndMode()
        {
            EndpointIdentifier endpoint = new EndpointIdentifier();
            endpoint.ApplicationName = "Cell";
            endpoint.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#Basic256";
            // The expected text names the policy by the part of its URI after '#', and mode 3 as
            // SignAndEncrypt.
            endpoint.MessageSecurityMode = 3;

            Assert.Equal("Cell - Basic256 - SignAndEncrypt", endpoint.ToString());
        }

        [Fact]
        public void UnsetPolicyAndModeAreInvalid()
        {
            EndpointIdentifier endpoint = new EndpointIdentifier();
            endpoint.ApplicationName = "Cell";

            // With policy and mode unset, both print as Invalid.
            Assert.Equal("Cell - Invalid - Invalid", endpoint.ToString());
        }
    }
}
