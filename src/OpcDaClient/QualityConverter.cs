namespace Fenvovo.ClientAce.OpcDaClient
{
	/// <summary>
	/// Converts an OPC quality to a string.
	/// </summary>
	internal class QualityConverter
	{
		/// <summary>
		/// Convert the quality and substatus bits of an OPC quality to a string.
		/// </summary>
		public static string GetName(int quality)
		{
			// Each case is the masked value of one QualityID constant, so limit and vendor bits
			// must be removed before the call.
			switch (quality)
			{
				//Good
				case 0xC0: { return "OPC_QUALITY_GOOD"; }
				case 0xD8: { return "OPC_QUALITY_LOCAL_OVERRIDE"; }

				//Bad
				case 0x00: { return "OPC_QUALITY_BAD"; }
				case 0x04: { return "OPC_QUALITY_CONFIG_ERROR"; }
				case 0x08: { return "OPC_QUALITY_NOT_CONNECTED"; }
				case 0x0C: { return "OPC_QUALITY_DEVICE_FAILURE"; }
				case 0x10: { return "OPC_QUALITY_SENSOR_FAILURE"; }
				case 0x14: { return "OPC_QUALITY_LAST_KNOWN"; }
				case 0x18: { return "OPC_QUALITY_COMM_FAILURE"; }
				case 0x1C: { return "OPC_QUALITY_OUT_OF_SERVICE"; }
				case 0x20: { return "OPC_QUALITY_WAITING_FOR_INITIAL_DATA"; }

				//Uncertain
				case 0x40: { return "OPC_QUALITY_UNCERTAIN"; }
				case 0x44: { return "OPC_QUALITY_LAST_USABLE"; }
				case 0x50: { return "OPC_QUALITY_SENSOR_CAL"; }
				case 0x54: { return "OPC_QUALITY_EGU_EXCEEDED"; }
				case 0x58: { return "OPC_QUALITY_SUB_NORMAL"; }
			}

			// Bits with no constant get the same fallback form as an unknown HRESULT.
			return "unknown 0x" + quality.ToString("X2");
		}
	}
}
