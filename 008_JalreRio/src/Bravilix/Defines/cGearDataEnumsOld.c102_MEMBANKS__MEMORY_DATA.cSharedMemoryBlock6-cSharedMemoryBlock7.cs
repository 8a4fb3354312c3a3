/*
 * Declares byte-holding value classes for two segments of the PART_102_MEMBANKS__MEMORY_DATA part,
 * along with a variable enum and a type lookup for the second segment. Each holder class derives
 * from aGearDataValue and builds one shared static cGearDataType from three things: the part, a
 * segment number, and an index obtained by passing its own class name to cEnum.GetEnum. Each
 * constructor copies that shared type into m_data_type and then stores bytes in m_values. Holders
 * nested in cSharedMemoryBlock6 use segment 9, and those in cSharedMemoryBlock7 use m_segment_id,
 * which is 10. GetValueTypes works in the other direction: given a segment-10 data type, it
 * returns the element types that the variable's value holds.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.List;

using System.CodeDom;
using System.Reflection;
using System.Reflection.Emit;
using SupportLibrary.Enum;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cSharedMemoryBlock6
            {
                /// <summary>
                /// Variable indexes for segment 9. MEMORY is 0, and MEMORY_VALUE0 through
                /// MEMORY_VALUE31 count up implicitly from 1 to 32, so MEMORY_VALUEn has the value
                /// n + 1. The holder classes pass their own class names to cEnum.GetEnum, so each
                /// class name should stay identical to one of these members.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// UNKNOWN lies outside the 0 to 32 range. In an unchecked context, the (byte)
                    /// cast in the holder classes keeps only its low eight bits, so it would end up
                    /// as 255 rather than 0xFFFF.
                    /// </summary>
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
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
                    /// This is the last member, with value 32, which gives 33 index values from
                    /// MEMORY to here.
                    /// </summary>
                    MEMORY_VALUE31,
                }

                #region MEMORY_VALUE21

                public partial class MEMORY_VALUE21 : aGearDataValue
                {
                    /// <summary>
                    /// Built once per class. MethodBase.GetCurrentMethod() inside this static
                    /// initializer runs in the class's own type initializer, so DeclaringType.Name
                    /// is MEMORY_VALUE21 and not the enclosing block class. That name goes to
                    /// cEnum.GetEnum with eVariables.UNKNOWN as the last argument. If the result is
                    /// MEMORY_VALUE21, the (byte) cast gives 22 and the (ushort) cast widens it
                    /// unchanged. The segment is the literal 9 rather than a named constant.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                #endregion MEMORY_VALUE21

                #region MEMORY_VALUE22

                /// <summary>
                /// Holds one byte of segment 9. Every instance shares the same static
                /// cGearDataType, whose index works out to 23 when the name lookup yields
                /// MEMORY_VALUE22.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// The type is assigned first, and then the single byte v is appended to
                    /// m_values, which aGearDataValue provides.
                    /// </summary>
                    public MEMORY_VALUE22( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE22

                #region MEMORY_VALUE23

                /// <summary>
                /// Holds one byte of segment 9. The name lookup for MEMORY_VALUE23 gives index 24
                /// through the (ushort)(byte) cast.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Attaches the shared segment-9 type and then stores v as the single entry
                    /// this holder adds.
                    /// </summary>
                    public MEMORY_VALUE23( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE23

                #region MEMORY_VALUE24

                /// <summary>
                /// Holds one byte of segment 9. Its enum member MEMORY_VALUE24 has the value 25,
                /// which is the index stored in the shared type.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE24( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE24

                #region MEMORY_VALUE25

                /// <summary>
                /// Holds one byte of segment 9, with index 26 from MEMORY_VALUE25.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE25( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE25

                #region MEMORY_VALUE26

                /// <summary>
                /// Holds one byte of segment 9, with index 27 from MEMORY_VALUE26.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE26( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE26

                #region MEMORY_VALUE27

                /// <summary>
                /// Holds one byte of segment 9, with index 28 from MEMORY_VALUE27.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE27( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE27

                #region MEMORY_VALUE28

                /// <summary>
                /// Holds one byte of segment 9, with index 29 from MEMORY_VALUE28.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE28( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE28

                #region MEMORY_VALUE29

                /// <summary>
                /// Holds one byte of segment 9, with index 30 from MEMORY_VALUE29.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE29( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE29

                #region MEMORY_VALUE30

                /// <summary>
                /// Holds one byte of segment 9, with index 31 from MEMORY_VALUE30.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE30( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE30

                #region MEMORY_VALUE31

                /// <summary>
                /// Holds the last single byte of segment 9. MEMORY_VALUE31 is 32, the highest index
                /// in the enum.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        9,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE31( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE31
            }

            public static partial class cSharedMemoryBlock7
            {
                /// <summary>
                /// Segment number shared by this block's holder classes and checked by
                /// GetValueTypes. Data types from the two blocks differ here, with 9 versus 10.
                /// </summary>
                public const byte m_segment_id = 10;

                /// <summary>
                /// Maps a data type back to the element types its value holds. The stored
                /// m_variable_index is cast to int and handed to cEnum.GetEnum with
                /// eVariables.UNKNOWN as the other argument, and the switch then picks the list by
                /// variable.
                /// </summary>
                public static List<Type> GetValueTypes( cGearDataType data_type )
                {
                    // The null test comes first, so && short-circuits before m_part or m_segment
                    // is read on a null reference. The part and segment must both match this
                    // block.
                    if ( (data_type is not null) && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA) && (data_type.m_segment == m_segment_id) )
                    {
                        switch ( cEnum.GetEnum( (int)data_type.m_variable_index, eVariables.UNKNOWN ) )
                        {
                            // MEMORY covers the whole block. CreateList gets an sElement pairing
                            // the count 32 with cUChar, which matches the 32 bytes the MEMORY
                            // constructor reads.
                            case eVariables.MEMORY:

                                return cList<Type>.CreateList( new cList<Type>.sElement( 32, typeof( cUChar ) ) );
                            // These labels all share one return, so a new single-byte variable
                            // needs its own case here, or its lookup falls through to null.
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

                                // Each single-byte variable gets a list built from cUChar alone,
                                // which matches the one byte its holder class stores.
                                return cList<Type>.CreateList( typeof( cUChar ) );
                        }
                    }

                    // Reached for a null data_type, a different part or segment, or an index that
                    // no case names. In each of these cases, default for List<Type> is null.
                    return default;
                }

                #region MEMORY

                /// <summary>
                /// Holds the whole segment as 32 bytes taken from a list of objects, while the
                /// classes below each hold one byte.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Uses m_segment_id, so this type's part and segment are exactly the ones
                    /// GetValueTypes accepts.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Takes a list of objects rather than a byte, so the element types are only
                    /// checked at run time, during the loop below.
                    /// </summary>
                    public MEMORY( List<object> v )
                    {
                        // Set before the try, so the data type stays assigned even when the values
                        // are discarded.
                        m_data_type = _data_type;

                        try
                        {
                            // Reads only the first 32 entries, and any extra entries are ignored.
                            // A list with fewer entries makes v[i] throw once i reaches v.Count,
                            // for example at i = 10 for a list of 10.
                            for ( int i = 0; i < 32; ++i )
                            {
                                // The (byte?) cast unboxes each element. A boxed byte or null is
                                // accepted, but an element boxed as another type, such as int,
                                // throws InvalidCastException.
                                m_values.Add( (byte?)v[i] );
                            }
                        }
                        catch
                        {
                            // Any failure, including a null v, replaces m_values with a new empty
                            // list. The bytes already added are dropped instead of leaving a
                            // partial set.
                            m_values = new();
                        }
                    }
                }

                #endregion MEMORY

                #region MEMORY_VALUE0

                /// <summary>
                /// First single-byte holder of segment 10. GetValueTypes answers a single cUChar
                /// for its variable.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    /// <summary>
                    /// GetCurrentMethod here resolves inside this class's type initializer, so the
                    /// name passed on is MEMORY_VALUE0 and not cSharedMemoryBlock7.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Attaches the shared segment-10 type and then appends the one byte v.
                    /// </summary>
                    public MEMORY_VALUE0( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE0

                #region MEMORY_VALUE1

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE1. Its class name has to match a case label
                /// in GetValueTypes for the lookup there to succeed.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE1( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE1

                #region MEMORY_VALUE2

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE2 in segment 10. Its type is built once and
                /// reused by every instance.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE2( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE2

                #region MEMORY_VALUE3

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE3, following the same type-then-value
                /// construction order.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE3( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE3

                #region MEMORY_VALUE4

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE4. The index is derived from the class name,
                /// so renaming the class changes the index.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE4( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE4

                #region MEMORY_VALUE5

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE5 in segment 10.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE5( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE5

                #region MEMORY_VALUE6

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE6. GetValueTypes reports one cUChar for its
                /// data type.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE6( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE6

                #region MEMORY_VALUE7

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE7 in segment 10.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE7( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE7

                #region MEMORY_VALUE8

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE8, sharing its static type across all
                /// instances.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE8( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE8

                #region MEMORY_VALUE9

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE9 in segment 10.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE9( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE9

                #region MEMORY_VALUE10

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE10. Its name resolves through cEnum.GetEnum
                /// to its index.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE10( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE10

                #region MEMORY_VALUE11

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE11 in segment 10.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE11( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE11

                #region MEMORY_VALUE12

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE12, stored as one entry in m_values.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE12( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE12

                #region MEMORY_VALUE13

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE13 in segment 10.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE13( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE13

                #region MEMORY_VALUE14

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE14. Its data type passes the part and segment
                /// checks in GetValueTypes.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE14( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE14

                #region MEMORY_VALUE15

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE15 in segment 10.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE15( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE15

                #region MEMORY_VALUE16

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE16, using m_segment_id rather than a literal.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE16( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE16

                #region MEMORY_VALUE17

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE17 in segment 10.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE17( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE17

                #region MEMORY_VALUE18

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE18. GetValueTypes answers a single cUChar for
                /// it.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE18( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE18

                #region MEMORY_VALUE19

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE19 in segment 10.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE19( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE19

                #region MEMORY_VALUE20

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE20, built the same way as the other holders
                /// in this block.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE20( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE20

                #region MEMORY_VALUE21

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE21. It is separate from the segment-9 class
                /// of the same name because it is nested in cSharedMemoryBlock7.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE21( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE21

                #region MEMORY_VALUE22

                /// <summary>
                /// Single-byte holder for MEMORY_VALUE22 in segment 10. Its type differs from the
                /// segment-9 twin only where the segment is set.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                        m_segment_id,
                        (ushort)(byte)cEnum.GetEnum(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE22( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE22

                #region MEMORY_VALUE23

                public partial class MEMORY_VALUE23 : aGearDataValue
                {
                    /// <summary>
                    /// Same order as the other single-byte holders: the shared _data_type is
                    /// assigned first, and then v is appended as the one stored byte.
                    /// </summary>
                    public MEMORY_VALUE23( byte v )
                    {
                        m_data_type = _data_type;

                        m_values.Add( v );
                    }
                }

                #endregion MEMORY_VALUE23
            }
        }
    }
}
