namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Basic information about an item value response from callback.
    /// </summary>
    public class ItemValueCallback : ItemValue
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the client handle of item.
        /// </summary>
        /// <value>
        /// An object representing the client handle.
        /// </value>
        public object ClientHandle
        {
            // This is the same opaque handle that was given in ItemIdentifier.ClientHandle,
            // returned so the callback can be matched to its item.
            get { return m_ClientHandle; }
            set { m_ClientHandle = value; }
        }
        /// <summary>
        /// Gets or sets the ResultID of the item.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="Fenvovo.ClientAce.OpcDaClient.ResultID"/> class.
        /// </value>
        public ResultID ResultID
        {
            // This is null unless the callback supplier sets it, and it reports whether this
            // item's value is valid.
            get { return m_ResultID; }
            set { m_ResultID = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// The client handle.
        /// </summary>
        private object m_ClientHandle;
        /// <summary>
        /// The result ID.
        /// </summary>
        private ResultID m_ResultID;
        #endregion
    }
}
