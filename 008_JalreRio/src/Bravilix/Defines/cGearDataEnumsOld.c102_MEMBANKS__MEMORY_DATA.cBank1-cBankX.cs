/*
 * Declares nested value classes for memory data that are tagged with
 * ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, in two groups: cBank1 uses segment 1 and cBankX
 * uses segment 2. A value class gets its variable index by looking up its own class name in
 * eVariables, and keeps the resulting cGearDataType in a static field. The whole class shares that
 * one descriptor. A constructor copies the shared descriptor into the inherited m_data_type and
 * appends its payload to the inherited m_values list. cBankX.MEMORY carries a block of 32 bytes,
 * and the MEMORY_VALUEn classes carry one byte each. cBankX.GetValueTypes works the other way:
 * from a descriptor it returns the expected value types, but only when the part matches and the
 * segment equals cBankX.m_segment_id.
 */
using System;
using System.Collections.Generic;

// The enums below COULD really right into many more classes based upon what each enum range applies to 
// Keeping it in the one table is kinda ok
// We would have to record the start index in the eVariables enum for each bank so we could checks its correct bank number 
// for a partcular parameter list. and adjust the index into that bank based upon that index
// It would split the eVariables enum up nicely but lose a little benefit in the explicitness

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld // monitor values
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cBank1 // specific elements in bank 1
            {
                /// <summary>
                /// Member names double as lookup keys, because the value classes pass their own
                /// type names to cEnum.GetEnum. A class name and its enum member must therefore
                /// stay spelled the same.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Sentinel given to the enum lookups as the fallback result. At 0xffff (65535)
                    /// it lies outside the 0 to 32 range of the real members, so it can't collide
                    /// with a real index.
                    /// </summary>
                    UNKNOWN = 0xffff,

                    /// <summary>
                    /// Numbering restarts at 0 here. Each later member then takes the previous
                    /// value plus one, so MEMORY_VALUEn has the value n + 1.
                    /// </summary>
                    MEMORY = 0,
                    /// <summary>
                    /// MEMORY_VALUE0 is 1, not 0, because MEMORY already holds 0.
                    /// </summary>
                    MEMORY_VALUE0,
                    MEMORY_VALUE1,
                    MEMORY_VALUE2,
                    MEMORY_VALUE3,
                    MEMORY_VALUE4,
                    MEMORY_VALUE5,
                    MEMORY_VALUE6,
                    MEMORY_VALUE7,
                    MEMORY_VALUE8,
                    MEMORY_VALUE9,
                    MEMORY_VALUE10,
                    MEMORY_VALUE11,
                    MEMORY_VALUE12,
                    MEMORY_VALUE13,
                    MEMORY_VALUE14,
                    MEMORY_VALUE15,
                    MEMORY_VALUE16,
                    MEMORY_VALUE17,
                    MEMORY_VALUE18,
                    MEMORY_VALUE19,
                    MEMORY_VALUE20,
                    MEMORY_VALUE21,
                    MEMORY_VALUE22,
                    MEMORY_VALUE23,
                    MEMORY_VALUE24,
                    MEMORY_VALUE25,
                    MEMORY_VALUE26,
                    MEMORY_VALUE27,
                    MEMORY_VALUE28,
                    MEMORY_VALUE29,
                    MEMORY_VALUE30,
                    /// <summary>
                    /// Last member, value 32. That equals the 32 single-byte slots that make up a
                    /// MEMORY block.
                    /// </summary>
                    MEMORY_VALUE31
                };

#pragma warning disable CA1067 // Override Object.Equals(object) when implementing IEquatable<T>
                public partial class MEMORY_VALUE1 : aGearDataValue
                {
                    /// <summary>
                    /// The initializer runs once, inside the class's static constructor.
                    /// GetCurrentMethod().DeclaringType is therefore this class, and its Name,
                    /// "MEMORY_VALUE1", is the key for the enum lookup. Found as a member, the name
                    /// gives 2, which the byte cast keeps as 2. If the lookup gives back UNKNOWN,
                    /// the byte cast in an unchecked context keeps only the low byte, 0xff. The
                    /// literal 1 is the segment number that puts the descriptor in cBank1.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Holds one byte for enum member MEMORY_VALUE2, so its descriptor's variable index
                /// is 3, in segment 1.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    /// <summary>
                    /// This line matches the one in MEMORY_VALUE1. Only the class name, read
                    /// through reflection, changes the index, so copying this line into a new class
                    /// needs no edit besides the class name.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    /// <summary>
                    /// Sets the shared descriptor first, then appends the byte. Every instance
                    /// refers to the same static cGearDataType object instead of building its own.
                    /// </summary>
                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// Same pattern for MEMORY_VALUE3, which gives variable index 4 in segment 1.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the shared descriptor and appends the given byte, like MEMORY_VALUE2.
                    /// </summary>
                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE10 resolves to variable index 11 in segment 1 (10 + 1, because
                /// MEMORY takes 0).
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE15 resolves to index 16 in segment 1.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE20 resolves to index 21 in segment 1.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE25 resolves to index 26 in segment 1.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// Last single-byte class in cBank1. MEMORY_VALUE31 resolves to index 32, the
                /// highest member before UNKNOWN.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 1, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE31(byte v)
                    {
                        // As in the other cBank1 constructors, the descriptor carries segment 1.
                        // GetValueTypes in cBankX compares against segment 2, so it returns null
                        // for any instance built here.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
#pragma warning restore CA1067 // Override Object.Equals(object) when implementing IEquatable<T>
            }


            public static partial class cBankX
            {
                /// <summary>
                /// GetValueTypes compares a descriptor's m_segment with this value. The cBankX
                /// classes pass the literal 2 to cGearDataType rather than this constant, so the
                /// two must be kept equal by hand. If they differ, GetValueTypes returns null for
                /// these classes' own descriptors.
                /// </summary>
                public const byte m_segment_id = 2;
            
#pragma warning disable CA1067 // Override Object.Equals(object) when implementing IEquatable<T>
                /// <summary>
                /// Carries a whole block of 32 bytes under the single enum member MEMORY, which has
                /// variable index 0, in segment 2.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The class name "MEMORY" resolves to index 0. The literal 2 must match
                    /// m_segment_id.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    /// <summary>
                    /// Copies the first 32 elements of v, each cast to byte?. Elements after index
                    /// 31 are ignored.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        // Assigned before the try, so the descriptor is set even when copying the
                        // bytes fails.
                        m_data_type = _data_type;
                        // test all my objects can be cast to this type of we exit
                        try
                        {
                            // The loop can throw in several ways. If v is null, the first access
                            // throws. If v has fewer than 32 elements, v[i] throws once i reaches
                            // v.Count, so a list of 31 elements fails at i = 31. Unboxing to byte?
                            // needs a boxed byte or null: a null element is added as null, but a
                            // boxed int such as 5 throws InvalidCastException. Any such exception
                            // lands in the catch, which replaces m_values with a new empty list
                            // and drops the bytes already added.
                            for (int i = 0; i < 32; i++)
                                m_values.Add((byte?)v[i]);
                        }
                        catch
                        {
                            // all objects cannot be cast to this type we must clear the list
                            m_values = new List<object>();
                        }
                    }
                }
                /// <summary>
                /// Single byte for MEMORY_VALUE0, which resolves to variable index 1 in segment 2.
                /// In this group it is the first slot after the MEMORY block.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the shared segment-2 descriptor and appends the byte. GetValueTypes
                    /// expects one cUChar for this index.
                    /// </summary>
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE1 here is a different class from cBank1.MEMORY_VALUE1. The name
                /// lookup gives the same index, 2, but the literal segment is 2 instead of 1.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// MEMORY_VALUE4 resolves to variable index 5 in segment 2.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, eVariables.UNKNOWN));

                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
                public partial class MEMORY_VALUE5 : aGearDataValue
                {
                    /// <summary>
                    /// Uses the class's static _data_type in the same way as the other single-byte
                    /// classes: descriptor first, then one byte appended.
                    /// </summary>
                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
#pragma warning restore CA1067 // Override Object.Equals(object) when implementing IEquatable<T>

                /// <summary>
                /// Returns the value types expected for a descriptor, or null when the descriptor
                /// doesn't belong here. For example, part PART_102_MEMBANKS__MEMORY_DATA, segment 2
                /// and index 5 map to MEMORY_VALUE4 and give a single cUChar. The same descriptor
                /// with segment 1 gives null.
                /// </summary>
                public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    // A null descriptor skips all checks and reaches the final return null.
                    if (data_type != null)
                    {
                        // Both the part and the segment must match. Descriptors from cBank1 fail
                        // here because their segment is 1.
                        if (data_type.m_part     == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA && 
                            data_type.m_segment  == m_segment_id)
                        {
                            // Turns the numeric index back into an enum member, using UNKNOWN as
                            // the fallback. The enum's numbering must therefore match the indices
                            // stored by the value classes.
                            eVariables variable = SupportLibrary.Enum.cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN);
                            // A variable with no case below, such as UNKNOWN, leaves the switch
                            // without returning and reaches the final return null.
                            switch (variable)
                            {
                                // Index 0, the 32-byte block built by cBankX.MEMORY.
                                case eVariables.MEMORY:
                                    // One sElement pairs the count 32 with typeof(cUChar). That
                                    // matches the 32 bytes the MEMORY constructor copies, so
                                    // changing one means changing the other.
                                    return SupportLibrary.List.cList<System.Type>.CreateList(new System.Collections.Generic.List<SupportLibrary.List.cList<System.Type>.sElement>
                                                                                            {
                                                                                                new SupportLibrary.List.cList<System.Type>.sElement(32, typeof(cUChar))
                                                                                            }.ToArray());
                                // Indices 1 to 32 all fall through to the same single-value
                                // answer.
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
                                    // One cUChar for each single-byte slot. The list is built from
                                    // a one-element array instead of from a counted sElement.
                                    return SupportLibrary.List.cList<System.Type>.CreateList(new System.Type[]{ typeof(cUChar) } );

                            }
                        }
                    }
                    // Reached for a null descriptor, for a part or segment that doesn't match, and
                    // for any variable the switch doesn't handle.
                    return null;    // nope not a match
                }
            }
        }
    }
}
