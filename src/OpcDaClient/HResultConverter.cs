using System;

namespace Fenvovo.ClientAce.OpcDaClient
{
	/// <summary>
	/// Converts an HRESULT to a string.
	/// </summary>
	internal class HResultConverter
	{
		/// <summary>
		/// Convert an HRESULT to a string.
		/// </summary>
		public static string GetName(int hresult)
		{
			// The case labels need unchecked casts, because values with the high bit set do not
			// fit a signed int literal. Cases are constant, so two labels with the same value
			// would not compile.
			switch (hresult)
			{
				//COM Errors
				case unchecked((int)0x80040200): { return "CONNECT_E_NOCONNECTION"; }
				// Any code added to ResultID needs a case here and in GetDescription, or the two
				// lookups will drift apart.
				case unchecked((int)0x80040201): { return "CONNECT_E_ADVISELIMIT"; }

				//Class not registered
				case unchecked((int)0x80040154): { return "OPC_E_CLASSNOTREGISTERED"; }
					
				//Invalid Handle
				case unchecked((int)0xC0040001): { return "OPC_E_INVALIDHANDLE"; }

				//Method arg type not supported
				case unchecked((int)0xC0040004): { return "OPC_E_BADTYPE"; }

				//Timeout for async method reads or writes
				case unchecked((int)0x8001011F): { return "E_TIMEOUT"; }

				//Group is not a public group
				case unchecked((int)0xC0040005): { return "OPC_E_PUBLIC"; }

				//Server item read or write access denied
				case unchecked((int)0xC0040006): { return "OPC_E_BADRIGHTS"; }

				//Item cannot be located in the address space of the server
				case unchecked((int)0xC0040007): { return "OPC_E_UNKNOWNITEMID"; }

				//Item name is not syntactically valid
				case unchecked((int)0xC0040008): { return "OPC_E_INVALIDITEMID"; }

				//Invalid filter
				case unchecked((int)0xC0040009): { return "OPC_E_INVALIDFILTER"; }

				//Item path unknown
				case unchecked((int)0xC004000A): { return "OPC_E_UNKNOWNPATH"; }

				//Write value out of range
				case unchecked((int)0xC004000B): { return "OPC_E_RANGE"; }
				
				//Duplicate name not allowed
				case unchecked((int)0xC004000C): { return "OPC_E_DUPLICATENAME"; }

				//Server update rate could not be honor-ed
				case unchecked((int)0x0004000D): { return "OPC_S_UNSUPPORTEDRATE"; }

				//Value was changed for write
				case unchecked((int)0x0004000E): { return "OPC_S_CLAMP"; }

				//Value was not changed in effort to conserve bandwidth
				case unchecked((int)0x0004000F): { return "OPC_S_INUSE"; }

				//Error Codes for IOPCServerList::Enum & ::GetClassDetails
				case unchecked((int)0xC0040010): { return "OPC_E_INVALIDCONFIGFILE"; }
				// Both ResultID and this converter label this code as the not-found result for
				// server list enumeration.
				case unchecked((int)0xC0040011): { return "OPC_E_NOTFOUND"; }

				//Result codes associated with PROPERTIES - specified property ID is not valid for this item
				case unchecked((int)0xC0040203): { return "OPC_E_INVALID_PID"; }

				//Result codes associated with DEADBAND.
				//The deadband was not set for this item
				case unchecked((int)0xC0040400): { return "OPC_E_DEADBANDNOTSET"; }

				//The item does not support deadband
				case unchecked((int)0xC0040401): { return "OPC_E_DEADBANDNOTSUPPORTED"; }

				//Result codes associated with BUFFERING 
				//The server will not buffer data collected at faster rate than updates to client
				case unchecked((int)0xC0040402): { return "OPC_E_NOBUFFERING"; }

				//Result codes associated with IOPCItemSamplingMgt::SetItemSamplingRate
				//The continuation point passed to IOPCItemSamplingMgt::SetItemSamplingRate
				//or IOPCItemSamplingMgt::GetItemSamplingRate is not valid.
				case unchecked((int)0xC0040403): { return "OPC_E_INVALIDCONTINUATIONPOINT"; }

				//Result codes associated with DATA QUEUE OVERFLOW, SAMPLING RATE, AND ENABLING
				//Not every detected change has been returned since the server's buffer reached its limit and had to purge out the oldest data.
				case unchecked((int)0x00040404): { return "OPC_S_DATAQUEUEOVERFLOW"; }

				//There is no sampling rate set for the item identified by the passed result ID.
				case unchecked((int)0xC0040405): { return "OPC_E_RATENOTSET"; }

				//Result codes associated with ITEM WRITE
				//Server does not support writing of quality and/or timestamp.
				case unchecked((int)0xC0040406): { return "OPC_E_NOTSUPPORTED"; }

				//COM DEFINED ERROR CODES
				case unchecked((int)0x80020005): { return "DISP_E_TYPEMISMATCH"; }
				// These standard COM codes come back from remoting and RPC failures as well as
				// from OPC servers.
				case unchecked((int)0x80070057): { return "E_INVALIDARG"; }
				case unchecked((int)0x80004005): { return "E_FAIL"; }
				case unchecked((int)0x800706BA): { return "RPC_S_SERVER_UNAVAILABLE"; }
				case unchecked((int)0x800706BE): { return "RPC_S_CALL_FAILED"; }
				// Zero is mapped explicitly, so a freshly built ItemIdentifier gets a readable
				// name.
				case unchecked((int)0x00000000): { return "S_OK"; }
				case unchecked((int)0x00000001): { return "S_FALSE"; }
			}

			// Unmapped codes keep their number, so distinct unknown errors stay apart.
			return "unknown 0x" + hresult.ToString("X8");
		}
	
		/// <summary>
		/// Return a description for HRESULT.
		/// </summary>
        public static string GetDescription(int hresult)
        {
            // The keys must stay in step with GetName. A code known to one method and not the
            // other gets a real name paired with the fallback description, or the reverse.
            switch (hresult)
            {

                //COM Errors
                case unchecked((int)0x80040200): { return "The client has not registered a callback through IConnectionPoint::Advise"; }
                // This is the text ResultID.Description and OPCException messages show to users.
                case unchecked((int)0x80040201): { return "Advise limit exceeded for this object"; }

                //Class not registered
                case unchecked((int)0x80040154): { return "OPC_E_CLASSNOTREGISTERED"; }

                //Invalid Handle
                case unchecked((int)0xC0040001): { return "The value of the handle is invalid"; }

                //Method argument type is not supported
                case unchecked((int)0xC0040004): { return "The server cannot convert the data between the specified format and/or requested data type and the canonical data type"; }

                //Timeout for async method reads or writes
                case unchecked((int)0x8001011F): { return "The operation timed out"; }

                //Group is not a public group
                case unchecked((int)0xC0040005): { return "The requested operation cannot be done on a public group"; }

                //Server item read or write access denied
                case unchecked((int)0xC0040006): { return "The item's access rights do not allow the operation"; }

                //Item cannot be located in the address space of the server
                case unchecked((int)0xC0040007): { return "The item ID is not defined in the server address space or no longer exists in the server address space"; }

                //Item name is not syntactically valid
                case unchecked((int)0xC0040008): { return "The item ID does not conform to the server's syntax"; }

                //Invalid filter
                case unchecked((int)0xC0040009): { return "The filter string was not valid"; }

                //Item path unknown
                case unchecked((int)0xC004000A): { return "The item's access path is not known to the server"; }

                // Write value was out of range
                case unchecked((int)0xC004000B): { return "The value was out of range"; }
                
                // Duplicate name not allowed
                case unchecked((int)0xC004000C): { return "Duplicate name not allowed"; }

                //Server update rate could not be honored
                case unchecked((int)0x0004000D): { return "The server does not support the requested data rate but will use the closest available rate"; }

                //Value passed to write was accepted but the output was clamped
                case unchecked((int)0x0004000E): { return "A value passed to write was accepted but the output was clamped"; }

                //Value was not changed in effort to conserve bandwidth
                case unchecked((int)0x0004000F): { return "The operation cannot be performed because the object is bering referenced"; }

                //Error Codes for IOPCServerList::Enum & ::GetClassDetails
                case unchecked((int)0xC0040010): { return "The server's configuration file is an invalid format"; }

                // This description is shared by every OPC_E_NOTFOUND result, whatever the call
                // was.
                case unchecked((int)0xC0040011): { return "The requested object (e.g. a public group) was not found"; }

                //Result codes associated with PROPERTIES
                case unchecked((int)0xC0040203): { return "The specified property ID is not valid for the item"; }

                //Result codes associated with DEADBAND
                case unchecked((int)0xC0040400): { return "The item deadband has not been set for this item"; }

                //The item does not support deadband
                case unchecked((int)0xC0040401): { return "The item does not support deadband"; }

                //Result codes associated with BUFFERING
                //The server will not buffer data collected at faster rate than updates to client
                case unchecked((int)0xC0040402): { return "The server does not support buffering of data items that are collected at a faster rate than the group update rate"; }

                //Result codes associated with IOPCItemSamplingMgt::SetItemSamplingRate
                //The continuation point passed to IOPCItemSamplingMgt::SetItemSamplingRate
                //or IOPCItemSamplingMgt::GetItemSamplingRate is not valid.
                case unchecked((int)0xC0040403): { return "The continuation point is not valid"; }

                //Result codes associated with DATA QUEUE OVERFLOW, SAMPLING RATE, AND ENABLING
                //Not every detected change has been returned since the server's buffer reached its limit and had to purge out the oldest data.
                case unchecked((int)0x00040404): { return "Not every detected change has been returned since the server's buffer reached its limit and had to purge out the oldest data"; }

                // There is no sampling rate set for the item identified by the passed result ID.
                case unchecked((int)0xC0040405): { return "There is no sampling rate set for the specified item"; }

                //Result codes associated with ITEM WRITE
                //Server does not support writing of quality and/or timestamp.
                case unchecked((int)0xC0040406): { return "The server does not support writing of quality and/or timestamp"; }

                //COM DEFINED ERROR CODES
                case unchecked((int)0x80020005): { return "Type mismatch"; }
                // These COM descriptions are generic, so the OPCException message is usually the
                // only added context.
                case unchecked((int)0x80070057): { return "An argument to the function was invalid"; }
                case unchecked((int)0x80004005): { return "Unspecified error"; }
                case unchecked((int)0x800706BA): { return "The RPC server is unavailable"; }
                case unchecked((int)0x800706BE): { return "The remote procedure call failed"; }
                // A zero HRESULT reports success whatever the call was.
                case unchecked((int)0x00000000): { return "Operation succeeded"; }
                // This code counts as Succeeded even though the wording says the call was only
                // partial.
                case unchecked((int)0x00000001): { return "The function was partially successful"; }
            }

            // Unmapped codes keep their number in the fallback text.
            return "unknown 0x" + hresult.ToString("X8");
        }
    }
}
