/*
 * Maps a gear-data descriptor (part, segment, variable index) to the list of value types expected
 * for it, and defines value classes that wrap such values with a fixed descriptor. The outer
 * GetValueTypes checks the part, then hands off by segment id to a nested class. That class checks
 * part and segment again and resolves the variable index; any mismatch or unrecognised index gives
 * null. Each value class derives from aGearDataValue, sets m_data_type from a static descriptor
 * for its own variable, and fills the inherited m_values list in the order and with the types
 * GetValueTypes reports. The MEMORY classes take a whole block as a List<Object> and fall back to
 * an empty value list if any element is missing or of the wrong type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace JalreRio.Bravilix.Defines
{
  public static partial class cGearDataEnumsOld
  {

    // === PART -  D E V I C E   T Y P E S :   1 0 2   ===




        public static partial class cDeviceTypes__207
        {

            /// <summary>
            /// Part selector for this class. GetValueTypes and the descriptors below use the same
            /// enum literal directly instead of reading this constant, so changing one without the
            /// others would make them disagree.
            /// </summary>
            public const cGearDataEnumsOld.ePartSelection m_enum_p = cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207;

            // Dynamically generate a list of expected c-types based on the given part/segment/variable_index combination
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                // A null descriptor or one from another part is rejected here before any segment
                // is looked at. Such a descriptor returns null even if its segment and index would
                // match a case below.
                if ((data_type != null) && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207))
                    switch (data_type.m_segment)
                    {
                        // Segment ids can serve as case labels only because they are compile-time
                        // constants. Each nested GetValueTypes repeats the part and segment check,
                        // so it can also be called directly.
                        case cROM.m_segment_id: return cROM.GetValueTypes(data_type);
                        // Segment 0x01 goes to cRAM, which resolves its index with a numeric range
                        // test rather than a switch.
                        case cRAM.m_segment_id: return cRAM.GetValueTypes(data_type);
                        case cNVM.m_segment_id: return cNVM.GetValueTypes(data_type);
                        case cInternal.m_segment_id: return cInternal.GetValueTypes(data_type);
                    }
                // Also reached for a segment with no case. Null means no type list is known for
                // this descriptor, so callers have to check for it before use.
                return null;
            }



            /// <summary>
            /// Segment 0x00 table: it enumerates the variable indices, reports their expected types
            /// and supplies one value class per index.
            /// </summary>
            public static class cROM
            {
                /// <summary>
                /// Used as a switch case label in the outer dispatch, so it has to stay a const.
                /// </summary>
                public const byte m_segment_id = 0x00;    // Table 1 of IEC 62386-102:2022

                // Dynamically generate a list of expected c-types based on the given part/segment/variable_index combination
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The full guard is repeated so that a direct call with, say, a segment 0x01
                    // descriptor returns null instead of reading its index against this enum.
                    // GetEnum is given UNKNOWN as fallback, and UNKNOWN has no case, so if GetEnum
                    // returns it the method ends at the null return.
                    if ((data_type != null) && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207) && (data_type.m_segment == cROM.m_segment_id))
                        switch (SupportLibrary.Enum.cEnum.GetEnum(data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            // MEMORY expands to 27 entries: three cUChar followed by 24 cBool. The
                            // MEMORY constructor reads the same 3 + 24 layout (list positions 0–2
                            // as bytes, 3–26 as bools). The enum ranges 0x01–0x03 and 0x04–0x1B
                            // have the same counts and the same order of types.
                            case eVariables.MEMORY: return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(3, typeof(cUChar)), new SupportLibrary.List.cList<Type>.sElement(24, typeof(cBool)));
                            // Every index other than MEMORY returns a one-element list, matching
                            // the single value that each per-variable class below stores.
                            case eVariables.EXTENDED_VERSION_NUMBER: return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							// Indices 0x01 to 0x03 are the only single values typed cUChar, and
							// their classes take a byte.
							case eVariables.PHYSICAL_MINIMUM_LEVEL_LINEAR: return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case eVariables.MINIMUM_FAST_FADE_TIME: return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							// From 0x04 on, every index is a single cBool, matching value classes
							// whose constructors take a bool.
							case eVariables.LED_POWER_SUPPLY_INTEGRATED:   return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.LED_MODULE_INTEGRATED:         return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.AC_SUPPLY_IS_POSSIBLE:         return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.DC_SUPPLY_IS_POSSIBLE:         return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            // The GEAR_TYPE_UNUSED_BIT entries still get a type and a value class,
                            // and they count among the 24 bools of MEMORY like any other entry.
                            case eVariables.GEAR_TYPE_UNUSED_BIT_4:        return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.GEAR_TYPE_UNUSED_BIT_5:        return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.GEAR_TYPE_UNUSED_BIT_6:        return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.GEAR_TYPE_UNUSED_BIT_7:        return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.PWM_MODE_IS_POSSIBLE:                   return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.AM_MODE_IS_POSSIBLE:                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.OUTPUT_CURRENT_CONTROL_IS_POSSIBLE:     return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE:    return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            // Likewise, the POSSIBLE_OPERATING_MODES_UNUSED_BIT entries are typed
                            // and counted like the used bits around them.
                            case eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_4:  return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_5:  return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_6:  return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_7:  return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.SHORT_CIRCUIT_DETECTION_SUPPORTED:      return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.OPEN_CIRCUIT_DETECTION_SUPPORTED:       return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.LOAD_DECREASE_DETECTION_SUPPORTED:      return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.LOAD_INCREASE_DETECTION_SUPPORTED:      return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.CURRENT_PROTECTOR_SUPPORTED:            return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.THERMAL_SHUTDOWN_SUPPORTED:             return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            case eVariables.THERMAL_OVERLOAD_SUPPORTED:             return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                            // 0x1B is the highest index handled. Any larger index that GetEnum
                            // maps, and UNKNOWN, fall out of the switch.
                            case eVariables.PHYSICAL_SELECTION_SUPPORTED:           return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                    }
                    // Reached for a null descriptor, another part or segment, or an index without
                    // a case.
                    return null;
                }

                // === VARIABLES ===

                // ENUMERATION
                public enum eVariables : int
                {
                    // UNKNOWN
                    UNKNOWN                                     = 0xFFFF,

                    /// <summary>
                    /// MEMORY is index 0, and the single variables follow at 0x01 to 0x1B with no
                    /// gaps. UNKNOWN at 0xFFFF lies outside the byte range the descriptors store,
                    /// because they cast the index to byte, so it cannot collide with a real index.
                    /// </summary>
                    MEMORY                                      = 0x00,
                    EXTENDED_VERSION_NUMBER                     = 0x01,
                    PHYSICAL_MINIMUM_LEVEL_LINEAR               = 0x02,
                    MINIMUM_FAST_FADE_TIME                      = 0x03,
                    LED_POWER_SUPPLY_INTEGRATED                 = 0x04,
                    LED_MODULE_INTEGRATED                       = 0x05,
                    AC_SUPPLY_IS_POSSIBLE                       = 0x06,
                    DC_SUPPLY_IS_POSSIBLE                       = 0x07,
                    /// <summary>
                    /// Every value here fits the byte cast used when the descriptors are built; the
                    /// largest is 0x1B = 27.
                    /// </summary>
                    GEAR_TYPE_UNUSED_BIT_4                      = 0x08,
                    GEAR_TYPE_UNUSED_BIT_5                      = 0x09,
                    GEAR_TYPE_UNUSED_BIT_6                      = 0x0A,
                    GEAR_TYPE_UNUSED_BIT_7                      = 0x0B,
                    PWM_MODE_IS_POSSIBLE                        = 0x0C,
                    AM_MODE_IS_POSSIBLE                         = 0x0D,
                    OUTPUT_CURRENT_CONTROL_IS_POSSIBLE          = 0x0E,
                    HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE         = 0x0F,
                    POSSIBLE_OPERATING_MODES_UNUSED_BIT_4       = 0x10,
                    POSSIBLE_OPERATING_MODES_UNUSED_BIT_5       = 0x11,
                    POSSIBLE_OPERATING_MODES_UNUSED_BIT_6       = 0x12,
                    POSSIBLE_OPERATING_MODES_UNUSED_BIT_7       = 0x13,
                    SHORT_CIRCUIT_DETECTION_SUPPORTED           = 0x14,
                    OPEN_CIRCUIT_DETECTION_SUPPORTED            = 0x15,
                    LOAD_DECREASE_DETECTION_SUPPORTED           = 0x16,
                    LOAD_INCREASE_DETECTION_SUPPORTED           = 0x17,
                    CURRENT_PROTECTOR_SUPPORTED                 = 0x18,
                    THERMAL_SHUTDOWN_SUPPORTED                  = 0x19,
                    THERMAL_OVERLOAD_SUPPORTED                  = 0x1A,
                    /// <summary>
                    /// Last index: 0x01 through 0x1B makes 27 single variables, the same count as
                    /// the entries in MEMORY.
                    /// </summary>
                    PHYSICAL_SELECTION_SUPPORTED                = 0x1B,
                }

                // STRUCTURE - MEMORY
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Expects v to hold at least 27 elements, and positions beyond 26 are ignored.
                    /// Elements must be boxed byte or bool, or null, because unboxing to
                    /// Nullable&lt;byte&gt; or Nullable&lt;bool&gt; rejects other boxed types with
                    /// an InvalidCastException; a boxed int 5 at position 0 fails, for example.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        // This runs before the try, so the descriptor is present even when the
                        // values are rejected. Static field initialisers run before the first
                        // instance constructor, so _data_type is already set here even though it
                        // is declared further down.
                        m_data_type = _data_type;
                        // A null v, a list shorter than 27 or a wrongly typed element throws
                        // inside this block. The catch then replaces m_values with a fresh empty
                        // list, discarding entries already added; a 13-element list, for example,
                        // would have added 3 bytes and 10 bools before failing.
                        try
                        {
                            // Positions 0–2 are stored as nullable bytes, so a null element is
                            // kept as a null entry rather than rejected.
                            for (int i = 0; i < 3; i++)
                                m_values.Add((Nullable<byte>)v[i]);

                            // Positions 3–26, 24 items in all, are stored as nullable bools and
                            // match the cBool part of the type list.
                            for (int i = 3; i < 27; i++)
                                m_values.Add((Nullable<bool>)v[i]);
                        }
                        catch { m_values = new List<Object>(); }
                    }

                    /// <summary>
                    /// Built once per class from part, segment 0x00 and index 0 cast to byte, and
                    /// every MEMORY instance assigns this same descriptor.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.MEMORY);

                } // STRUCTURE - MEMORY

                // STRUCTURE - EXTENDED_VERSION_NUMBER
                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    /// <summary>
                    /// Stores the byte as the single element of m_values, matching the one cUChar
                    /// that GetValueTypes reports for index 0x01.
                    /// </summary>
                    public EXTENDED_VERSION_NUMBER(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Descriptor for index 0x01 in segment 0x00. The byte cast leaves the value
                    /// unchanged because it is below 256.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.EXTENDED_VERSION_NUMBER);

                } // STRUCTURE - EXTENDED_VERSION_NUMBER

                // STRUCTURE - PHYSICAL_MINIMUM_LEVEL_LINEAR
                public class PHYSICAL_MINIMUM_LEVEL_LINEAR : aGearDataValue
                {
                    /// <summary>
                    /// Same single-byte pattern, for index 0x02. Unlike MEMORY there is no try,
                    /// since no element casting is involved.
                    /// </summary>
                    public PHYSICAL_MINIMUM_LEVEL_LINEAR(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.PHYSICAL_MINIMUM_LEVEL_LINEAR);

                } // STRUCTURE - PHYSICAL_MINIMUM_LEVEL_LINEAR

                // STRUCTURE - MINIMUM_FAST_FADE_TIME
                public class MINIMUM_FAST_FADE_TIME : aGearDataValue
                {
                    /// <summary>
                    /// Last of the three byte-valued variables (index 0x03). The value is boxed
                    /// into m_values as a byte.
                    /// </summary>
                    public MINIMUM_FAST_FADE_TIME(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.MINIMUM_FAST_FADE_TIME);

                } // STRUCTURE - MINIMUM_FAST_FADE_TIME

                // STRUCTURE - LED_POWER_SUPPLY_INTEGRATED
                public class LED_POWER_SUPPLY_INTEGRATED : aGearDataValue
                {
                    /// <summary>
                    /// First of the bool-valued classes (index 0x04). From here to the end of the
                    /// segment, every constructor takes a bool and stores exactly one element.
                    /// </summary>
                    public LED_POWER_SUPPLY_INTEGRATED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Built from this class's own enum member. A copied class must change this
                    /// member as well, or its instances would carry the previous index.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.LED_POWER_SUPPLY_INTEGRATED);

                } // STRUCTURE - LED_POWER_SUPPLY_INTEGRATED

                // STRUCTURE - LED_MODULE_INTEGRATED
                public class LED_MODULE_INTEGRATED : aGearDataValue
                {
                    public LED_MODULE_INTEGRATED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 0x05. Like every class here, the descriptor is resolved per class, not
                    /// per instance.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.LED_MODULE_INTEGRATED);

                } // STRUCTURE - LED_MODULE_INTEGRATED

                // STRUCTURE - AC_SUPPLY_IS_POSSIBLE
                public class AC_SUPPLY_IS_POSSIBLE : aGearDataValue
                {
                    public AC_SUPPLY_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 0x06, one bool, reported as a single cBool by GetValueTypes.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.AC_SUPPLY_IS_POSSIBLE);

                } // STRUCTURE - AC_SUPPLY_IS_POSSIBLE

                // STRUCTURE - DC_SUPPLY_IS_POSSIBLE
                public class DC_SUPPLY_IS_POSSIBLE : aGearDataValue
                {
                    public DC_SUPPLY_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 0x07, the last named entry before the unused bits at 0x08–0x0B.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.DC_SUPPLY_IS_POSSIBLE);

                } // STRUCTURE - DC_SUPPLY_IS_POSSIBLE

                // STRUCTURE - GEAR_TYPE_UNUSED_BIT_4
                public class GEAR_TYPE_UNUSED_BIT_4 : aGearDataValue
                {
                    /// <summary>
                    /// Kept as a full value class even though the name marks the bit unused, so
                    /// index 0x08 can be represented like any other.
                    /// </summary>
                    public GEAR_TYPE_UNUSED_BIT_4(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.GEAR_TYPE_UNUSED_BIT_4);

                } // STRUCTURE - GEAR_TYPE_UNUSED_BIT_4

                // STRUCTURE - GEAR_TYPE_UNUSED_BIT_5
                public class GEAR_TYPE_UNUSED_BIT_5 : aGearDataValue
                {
                    public GEAR_TYPE_UNUSED_BIT_5(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.GEAR_TYPE_UNUSED_BIT_5);

                } // STRUCTURE - GEAR_TYPE_UNUSED_BIT_5

                // STRUCTURE - GEAR_TYPE_UNUSED_BIT_6
                public class GEAR_TYPE_UNUSED_BIT_6 : aGearDataValue
                {
                    public GEAR_TYPE_UNUSED_BIT_6(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.GEAR_TYPE_UNUSED_BIT_6);

                } // STRUCTURE - GEAR_TYPE_UNUSED_BIT_6

                // STRUCTURE - GEAR_TYPE_UNUSED_BIT_7
                public class GEAR_TYPE_UNUSED_BIT_7 : aGearDataValue
                {
                    public GEAR_TYPE_UNUSED_BIT_7(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.GEAR_TYPE_UNUSED_BIT_7);

                } // STRUCTURE - GEAR_TYPE_UNUSED_BIT_7

                // STRUCTURE - PWM_MODE_IS_POSSIBLE
                public class PWM_MODE_IS_POSSIBLE : aGearDataValue
                {
                    /// <summary>
                    /// Index 0x0C opens the next run of bool entries; its value class follows the
                    /// earlier pattern exactly.
                    /// </summary>
                    public PWM_MODE_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Descriptor for index 0x0C, the 13th single variable and the 10th of MEMORY's
                    /// 24 bools when counted in enum order.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.PWM_MODE_IS_POSSIBLE);

                } // STRUCTURE - PWM_MODE_IS_POSSIBLE

                // STRUCTURE - AM_MODE_IS_POSSIBLE
                public class AM_MODE_IS_POSSIBLE : aGearDataValue
                {
                    public AM_MODE_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.AM_MODE_IS_POSSIBLE);

                } // STRUCTURE - AM_MODE_IS_POSSIBLE

                // STRUCTURE - OUTPUT_CURRENT_CONTROL_IS_POSSIBLE
                public class OUTPUT_CURRENT_CONTROL_IS_POSSIBLE : aGearDataValue
                {
                    public OUTPUT_CURRENT_CONTROL_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.OUTPUT_CURRENT_CONTROL_IS_POSSIBLE);

                } // STRUCTURE - OUTPUT_CURRENT_CONTROL_IS_POSSIBLE

                // STRUCTURE - HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE
                public class HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE : aGearDataValue
                {
                    public HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE);

                } // STRUCTURE - HIGH_CURRENT_PULSE_MODE_IS_POSSIBLE

                // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_4
                public class POSSIBLE_OPERATING_MODES_UNUSED_BIT_4 : aGearDataValue
                {
                    /// <summary>
                    /// The unused-bit classes for indices 0x10–0x13 follow the same one-bool
                    /// pattern.
                    /// </summary>
                    public POSSIBLE_OPERATING_MODES_UNUSED_BIT_4(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_4);

                } // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_4

                // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_5
                public class POSSIBLE_OPERATING_MODES_UNUSED_BIT_5 : aGearDataValue
                {
                    public POSSIBLE_OPERATING_MODES_UNUSED_BIT_5(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_5);

                } // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_5

                // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_6
                public class POSSIBLE_OPERATING_MODES_UNUSED_BIT_6 : aGearDataValue
                {
                    public POSSIBLE_OPERATING_MODES_UNUSED_BIT_6(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_6);

                } // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_6

                // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_7
                public class POSSIBLE_OPERATING_MODES_UNUSED_BIT_7 : aGearDataValue
                {
                    public POSSIBLE_OPERATING_MODES_UNUSED_BIT_7(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.POSSIBLE_OPERATING_MODES_UNUSED_BIT_7);

                } // STRUCTURE - POSSIBLE_OPERATING_MODES_UNUSED_BIT_7

                // STRUCTURE - SHORT_CIRCUIT_DETECTION_SUPPORTED
                public class SHORT_CIRCUIT_DETECTION_SUPPORTED : aGearDataValue
                {
                    /// <summary>
                    /// Index 0x14 starts the last group of bool entries, which runs to 0x1B.
                    /// </summary>
                    public SHORT_CIRCUIT_DETECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Descriptor for index 0x14 (20 decimal).
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.SHORT_CIRCUIT_DETECTION_SUPPORTED);

                } // STRUCTURE - SHORT_CIRCUIT_DETECTION_SUPPORTED

                // STRUCTURE - OPEN_CIRCUIT_DETECTION_SUPPORTED
                public class OPEN_CIRCUIT_DETECTION_SUPPORTED : aGearDataValue
                {
                    public OPEN_CIRCUIT_DETECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.OPEN_CIRCUIT_DETECTION_SUPPORTED);

                } // STRUCTURE - OPEN_CIRCUIT_DETECTION_SUPPORTED

                // STRUCTURE - LOAD_DECREASE_DETECTION_SUPPORTED
                public class LOAD_DECREASE_DETECTION_SUPPORTED : aGearDataValue
                {
                    public LOAD_DECREASE_DETECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.LOAD_DECREASE_DETECTION_SUPPORTED);

                } // STRUCTURE - LOAD_DECREASE_DETECTION_SUPPORTED

                // STRUCTURE - LOAD_INCREASE_DETECTION_SUPPORTED
                public class LOAD_INCREASE_DETECTION_SUPPORTED : aGearDataValue
                {
                    public LOAD_INCREASE_DETECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.LOAD_INCREASE_DETECTION_SUPPORTED);

                } // STRUCTURE - LOAD_INCREASE_DETECTION_SUPPORTED

                // STRUCTURE - CURRENT_PROTECTOR_SUPPORTED
                public class CURRENT_PROTECTOR_SUPPORTED : aGearDataValue
                {
                    public CURRENT_PROTECTOR_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.CURRENT_PROTECTOR_SUPPORTED);

                } // STRUCTURE - CURRENT_PROTECTOR_SUPPORTED

                // STRUCTURE - THERMAL_SHUTDOWN_SUPPORTED
                public class THERMAL_SHUTDOWN_SUPPORTED : aGearDataValue
                {
                    public THERMAL_SHUTDOWN_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.THERMAL_SHUTDOWN_SUPPORTED);

                } // STRUCTURE - THERMAL_SHUTDOWN_SUPPORTED

                // STRUCTURE - THERMAL_OVERLOAD_SUPPORTED
                public class THERMAL_OVERLOAD_SUPPORTED : aGearDataValue
                {
                    public THERMAL_OVERLOAD_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.THERMAL_OVERLOAD_SUPPORTED);

                } // STRUCTURE - THERMAL_OVERLOAD_SUPPORTED

                // STRUCTURE - PHYSICAL_SELECTION_SUPPORTED
                public class PHYSICAL_SELECTION_SUPPORTED : aGearDataValue
                {
                    /// <summary>
                    /// Highest index, 0x1B, and the last value class in this segment. Its pattern
                    /// is identical to the other bool classes.
                    /// </summary>
                    public PHYSICAL_SELECTION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 0x1B cast to byte is 27.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cROM.m_segment_id, (byte)eVariables.PHYSICAL_SELECTION_SUPPORTED);

                } // STRUCTURE - PHYSICAL_SELECTION_SUPPORTED

            } // CLASS - cROM




            public static partial class cRAM
            {
                /// <summary>
                /// Segment 0x01. It is used both as a case label in the outer dispatch and in this
                /// class's descriptors.
                /// </summary>
                public const byte m_segment_id = 0x01;    // Table 1 of IEC 62386-102:2022

                // Dynamically generate a list of expected c-types based on the given part/segment/variable_index combination
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // Same full guard as cROM, so a segment 0x00 descriptor passed here returns
                    // null.
                    if ((data_type != null) && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207) && (data_type.m_segment == cRAM.m_segment_id))
                    {
                        // The index is turned into this class's eVariables with UNKNOWN as
                        // fallback, then tested by value rather than by a switch.
                        eVariables variable = SupportLibrary.Enum.cEnum.GetEnum(data_type.m_variable_index, eVariables.UNKNOWN);
                        // MEMORY is tested before the range and yields 14 cBool entries, the count
                        // the MEMORY constructor below reads.
                        if (variable == eVariables.MEMORY)
                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(14, typeof(cBool)));
                        // Any integer value from 1 to 14 inclusive gets a single cBool, whether or
                        // not the enum has a member with that value. For example, 5 gives one
                        // cBool, while 15 or 0xFFFF fall through to null.
                        if (((int)variable >= 1) && ((int)variable <= 14))
                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                    }
                    // Reached for a null descriptor, another part or segment, or an index outside
                    // MEMORY and 1–14.
                    return null;
                }

                // STRUCTURE - MEMORY
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Reads positions 0–13 as nullable bools and ignores any further elements.
                    /// Fewer than 14 elements, a null list or an element that is not a bool or null
                    /// triggers the catch, which leaves an empty value list.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        // Set before the try for the same reason as in cROM's MEMORY: the
                        // descriptor stays even when the values are discarded.
                        m_data_type = _data_type;
                        try
                        {
                            for (int i = 0; i < 14; i++)
                                m_values.Add((Nullable<bool>)v[i]);
                        }
                        catch { m_values = new List<Object>(); }
                    }

                    /// <summary>
                    /// Built with cRAM's segment id, so it differs from the cROM MEMORY descriptor
                    /// at least in segment.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207, cRAM.m_segment_id, (byte)eVariables.MEMORY);

                } // STRUCTURE - MEMORY                
            } // CLASS - cRAM

        } // CLASS - cDeviceTypes__207


    } // CLASS - cGearDataEnumsOld


} // NAMESPACE
