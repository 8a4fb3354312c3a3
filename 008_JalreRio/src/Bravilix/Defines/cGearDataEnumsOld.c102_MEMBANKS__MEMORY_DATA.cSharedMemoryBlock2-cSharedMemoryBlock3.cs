/*
 * Defines per-variable value classes for segments 5 and 6 of part PART_102_MEMBANKS__MEMORY_DATA,
 * plus a lookup that reports which value types a segment 6 descriptor carries. Each value class
 * holds one static cGearDataType built from the part, a segment number and the eVariables member
 * whose name matches the class name. Its constructor copies that shared descriptor into
 * m_data_type and then adds its byte or bytes to m_values. Two of the classes are partial: here
 * one contributes only its static field and the other only its constructor.
 * cSharedMemoryBlock3.GetValueTypes checks part and segment first, then maps the variable index to
 * a cUChar list: one built from 32 for MEMORY, one entry for each single-byte MEMORY_VALUE entry,
 * and null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using JalreRio.Bravilix.Defines;
using static JalreRio.Bravilix.Defines.ePacket;
using static JalreRio.Bravilix.Defines.cGearDataEnumsOld;

using SupportLibrary.Enum;



namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cSharedMemoryBlock2
            {
                public partial class MEMORY_VALUE13 : aGearDataValue
                {
                    /// <summary>
                    /// Only the static descriptor of this segment 5 class is declared here.
                    /// MethodInfo.GetCurrentMethod() runs inside the type initializer, so
                    /// DeclaringType is MEMORY_VALUE13 itself and its name picks the eVariables
                    /// member, with UNKNOWN passed as the fallback and the result narrowed to a
                    /// byte index.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                }

                /// <summary>
                /// Wraps a single byte of segment 5 under the eVariables entry named
                /// MEMORY_VALUE14. As with every class in this block, renaming it changes which
                /// variable index its descriptor carries, because the index is looked up from the
                /// class name.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    /// <summary>
                    /// Static, so every MEMORY_VALUE14 instance shares one descriptor object. The
                    /// literal 5 is the segment number; the same-named class in cSharedMemoryBlock3
                    /// uses 6, so the two are told apart by segment even though their names, and so
                    /// their looked-up indexes, are the same.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    /// <summary>
                    /// Takes a plain byte, so the stored value is always within 0 to 255 and never
                    /// null, unlike the nullable bytes MEMORY stores.
                    /// </summary>
                    public MEMORY_VALUE14(byte v)
                    {
                        // Every instance gets the same shared descriptor, so all of them report
                        // the same part, segment and index no matter which byte they hold.
                        m_data_type = _data_type;

                        // Boxes the byte into the inherited m_values list, leaving this instance
                        // with one entry; for example, new MEMORY_VALUE14(0x2A) holds just 0x2A.
                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE15 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE16 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE17 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE18 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                /// <summary>
                /// Same single-byte shape as MEMORY_VALUE14; only the class name, and so the
                /// eVariables index looked up from it, sets this class apart.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE20 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE21 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                /// <summary>
                /// Each class runs its own type initializer, so the enum lookup by name happens
                /// once per class rather than once per instance.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE23 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE24 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE25 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE26 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE27 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE28 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE29 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE30 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                /// <summary>
                /// Last of the segment 5 single-byte classes; its name is the only input that ties
                /// its descriptor to eVariables.MEMORY_VALUE31.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 5, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }
            }

            public static partial class cSharedMemoryBlock3
            {
                /// <summary>
                /// Returns the value types expected for a descriptor of segment 6 in this part. It
                /// returns null when the descriptor is null, belongs to another part or segment, or
                /// has an index matching none of the cases below. For example, a descriptor built
                /// by cSharedMemoryBlock2.MEMORY_VALUE20 has segment 5, so it fails the segment
                /// test here and gets null.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The null check comes first and && short-circuits, so m_part and m_segment
                    // are never read on a null data_type. The segment is compared with
                    // m_segment_id, which therefore has to stay equal to the literal 6 in the
                    // descriptors of this block's classes.
                    if((data_type != null) && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA) && (data_type.m_segment == m_segment_id))
                    {
                        // Converts the stored byte index back to eVariables, passing UNKNOWN as
                        // the fallback; UNKNOWN and every member not listed below leave the switch
                        // without a match.
                        switch (cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            case eVariables.MEMORY:
                                // MEMORY is the whole-block entry: the list is built from an
                                // element pairing 32 with cUChar, matching the 32 entries the
                                // MEMORY constructor copies.
                                return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(32, typeof(cUChar)));

                            // All thirty-two single-byte entries, MEMORY_VALUE0 through
                            // MEMORY_VALUE31, share one result, so a new single-byte variable
                            // needs its own case added here as well.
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
                                // Each single-byte entry maps to a list holding one cUChar,
                                // matching the one byte its constructor stores.
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
                        }
                    }

                    // Reached both when the guard fails and when the index has no case, so a
                    // caller cannot tell those two outcomes apart from the result alone.
                    return null;
                }

                /// <summary>
                /// Compared by GetValueTypes against each descriptor's segment; as a const, its
                /// value is compiled into any referencing assembly, so changing it needs those
                /// callers rebuilt.
                /// </summary>
                public const byte m_segment_id = 0x06;  //MEMORY_DATA
                
                /// <summary>
                /// Holds the whole block as one value of 32 entries, unlike the MEMORY_VALUE
                /// classes, which hold one byte each.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Resolved by class name like the others, so this descriptor carries the index
                    /// of eVariables.MEMORY, which GetValueTypes treats as the 32-entry case.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    /// <summary>
                    /// Accepts an untyped list; elements must be boxed bytes or null, since the
                    /// cast below unboxes to byte? and a boxed int or any other type throws.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;

                        // Any exception in the copy lands in the catch below, whether v is null,
                        // shorter than 32 elements or holding a wrong element type.
                        try
                        {
                            // Reads exactly the first 32 elements; anything past index 31 is
                            // ignored.
                            for (int i = 0; i < 32; ++i)
                            {
                                // Null elements are kept as null entries rather than skipped, so a
                                // copy that finishes always leaves 32 entries.
                                this.m_values.Add((byte?)v[i]);
                            }
                        }
                        catch
                        {
                            // Replaces the list instead of clearing it, dropping whatever the loop
                            // had already added. For example, a 20-element input adds entries 0 to
                            // 19, throws at i = 20 and ends with zero entries, so the value holds
                            // either all 32 entries or none.
                            this.m_values = new List<object>();
                        }
                    }
                    #endregion

                }

                
                /// <summary>
                /// First of the segment 6 single-byte classes; it matches the segment 5 layout
                /// except for the segment literal 6 in its descriptor.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;

                        // A plain byte is stored as in segment 5, giving one entry and matching
                        // the single cUChar type GetValueTypes reports for MEMORY_VALUE0.
                        this.m_values.Add(v);
                    }
                    #endregion

                }

                public class MEMORY_VALUE1 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE2 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE3 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE4 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE5 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE6 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE7 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE8 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE9 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE10 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE11 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE12 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                /// <summary>
                /// Fully defined in this block, while the MEMORY_VALUE13 in cSharedMemoryBlock2 is
                /// partial; the two are separate nested types despite the shared name.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public class MEMORY_VALUE14 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    #region CONSTRUCTORS
                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;

                        this.m_values.Add(v);
                    }
                    #endregion
                }

                public partial class MEMORY_VALUE15 : aGearDataValue
                {
                    #region CONSTRUCTORS
                    /// <summary>
                    /// The constructor reads _data_type, a static field of this partial class, the
                    /// same way the full classes above do.
                    /// </summary>
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;

                        // Leaves one entry, the shape GetValueTypes expects for MEMORY_VALUE15.
                        this.m_values.Add(v);
                    }
                    #endregion
                }
            }

        }
    }
}
