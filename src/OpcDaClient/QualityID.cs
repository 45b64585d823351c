using System;
using System.Runtime.InteropServices;

namespace Fenvovo.ClientAce.OpcDaClient
{
	/// <summary>
	///  Class wrapping quality IDs.
	/// </summary>
    public class QualityID
    {
		#region Quality Constants
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_GOOD                       = new QualityID(0xC0);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_LOCAL_OVERRIDE             = new QualityID(0xD8);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_BAD                        = new QualityID(0x00);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_CONFIG_ERROR               = new QualityID(0x04);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_NOT_CONNECTED              = new QualityID(0x08);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_DEVICE_FAILURE             = new QualityID(0x0C);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_SENSOR_FAILURE             = new QualityID(0x10);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_LAST_KNOWN                 = new QualityID(0x14);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_COMM_FAILURE               = new QualityID(0x18);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_OUT_OF_SERVICE             = new QualityID(0x1C);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_WAITING_FOR_INITIAL_DATA   = new QualityID(0x20);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_UNCERTAIN                  = new QualityID(0x40);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_LAST_USABLE                = new QualityID(0x44);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_SENSOR_CAL                 = new QualityID(0x50);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_EGU_EXCEEDED               = new QualityID(0x54);
		/// <summary> Quality constant. </summary>
		public static QualityID OPC_QUALITY_SUB_NORMAL                 = new QualityID(0x58);
		#endregion

        #region Public Constructor

        /// <summary>
        /// The constructor for QualityID.
        /// </summary>
        public QualityID(int quality)
		{
			// The full word is kept, so FullCode round-trips whatever was passed, including limit
			// and vendor bits.
			m_Code        = quality;
			// Only the quality and substatus bits are kept, for example 0xC1 & 0xFC = 0xC0.
			m_QualityBits = quality & 0xFC;
			// The low two bits are the limit status, for example 0xC1 & 0x03 = 1.
			m_LimitBits   = quality & 0x03;
			// The vendor bits are everything above the low byte, for example 0x12C0 >> 8 = 0x12. A
			// negative input keeps its sign through the arithmetic shift.
			m_VendorBits  = quality >> 8;
            // The name is looked up from the masked bits, so limit and vendor bits never change
            // the name.
            m_Name        = QualityConverter.GetName(m_QualityBits);
            // ToString returns m_Name, so Description always equals Name.
            m_Description = this.ToString();
        }

        #endregion

        #region Public Operators

		/// <summary>
		/// The equality operator
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] 
		public static bool operator ==(QualityID left, QualityID right)
        {
			// handle null cases.
			if (Object.ReferenceEquals(left, null))
			{
				// Two nulls count as equal, and null never equals an instance.
				return Object.ReferenceEquals(right, null);
			}

			// Left is known to be non-null here, so a null right means the two differ.
			if (Object.ReferenceEquals(right, null))
			{
				return false;
			}

			// work around recursion bug by comparing values.
			return (left.m_QualityBits == right.m_QualityBits);
        }

		/// <summary>
		/// The non-equality operator
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] 
		public static bool operator != (QualityID left, QualityID right)
        {
			// handle null cases.
			if (Object.ReferenceEquals(left, null) && Object.ReferenceEquals(right, null))
			{
				// The null handling matches ==, so != is always the opposite of == for every pair.
				return false;
			}

			else if (Object.ReferenceEquals(left, null) != Object.ReferenceEquals(right, null))
			{
				// Exactly one side is null.
				return true;
			}

			else return (left.m_QualityBits != right.m_QualityBits);
        }

		#endregion
		#region Public Properties
		/// <summary>
		/// The full quality code as passed in.
		/// </summary> 
		public int FullCode
		{
			// Use this when the limit or vendor bits matter, because equality ignores them.
			get { return m_Code; }
		}

		/// <summary>
		/// Gets the quality bits.
		/// </summary> 
		public int Quality
		{
			// These are the masked quality bits that equality compares.
			get { return m_QualityBits; }
		}

		/// <summary>
		/// Gets the limit bits.
		/// </summary> 
		public int LimitBits
		{
			// The limit status is in the range 0 to 3.
			get { return m_LimitBits; }
		}

		/// <summary>
		/// Gets the vendor bits.
		/// </summary> 
		public int VendorBits
		{
			// This is zero for plain one-byte qualities.
			get { return m_VendorBits; }
		}

		/// <summary>
		/// Gets the quality name.
		/// </summary> 
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Gets the quality description.
		/// </summary> 
		public string Description
		{
			get { return m_Description; }
		}

        /// <summary>
        /// Gets whether the quality denotes Good.
        /// </summary> 
        public bool IsGood
        {
			[return: MarshalAs(UnmanagedType.U1)] 
			get { return (m_QualityBits & 0xC0) == 0xC0; }
        }
		#endregion

        #region Public Methods

        /// <summary>
        /// Formats the quality as a String.
        /// </summary>
        public override string ToString()
        {
            // The name depends only on the masked quality bits, so values that differ only in
            // limit bits give the same string.
            return m_Name;
        }

        #endregion

		#region Private Members
		/// <summary>
		/// The quality value including limit and vendor bits.
		/// </summary> 
		private System.Int32 m_Code;

		/// <summary>
		/// The quality bits.
		/// </summary> 
		private int m_QualityBits;

		/// <summary>
		/// The limit bits.
		/// </summary> 
		private int m_LimitBits;


		/// <summary>
		/// The vendor bits.
		/// </summary> 
		private int m_VendorBits;

		/// <summary>
		/// The name of the quality code.
		/// </summary>
		private string m_Name;

		/// <summary>
		/// The description of the quality code.
		/// </summary>
		private string m_Description = null;
		#endregion
    }
}
