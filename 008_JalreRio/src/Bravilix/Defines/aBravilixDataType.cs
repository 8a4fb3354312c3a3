/*
 * Base class for data values that serialize to byte lists, with static tables that map a
 * System.Type to the matching concrete parser, minimum length or factory. A caller that describes
 * a message as a sequence of Types can size it with GetMinLength, then read each field in turn
 * with FromBytes or FromValidBytes. With remove_data true, each read takes its bytes off the front
 * of the list, so the next field starts at index 0. The nullable-byte path carries missing bytes
 * as null, which come back as objects with valid cleared. A List<> type is read by repeating the
 * element parser until it returns null, and single-value branches need t.BaseType to be this class
 * itself, so a deeper subclass gets the default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// Subclasses override the instance members below and provide static FromBytes, FromValidBytes,
    /// GetMinLength and, for some, FromObject, which the dispatchers call by exact type.
    /// </summary>
    public abstract class aBravilixDataType
    {
        /// <summary>
        /// Starts true; ReadValidBytes and constructors such as cVoltage(null) clear it for a value
        /// whose bytes were missing. In the code here only the nullable-byte writers consult it,
        /// while ToBytes and GetChecksum use the stored value regardless.
        /// </summary>
        public bool valid = true;

        /// <summary>
        /// Appends this value's bytes to list without clearing it; the base writes nothing.
        /// GetChecksum, WriteValidBytes and HasSameBytes all take their bytes from here, so a
        /// subclass that does not override it checksums to 0 and compares equal to any other
        /// instance of its own type.
        /// </summary>
        public virtual void ToBytes(List<byte> list)
        {
        }

        /// <summary>
        /// Nullable counterpart of ToBytes; the base writes nothing, cVoltage's override appends
        /// one null per byte for an invalid value, and WriteValidBytes gives overrides a ready body
        /// built on ToBytes.
        /// </summary>
        public virtual void ToValidBytes(List<byte?> list)
        {
        }

        /// <summary>
        /// Adds the ToBytes bytes into one byte, which wraps modulo 256 in the default unchecked
        /// context: bytes 0xF0 and 0x20 sum to 0x110 and give 0x10. An empty byte list gives 0, and
        /// cVoltage overrides this with the same sum over its two bytes.
        /// </summary>
        public virtual byte GetChecksum()
        {
            List<byte> list = new List<byte>();
            ToBytes(list);
            byte checksum = 0;
            foreach (byte _byte in list)
                checksum += _byte;
            return checksum;
        }

        /// <summary>
        /// Serialized size in bytes; the base reports 0, and cVoltage reports its fixed 2.
        /// </summary>
        public virtual int GetLength() => 0;

        /// <summary>
        /// Minimum byte count for a single field of type t, e.g. 2 for cVoltage. Unlisted types,
        /// List&lt;&gt; types and classes not deriving directly from this one give 0, so they add
        /// nothing to the sum in GetMinLength(List&lt;Type&gt;).
        /// </summary>
        public static int GetMinLength(Type t)
        {
            if (t.BaseType == typeof(aBravilixDataType))
            {
                if (t == typeof(cVoltage))
                    return cVoltage.GetMinLength();
                else if (t == typeof(cTVoltage))
                    return cTVoltage.GetMinLength();
                else if (t == typeof(cCurrent))
                    return cCurrent.GetMinLength();
                else if (t == typeof(cTemperature))
                    return cTemperature.GetMinLength();
                else if (t == typeof(cBool))
                    return cBool.GetMinLength();
                else if (t == typeof(cUChar))
                    return cUChar.GetMinLength();
                else if (t == typeof(cUShort))
                    return cUShort.GetMinLength();
                else if (t == typeof(cULong))
                    return cULong.GetMinLength();
                else if (t == typeof(cULongLong))
                    return cULongLong.GetMinLength();
                else if (t == typeof(cSessionControl))
                    return cSessionControl.GetMinLength();
                else if (t == typeof(cInformationData))
                    return cInformationData.GetMinLength();
                else if (t == typeof(cDeviceDataType))
                    return cDeviceDataType.GetMinLength();
                else if (t == typeof(cDeviceData))
                    return cDeviceData.GetMinLength();
                else if (t == typeof(cGearsAddressMask))
                    return cGearsAddressMask.GetMinLength();
                else if (t == typeof(cGearDataType))
                    return cGearDataType.GetMinLength();
                else if (t == typeof(cGearData))
                    return cGearData.GetMinLength();
                else if (t == typeof(cTimingData))
                    return cTimingData.GetMinLength();
                else if (t == typeof(cTimeEvent))
                    return cTimeEvent.GetMinLength();
                else if (t == typeof(cExtendedColourInfo))
                    return cExtendedColourInfo.GetMinLength();
                else if (t == typeof(cColourInfo))
                    return cColourInfo.GetMinLength();
            }

            // Also reached for primitive types such as byte, which give 0 here although FromBytes
            // accepts them.
            return 0;
        }

        /// <summary>
        /// Reads a fixed-size value from nullable bytes through its FromBytes: a missing byte gives
        /// an invalid value, whose bytes are consumed all the same; too short a list gives null.
        /// </summary>
        protected static T ReadValidBytes<T>(List<byte?> list, bool remove_data, int length, Func<List<byte>, T> from_bytes) where T : aBravilixDataType, new()
        {
            // A null or short list gives null and leaves list untouched, e.g. length 2 with one
            // entry left.
            if (list == null || list.Count < length)
                return null;
            // GetRange copies the front entries first, so the null check below still sees them
            // after they are removed from list.
            List<byte?> bytes = list.GetRange(0, length);
            // Removal happens before the null check, so an invalid value still advances the list
            // by length and the next field stays aligned.
            if (remove_data)
                list.RemoveRange(0, length);
            // A single null among the length entries makes the whole value invalid; the object
            // comes from new T, so its other fields keep their constructor defaults.
            if (bytes.Contains(null))
                return new T { valid = false };
            // from_bytes receives a new list holding exactly length plain bytes, separate from
            // list, so whatever it removes does not touch the caller's data.
            return from_bytes(bytes.ConvertAll(b => b.Value));
        }

        /// <summary>
        /// Writes the ToBytes form, each byte null when the value is invalid.
        /// </summary>
        protected void WriteValidBytes(List<byte?> list)
        {
            // The bytes come from ToBytes even for an invalid value, so an invalid value writes as
            // many nulls as a valid one writes bytes.
            List<byte> bytes = new List<byte>();
            ToBytes(bytes);
            // A null list receives nothing, though ToBytes has still run.
            list?.AddRange(bytes.ConvertAll(b => valid ? (byte?)b : null));
        }

        /// <summary>
        /// True when obj is of the same type and serializes to the same bytes.
        /// </summary>
        protected bool HasSameBytes(object obj)
        {
            // Both byte lists are built before the type test; when obj is null or not a data type,
            // other stays empty and the type test at the end gives false.
            List<byte> bytes = new List<byte>(), other = new List<byte>();
            ToBytes(bytes);
            (obj as aBravilixDataType)?.ToBytes(other);
            // Exact runtime type equality is required, so a subclass instance never matches its
            // base, even with identical bytes.
            return obj?.GetType() == GetType() && bytes.SequenceEqual(other);
        }

        /// <summary>
        /// Sums the single-field minimum lengths: [cVoltage, cVoltage] gives 2 + 2 = 4. A null list
        /// gives 0, and each List&lt;&gt; entry counts 0.
        /// </summary>
        public static int GetMinLength(List<Type> list)
        {
            if (list != null)
            {
                int length = 0;
                foreach (Type t in list)
                    length += GetMinLength(t);
                return length;
            }
            return 0;
        }

        /// <summary>
        /// Tells whether o fits a field declared as t; for a direct subclass t, o must have exactly
        /// that runtime type, and for a supported List&lt;X&gt;, o must be exactly X, so a list
        /// field is checked one element at a time.
        /// </summary>
        public static bool CompareType(aBravilixDataType o, Type t, ref bool is_list_type, ref Type list_type)
        {
            // Both outputs are reset first; they stay cleared when o is null or t is unsupported,
            // but remain set for a list type t even when o does not match.
            is_list_type = false;
            list_type = null;
            if (o != null)
            {
                if (t.BaseType == typeof(aBravilixDataType))
                    return t == o.GetType();
                else if(t == typeof(List<cUChar>))
                {
                    // list_type is reported even when the match fails, so a caller can see which
                    // element type the field wanted.
                    is_list_type = true;
                    list_type = typeof(cUChar);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cUShort>))
                {
                    is_list_type = true;
                    list_type = typeof(cUShort);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cULong>))
                {
                    is_list_type = true;
                    list_type = typeof(cULong);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cULong48>))
                {
                    is_list_type = true;
                    list_type = typeof(cULong48);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cULongLong>))
                {
                    is_list_type = true;
                    list_type = typeof(cULongLong);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cDeviceDataType>))
                {
                    is_list_type = true;
                    list_type = typeof(cDeviceDataType);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cDeviceData>))
                {
                    is_list_type = true;
                    list_type = typeof(cDeviceData);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cGearDataType>))
                {
                    is_list_type = true;
                    list_type = typeof(cGearDataType);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cGearData>))
                {
                    is_list_type = true;
                    list_type = typeof(cGearData);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cTimingData>))
                {
                    is_list_type = true;
                    list_type = typeof(cTimingData);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cTimeEvent>))
                {
                    is_list_type = true;
                    list_type = typeof(cTimeEvent);
                    return o.GetType() == list_type;
                }
                else if (t == typeof(List<cBitFrameData>))
                {
                    is_list_type = true;
                    list_type = typeof(cBitFrameData);
                    return o.GetType() == list_type;
                }
            }
            // Reached for a null o, for a t not listed, and for a subclass deeper than one level.
            return false;
        }

        /// <summary>
        /// This parses one field of type t from the front of list. It returns one data object, or a
        /// List&lt;aBravilixDataType&gt; when t is a supported List&lt;&gt; type, which is flagged
        /// through is_list_type. It returns null when the type is unknown or the bytes are too
        /// short.
        /// </summary>
        public static object FromBytes(List<byte> list, bool remove_data, Type t, ref bool is_list_type)
        {
            // Reset first so a single-value result and a null result both report false; only the
            // List<> branches set it true, and then the object returned is a
            // List<aBravilixDataType>.
            is_list_type = false;
            // Direct subclasses dispatch to their own static parser; one that appears in no branch
            // here falls through to the List<> checks below and ends with null.
            if (t.BaseType == typeof(aBravilixDataType))
            {
                // Each parser gets list and remove_data unchanged, so a single-value read consumes
                // the caller's list only when remove_data is true.
                if (t == typeof(cVoltage))
                    return cVoltage.FromBytes(list, remove_data);
                else if (t == typeof(cTVoltage))
                    return cTVoltage.FromBytes(list, remove_data);
                else if (t == typeof(cCurrent))
                    return cCurrent.FromBytes(list, remove_data);
                else if (t == typeof(cTemperature))
                    return cTemperature.FromBytes(list, remove_data);
                else if (t == typeof(cBool))
                    return cBool.FromBytes(list, remove_data);
                else if (t == typeof(cUChar))
                    return cUChar.FromBytes(list, remove_data);
                else if (t == typeof(cUShort))
                    return cUShort.FromBytes(list, remove_data);
                else if (t == typeof(cULong))
                    return cULong.FromBytes(list, remove_data);
                else if (t == typeof(cULong48))
                    return cULong48.FromBytes(list, remove_data);
                else if (t == typeof(cULongLong))
                    return cULongLong.FromBytes(list, remove_data);
                else if (t == typeof(cSessionControl))
                    return cSessionControl.FromBytes(list, remove_data);
                else if (t == typeof(cInformationData))
                    return cInformationData.FromBytes(list, remove_data);
                else if (t == typeof(cDeviceDataType))
                    return cDeviceDataType.FromBytes(list, remove_data);
                else if (t == typeof(cDeviceData))
                    return cDeviceData.FromBytes(list, remove_data);
                else if (t == typeof(cGearsAddressMask))
                    return cGearsAddressMask.FromBytes(list, remove_data);
                else if (t == typeof(cGearDataType))
                    return cGearDataType.FromBytes(list, remove_data);
                else if (t == typeof(cGearData))
                    return cGearData.FromBytes(list, remove_data);
                else if (t == typeof(cTimingData))
                    return cTimingData.FromBytes(list, remove_data);
                else if (t == typeof(cTimeEvent))
                    return cTimeEvent.FromBytes(list, remove_data);
                else if (t == typeof(cExtendedColourInfo))
                    return cExtendedColourInfo.FromBytes(list, remove_data);
                else if (t == typeof(cColourInfo))
                    return cColourInfo.FromBytes(list, remove_data);
            }
            else
            {
                // CLR primitive types are read through a wrapper: bool as cBool, byte as cUChar,
                // ushort as cUShort, uint as cULong, ulong as cULongLong; the result is still the
                // wrapper object, not the primitive.
                if (t == typeof(bool))
                    return cBool.FromBytes(list, remove_data);
                else if (t == typeof(byte))
                    return cUChar.FromBytes(list, remove_data);
                else if (t == typeof(ushort))
                    return cUShort.FromBytes(list, remove_data);
                else if (t == typeof(uint))
                    return cULong.FromBytes(list, remove_data);
                else if (t == typeof(ulong))
                    return cULongLong.FromBytes(list, remove_data);
            }

            // Reached only when t is neither a handled single type nor a primitive. With
            // remove_data true the caller's own list is consumed, so after a list field it holds
            // only what the element parser left.
            if (list != null && !remove_data)
            {
                list = new List<byte>(list);
                remove_data = true;
            }

            if (t == typeof(List<cUChar>))
            {
                is_list_type = true;
                // Declared with the base element type so every branch returns the same
                // List<aBravilixDataType> shape.
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cUChar o;
                do
                {
                    // Each pass relies on the element parser removing the bytes it used; a buffer
                    // the caller keeps is copied first, so only the copy is consumed.
                    o = cUChar.FromBytes(list, remove_data);
                    // Stops at the first null result; if no element parses, an empty list comes
                    // back rather than null.
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                // The caller tells this result apart from a single object only through
                // is_list_type or a type test.
                return new_list;
            }
            else if (t == typeof(List<cUShort>))
            {
                // Every branch below repeats this loop with another element type, so callers cast
                // the elements back to that type.
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cUShort o;
                do
                {
                    o = cUShort.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULong>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULong o;
                do
                {
                    o = cULong.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULong48>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULong48 o;
                do
                {
                    o = cULong48.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULongLong>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULongLong o;
                do
                {
                    o = cULongLong.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cDeviceDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cDeviceDataType o;
                do
                {
                    o = cDeviceDataType.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cDeviceData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cDeviceData o;
                do
                {
                    o = cDeviceData.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cGearDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cGearDataType o;
                do
                {
                    o = cGearDataType.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cGearData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cGearData o;
                do
                {
                    o = cGearData.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cTimingData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cTimingData o;
                do
                {
                    o = cTimingData.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cTimeEvent>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cTimeEvent o;
                do
                {
                    o = cTimeEvent.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cBitFrameData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cBitFrameData o;
                do
                {
                    o = cBitFrameData.FromBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            // Unsupported types give null with is_list_type false.
            return null;
        }

        /// <summary>
        /// Nullable-byte twin of FromBytes, with the same dispatch, primitive mapping and list
        /// handling; each element parser decides what a null byte produces.
        /// </summary>
        public static object FromValidBytes(List<byte?> list, bool remove_data, Type t, ref bool is_list_type)
        {
            is_list_type = false;
            // For cVoltage the result is an invalid object when either of its two entries is null,
            // and null when fewer than two remain.
            if (t.BaseType == typeof(aBravilixDataType))
            {
                if (t == typeof(cVoltage))
                    return cVoltage.FromValidBytes(list, remove_data);
                else if (t == typeof(cTVoltage))
                    return cTVoltage.FromValidBytes(list, remove_data);
                else if (t == typeof(cCurrent))
                    return cCurrent.FromValidBytes(list, remove_data);
                else if (t == typeof(cTemperature))
                    return cTemperature.FromValidBytes(list, remove_data);
                else if (t == typeof(cBool))
                    return cBool.FromValidBytes(list, remove_data);
                else if (t == typeof(cUChar))
                    return cUChar.FromValidBytes(list, remove_data);
                else if (t == typeof(cUShort))
                    return cUShort.FromValidBytes(list, remove_data);
                else if (t == typeof(cULong))
                    return cULong.FromValidBytes(list, remove_data);
                else if (t == typeof(cULong48))
                    return cULong48.FromValidBytes(list, remove_data);
                else if (t == typeof(cULongLong))
                    return cULongLong.FromValidBytes(list, remove_data);
                else if (t == typeof(cSessionControl))
                    return cSessionControl.FromValidBytes(list, remove_data);
                else if (t == typeof(cInformationData))
                    return cInformationData.FromValidBytes(list, remove_data);
                else if (t == typeof(cDeviceDataType))
                    return cDeviceDataType.FromValidBytes(list, remove_data);
                else if (t == typeof(cDeviceData))
                    return cDeviceData.FromValidBytes(list, remove_data);
                else if (t == typeof(cGearsAddressMask))
                    return cGearsAddressMask.FromValidBytes(list, remove_data);
                else if (t == typeof(cGearDataType))
                    return cGearDataType.FromValidBytes(list, remove_data);
                else if (t == typeof(cGearData))
                    return cGearData.FromValidBytes(list, remove_data);
                else if (t == typeof(cTimingData))
                    return cTimingData.FromValidBytes(list, remove_data);
                else if (t == typeof(cTimeEvent))
                    return cTimeEvent.FromValidBytes(list, remove_data);
                else if (t == typeof(cExtendedColourInfo))
                    return cExtendedColourInfo.FromValidBytes(list, remove_data);
                else if (t == typeof(cColourInfo))
                    return cColourInfo.FromValidBytes(list, remove_data);
            }
            else
            {
                // Primitive types map to the same wrappers as in FromBytes.
                if (t == typeof(bool))
                    return cBool.FromValidBytes(list, remove_data);
                else if (t == typeof(byte))
                    return cUChar.FromValidBytes(list, remove_data);
                else if (t == typeof(ushort))
                    return cUShort.FromValidBytes(list, remove_data);
                else if (t == typeof(uint))
                    return cULong.FromValidBytes(list, remove_data);
                else if (t == typeof(ulong))
                    return cULongLong.FromValidBytes(list, remove_data);
            }

            // Same copy rule as FromBytes: with remove_data false only a copy is consumed, with
            // true the caller's list shrinks.
            if (list != null && !remove_data)
            {
                list = new List<byte?>(list);
                remove_data = true;
            }

            if (t == typeof(List<cUChar>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cUChar o;
                do
                {
                    // An element parser that answers missing bytes with an invalid object, as
                    // ReadValidBytes and cVoltage.FromValidBytes do, keeps this loop going, so
                    // gaps show up as entries with valid false instead of ending the list.
                    o = cUChar.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cUShort>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cUShort o;
                do
                {
                    o = cUShort.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULong>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULong o;
                do
                {
                    o = cULong.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULong48>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULong48 o;
                do
                {
                    o = cULong48.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cULongLong>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cULongLong o;
                do
                {
                    o = cULongLong.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cDeviceDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cDeviceDataType o;
                do
                {
                    o = cDeviceDataType.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cDeviceData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cDeviceData o;
                do
                {
                    o = cDeviceData.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cGearDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cGearDataType o;
                do
                {
                    o = cGearDataType.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cGearData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cGearData o;
                do
                {
                    o = cGearData.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cTimingData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cTimingData o;
                do
                {
                    o = cTimingData.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cTimeEvent>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cTimeEvent o;
                do
                {
                    o = cTimeEvent.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            else if (t == typeof(List<cBitFrameData>))
            {
                is_list_type = true;
                List<aBravilixDataType> new_list = new List<aBravilixDataType>();
                cBitFrameData o;
                do
                {
                    o = cBitFrameData.FromValidBytes(list, remove_data);
                    if (o != null)
                        new_list.Add(o);
                } while (o != null);
                return new_list;
            }
            return null;
        }

        /// <summary>
        /// Single-value wrapper: a List&lt;&gt; type t yields null here even though the list parse
        /// runs, and with remove_data true that parse has already taken the bytes from list.
        /// </summary>
        public static aBravilixDataType FromBytes(List<byte> list, bool remove_data, Type t)
        {
            bool dummy = false;
            object o = FromBytes(list, remove_data, t, ref dummy);
            // dummy is true only for list types, so a list result is never cast to aBravilixDataType
            // here.
            if (o != null && !dummy)
                return (aBravilixDataType)o;
            // Also reached when the type is unknown or the bytes are too short.
            return null;
        }

        /// <summary>
        /// Same as the wrapper above, over nullable bytes.
        /// </summary>
        public static aBravilixDataType FromValidBytes(List<byte?> list, bool remove_data, Type t)
        {
            bool dummy = false;
            object o = FromValidBytes(list, remove_data, t, ref dummy);
            if (o != null && !dummy)
                return (aBravilixDataType)o;
            return null;
        }

        /// <summary>
        /// Wraps a plain value as a data object; a null o with no force_type gives null rather than
        /// an invalid object.
        /// </summary>
        public static aBravilixDataType FromObject(object o, Type force_type)
        {
            if (force_type == null)
            {
                if (o != null)
                {
                    Type t = o.GetType();
                    // Without force_type the exact runtime type of o picks the wrapper: (byte)5
                    // gives cUChar, a direct-subclass object is returned as is, and an int such as
                    // the literal 5 matches nothing and gives null.
                    if (t == typeof(bool))
                        return new cBool((bool)o);
                    else if (t == typeof(byte))
                        return new cUChar((byte)o);
                    else if (t == typeof(ushort))
                        return new cUShort((ushort)o);
                    else if (t == typeof(uint))
                        return new cULong((uint)o);
                    else if (t == typeof(ulong))
                        return new cULongLong((ulong)o);
                    else if (t.BaseType == typeof(aBravilixDataType))
                        return (aBravilixDataType)o;
                }
            }
            else
            {
                // With force_type, the nine listed types build through their own FromObject, e.g.
                // a double 3.3 forced to cVoltage gives cVoltage(3.3) and a null forced to
                // cVoltage gives an invalid one; any other force_type only passes o through when o
                // is exactly that type and derives directly from this class.
                if (force_type == typeof(cBool))
                    return cBool.FromObject(o);
                else if (force_type == typeof(cUChar))
                    return cUChar.FromObject(o);
                else if (force_type == typeof(cUShort))
                    return cUShort.FromObject(o);
                else if (force_type == typeof(cULong))
                    return cULong.FromObject(o);
                else if (force_type == typeof(cULongLong))
                    return cULongLong.FromObject(o);
                else if (force_type == typeof(cCurrent))
                    return cCurrent.FromObject(o);
                else if (force_type == typeof(cTemperature))
                    return cTemperature.FromObject(o);
                else if (force_type == typeof(cVoltage))
                    return cVoltage.FromObject(o);
                else if (force_type == typeof(cTVoltage))
                    return cTVoltage.FromObject(o);
                else if (o != null && o.GetType().BaseType == typeof(aBravilixDataType) && force_type == o.GetType())
                    return (aBravilixDataType)o;
            }
            return null;
        }

        /// <summary>
        /// A null o writes nothing.
        /// </summary>
        public static void ToBytes(List<byte> list, aBravilixDataType o)
        {
            if (o != null)
                o.ToBytes(list);
        }

        /// <summary>
        /// Writes the elements back to back in list order without clearing list; a null list writes
        /// nothing and null elements are skipped through the overload above.
        /// </summary>
        public static void ToBytes(List<byte> list, List<aBravilixDataType> o_list)
        {
            if (list != null)
            {
                foreach (aBravilixDataType o in o_list)
                    ToBytes(list, o);
            }
        }
    }
}
