/*
 * Defines typed wrappers for single bytes and for one 32-byte run that belong to part
 * PART_102_MEMBANKS__MEMORY_DATA, with segment 4 in cSharedMemoryBlock1 and segment 5 in
 * cSharedMemoryBlock2. In each block's eVariables enum, MEMORY is 0 and MEMORY_VALUE0 through
 * MEMORY_VALUE31 are 1 through 32. Each value class finds its own variable index by looking up its
 * class name in its block's enum when its static cGearDataType is first built. A constructor then
 * copies that shared type into m_data_type and stores its payload in m_values. For segment 5,
 * GetValueTypes works the other way: it turns a cGearDataType back into the list of payload types
 * such a value carries, or returns null when the part, segment or index is not one of its own.
 */
using SupportLibrary.Enum;
using SupportLibrary.List;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {

        
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {



            public static partial class cSharedMemoryBlock1
            {


                /// <summary>
                /// These are the variable indices of segment 4. The value classes below find their
                /// index by matching their class name to a member name here, so renaming a class or
                /// a member on its own leaves the lookup with its UNKNOWN fallback argument.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// UNKNOWN is 65535, the largest ushort. It cannot collide with the indices 0
                    /// to 32, and it still fits the ushort cast applied to every looked-up index.
                    /// </summary>
                    UNKNOWN = ushort.MaxValue,
                    /// <summary>
                    /// MEMORY is index 0, and every other member is an offset from it. So
                    /// MEMORY_VALUEn lands at n + 1: MEMORY_VALUE0 is 1 and MEMORY_VALUE31 is 32.
                    /// </summary>
                    MEMORY = 0,
                    MEMORY_VALUE0 = MEMORY + 1,
                    MEMORY_VALUE1 = MEMORY + 2,
                    MEMORY_VALUE2 = MEMORY + 3,
                    MEMORY_VALUE3 = MEMORY + 4,
                    MEMORY_VALUE4 = MEMORY + 5,
                    MEMORY_VALUE5 = MEMORY + 6,
                    MEMORY_VALUE6 = MEMORY + 7,
                    MEMORY_VALUE7 = MEMORY + 8,
                    MEMORY_VALUE8 = MEMORY + 9,
                    MEMORY_VALUE9 = MEMORY + 10,
                    MEMORY_VALUE10 = MEMORY + 11,
                    MEMORY_VALUE11 = MEMORY + 12,
                    MEMORY_VALUE12 = MEMORY + 13,
                    MEMORY_VALUE13 = MEMORY + 14,
                    MEMORY_VALUE14 = MEMORY + 15,
                    MEMORY_VALUE15 = MEMORY + 16,
                    MEMORY_VALUE16 = MEMORY + 17,
                    MEMORY_VALUE17 = MEMORY + 18,
                    MEMORY_VALUE18 = MEMORY + 19,
                    MEMORY_VALUE19 = MEMORY + 20,
                    MEMORY_VALUE20 = MEMORY + 21,
                    MEMORY_VALUE21 = MEMORY + 22,
                    MEMORY_VALUE22 = MEMORY + 23,
                    MEMORY_VALUE23 = MEMORY + 24,
                    MEMORY_VALUE24 = MEMORY + 25,
                    MEMORY_VALUE25 = MEMORY + 26,
                    MEMORY_VALUE26 = MEMORY + 27,
                    MEMORY_VALUE27 = MEMORY + 28,
                    MEMORY_VALUE28 = MEMORY + 29,
                    MEMORY_VALUE29 = MEMORY + 30,
                    MEMORY_VALUE30 = MEMORY + 31,
                    /// <summary>
                    /// This is the highest index in the block, 32. Together with MEMORY it gives 33
                    /// indices in all.
                    /// </summary>
                    MEMORY_VALUE31 = MEMORY + 32,
                }

                public partial class MEMORY_VALUE11 : aGearDataValue
                {
                    /// <summary>
                    /// The static initializer runs inside the type initializer, so
                    /// MethodBase.GetCurrentMethod().DeclaringType is MEMORY_VALUE11 itself. Its
                    /// Name is looked up in segment 4's eVariables with false as the second
                    /// argument, and the result, 12, is cast to ushort and stored next to the part
                    /// and segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
                }

                /// <summary>
                /// Holds one byte of segment 4 at variable index 13, the value of
                /// eVariables.MEMORY_VALUE12.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    /// <summary>
                    /// This field is built once per class, before the first constructor runs, and
                    /// every instance shares it. The 4 is the segment number, and the enum named
                    /// here must be segment 4's own, because segment 5 has a separate enum with the
                    /// same member names.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    /// <summary>
                    /// Takes exactly one byte, so each instance carries a one-element m_values
                    /// list.
                    /// </summary>
                    public MEMORY_VALUE12(byte v)
                    {
                        // Assigning the shared type tags the instance with the part, segment 4 and
                        // index 13, whatever byte follows.
                        m_data_type = _data_type;
                        // The byte is boxed into the object list as its only entry.
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 14, the value of MEMORY_VALUE13, which is
                /// one more than the 13 in its name.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    /// <summary>
                    /// Builds the wrapper the same way as MEMORY_VALUE12: the type is set first,
                    /// then the single byte is added.
                    /// </summary>
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 15.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    /// <summary>
                    /// The name "MEMORY_VALUE14" resolves to 15, so the stored type reads part 102,
                    /// segment 4, index 15.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 16.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    /// <summary>
                    /// Any byte from 0 to 255 is accepted as is, because the parameter type already
                    /// limits the range.
                    /// </summary>
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 17.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 18.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE17(byte v)
                    {
                        // Every instance of this class refers to the same cGearDataType object,
                        // not to a copy of its own.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 19.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 20.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 21.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    /// <summary>
                    /// Renaming this class would change the name passed to the lookup, so the index
                    /// would no longer be 21.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 22.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 23.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 24.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 25.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 26.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 27.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 28.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 29.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 30.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 4 at index 31.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds the last single byte of segment 4, at index 32, the highest in its enum.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));

                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        // As in the other single-byte wrappers, the list ends with one entry after
                        // construction.
                        m_values.Add(v);
                    }
                }
            }

            public static partial class cSharedMemoryBlock2
            {
                /// <summary>
                /// This is the segment number that GetValueTypes accepts. The data types of this
                /// block pass the literal 5, so both must change together, or the segment check
                /// rejects every value of this block.
                /// </summary>
                public const byte m_segment_id = 5;

                /// <summary>
                /// Maps a cGearDataType of this block to the payload types its value carries.
                /// MEMORY gets a list built from 32 and cUChar, MEMORY_VALUE0 through
                /// MEMORY_VALUE31 get a one-entry cUChar list, and anything else gets null.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The null test comes first, so a null argument returns null instead of
                    // throwing on m_part. A type from any other part also returns null.
                    if (data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
                    {
                        // A type with the right part but segment 4, such as one built by
                        // cSharedMemoryBlock1, fails here and gets null after the switch.
                        if (data_type.m_segment == m_segment_id)
                        {
                            // Maps the numeric index onto this block's enum, with UNKNOWN passed
                            // as the fallback. UNKNOWN has no case, so it and any index without a
                            // case reach the null return after the switch. For example, index 0
                            // selects MEMORY and index 13 selects MEMORY_VALUE12.
                            switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                            {
                                case eVariables.MEMORY:
                                    // MEMORY stands for the whole run, so its list is built from
                                    // one element that pairs 32 with cUChar. This matches the 32
                                    // entries the MEMORY constructor reads.
                                    return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar)));

                                // All 32 single-value members share one result, so adding a member
                                // to the enum without a case here leaves it returning null.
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
                                    // Each single value maps to exactly one cUChar, matching the
                                    // one byte its constructor stores. A new list is created on
                                    // every call.
                                    return cList<Type>.CreateList(new Type[]
                                    {
                                        typeof(cUChar)
                                    });
                            }
                        }
                        // Reached when the part matches but the segment is not 5, or when the
                        // index has no case.
                        return null;
                    }
                    // Reached when data_type is null or belongs to another part.
                    return null;
                }

                /// <summary>
                /// These are segment 5's own indices, numbered exactly like segment 4's but a
                /// separate type. GetValueTypes and every name lookup in this block use this enum,
                /// so MEMORY has to stay at 0 and the single values at 1 to 32.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = ushort.MaxValue,
                    MEMORY = 0,
                    MEMORY_VALUE0 = MEMORY + 1,
                    MEMORY_VALUE1 = MEMORY + 2,
                    MEMORY_VALUE2 = MEMORY + 3,
                    MEMORY_VALUE3 = MEMORY + 4,
                    MEMORY_VALUE4 = MEMORY + 5,
                    MEMORY_VALUE5 = MEMORY + 6,
                    MEMORY_VALUE6 = MEMORY + 7,
                    MEMORY_VALUE7 = MEMORY + 8,
                    MEMORY_VALUE8 = MEMORY + 9,
                    MEMORY_VALUE9 = MEMORY + 10,
                    MEMORY_VALUE10 = MEMORY + 11,
                    MEMORY_VALUE11 = MEMORY + 12,
                    MEMORY_VALUE12 = MEMORY + 13,
                    MEMORY_VALUE13 = MEMORY + 14,
                    MEMORY_VALUE14 = MEMORY + 15,
                    MEMORY_VALUE15 = MEMORY + 16,
                    MEMORY_VALUE16 = MEMORY + 17,
                    MEMORY_VALUE17 = MEMORY + 18,
                    MEMORY_VALUE18 = MEMORY + 19,
                    MEMORY_VALUE19 = MEMORY + 20,
                    MEMORY_VALUE20 = MEMORY + 21,
                    MEMORY_VALUE21 = MEMORY + 22,
                    MEMORY_VALUE22 = MEMORY + 23,
                    MEMORY_VALUE23 = MEMORY + 24,
                    MEMORY_VALUE24 = MEMORY + 25,
                    MEMORY_VALUE25 = MEMORY + 26,
                    MEMORY_VALUE26 = MEMORY + 27,
                    MEMORY_VALUE27 = MEMORY + 28,
                    MEMORY_VALUE28 = MEMORY + 29,
                    MEMORY_VALUE29 = MEMORY + 30,
                    MEMORY_VALUE30 = MEMORY + 31,
                    MEMORY_VALUE31 = MEMORY + 32,
                }


                /// <summary>
                /// Holds the whole 32-entry run of segment 5 under variable index 0.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Accepts untyped entries and uses only the first 32. A 40-entry list, for
                    /// example, has entries 32 to 39 ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // The type is set before the try block, so even a failed copy leaves the
                        // instance tagged with segment 5 and index 0.
                        m_data_type = _data_type;

                        // The copy is all or nothing: any exception inside the loop throws away
                        // whatever was added so far.
                        try
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                // Each entry is unboxed as byte?, so it must be a boxed byte or
                                // null. A boxed int or any other type throws InvalidCastException.
                                // A list shorter than 32 throws at v[i]; for example, a 31-entry
                                // list fails at i = 31. A null list throws on the first access.
                                var s = (byte?)v[i];
                                // Null entries are kept as null, so a successful copy always has
                                // 32 entries, though some of them may hold no byte.
                                m_values.Add(s);
                            }
                        }
                        catch
                        {
                            // After any failure the partial list is replaced with an empty one.
                            // m_values then ends with either 32 entries or none; for example, a
                            // failure at i = 20 discards the 20 entries already added.
                            m_values = new List<object>();
                        }
                    }

                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 1, the first single value after the MEMORY
                /// run.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    /// <summary>
                    /// The same name-based lookup as in segment 4, but against
                    /// cSharedMemoryBlock2.eVariables and with segment 5. GetValueTypes maps this
                    /// type to a one-entry cUChar list.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores exactly one byte, which is the one cUChar that GetValueTypes reports
                    /// for this index.
                    /// </summary>
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 2.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 3.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 4.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 5.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 6.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 7.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 8.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 9.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 10.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 11.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 12. Its name matches the segment 4 class,
                /// but the two differ by segment number in their stored type.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Holds one byte of segment 5 at index 13.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (ushort)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.eVariables.UNKNOWN));

                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public partial class MEMORY_VALUE13 : aGearDataValue
                {
                    /// <summary>
                    /// Tags the instance with this class's shared _data_type, for segment 5 at
                    /// index 14, and then stores the single byte.
                    /// </summary>
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }

        }

    }







}
