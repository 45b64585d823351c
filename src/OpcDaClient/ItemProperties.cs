using System.Collections.Generic;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Information about multiple item properties.
    /// </summary>
    public class ItemProperties
    {
        #region Public Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="capacity">Initial number of item properties to reserve space for.</param>
        public ItemProperties(int capacity)
        {
            // Capacity only reserves space, so the list starts empty. A negative capacity makes
            // List throw ArgumentOutOfRangeException.
            m_ItemProperties = new List<ItemProperty>(capacity);
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the list of item properties.
        /// </summary>
        /// <value>List of item properties.</value>
        public List<ItemProperty> RequestedItemProperties
        {
            // The live list is returned, so callers who change it change this object.
            get { return m_ItemProperties; }
            // Null can be assigned here, which later readers must allow for.
            set { m_ItemProperties = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// List of item properties.
        /// </summary>
        private List<ItemProperty> m_ItemProperties;
        #endregion
    }
}
