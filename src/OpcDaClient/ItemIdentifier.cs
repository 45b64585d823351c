using System;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Identifies an item for an OPC client.
    /// </summary>
    public class ItemIdentifier
    {
        #region Public Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="itemPath">The item path.</param>
        /// <param name="handleClient">The client handle.</param>
        public ItemIdentifier(string itemID, string itemPath, object handleClient)
        {
            // The two strings are stored unchecked, so null or empty values pass through to later
            // server calls.
            m_ItemName    = itemID;
            m_ItemPath    = itemPath;
            // The client handle is opaque here and comes back in callbacks to match results to
            // items.
            m_HandleClient = handleClient;
            // Zero means the server has not yet assigned a handle.
            m_HandleServer = 0;
            m_DataType     = null;
            // Each identifier starts with its own S_OK ResultID until a server call replaces it.
            m_ResultID      = new ResultID(0);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="itemPath">The item path.</param>
        public ItemIdentifier(string itemID, string itemPath)
        {
            // This constructor is the same as the three-argument one with a null client handle.
            m_ItemName       = itemID;
            m_ItemPath       = itemPath;
            m_HandleClient   = null;
            m_HandleServer   = 0;
            m_DataType       = null;
            m_ResultID        = new ResultID(0);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemIdentifier()
        {
            // Empty strings rather than null, so reading the name or path of a default item does
            // not give null.
            m_ItemName       = "";
            m_ItemPath       = "";
            m_HandleClient   = null;
            m_HandleServer   = 0;
            m_DataType       = null;
            // The default result is S_OK, so a new identifier reports Succeeded before any server
            // call.
            m_ResultID        = new ResultID(0);
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the item name.
        /// </summary>
        /// <value>
        /// The item name.
        /// </value>
        public string ItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }
        /// <summary>
        /// Gets or sets the item path.
        /// </summary>
        /// <value>
        /// The item path.
        /// </value>
        public string ItemPath
        {
            get { return m_ItemPath; }
            set { m_ItemPath = value; }
        }
        /// <summary>
        /// Gets or sets the server handle.
        /// </summary>
        /// <value>
        /// An integer value representing the server handle.
        /// </value>
        public int ServerHandle
        {
            get { return m_HandleServer; }
            // The server handle is set after the item is added on the server. Zero means
            // unassigned.
            set { m_HandleServer = value; }
        }
        /// <summary>
        /// Gets or sets the client handle.
        /// </summary>
        /// <value>
        /// An object representing the client handle.
        /// </value>
        public object ClientHandle
        {
            get { return m_HandleClient; }
            // Callbacks return this object so callers can match results; it is compared by
            // whatever equality the caller uses.
            set { m_HandleClient = value; }
        }
        /// <summary>
        /// Gets or sets the data type expected.
        /// </summary>
        /// <value>
        /// The .NET type corresponding to the VARTYPE enumeration.
        /// </value>
        public Type DataType
        {
            get { return m_DataType; }
            // Null means the server's canonical type is requested.
            set { m_DataType = value; }
        }
        /// <summary>
        /// Gets or sets the Result ID for the item.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="Fenvovo.ClientAce.OpcDaClient.ResultID"/> class.
        /// </value>
        public ResultID ResultID
        {
            get { return m_ResultID; }
            // Null can be assigned even though every constructor sets a value.
            set { m_ResultID = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// The item name.
        /// </summary>
        private string m_ItemName;
        /// <summary>
        /// The item path.
        /// </summary>
        private string m_ItemPath;
        /// <summary>
        /// The server handle.
        /// </summary>
        private int m_HandleServer;
        /// <summary>
        /// The client handle.
        /// </summary>
        private object m_HandleClient;
        /// <summary>
        /// The data type as a .NET type.
        /// </summary>
        private Type m_DataType;
        /// <summary>
        /// The result ID.
        /// </summary>
        private ResultID m_ResultID;
        #endregion
    }
}
