namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>The state of the server a <see cref="DaServerMgt"/> is connected to.</summary>
    public enum ServerState
    {
        /// <summary>No server is connected.</summary>
        DISCONNECTED
    }
}
