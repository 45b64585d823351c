using System;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Information about an item property.
    /// </summary>
    public class ItemProperty
    {
        #region Public Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemProperty()
        {
            // A null ResultID here means no result has been assigned yet, which differs from a
            // success code.
            m_ResultID = null;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets description of the item property.
        /// </summary>
        /// <value>Item property description.</value>
        public string Description
        {
            get { return m_Description; }
            // The setters do no validation, so whoever fills the property must keep the fields
            // consistent.
            set { m_Description = value; }
        }
        /// <summary>
        /// Gets or sets the value of the item property.
        /// </summary>
        /// <value>Item property value.</value>
        public object Value
        {
            get { return m_Value; }
            // This is stored as object. Its runtime type may differ from DataType unless the code
            // that fills it makes them match.
            set { m_Value = value; }
        }
        /// <summary>
        /// Gets or sets the item name corresponding to the property.
        /// </summary>
        /// <value>Item name.</value>
        public string ItemName
        {
            get { return m_ItemName; }
            // The item name and path identify which item this property belongs to.
            set { m_ItemName = value; }
        }
        /// <summary>
        /// Gets or sets the item path corresponding to the property.
        /// </summary>
        /// <value>Item path.</value>
        public string ItemPath
        {
            get { return m_ItemPath; }
            set { m_ItemPath = value; }
        }
        /// <summary>
        /// Gets or sets the data type of the item property.
        /// </summary>
        /// <value>Data type.</value>
        public Type DataType
        {
            get { return m_DataType; }
            // This is the .NET type of the value, which may be null when it is unknown.
            set { m_DataType = value; }
        }
        /// <summary>
        /// Gets or sets the property identifier.
        /// </summary>
        /// <value>Property identifier.</value>
        public int PropertyID
        {
            get { return m_PropertyID; }
            // The meaning of each ID comes from the server. An ID that is invalid for the item
            // goes with OPC_E_INVALID_PID.
            set { m_PropertyID = value; }
        }
        /// <summary>
        /// Gets or sets the result identifier of the item property value.
        /// </summary>
        /// <value>Result identifier.</value>
        public ResultID ResultID
        {
            get { return m_ResultID; }
            // Check this before trusting Value. A failed property read leaves a failure code here.
            set { m_ResultID = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// The property identifier.
        /// </summary>
        private int      m_PropertyID;          
        /// <summary>
        /// The property data type;
        /// </summary>
        private Type     m_DataType;            
        /// <summary>
        /// The property description;
        /// </summary>
        private string   m_Description;         
        /// <summary>
        /// The property value
        /// </summary>
        private object   m_Value;               
        /// <summary>
        /// The item name.
        /// </summary>
        private string   m_ItemName;            
        /// <summary>
        /// The item path.
        /// </summary>
        private string   m_ItemPath;            
        /// <summary>
        /// The result identifer.
        /// </summary>
        private ResultID m_ResultID;            
        #endregion
    }
}
