/*
 * Describes device-type gear data variables for the parts PART_102_DEVICE_TYPES__201 and
 * PART_102_DEVICE_TYPES__202. Each variable is an eVariables member inside a segment class (cROM
 * at segment 0x00, cRAM at 0x01) and has a nested aGearDataValue subclass of the same name. Each
 * such subclass builds one static cGearDataType from its part, its segment and the enum value
 * found by looking up its own class name. Every constructor shown stamps that descriptor onto
 * m_data_type before adding its values to m_values. For part 202, cDeviceTypes__202.GetValueTypes
 * routes a descriptor by segment to that segment's GetValueTypes, which maps the variable index to
 * the wrapper types its values carry, or returns null when part, segment or index does not match.
 */
using System.Collections.Generic;

using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class cDeviceTypes__201
        {
            public static partial class cROM
            {
                /// <summary>
                /// Variable indices for segment 0 of part 201. A member's value becomes the third
                /// argument of the matching class's cGearDataType, so a member's name must equal
                /// its class name exactly for the lookup in _data_type to find it.
                /// </summary>
                public enum eVariables : int
                {
                    /// <summary>
                    /// Fallback for name lookups. 65535 does not fit in a byte, so if a lookup
                    /// falls back to it, the (byte) cast in _data_type gives 0xFF (255) in the
                    /// default unchecked context instead of throwing.
                    /// </summary>
                    UNKNOWN = 65535,
                    MEMORY = 0,
                    EXTENDED_VERSION_NUMBER = 1 // number
                }

                public partial class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// GetCurrentMethod here runs inside the type's static initializer, so
                    /// DeclaringType is this nested class. Its name "MEMORY" is looked up in
                    /// eVariables, giving index 0 with segment 0 of part 201.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__201, 0, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Single byte value for variable 0x01 of part 201, segment 0.
                /// </summary>
                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    /// <summary>
                    /// The static _data_type is initialized before any instance constructor runs,
                    /// so m_data_type is never left unset here. The one byte becomes the only entry
                    /// in m_values.
                    /// </summary>
                    public EXTENDED_VERSION_NUMBER(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Name lookup resolves "EXTENDED_VERSION_NUMBER" to 1. Renaming the class
                    /// without renaming the enum member would make it fall back to UNKNOWN.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__201, 0, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
        }

        public static partial class cDeviceTypes__202
        {
            /// <summary>
            /// Part this group answers for. GetValueTypes compares against the enum value directly,
            /// so this constant and those checks must name the same part.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__202;
            /// <summary>
            /// Entry point for part 202: it picks the segment class from m_segment and lets that
            /// class resolve the variable index to a type list. Callers get null for anything that
            /// does not belong to this part.
            /// </summary>
            public static List<System.Type> GetValueTypes(cGearDataType data_type)
            {
                // A null descriptor yields null rather than an exception.
                if (data_type != null)
                {
                    if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__202)
                    {
                        // For example, m_segment 0x01 goes to cRAM.GetValueTypes. Any segment
                        // other than 0x00–0x03 has no case and falls through to the null below.
                        switch (data_type.m_segment)
                        {
                            case 0x00:  return cROM.GetValueTypes(data_type);
                            case 0x01:  return cRAM.GetValueTypes(data_type);
                            case 0x02:  return cNVM.GetValueTypes(data_type);
                            case 0x03:  return cInternal.GetValueTypes(data_type);
                        }
                    }
                }
                // Reached for a null descriptor, a different part, or an unlisted segment.
                return null;
            }

            /// <summary>
            /// Segment 0x00 of part 202: the byte values and capability flags listed in eVariables
            /// below, plus MEMORY, which carries all of them at once.
            /// </summary>
            public static class cROM
            {
                /// <summary>
                /// Must agree with case 0x00 in the router above and with the 0x00 passed to every
                /// _data_type in this class.
                /// </summary>
                public const byte m_segment_id = 0x00;
                /// <summary>
                /// Returns the wrapper types a value of the given variable holds, in order. A
                /// single-value variable gets a one-element list.
                /// </summary>
                public static List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    // Part and segment are checked again, so calling this directly with a
                    // descriptor from another part or segment still returns null.
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__202)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // Converts the raw index to eVariables with UNKNOWN as fallback.
                                // UNKNOWN and any index without a case below have no match and
                                // reach the null return.
                                switch (cEnum.GetEnum(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    // The pairs (4, cUChar) and (8, cBool) line up with MEMORY's
                                    // constructor, which reads four byte values and then eight
                                    // bool values: 4 + 8 = 12 entries, one for each variable
                                    // 0x01–0x0C.
                                    case eVariables.MEMORY:                                 return cList<System.Type>.CreateList(new cList<System.Type>.sElement[] { new cList<System.Type>.sElement(4, typeof(cUChar)), new cList<System.Type>.sElement(8, typeof(cBool)) });

                                    // Indices 0x01–0x04 each carry one byte. This matches their
                                    // constructors, which take a byte.
                                    case eVariables.EXTENDED_VERSION_NUMBER: 
                                    case eVariables.EMERGENCY_MINIMUM_LEVEL: 
                                    case eVariables.EMERGENCY_MAXIMUM_LEVEL: 
                                    case eVariables.RATED_DURATION:
                                        return cList<System.Type>.CreateList(new System.Type[] { typeof(cUChar) });

                                    // Indices 0x05–0x0C each carry one flag. This matches their
                                    // constructors, which take a bool.
                                    case eVariables.INTEGRAL_EMERGENCY_CG:
                                    case eVariables.MAINTAINED_CG:
                                    case eVariables.SWITCHED_MAINTAINED_CG:
                                    case eVariables.AUTO_TEST_CAPABILITY:
                                    case eVariables.ADJUSTABLED_EMERGENCY_LEVEL:
                                    case eVariables.HARDWIRED_INHIBIT_SUPPORTED:
                                    case eVariables.PHYSICAL_SELECTION_SUPPORTED:
                                    case eVariables.RELIGHT_IN_REST_MODE_SUPPORTED:
                                        return cList<System.Type>.CreateList(new System.Type[] { typeof(cBool) });
                                }
                            }
                        }
                    }
                    // Same null result as in the router for a mismatched part, segment or
                    // variable.
                    return null;
                }

                /// <summary>
                /// Byte values sit at 0x01–0x04 and flags at 0x05–0x0C. MEMORY at 0x00 packs these
                /// twelve in index order, so inserting or reordering members shifts the positions
                /// MEMORY's constructor expects.
                /// </summary>
                public enum eVariables : int
                {
	                /// <summary>
	                /// Out of byte range on purpose, as a marker that a lookup found nothing.
	                /// </summary>
	                UNKNOWN							= 65535,
	                MEMORY							= 0x00,
	                EXTENDED_VERSION_NUMBER			= 0x01,							// number
	                EMERGENCY_MINIMUM_LEVEL			= 0x02,							// intensity
	                EMERGENCY_MAXIMUM_LEVEL			= 0x03,							// intensity
	                RATED_DURATION					= 0x04,
	                INTEGRAL_EMERGENCY_CG			= 0x05,
	                MAINTAINED_CG					= 0x06,
	                SWITCHED_MAINTAINED_CG			= 0x07,
	                AUTO_TEST_CAPABILITY			= 0x08,
	                ADJUSTABLED_EMERGENCY_LEVEL		= 0x09,
	                HARDWIRED_INHIBIT_SUPPORTED		= 0x0A,
	                PHYSICAL_SELECTION_SUPPORTED	= 0x0B,
	                RELIGHT_IN_REST_MODE_SUPPORTED	= 0x0C
                };

                /// <summary>
                /// Combined value for the whole segment: twelve entries in variable-index order.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Expects v to hold at least 12 items; items past index 11 are ignored. Null
                    /// items are accepted and stored as null, because the casts are to nullable
                    /// types.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        // A null list, a list shorter than 12, or an item that is not exactly a
                        // boxed byte or bool throws here. A boxed int at index 0 fails, because
                        // unboxing to byte? needs the exact type. The catch then replaces any
                        // values already added with an empty list.
                        try
                        {
                            // Position n holds variable n+1: v[0] is EXTENDED_VERSION_NUMBER
                            // (0x01), v[3] is RATED_DURATION (0x04).
                            for (int n = 0; n < 4; n++) m_values.Add((byte?)v[n]);
                            // Flags follow on: v[4] is INTEGRAL_EMERGENCY_CG (0x05) and v[11] is
                            // RELIGHT_IN_REST_MODE_SUPPORTED (0x0C).
                            for (int n = 4; n < 12; n++) m_values.Add((bool?)v[n]);
                        }
                        catch { m_values = new List<object>(); }
                    }

                    /// <summary>
                    /// Resolves "MEMORY" to 0x00 under part 202, segment 0x00.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// One-byte variable 0x01. It and the three classes after it follow the same
                /// pattern with their own indices 0x02–0x04.
                /// </summary>
                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    public EXTENDED_VERSION_NUMBER(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Index 0x02. The descriptor differs from its neighbours' only by the name lookup.
                /// </summary>
                public class EMERGENCY_MINIMUM_LEVEL : aGearDataValue
                {
                    public EMERGENCY_MINIMUM_LEVEL(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class EMERGENCY_MAXIMUM_LEVEL : aGearDataValue
                {
                    public EMERGENCY_MAXIMUM_LEVEL(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Index 0x04, the last byte-valued ROM variable.
                /// </summary>
                public class RATED_DURATION : aGearDataValue
                {
                    public RATED_DURATION(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// First flag variable (0x05). It and the flags after it store a single bool,
                /// matching the cBool entry GetValueTypes returns for them.
                /// </summary>
                public class INTEGRAL_EMERGENCY_CG : aGearDataValue
                {
                    public INTEGRAL_EMERGENCY_CG(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class MAINTAINED_CG : aGearDataValue
                {
                    public MAINTAINED_CG(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class SWITCHED_MAINTAINED_CG : aGearDataValue
                {
                    public SWITCHED_MAINTAINED_CG(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class AUTO_TEST_CAPABILITY : aGearDataValue
                {
                    public AUTO_TEST_CAPABILITY(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class ADJUSTABLED_EMERGENCY_LEVEL : aGearDataValue
                {
                    public ADJUSTABLED_EMERGENCY_LEVEL(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class HARDWIRED_INHIBIT_SUPPORTED : aGearDataValue
                {
                    public HARDWIRED_INHIBIT_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class PHYSICAL_SELECTION_SUPPORTED : aGearDataValue
                {
                    public PHYSICAL_SELECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Last ROM flag (0x0C). It is the twelfth value MEMORY's constructor reads, at
                /// v[11].
                /// </summary>
                public class RELIGHT_IN_REST_MODE_SUPPORTED : aGearDataValue
                {
                    public RELIGHT_IN_REST_MODE_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x00, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            public static partial class cRAM
            {
                /// <summary>
                /// Must agree with case 0x01 in the router and with the 0x01 passed to every
                /// _data_type in this class.
                /// </summary>
                public const byte m_segment_id = 0x01;
                /// <summary>
                /// Same checks and null results as cROM.GetValueTypes, applied to segment 0x01 and
                /// the eVariables declared in this class.
                /// </summary>
                public static List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__202)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // This eVariables is cRAM's own enum, so the same raw index maps
                                // to a different variable here than in cROM.
                                switch (cEnum.GetEnum(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    // 1 cUShort + 2 cUChar + 24 cBool = 27 entries, the same
                                    // layout MEMORY's constructor reads: one ushort, two bytes,
                                    // then 24 flags.
                                    case eVariables.MEMORY: return cList<System.Type>.CreateList(new cList<System.Type>.sElement[] { new cList<System.Type>.sElement(1, typeof(cUShort)), new cList<System.Type>.sElement(2, typeof(cUChar)), new cList<System.Type>.sElement(24, typeof(cBool)) });
                                    // The only two-byte value in this segment.
                                    case eVariables.TEST_DELAY_TIME: return cList<System.Type>.CreateList(new System.Type[] { typeof(cUShort) });
                                    // Indices 0x02 and 0x03 share the one-byte layout.
                                    case eVariables.BATTERY_CHARGE:
                                    case eVariables.DURATION_TEST_RESULT: return cList<System.Type>.CreateList(new System.Type[] { typeof(cUChar) });

                                    // Indices 0x04 through 0x1B, 24 flags in all. That count is
                                    // the 24 in the MEMORY entry above.
                                    case eVariables.CIRCUIT_FAILURE:
                                    case eVariables.BATTERY_DURATION_FAILURE:
                                    case eVariables.BATTERY_FAILURE:
                                    case eVariables.EMERGENCY_LAMP_FAILURE:
                                    case eVariables.FUNCTION_TEST_DELAY_EXCEEDED:
                                    case eVariables.DURATION_TEST_DELAY_EXCEEDED:
                                    case eVariables.FUNCTION_TEST_FAILED:
                                    case eVariables.DURATION_TEST_FAILED:
                                    case eVariables.REST_MODE_ACTIVE:
                                    case eVariables.NORMAL_MODE_ACTIVE:
                                    case eVariables.EMERGENCY_MODE_ACTIVE:
                                    case eVariables.EXTENDED_EMERGENCY_MODE_ACTIVE:
                                    case eVariables.FUNCTION_TEST_IN_PROGRESS:
                                    case eVariables.DURATION_TEST_IN_PROGRESS:
                                    case eVariables.HARDWIRED_INHIBIT_ACTIVE:
                                    case eVariables.HARDWIRED_SWITCH_IS_ON:
                                    case eVariables.INHIBIT_MODE_ACTIVE:
                                    case eVariables.FUNCTION_TEST_DONE_AND_RESULT_VALID:
                                    case eVariables.DURATION_TEST_DONE_AND_RESULT_VALID:
                                    case eVariables.BATTERY_FULLY_CHARGED:
                                    case eVariables.FUNCTION_TEST_REQUEST_PENDING:
                                    case eVariables.DURATION_TEST_REQUEST_PENDING:
                                    case eVariables.IDENTIFICATION_ACTIVE:
                                    case eVariables.PHYSICAL_SELECTED:
                                        return cList<System.Type>.CreateList(new System.Type[] { typeof(cBool) });
                                }
                            }
                        }
                    }
                    // Null for a null descriptor, a different part or segment, or an unlisted
                    // variable.
                    return null;
                }

                /// <summary>
                /// Index order sets the positions MEMORY uses: one ushort at 0x01, bytes at
                /// 0x02–0x03, and flags from 0x04 to 0x1B.
                /// </summary>
                public enum eVariables : int
                {
                    /// <summary>
                    /// Same out-of-range fallback as in cROM; a class name that matches nothing
                    /// ends up as index 255 after the byte cast.
                    /// </summary>
                    UNKNOWN                             = 65535,
                    MEMORY                              = 0x00,
                    TEST_DELAY_TIME                     = 0x01,
                    BATTERY_CHARGE                      = 0x02,
                    DURATION_TEST_RESULT                = 0x03,
                    /// <summary>
                    /// First flag; from here to 0x1B every member is bool-valued.
                    /// </summary>
                    CIRCUIT_FAILURE                     = 0x04,
                    BATTERY_DURATION_FAILURE            = 0x05,
                    BATTERY_FAILURE                     = 0x06,
                    EMERGENCY_LAMP_FAILURE              = 0x07,
                    FUNCTION_TEST_DELAY_EXCEEDED        = 0x08,
                    DURATION_TEST_DELAY_EXCEEDED        = 0x09,
                    FUNCTION_TEST_FAILED                = 0x0A,
                    DURATION_TEST_FAILED                = 0x0B,
                    REST_MODE_ACTIVE                    = 0x0C,
                    NORMAL_MODE_ACTIVE                  = 0x0D,
                    EMERGENCY_MODE_ACTIVE               = 0x0E,
                    EXTENDED_EMERGENCY_MODE_ACTIVE      = 0x0F,
                    FUNCTION_TEST_IN_PROGRESS           = 0x10,
                    DURATION_TEST_IN_PROGRESS           = 0x11,
                    HARDWIRED_INHIBIT_ACTIVE            = 0x12,
                    HARDWIRED_SWITCH_IS_ON              = 0x13,
                    INHIBIT_MODE_ACTIVE                 = 0x14,
                    FUNCTION_TEST_DONE_AND_RESULT_VALID = 0x15,
                    DURATION_TEST_DONE_AND_RESULT_VALID = 0x16,
                    BATTERY_FULLY_CHARGED               = 0x17,
                    FUNCTION_TEST_REQUEST_PENDING       = 0x18,
                    DURATION_TEST_REQUEST_PENDING       = 0x19,
                    IDENTIFICATION_ACTIVE               = 0x1A,
                    PHYSICAL_SELECTED                   = 0x1B
                };

                /// <summary>
                /// Combined value for segment 0x01: 27 entries in variable-index order.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Needs at least 27 items in v. On any failure in the try block it ends with
                    /// an empty m_values, as in cROM.MEMORY.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // v[0] is TEST_DELAY_TIME (0x01) and must be a boxed ushort or null.
                            for (int n = 0; n < 1; n++) m_values.Add((ushort?)v[n]);
                            // v[1] is BATTERY_CHARGE (0x02) and v[2] is DURATION_TEST_RESULT
                            // (0x03).
                            for (int n = 1; n < 3; n++) m_values.Add((byte?)v[n]);
                            // Position n still holds variable n+1: v[3] is CIRCUIT_FAILURE (0x04)
                            // and v[26] is PHYSICAL_SELECTED (0x1B).
                            for (int n = 3; n < 27; n++) m_values.Add((bool?)v[n]);
                        }
                        catch { m_values = new List<object>(); }
                    }

                    /// <summary>
                    /// Resolves "MEMORY" to 0x00 under segment 0x01, so it is distinct from
                    /// cROM.MEMORY's descriptor only by segment.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Variable 0x01 of segment 0x01, stored as a single ushort.
                /// </summary>
                public class TEST_DELAY_TIME : aGearDataValue
                {
                    /// <summary>
                    /// Takes ushort to match the cUShort type GetValueTypes returns for this index.
                    /// </summary>
                    public TEST_DELAY_TIME(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Name lookup gives 0x01 within cRAM's eVariables.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// One-byte variable 0x02. DURATION_TEST_RESULT below repeats the pattern at 0x03.
                /// </summary>
                public class BATTERY_CHARGE : aGearDataValue
                {
                    public BATTERY_CHARGE(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class DURATION_TEST_RESULT : aGearDataValue
                {
                    public DURATION_TEST_RESULT(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// First RAM flag (0x04). It and the flags after it hold one bool each.
                /// </summary>
                public class CIRCUIT_FAILURE : aGearDataValue
                {
                    public CIRCUIT_FAILURE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class BATTERY_DURATION_FAILURE : aGearDataValue
                {
                    public BATTERY_DURATION_FAILURE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class BATTERY_FAILURE : aGearDataValue
                {
                    public BATTERY_FAILURE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class EMERGENCY_LAMP_FAILURE : aGearDataValue
                {
                    public EMERGENCY_LAMP_FAILURE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class FUNCTION_TEST_DELAY_EXCEEDED : aGearDataValue
                {
                    public FUNCTION_TEST_DELAY_EXCEEDED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class DURATION_TEST_DELAY_EXCEEDED : aGearDataValue
                {
                    public DURATION_TEST_DELAY_EXCEEDED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class FUNCTION_TEST_FAILED : aGearDataValue
                {
                    public FUNCTION_TEST_FAILED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class DURATION_TEST_FAILED : aGearDataValue
                {
                    public DURATION_TEST_FAILED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class REST_MODE_ACTIVE : aGearDataValue
                {
                    public REST_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Flag 0x0D. It and the other flags in this class fill v[3]–v[26] of MEMORY when
                /// combined.
                /// </summary>
                public class NORMAL_MODE_ACTIVE : aGearDataValue
                {
                    public NORMAL_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, 0x01, (byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public partial class EMERGENCY_MODE_ACTIVE : aGearDataValue
                {
                    /// <summary>
                    /// Flag 0x0E. Like the others, it sets m_data_type from the class's shared
                    /// descriptor and stores the single bool as its only value.
                    /// </summary>
                    public EMERGENCY_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }
        }
    }
}
