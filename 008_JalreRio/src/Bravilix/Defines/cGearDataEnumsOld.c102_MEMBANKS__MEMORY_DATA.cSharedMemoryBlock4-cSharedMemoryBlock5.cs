/*
 * Models two segments of the memory-bank part as typed byte values. Value classes pair a static
 * cGearDataType descriptor with a byte. The descriptor is built from the part, a segment number
 * and the eVariables member whose name equals the class's own name. Their constructors stamp that
 * shared descriptor on the instance, then store the byte. Segment 7 classes pass the literal 0x7,
 * while segment 8 classes pass m_segment_id, and segment 8 also has a MEMORY class holding 32
 * bytes at once. GetValueTypes reverses the mapping, turning a segment 8 descriptor into the list
 * of cUChar types its data is read as.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {

        public static partial class c102_MEMBANKS__MEMORY_DATA
        {


            public static partial class cSharedMemoryBlock4
            {

                // Deserializer classes are defined for each structure type.
                public partial class MEMORY_VALUE17 : aGearDataValue
                {
                    /// <summary>
                    /// The descriptor is built once, the first time the class is used, and every
                    /// instance then shares it. GetCurrentMethod() runs inside the static
                    /// initializer, so DeclaringType is this class, and its Name, MEMORY_VALUE17,
                    /// is looked up in eVariables. A name with no matching member falls back to
                    /// UNKNOWN, so the class name must stay identical to an enum member or the
                    /// variable index is lost.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }


                /// <summary>
                /// Holds one byte, so the value is limited to 0 through 255; the class adds nothing
                /// to aGearDataValue except its descriptor and this constructor.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    /// <summary>
                    /// A class of the same name sits in cSharedMemoryBlock5 and resolves to the
                    /// same eVariables index, so only the segment argument, 0x7 here and
                    /// m_segment_id there, tells the two descriptors apart.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// This is the only constructor, so there is no way to create the value without
                    /// supplying its byte.
                    /// </summary>
                    public MEMORY_VALUE18(byte v)
                    {
                        // The instance keeps a reference to the class's single descriptor rather
                        // than building its own.
                        m_data_type = _data_type;
                        // The byte is boxed as it goes into m_values, the same list MEMORY fills
                        // with its 32 entries.
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE19 : aGearDataValue
                {
                    /// <summary>
                    /// The enum value is cast to byte for the descriptor, and GetValueTypes later
                    /// turns that byte back into eVariables through the index overload of
                    /// cEnum.GetEnum.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Any byte is accepted unchecked, including 0 and 255.
                    /// </summary>
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE20 : aGearDataValue
                {
                    /// <summary>
                    /// Segment 7 is passed as a literal here, not through a named constant, so
                    /// changing the segment of this group means editing each class.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE20(byte v)
                    {
                        // The descriptor is assigned before the value is added, so the byte is
                        // stored on an instance already tagged with part, segment and variable.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE21 : aGearDataValue
                {
                    /// <summary>
                    /// Each class runs its own initializer, so these descriptors are separate
                    /// objects even where part and segment are equal; they differ in the variable
                    /// index taken from the class name.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Trace: new MEMORY_VALUE21(42) gets a descriptor built from part 102, 0x7 and
                    /// the MEMORY_VALUE21 index, and its m_values gains the boxed byte 42.
                    /// </summary>
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE22 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE23 : aGearDataValue
                {
                    /// <summary>
                    /// A descriptor whose variable index resolves to UNKNOWN is still created
                    /// without error here; the mismatch only shows later, when GetValueTypes
                    /// returns null for it.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE24 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE25 : aGearDataValue
                {
                    /// <summary>
                    /// Same construction as above; the class name MEMORY_VALUE25 is the only input
                    /// that sets its variable index.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE26 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE27 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE28 : aGearDataValue
                {
                    /// <summary>
                    /// The byte parameter means a caller holding a wider number must narrow it to a
                    /// byte before constructing the value.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE29 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE30 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE31 : aGearDataValue
                {
                    /// <summary>
                    /// Last single-byte class of segment 7, built the same way as the others with
                    /// 0x7 and the MEMORY_VALUE31 index.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        0x7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


            }


            public static partial class cSharedMemoryBlock5
            {
                // SegmentByteCount: 32 
                // VariableByteCount: 32 
                // VariableArrayByteCount: 0 
                public const byte m_segment_id = 0x8;
                /// <summary>
                /// Returns the value types a descriptor's data is read as. The whole MEMORY block
                /// gets a list built from one element that pairs the count 32 with cUChar. Any
                /// single MEMORY_VALUEn gets a one-entry list of typeof(cUChar). Everything else
                /// gets null, so callers must treat null as "not this part and segment, or not a
                /// known variable" rather than as an error.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // All three checks must pass. A null descriptor, a different part, or an
                    // m_segment other than 0x8 returns null, so a descriptor built with segment 7
                    // fails here even when its variable name matches a case below.
                    if (data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA && data_type.m_segment == m_segment_id)
                    {
                        // The stored byte index is converted back to eVariables, and an index with
                        // no member becomes UNKNOWN and falls to default.
                        switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            // The count 32 agrees with the SegmentByteCount and VariableByteCount
                            // noted above, which tells the caller to read the entire segment as
                            // one array of bytes.
                            case eVariables.MEMORY: { return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar))); }
                            // These labels share one body, so each single-byte variable maps to
                            // the same one-entry list. Trace: part 102, segment 8 and the index of
                            // MEMORY_VALUE5 land here and return a list holding just
                            // typeof(cUChar).
                            case eVariables.MEMORY_VALUE0:
                            case eVariables.MEMORY_VALUE1:
                            case eVariables.MEMORY_VALUE2:
                            case eVariables.MEMORY_VALUE3:
                            case eVariables.MEMORY_VALUE4:
                            case eVariables.MEMORY_VALUE5:
                            case eVariables.MEMORY_VALUE6:
                            case eVariables.MEMORY_VALUE7:
                            case eVariables.MEMORY_VALUE8:
                            case eVariables.MEMORY_VALUE9:
                            case eVariables.MEMORY_VALUE10:
                            case eVariables.MEMORY_VALUE11:
                            case eVariables.MEMORY_VALUE12:
                            case eVariables.MEMORY_VALUE13:
                            case eVariables.MEMORY_VALUE14:
                            case eVariables.MEMORY_VALUE15:
                            case eVariables.MEMORY_VALUE16:
                            case eVariables.MEMORY_VALUE17:
                            case eVariables.MEMORY_VALUE18:
                            case eVariables.MEMORY_VALUE19:
                            case eVariables.MEMORY_VALUE20:
                            case eVariables.MEMORY_VALUE21:
                            case eVariables.MEMORY_VALUE22:
                            case eVariables.MEMORY_VALUE23:
                            case eVariables.MEMORY_VALUE24:
                            case eVariables.MEMORY_VALUE25:
                            case eVariables.MEMORY_VALUE26:
                            case eVariables.MEMORY_VALUE27:
                            case eVariables.MEMORY_VALUE28:
                            case eVariables.MEMORY_VALUE29:
                            case eVariables.MEMORY_VALUE30:
                            case eVariables.MEMORY_VALUE31:
                            { return cList<Type>.CreateList(typeof(cUChar)); }
                            // UNKNOWN and any member not listed above leave the switch without a
                            // result and reach the shared null return.
                            default: break;
                        }
                    }
                    // Reached for every failed check or unmatched variable; bad input yields null
                    // rather than an exception.
                    return null;
                }

                // Deserializer classes are defined for each structure type.
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Because m_segment_id is a const, its value is compiled into this
                    /// initializer. Changing it moves every descriptor of this segment and the
                    /// check in GetValueTypes together.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Takes the whole segment as a list of objects and keeps only the first 32
                    /// entries; any beyond that are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // The descriptor is set outside the try block, so it stays in place even
                        // when reading the bytes fails.
                        m_data_type = _data_type;
                        // Each entry must be a boxed byte or null, since unboxing to byte? accepts
                        // nothing else; a boxed int, for example, throws InvalidCastException. A
                        // list shorter than 32 throws ArgumentOutOfRangeException, and a null list
                        // throws NullReferenceException. Any failure replaces m_values with a new
                        // empty list, so bytes added before the error are discarded rather than
                        // left as a partial block.
                        try { for (int i = 0; i < 32; i++) { m_values.Add((byte?)v[i]); } }
                        catch { m_values = new List<object>(); }
                    }
                }


                /// <summary>
                /// Unlike MEMORY, the stored value is a non-nullable byte, so a single-byte
                /// instance can never hold null.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    /// <summary>
                    /// This descriptor differs from MEMORY's only in its variable index, which is
                    /// why GetValueTypes answers it with one cUChar instead of 32.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE1 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// The value is stored exactly as given, with no masking or range check beyond
                    /// the byte parameter type.
                    /// </summary>
                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE2 : aGearDataValue
                {
                    /// <summary>
                    /// Reached from outside as
                    /// cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock5.MEMORY_VALUE2,
                    /// and the nesting keeps it apart from any same-named class in other segments.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE3 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE4 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Like the other single-byte constructors, this appends to m_values rather
                    /// than replacing it.
                    /// </summary>
                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE5 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE6 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE7 : aGearDataValue
                {
                    /// <summary>
                    /// The class-name lookup gives this class the MEMORY_VALUE7 index, which
                    /// GetValueTypes lists among the single-byte cases.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE8 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE9 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE10 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Trace: new MEMORY_VALUE10(255) holds the boxed byte 255 under a descriptor
                    /// with segment 8 and the MEMORY_VALUE10 index.
                    /// </summary>
                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE11 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE12 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE13 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE14 : aGearDataValue
                {
                    /// <summary>
                    /// The static initializer runs before the first constructor call, so
                    /// m_data_type is never assigned an unbuilt descriptor.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE15 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE16 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE17 : aGearDataValue
                {
                    /// <summary>
                    /// Shares its name and variable index with the segment 7 class of the same
                    /// name, but m_segment_id gives it segment 8, so only this one passes the
                    /// segment check in GetValueTypes.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public class MEMORY_VALUE18 : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE18(byte v)
                    {
                        // Reuses the class's single descriptor, so creating many instances does
                        // not build new descriptors.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }


                public partial class MEMORY_VALUE19 : aGearDataValue
                {
                    /// <summary>
                    /// Stores the byte under the class's shared _data_type, like the other
                    /// single-byte classes, and a segment 8 descriptor for MEMORY_VALUE19 is
                    /// answered by GetValueTypes with one cUChar.
                    /// </summary>
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        // As elsewhere, the byte is boxed on the way into m_values and cannot be
                        // null.
                        m_values.Add(v);
                    }
                }
            }

        }

    }
}
