// Stand-in for the native AscOpc client layer, which cannot be had here. The managed code only
// names its server categories and holds pointers to its objects, so the structs are empty.
namespace AscOpc
{
    /// <summary>The categories of OPC server the native client layer knows.</summary>
    public enum ServerCategory
    {
        OPCDA,
        OPCDX,
        OPCAE,
        OPCHDA,
        OPCXMLDA,
        OPCUA
    }

    /// <summary>The native common client that enumerates servers.</summary>
    internal struct AscCmnClient
    {
    }

    /// <summary>The native DA server connection.</summary>
    internal struct AscDaServer
    {
    }

    /// <summary>The native wrapper that forwards callbacks to managed delegates.</summary>
    internal struct CallbackWrapper
    {
    }

    /// <summary>The native server status handed to the state callback.</summary>
    internal struct ServerStatus
    {
    }
}
