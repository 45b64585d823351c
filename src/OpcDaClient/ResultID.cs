using System;
using System.Runtime.InteropServices;
using System.Resources;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Class wrapping result IDs.
    /// </summary>
    public class ResultID
    {
        #region Member Variables

        /// <summary>
        /// The HRESULT value for the Result ID.
        /// </summary>
        private int           m_Code;

		/// <summary>
		/// The name for the Result ID.
		/// </summary>
        private string        m_Name;

		/// <summary>
		/// The description for the Result ID.
		/// </summary>
        private string        m_Description;

		/// <summary>
		/// The resource manager.
		/// </summary>
	    private static ResourceManager s_ResourceManager;

        #endregion

        #region Public Constructor

        /// <summary>
        /// The constructor for ResultID.
        /// </summary>
        public ResultID(int hresult)
        {
            // The code is kept exactly as passed, so a value with no known name still keeps its
            // numeric identity for comparison and for Succeeded.
            m_Code        = hresult;
            // The name and description are worked out once here, so changing HResultConverter
            // later does not affect instances that already exist.
            m_Name        = HResultConverter.GetName(hresult);
            // ToString looks up the description by code, so Description and ToString() always
            // agree.
            m_Description = this.ToString();
        }

        #endregion

        #region Public Operators

        /// <summary>
		/// The equality operator
        /// </summary>
		[return: MarshalAs(UnmanagedType.U1)] 
		public static bool operator == (ResultID left, ResultID right)
        {
			// handle null cases.
			if (Object.ReferenceEquals(left, null))
			{
				// Two null references count as equal, and null never equals an instance.
				return Object.ReferenceEquals(right, null);
			}

			// Left is known to be non-null here, so a null right means the two differ.
			if (Object.ReferenceEquals(right, null))
			{
				return false;
			}

			// work around recursion bug by comparing values.
			return (left.m_Code == right.m_Code);
        }

		/// <summary>
		/// The non-equality operator
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] 
		public static bool operator != (ResultID left, ResultID right)
        {
			// This defers to ==, so the null rules and the code-only comparison stay the same for
			// both operators.
			return !(left == right);
        }

		#endregion

        #region Public Properties

        /// <summary>
        /// Gets the HRESULT value for the Result ID.
        /// </summary>
        public int Code
        {
            // Negative values are failure HRESULTs, with the high bit set. An OPC code such as
            // 0xC0040007 comes out as a negative int.
            get    { return m_Code;}
        }

        /// <summary>
        /// Gets the name for the Result ID.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Gets the description for the Result ID.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// Gets whether the ID represents a success code.
        /// </summary>
        public bool Succeeded
        {
			// A non-negative code counts as success, so S_FALSE (1) and OPC_S_CLAMP both succeed.
			// The -1 test can never matter once the value is known to be non-negative.
			[return: MarshalAs(UnmanagedType.U1)] 
			get { return (m_Code >= 0) && (m_Code != -1); }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Formats the Result ID as a String.
        /// </summary>
        public override string ToString()
        {
            // An unmapped code gives the converter's fallback text, not an exception.
            return HResultConverter.GetDescription(m_Code);
        }

        #endregion

        //--------------------------------------------------------------------------------
        //GENERAL RESULT CODES
        //--------------------------------------------------------------------------------

        //COM Errors
        public static ResultID WIN_CONNECT_E_NOCONNECTION = new ResultID(unchecked((int)0x80040200));
        /// <summary>
        /// These shared instances are public, non-readonly statics, so any caller can replace them.
        /// Equality compares codes only, so comparing against a replacement still works if it holds
        /// the same code.
        /// </summary>
        public static ResultID WIN_CONNECT_E_ADVISELIMIT = new ResultID(unchecked((int)0x80040201));

        //Invalid Handle
        public static ResultID OPC_E_INVALIDHANDLE = new ResultID(unchecked((int)0xC0040001));

        //Method arg type not supported
        public static ResultID OPC_E_BADTYPE = new ResultID(unchecked((int)0xC0040004));

        //Timeout for async method reads or writes
        public static ResultID E_TIMEOUT = new ResultID(unchecked((int)0x8001011F));

        //Group is not a public group
        public static ResultID OPC_E_PUBLIC = new ResultID(unchecked((int)0xC0040005));

        //Server item read or write access denied
        public static ResultID OPC_E_BADRIGHTS = new ResultID(unchecked((int)0xC0040006));

        //Item cannot be located in the address space of the server
        public static ResultID OPC_E_UNKNOWNITEMID = new ResultID(unchecked((int)0xC0040007));

        //Item name is not syntactically valid
        public static ResultID OPC_E_INVALIDITEMID = new ResultID(unchecked((int)0xC0040008));

        //Invalid filter
        public static ResultID OPC_E_INVALIDFILTER = new ResultID(unchecked((int)0xC0040009));

        //Item path unknown
        public static ResultID OPC_E_UNKNOWNPATH = new ResultID(unchecked((int)0xC004000A));

        //Write value out of range
        public static ResultID OPC_E_RANGE = new ResultID(unchecked((int)0xC004000B));

        //Duplicate name not allowed
        public static ResultID OPC_E_DUPLICATENAME = new ResultID(unchecked((int)0xC004000C));

        //Server update rate could not be honored
        public static ResultID OPC_S_UNSUPPORTEDRATE = new ResultID(unchecked((int)0x0004000D));

        //Value was changed for write
        public static ResultID OPC_S_CLAMP = new ResultID(unchecked((int)0x0004000E));

        //Value was not changed in effort to conserve bandwidth
        public static ResultID OPC_S_INUSE = new ResultID(unchecked((int)0x0004000F));

        //Error Codes for IOPCServerList::Enum and IOPCServerList::GetClassDetails
        public static ResultID OPC_E_INVALIDCONFIGFILE = new ResultID(unchecked((int)0xC0040010));
        /// <summary>
        /// The OPC_ and WIN_ field names differ from the names GetName returns. For example,
        /// WIN_E_FAIL.Name is "E_FAIL".
        /// </summary>
        public static ResultID OPC_E_NOTFOUND = new ResultID(unchecked((int)0xC0040011));

        //--------------------------------------------------------------------------------
        //Result codes associated with PROPERTIES
        //--------------------------------------------------------------------------------
        //SPECIFIED PROPERTY ID IS NOT VALID FOR THIS ITEM
        public static ResultID OPC_E_INVALID_PID = new ResultID(unchecked((int)0xC0040203));

        //--------------------------------------------------------------------------------
        //Result codes associated with DEADBAND.  
        //--------------------------------------------------------------------------------
        //THE DEADBAND WAS NOT SET FOR THIS ITEM
        public static ResultID OPC_E_DEADBANDNOTSET = new ResultID(unchecked((int)0xC0040400));

        //THE ITEM DOES NOT SUPPORT DEADBAND
        public static ResultID OPC_E_DEADBANDNOTSUPPORTED = new ResultID(unchecked((int)0xC0040401)); 

        //--------------------------------------------------------------------------------
        //Result codes associated with BUFFERING 
        //--------------------------------------------------------------------------------
        //THE SERVER WILL NOT BUFFER DATA COLLECTED AT FASTER RATE THAN UPDATES TO CLIENT
        public static ResultID OPC_E_NOBUFFERING = new ResultID(unchecked((int)0xC0040402));

        //--------------------------------------------------------------------------------
        //Result codes associated with IOPCItemSamplingMgt::SetItemSamplingRate
        //--------------------------------------------------------------------------------
        //THE CONTINUATION POINT PASSED TO IOPCItemSamplingMgt::SetItemSamplingRate
        //OR IOPCItemSamplingMgt::GetSamplingRate IS NOT VALID
        public static ResultID OPC_E_INVALIDCONTINUATIONPOINT = new ResultID(unchecked((int)0xC0040403)); 

        //--------------------------------------------------------------------------------
        //Result codes associated with DATA QUEUE OVERFLOW, SAMPLING RATE, AND ENABLING
        //--------------------------------------------------------------------------------
        //NOT EVERY DETECTED CHANGE HAS BEEN RETURNED SINCE THE SERVER'S 
        //BUFFER REACHED ITS LIMIT AND HAD TO PURGE OUT THE OLDEST DATA
        public static ResultID OPC_S_DATAQUEUEOVERFLOW = new ResultID(unchecked((int)0x00040404));

        //THERE IS NO SAMPLING RATE SET FOR THE ITEM IDENTIFIED BY THE PASSED RESULT ID
        public static ResultID OPC_E_RATENOTSET = new ResultID(unchecked((int)0xC0040405));

        //--------------------------------------------------------------------------------
        //Result codes associated with ITEM WRITE 
        //--------------------------------------------------------------------------------
        //SERVER DOES NOT SUPPORT WRITING QUALITY AND/OR TIMESTAMP
        public static ResultID OPC_E_NOTSUPPORTED = new ResultID(unchecked((int)0xC0040406)); 

        //--------------------------------------------------------------------------------
        //COM DEFINED ERROR CODES
        //--------------------------------------------------------------------------------
        public static ResultID WIN_DISP_E_TYPEMISMATCH             = new ResultID(unchecked((int)0x80020005));
        /// <summary>
        /// Each static here must have a matching case in HResultConverter, or its Name and
        /// Description fall back to the unknown text.
        /// </summary>
        public static ResultID WIN_E_INVALIDARG                    = new ResultID(unchecked((int)0x80070057));
        public static ResultID WIN_E_FAIL                          = new ResultID(unchecked((int)0x80004005));
        public static ResultID WIN_RPC_S_SERVER_UNAVAILABLE        = new ResultID(unchecked((int)0x800706BA));
        public static ResultID WIN_RPC_S_CALL_FAILED               = new ResultID(unchecked((int)0x800706BE));
        /// <summary>
        /// S_OK is the default ResultID that ItemIdentifier gives a new item.
        /// </summary>
        public static ResultID WIN_S_OK                            = new ResultID(unchecked((int)0x00000000));
        /// <summary>
        /// S_FALSE is positive, so Succeeded reports true even though the call was only partly
        /// successful.
        /// </summary>
        public static ResultID WIN_S_FALSE                         = new ResultID(unchecked((int)0x00000001));
    }
}
