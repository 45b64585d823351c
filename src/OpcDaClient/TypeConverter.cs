/*
 * Maps .NET types to OPC UA built-in type codes and back, for values passed between managed code
 * and the unmanaged UA layer. GetUaType tests the given Type against a fixed list of scalar types,
 * then array types, and writes 1 through the isArray pointer when it picks an array type; anything
 * unmatched gives the Null code. GetType reverses this, choosing a scalar or array switch from
 * isArray and falling back to typeof(Object). The two are not exact inverses, so a round trip can
 * change the type, as the cases for Char[] and Byte show.
 */
using System;
using System.Windows.Forms;
using Fenvovo.ClientAce.OpcCmn;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Converts data types between managed (.NET) and unmanaged (UA) equivalents.
    /// </summary>
    class TypeConverter
    {
        /// <summary>
        /// <para>Converts a managed (.NET) type to an UA type.</para>
        /// </summary>
        /// <param name="type"><para>The .NET <see cref="System.Type"/>.</para></param>
        /// <param name="isArray"><para>The pointer to a byte variable, which is
        /// set to 1 if the type is an array and to 0 if it isn't.</para></param>
        /// <returns>
        /// <para>A value of <b>_OpcUa_BuiltInType</b>, which represents the
        /// UA data type.</para>
        /// </returns>
        unsafe public static _OpcUa_BuiltInType GetUaType(Type type, byte* isArray)
        {
            //- Initialize.
            *isArray = 0;

            //- Compare to known system data types.
            if (type == typeof(SByte))
            {
                // Matching is by exact Type identity, so a nullable type such as int? is not equal
                // to typeof(Int32) and falls through every test to the Null result. The isArray
                // pointer must be valid, since it is written before any test.
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_SByte;
            }
            else if (type == typeof(Byte))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Byte;
            }
            else if (type == typeof(Int16))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int16;
            }
            else if (type == typeof(UInt16))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt16;
            }
            else if (type == typeof(Int32))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int32;
            }
            else if (type == typeof(UInt32))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt32;
            }
            else if (type == typeof(Int64))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int64;
            }
            else if (type == typeof(UInt64))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt64;
            }
            else if (type == typeof(Single))
            {
                // .NET Single is a 32-bit floating point type, so it maps to the UA Float code and
                // not to a code named Single.
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Float;
            }
            else if (type == typeof(Double))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Double;
            }
            else if (type == typeof(Boolean))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Boolean;
            }
            else if (type == typeof(DateTime))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_DateTime;
            }
            else if (type == typeof(String))
            {
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_String;
            }

            //- Compare to known system array data types.
            else if (type == typeof(Boolean[]))
            {
                *isArray = 1;

                // For every array case the element type decides the code, and the array-ness
                // travels separately in isArray; Boolean[] gives Boolean with isArray 1.
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Boolean;
            }
            else if (type == typeof(Char[]))
            {
                *isArray = 1;

                // Char[] has no UA code of its own and is sent as an SByte array. Traced back,
                // GetType(SByte, 1) returns SByte[], not Char[].
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_SByte;
            }
            else if (type == typeof(SByte[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_SByte;
            }
            else if (type == typeof(Int16[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int16;
            }
            else if (type == typeof(Int32[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int32;
            }
            else if (type == typeof(Int64[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Int64;
            }
            else if (type == typeof(Byte[]))
            {
                // isArray is not set here, so it keeps the 0 written at the start: a byte array is
                // sent as one ByteString scalar. GetType(ByteString, 0) returns Byte[] again.
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_ByteString;
            }
            else if (type == typeof(UInt16[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt16;
            }
            else if (type == typeof(UInt32[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt32;
            }
            else if (type == typeof(UInt64[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt64;
            }
            else if (type == typeof(Single[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Float;
            }
            else if (type == typeof(Double[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Double;
            }
            else if (type == typeof(String[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_String;
            }
            else if (type == typeof(DateTime[]))
            {
                *isArray = 1;

                return _OpcUa_BuiltInType.OpcUa_BuiltInType_DateTime;
            }
            else if (type == typeof(Object[]))
            {
                *isArray = 1;

                // Only Object[] maps to Variant; a plain scalar Object is not listed and so
                // returns Null with isArray 0.
                return _OpcUa_BuiltInType.OpcUa_BuiltInType_Variant;
            }
            //- Variables which are not a known .NET type.
            return _OpcUa_BuiltInType.OpcUa_BuiltInType_Null;
        }

        /// <summary>
        /// <para>Converts a UA type to its managed (.NET) equivalent.</para>
        /// </summary>
        /// <param name="type">
        /// <para>The UA <see cref="_OpcUa_BuiltInType"/>.</para>
        /// </param>
        /// <param name="isArray">
        /// <para>The pointer to a byte variable, which is
        /// set to 1 if the type is an array and to 0 if it isn't.</para>
        /// </param>
        /// <returns>
        /// <para>The .NET <see cref="System.Type"/>, which represents the
        /// UA data type.</para>
        /// </returns>
        public static Type GetType(_OpcUa_BuiltInType type, byte isArray)
        {
            //- Check whether or not the type is an array.
            if (isArray == 0)
            {
                // isArray is tested only against zero, so any nonzero value, not just 1, selects
                // the array switch.
                switch (type)
                {
                    //- Unknown
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Null:
                    // Null and every code without a case break out of the switch to the
                    // typeof(Object) return at the end.
                    default:
                        break;
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Boolean:
                        return typeof(Boolean);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_SByte:
                        return typeof(SByte);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Byte:
                        return typeof(Byte);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int16:
                        return typeof(Int16);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt16:
                        return typeof(UInt16);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int32:
                        return typeof(Int32);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt32:
                        return typeof(UInt32);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int64:
                        return typeof(Int64);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt64:
                        return typeof(UInt64);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Float:
                        return typeof(Single);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Double:
                        return typeof(Double);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_String:
                        return typeof(String);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_DateTime:
                        return typeof(DateTime);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_ByteString:
                        // ByteString is the scalar counterpart of the Byte[] case in GetUaType, so
                        // this branch returns an array type even though isArray is 0.
                        return typeof(Byte[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Variant:
                        // A scalar Variant gives the same typeof(Object) as the fallback, so a
                        // caller cannot tell Variant from an unknown code by the returned Type
                        // alone.
                        return typeof(Object);
                }
            }
            else
            {
                // The array switch has no case for Byte or ByteString; for example GetType(Byte,
                // 1) reaches default and returns typeof(Object), not Byte[].
                switch (type)
                {
                    //- Unknown
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Null:
                    default:
                        break;
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Boolean:
                        return typeof(Boolean[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_SByte:
                        // SByte arrays come back as SByte[] whether they began as SByte[] or
                        // Char[] in GetUaType.
                        return typeof(SByte[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int16:
                        return typeof(Int16[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt16:
                        return typeof(UInt16[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int32:
                        return typeof(Int32[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt32:
                        return typeof(UInt32[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Int64:
                        return typeof(Int64[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_UInt64:
                        return typeof(UInt64[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Float:
                        return typeof(Single[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Double:
                        return typeof(Double[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_String:
                        return typeof(String[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_DateTime:
                        return typeof(DateTime[]);
                    case _OpcUa_BuiltInType.OpcUa_BuiltInType_Variant:
                        // Variant with isArray set is the counterpart of Object[] in GetUaType, so
                        // that pair survives a round trip.
                        return typeof(Object[]);
                }
            }

            // Returned for Null, for unlisted codes in either branch, and for array codes without
            // a case, so typeof(Object) here does not always mean a Variant value.
            return typeof(Object);
        }
    }
}
