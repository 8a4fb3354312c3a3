/*
 * Defines value wrappers for three segments of device type 207 gear data: RAM (segment 0x01), NVM
 * (0x02) and internal (0x03). NVM and internal also get a lookup from a cGearDataType to the value
 * types its payload should hold. Each wrapper class builds one static cGearDataType the first time
 * it is used. The variable index in it comes from the eVariables member whose name equals the
 * class name. Each constructor puts that descriptor into m_data_type and adds its value or values
 * to m_values. GetValueTypes works the other way: it checks part and segment, maps the index back
 * to eVariables and returns the expected types, or null.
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
        public static partial class cDeviceTypes__207
        {
            public static partial class cRAM
            {
                /// <summary>
                /// Wraps one boolean RAM variable; like every wrapper below, it fills the inherited
                /// m_data_type and m_values in its constructor.
                /// </summary>
                public class SHORT_CIRCUIT : aGearDataValue
                {
                    /// <summary>
                    /// In a static field initializer GetCurrentMethod() is the type initializer, so
                    /// DeclaringType.Name is "SHORT_CIRCUIT", which maps to
                    /// eVariables.SHORT_CIRCUIT = 1 and gives the descriptor (part 207, segment
                    /// 0x01, index 1). If the class name matched no member, the UNKNOWN fallback
                    /// 0xFFFF would be cast to byte, giving 0xFF in an unchecked context, so
                    /// renaming a class without its enum member silently changes its index.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public SHORT_CIRCUIT(bool v) {
                        m_data_type = _data_type;
                        // The bool is boxed into the object list as its only element.
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Same pattern, with the segment written as the literal 0x01 rather than a
                /// constant; the class name resolves to OPEN_CIRCUIT = 2.
                /// </summary>
                public class OPEN_CIRCUIT : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public OPEN_CIRCUIT(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 3 through its class name.
                /// </summary>
                public class LOAD_DECREASE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public LOAD_DECREASE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 4 through its class name.
                /// </summary>
                public class LOAD_INCREASE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public LOAD_INCREASE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 5; the index is looked up by the full name, so the class name
                /// and the enum member must match character for character.
                /// </summary>
                public class CURRENT_PROTECTOR_IS_ACTIVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public CURRENT_PROTECTOR_IS_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 6 through its class name.
                /// </summary>
                public class THERMAL_SHUTDOWN : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public THERMAL_SHUTDOWN(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 7 through its class name.
                /// </summary>
                public class THERMAL_OVERLOAD : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public THERMAL_OVERLOAD(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }
                
                /// <summary>
                /// Resolves to index 8 through its class name.
                /// </summary>
                public class PWM_MODE_IS_ACTIVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public PWM_MODE_IS_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 9 through its class name.
                /// </summary>
                public class AM_MODE_IS_ACTIVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public AM_MODE_IS_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 10 through its class name.
                /// </summary>
                public class OUTPUT_IS_CURRENT_CONTROLLED : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public OUTPUT_IS_CURRENT_CONTROLLED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 11 through its class name.
                /// </summary>
                public class HIGH_CURRENT_PULSE_MODE_IS_ACTIVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public HIGH_CURRENT_PULSE_MODE_IS_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// The 5 in the name is not the variable index; the lookup gives 12, taken only
                /// from the enum.
                /// </summary>
                public class OPERATING_MODE_UNUSED_BIT_5 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public OPERATING_MODE_UNUSED_BIT_5(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }
                
                /// <summary>
                /// Resolves to index 13, not 6, through its class name.
                /// </summary>
                public class OPERATING_MODE_UNUSED_BIT_6 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public OPERATING_MODE_UNUSED_BIT_6(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Resolves to index 14, not 7, through its class name.
                /// </summary>
                public class OPERATING_MODE_UNUSED_BIT_7 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x01, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public OPERATING_MODE_UNUSED_BIT_7(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// RAM variable indices, looked up by class name when each wrapper's descriptor is
                /// built. After the byte cast, UNKNOWN becomes 0xFF, which cannot collide with the
                /// real indices 0 to 14.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    /// <summary>
                    /// Index 0 is MEMORY in each segment enum in this file.
                    /// </summary>
                    MEMORY = 0,
                    SHORT_CIRCUIT = 1,
                    OPEN_CIRCUIT = 2,
                    LOAD_DECREASE = 3,
                    LOAD_INCREASE = 4,
                    CURRENT_PROTECTOR_IS_ACTIVE = 5,
                    THERMAL_SHUTDOWN = 6,
                    THERMAL_OVERLOAD = 7,
                    PWM_MODE_IS_ACTIVE = 8,
                    AM_MODE_IS_ACTIVE = 9,
                    OUTPUT_IS_CURRENT_CONTROLLED = 10,
                    HIGH_CURRENT_PULSE_MODE_IS_ACTIVE = 11,
                    OPERATING_MODE_UNUSED_BIT_5 = 12,
                    OPERATING_MODE_UNUSED_BIT_6 = 13,
                    OPERATING_MODE_UNUSED_BIT_7 = 14,
                }
            }

            /// <summary>
            /// NVM segment of device type 207: a payload type lookup plus one wrapper per variable.
            /// </summary>
            public static class cNVM
            {
                /// <summary>
                /// Segment number that GetValueTypes requires; the wrappers below write the same
                /// value as the literal 0x02, so the constant and the literals must change
                /// together.
                /// </summary>
                public const byte m_segment_id = 0x02;

                /// <summary>
                /// Returns null when data_type is null, its part is not device type 207, its
                /// segment is not 0x02, or its index maps to no case below, UNKNOWN included.
                /// Example: segment 0x02 with index 2 gives DIMMING_CURVE, which returns a
                /// one-element list [cUChar].
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if( data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207 && data_type.m_segment == cGearDataEnumsOld.cDeviceTypes__207.cNVM.m_segment_id ) {
                        // The byte index is widened to int to match eVariables; an index of 0xFF,
                        // as an unresolved class name produces, reaches no case and falls through
                        // to null.
                        switch( cEnum.GetEnum<eVariables>( (int)data_type.m_variable_index, eVariables.UNKNOWN ) ) {
                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.MEMORY:
                                // Two cUChar and then three cBool, in the order MEMORY's
                                // constructor casts v[0]..v[4]; these types line up with the
                                // members numbered 1 to 5.
                                return cList<Type>.CreateList( new Type[] { typeof(cUChar), typeof(cUChar), typeof(cBool), typeof(cBool), typeof(cBool) } );

                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.FAST_FADE_TIME:
                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.DIMMING_CURVE:
                                return cList<Type>.CreateList( new Type[] { typeof(cUChar) } );

                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.CURRENT_PROTECTOR_ENABLED:
                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.REFERENCE_MEASUREMENT_FAILED:
                            case cGearDataEnumsOld.cDeviceTypes__207.cNVM.eVariables.NON_LOGARITHMIC_DIMMING_CURVE_IS_ACTIVE:
                                return cList<Type>.CreateList( new Type[] { typeof(cBool) } );
                        }
                    }
                    return null;
                }

                /// <summary>
                /// Holds the five NVM variables as one value; its element types follow the
                /// single-variable wrappers FAST_FADE_TIME through
                /// NON_LOGARITHMIC_DIMMING_CURVE_IS_ACTIVE in enum order.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Each element must be a boxed byte or bool of the expected kind, or null,
                    /// since nullable casts accept null. A boxed int, for example, fails the
                    /// (byte?) unbox. Elements after v[4] are ignored.
                    /// </summary>
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        // If v is null, has fewer than five elements or holds a wrong type, the
                        // catch replaces m_values with an empty list and drops what was already
                        // added. For example, a three-element list adds three values, throws on
                        // v[3] and ends empty, while m_data_type stays set.
                        try {
                            m_values.Add( (byte?)v[0] );
                            m_values.Add( (byte?)v[1] );
                            m_values.Add( (bool?)v[2] );
                            m_values.Add( (bool?)v[3] );
                            m_values.Add( (bool?)v[4] );
                        }
                        catch {
                            m_values = new List<Object>();
                        }
                    }
                }

                /// <summary>
                /// Single-byte NVM variable, index 1, listed by GetValueTypes as cUChar.
                /// </summary>
                public class FAST_FADE_TIME : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public FAST_FADE_TIME(byte v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Single-byte NVM variable, index 2, listed by GetValueTypes as cUChar.
                /// </summary>
                public class DIMMING_CURVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public DIMMING_CURVE(byte v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Boolean NVM variable, index 3, listed by GetValueTypes as cBool.
                /// </summary>
                public class CURRENT_PROTECTOR_ENABLED : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public CURRENT_PROTECTOR_ENABLED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Boolean NVM variable, index 4.
                /// </summary>
                public class REFERENCE_MEASUREMENT_FAILED : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public REFERENCE_MEASUREMENT_FAILED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Boolean NVM variable, index 5.
                /// </summary>
                public class NON_LOGARITHMIC_DIMMING_CURVE_IS_ACTIVE : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x02, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public NON_LOGARITHMIC_DIMMING_CURVE_IS_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// NVM variable indices; GetValueTypes has a case for every member except UNKNOWN.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    FAST_FADE_TIME = 1,
                    DIMMING_CURVE = 2,
                    CURRENT_PROTECTOR_ENABLED = 3,
                    REFERENCE_MEASUREMENT_FAILED = 4,
                    NON_LOGARITHMIC_DIMMING_CURVE_IS_ACTIVE = 5,
                }
            }

            /// <summary>
            /// Internal segment of device type 207, with the same lookup-plus-wrappers layout as
            /// cNVM.
            /// </summary>
            public static class cInternal
            {
                /// <summary>
                /// Segment number checked by GetValueTypes; the wrappers below repeat it as the
                /// literal 0x03.
                /// </summary>
                public const byte m_segment_id = 0x03;

                /// <summary>
                /// Same filtering as the NVM lookup, but against segment 0x03. Example: index 2
                /// gives [cUShort], and index 7 matches no case and returns null.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if( data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__207 && data_type.m_segment == cGearDataEnumsOld.cDeviceTypes__207.cInternal.m_segment_id ) {
                        switch( cEnum.GetEnum<eVariables>( (int)data_type.m_variable_index, eVariables.UNKNOWN ) ) {
                            case cGearDataEnumsOld.cDeviceTypes__207.cInternal.eVariables.MEMORY:
                                // The order bool, ushort, bool mirrors the casts in MEMORY's
                                // constructor and the enum members 1 to 3.
                                return cList<Type>.CreateList( new Type[] { typeof(cBool), typeof(cUShort), typeof(cBool) } );

                            case cGearDataEnumsOld.cDeviceTypes__207.cInternal.eVariables.REFERENCE_MEASUREMENT_ENABLED:
                            case cGearDataEnumsOld.cDeviceTypes__207.cInternal.eVariables.REFERENCE_MEASUREMENT_SHOULD_FAIL:
                                return cList<Type>.CreateList( new Type[] { typeof(cBool) } );

                            case cGearDataEnumsOld.cDeviceTypes__207.cInternal.eVariables.REFERENCE_MEASUREMENT_DURATION:
                                return cList<Type>.CreateList( new Type[] { typeof(cUShort) } );
                        }
                    }
                    return null;
                }

                /// <summary>
                /// Holds the three internal variables together; it needs at least three elements,
                /// and any failure leaves m_values empty.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x03, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        try {
                            m_values.Add( (bool?)v[0] );  // REFERENCE_MEASUREMENT_ENABLED
                            // v[1] must be a boxed ushort or null; a boxed int such as 30 fails
                            // the unbox, and the catch then empties m_values.
                            m_values.Add( (ushort?)v[1]);  // REFERENCE_MEASUREMENT_DURATION
                            m_values.Add( (bool?)v[2] );  // REFERENCE_MEASUREMENT_SHOULD_FAIL
                        }
                        catch {
                            m_values = new List<Object>();
                        }
                    }
                }

                public class REFERENCE_MEASUREMENT_ENABLED : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x03, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public REFERENCE_MEASUREMENT_ENABLED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                public class REFERENCE_MEASUREMENT_DURATION : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x03, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Stores the ushort as the only value, matching the cUShort that GetValueTypes
                    /// reports for index 2.
                    /// </summary>
                    public REFERENCE_MEASUREMENT_DURATION(ushort time_in_s) {
                        m_data_type = _data_type;
                        m_values.Add( time_in_s );
                    }
                }

                public class REFERENCE_MEASUREMENT_SHOULD_FAIL : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__207, 0x03, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Boolean internal variable, index 3, stored as the only value.
                    /// </summary>
                    public REFERENCE_MEASUREMENT_SHOULD_FAIL(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                /// <summary>
                /// Internal variable indices; each wrapper class name matches one member.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    REFERENCE_MEASUREMENT_ENABLED = 1,
                    REFERENCE_MEASUREMENT_DURATION = 2,
                    REFERENCE_MEASUREMENT_SHOULD_FAIL = 3,
                }
            }

        }
    }
}
