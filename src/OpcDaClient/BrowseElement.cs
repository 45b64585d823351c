using System.Runtime.InteropServices;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Basic information about a browse element.
    /// </summary>
    public class BrowseElement
    {
        #region Public Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public BrowseElement()
        {
            // Every field starts empty, so an element that was never filled looks like a leaf
            // branch with no properties.
            m_Name = null;
            m_ItemName = null;
            m_ItemPath = null;
            // This defaults to false, meaning the element is not a readable item until the browse
            // says so.
            m_IsItem = false;
            // This defaults to false, so elements that were never filled are not browsed further.
            m_HasChildren = false;
            // This stays null unless properties were requested for the browse.
            m_ItemProperties = null;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the name of the object.
        /// </summary>
        /// <value>
        /// The name of the object.
        /// </value>
        public string Name
        {
            // This is the display name at this level of the tree, not the full item ID.
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        /// <value>
        /// The name of the item.
        /// </value>
        public string ItemName
        {
            get { return m_ItemName; }
            // This is the full item ID to use for reads and writes, and it is null for branches
            // that are not items.
            set { m_ItemName = value; }
        }
        /// <summary>
        /// Gets or sets the path of the item.
        /// </summary>
        /// <value>
        /// The path of the item.
        /// </value>
        public string ItemPath
        {
            get { return m_ItemPath; }
            // This is null when the server uses no access path.
            set { m_ItemPath = value; }
        }
        /// <summary>
        /// Gets or sets whether the object is an IOPCItemIO.
        /// </summary>
        /// <value>
        /// <code>true</code> if object is an IOPCItemIO; otherwise, <code>false</code>.
        /// </value>
        public bool IsItem
        {
			// U1 marshals the bool as a single byte, matching a one-byte boolean on the native
			// side.
			[return: MarshalAs(UnmanagedType.U1)] 
			get { return m_IsItem; }
            // The setter uses the same one-byte marshaling as the getter, so the two stay
            // symmetric.
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_IsItem = value; }
        }
        /// <summary>
        /// Gets or sets whether the element has children.
        /// </summary>
        /// <value>
        /// <code>true</code> if has more branches to browse; otherwise, <code>false</code>.
        /// </value>
        public bool HasChildren
        {
            // One-byte bool marshaling, as for IsItem.
            [return: MarshalAs(UnmanagedType.U1)] 
			get { return m_HasChildren; }
            // The setter's one-byte marshaling matches its getter.
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_HasChildren = value; }
        }
        /// <summary>
        /// Gets or sets the item properties to return with the browse element.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="Fenvovo.ClientAce.OpcDaClient.ItemProperties"/> class.
        /// </value>
        public ItemProperties ItemProperties
        {
            // Null means no properties were returned with this element.
            get { return m_ItemProperties; }
            set { m_ItemProperties = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// The name of the object.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// The name of the item.
        /// </summary>
        private string m_ItemName;
        /// <summary>
        /// The path of the item.
        /// </summary>
        private string m_ItemPath;
        /// <summary>
        /// Whether the object is an item.
        /// </summary>
        private bool m_IsItem;
        /// <summary>
        /// Whether the element has children.
        /// </summary>
        private bool m_HasChildren;
        /// <summary>
        /// The item properties.
        /// </summary>
        private ItemProperties m_ItemProperties;
        #endregion
    }
}
