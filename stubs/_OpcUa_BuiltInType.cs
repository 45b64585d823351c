// Stand-in for the OPC UA stack's built-in type enumeration, which cannot be had here. Only the
// members that TypeConverter names, valued with the OPC UA built-in type ids.

/// <summary>The OPC UA built-in data types.</summary>
internal enum _OpcUa_BuiltInType
{
    OpcUa_BuiltInType_Null = 0,
    OpcUa_BuiltInType_Boolean = 1,
    OpcUa_BuiltInType_SByte = 2,
    OpcUa_BuiltInType_Byte = 3,
    OpcUa_BuiltInType_Int16 = 4,
    OpcUa_BuiltInType_UInt16 = 5,
    OpcUa_BuiltInType_Int32 = 6,
    OpcUa_BuiltInType_UInt32 = 7,
    OpcUa_BuiltInType_Int64 = 8,
    OpcUa_BuiltInType_UInt64 = 9,
    OpcUa_BuiltInType_Float = 10,
    OpcUa_BuiltInType_Double = 11,
    OpcUa_BuiltInType_String = 12,
    OpcUa_BuiltInType_DateTime = 13,
    OpcUa_BuiltInType_ByteString = 15,
    OpcUa_BuiltInType_Variant = 24
}
