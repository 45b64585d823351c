/*
 * Checks that a new DaServerMgt reports no connection and the DISCONNECTED state, and that it and
 * a new OpcServerEnum both dispose without error.
 */
using Fenvovo.ClientAce.OpcCmn;
using Fenvovo.ClientAce.OpcDaClient;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class DaServerMgtTests
    {
        [Fact]
        public void NewInstanceIsDisconnectedAndDisposes()
        {
            DaServerMgt server = new DaServerMgt();

            Assert.False(server.IsConnected);
            Assert.Equal(ServerState.DISCONNECTED, server.ServerState);
            server.Dispose();
            new OpcServerEnum().Dispose();
        }
    }
}
