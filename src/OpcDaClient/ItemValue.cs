using System;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Basic information about a server item value.
    /// </summary>
    public class ItemValue
    {
        #region Public Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemValue()
        {
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the value of the item.
        /// </summary>
        /// <value>
        /// An object holding the item value.
        /// </value>
        public object Value
        {
            // Read Quality before using this, because the value may not be usable when the quality
            // is bad.
            get { return m_Value; }
            set { m_Value = value; }
        }
        /// <summary>
        /// Gets or sets the quality of the item.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="Fenvovo.ClientAce.OpcDaClient.QualityID"/> class.
        /// </value>
        public QualityID Quality
        {
            // This is null until it is assigned, since the constructor leaves it unset.
            get { return m_Quality; }
            set { m_Quality = value; }
        }
        /// <summary>
        /// Gets or sets the timestamp of the item.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="System.DateTime"/> class.
        /// </value>
        public DateTime TimeStamp
        {
            // This defaults to DateTime.MinValue when it is never set. The DateTimeKind is
            // whatever the assigner supplied.
            get { return m_TimeStamp; }
            set { m_TimeStamp = value; }
        }
        #endregion
        #region Private Member Variables
        /// <summary>
        /// The item value.
        /// </summary>
        private object m_Value;
        /// <summary>
        /// The item quality.
        /// </summary>
        private QualityID m_Quality;
        /// <summary>
        /// The item timestamp.
        /// </summary>
        private DateTime m_TimeStamp;
        #endregion
    }
}
