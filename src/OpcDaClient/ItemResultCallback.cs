namespace Fenvovo.ClientAce.OpcDaClient
{  
    /// <summary>
    /// Basic information about an item result response from callback.
    /// </summary>
    public class ItemResultCallback
    {
        #region Public Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemResultCallback()
        {
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the client handle of item.
        /// </summary>
        /// <value>This is an object representing the client handle.</value>
        public object ClientHandle
        {
            // This is the handle of the item the callback result is for, matched by the caller.
            get { return m_ClientHandle; }
            set { m_ClientHandle = value; }
        }
        /// <summary>
        /// Gets or sets the ResultID of the item.
        /// </summary>
        /// <value>An instance of the <see cref="Fenvovo.ClientAce.OpcDaClient.ResultID"/> class.</value>
        public ResultID ResultID
        {
            get { return m_ResultID; }
            // This is null until it is assigned, so check for null before testing Succeeded.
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
