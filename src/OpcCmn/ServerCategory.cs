namespace Fenvovo.ClientAce.OpcCmn
{
    /// <summary>The category of an OPC server, which selects the scheme of its URL</summary>
    public enum ServerCategory
    {
        /// <summary>OPC Data Access</summary>
        OPCDA,

        /// <summary>OPC Data eXchange</summary>
        OPCDX,

        /// <summary>OPC Alarms and Events</summary>
        OPCAE,

        /// <summary>OPC Historical Data Access</summary>
        OPCHDA,

        /// <summary>OPC XML Data Access</summary>
        OPCXMLDA,

        /// <summary>OPC Unified Architecture</summary>
        OPCUA
    }
}
