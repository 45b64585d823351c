/*
 * Checks the URLs ServerIdentifier builds from host, ProgID and CLSID for a classic server's
 * category. Also checks the mapping from the native AscOpc category, and the UA form that takes a
 * ready URL and an endpoint.
 */
using Fenvovo.ClientAce.OpcCmn;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class ServerIdentifierTests
    {
        [Fact]
        public void DaServerGetsOpcdaUrl()
        {
            ServerIdentifier server = new ServerIdentifier("cell7", "Vendor.DA.1", "{1234}", ServerCategory.OPCDA);

            Assert.Equal("opcda://cell7/Vendor.DA.1/{1234}", server.Url);
            Assert.Equal("cell7", server.HostName);
            Assert.Equal("Vendor.DA.1", server.ProgID);
            Assert.Equal("{1234}", server.CLSID);
            Assert.Null(server.Endpoint);
        }

        [Fact]
        public void XmlDaServerIsReachedOverHttp()
        {
            ServerIdentifier server = new ServerIdentifier("plc", "XmlDa", "", ServerCategory.OPCXMLDA);

            // XML-DA uses http instead, and an empty CLSID still leaves the trailing slash.
            Assert.Equal("http://plc/XmlDa/", server.Url);
        }

        [Fact]
        public void NativeCategoryMapsToTheSameCategoryAndUrl()
        {
            ServerIdentifier server = new ServerIdentifier("plc", "Hda.1", "", AscOpc.ServerCategory.OPCHDA);

            Assert.Equal(ServerCategory.OPCHDA, server.Category);
            Assert.Equal("opchda://plc/Hda.1/", server.Url);
        }

        [Fact]
        public void UaServerKeepsUrlAndEndpoint()
        {
            EndpointIdentifier endpoint = new EndpointIdentifier();

            ServerIdentifier server = new ServerIdentifier("opc.tcp://cell7:49320", endpoint);

            Assert.Equal(ServerCategory.OPCUA, server.Category);
            Assert.Equal("opc.tcp://cell7:49320", server.Url);
            Assert.Same(endpoint, server.Endpoint);
            // The UA form has no ProgID or CLSID; both are empty strings, not null.
            Assert.Equal("", server.ProgID);
            Assert.Equal("", server.CLSID);
        }
    }
}
