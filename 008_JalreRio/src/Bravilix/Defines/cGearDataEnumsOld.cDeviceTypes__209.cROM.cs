/*
 * Maps device type 209 gear data descriptors to the wrapper types of their payloads, and defines
 * the ROM segment's wrappers. The top-level GetValueTypes filters by part and then dispatches on
 * the segment number to that segment class's lookup. The ROM lookup checks part and segment again
 * before switching on the variable index. ROM wrappers follow the usual pattern: a static
 * descriptor built once per class from the part, segment 0x00 and the eVariables member named like
 * the class, set on each instance along with its values.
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
        public static partial class cDeviceTypes__209
        {
            public const ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__209;

            /// <summary>
            /// Returns null for a null descriptor, for another part, or for a segment outside 0 to
            /// 10. Otherwise it returns whatever the chosen segment's lookup returns, which may
            /// also be null. For example, segment 4 is handled by cNVM.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                if( data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209 ) {
                    switch( data_type.m_segment ) {
                        // Segment 0 is matched through cROM.m_segment_id and segments 1 to 10
                        // through literals. Changing that constant to any value from 1 to 10 would
                        // duplicate a case label and fail to compile.
                        case cGearDataEnumsOld.cDeviceTypes__209.cROM.m_segment_id: return cDeviceTypes__209.cROM.GetValueTypes( data_type );
                        case 1: return cDeviceTypes__209.cStatus.GetValueTypes( data_type );
                        case 2: return cDeviceTypes__209.cColour.GetValueTypes( data_type );
                        case 3: return cDeviceTypes__209.cRAM.GetValueTypes( data_type );
                        case 4: return cDeviceTypes__209.cNVM.GetValueTypes( data_type );
                        case 5: return cDeviceTypes__209.cNVMScenes0_3.GetValueTypes( data_type );
                        case 6: return cDeviceTypes__209.cNVMScenes4_7.GetValueTypes( data_type );
                        case 7: return cDeviceTypes__209.cNVMScenes8_11.GetValueTypes( data_type );
                        case 8: return cDeviceTypes__209.cNVMScenes12_15.GetValueTypes( data_type );
                        case 9: return cDeviceTypes__209.cNVMLimits.GetValueTypes( data_type );
                        case 10: return cDeviceTypes__209.cInternal.GetValueTypes( data_type );
                    }
                }
                return null;
            }

            public static partial class cROM
            {
                /// <summary>
                /// Segment number used both by the dispatcher and by this class's lookup; the
                /// wrappers below repeat it as the literal 0x00.
                /// </summary>
                public const byte m_segment_id = 0x00;  // S0

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The same part and segment checks as the dispatcher, so calling this method
                    // directly with another segment returns null.
                    if( data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == cGearDataEnumsOld.cDeviceTypes__209.cROM.m_segment_id ) {
                        switch( cEnum.GetEnum<eVariables>( (int)data_type.m_variable_index, eVariables.UNKNOWN ) ) {
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.MEMORY:
                                // Read as count and type runs, 1 cUChar, 9 cBool and 2 cUChar give
                                // 12 entries, the same index ranges MEMORY's constructor reads (0,
                                // 1 to 9 and 10 to 11).
                                return cList<Type>.CreateList( new cList<Type>.sElement[] {
                                    new cList<Type>.sElement( 1, typeof(cUChar) ),
                                    new cList<Type>.sElement( 9, typeof(cBool) ),
                                    new cList<Type>.sElement( 2, typeof(cUChar) ) 
                                } );

                            // The switch lists three byte-valued variables here and nine boolean
                            // ones below, the same counts as the byte and bool runs in MEMORY.
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.EXTENDED_VERSION_NUMBER:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.NUMBER_OF_PRIMARIES:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.NUMBER_OF_RGBWAF_CHANNELS:
                                return cList<Type>.CreateList( new Type[] { typeof(cUChar) } );

                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.RESERVED_BIT1:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.RESERVED_BIT2:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.RESERVED_BIT3:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.RESERVED_BIT4:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.RESERVED_BIT5:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.AUTO_CALIBRATION_SUPPORTED:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.AUTO_CALIBRATION_RECOVERY_SUPPORTED:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.XY_CAPABLE:
                            case cGearDataEnumsOld.cDeviceTypes__209.cROM.eVariables.TC_CAPABLE:
                                return cList<Type>.CreateList( new Type[] { typeof(cBool) } );
                        }
                    }
                    return null;
                }

                /// <summary>
                /// Holds the whole ROM segment as one value of twelve elements.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 0x00, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        try {
                            // The three loops use contiguous bounds: i covers 0, j covers 1 to 9
                            // and k covers 10 to 11, so v needs at least 12 elements. With only
                            // 11, v[11] throws and the catch empties m_values.
                            for( int i=0; i<(1); i++ ) {
                                m_values.Add( (byte?)v[i] );
                            }
                            for( int j=1; j<(1+9); j++ ) {
                                m_values.Add( (bool?)v[j] );
                            }
                            for( int k=1+9; k<(1+9+2); k++ ) {
                                m_values.Add( (byte?)v[k] );
                            }
                        }
                        catch {
                            m_values = new List<Object>();
                        }
                    }
                }

                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 0x00, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Single-byte ROM variable, stored as the only element of m_values.
                    /// </summary>
                    public EXTENDED_VERSION_NUMBER(byte v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                public class RESERVED_BIT1 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 0x00, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Boolean ROM variable whose index comes from the eVariables member named
                    /// RESERVED_BIT1.
                    /// </summary>
                    public RESERVED_BIT1(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                public class RESERVED_BIT2 : aGearDataValue
                {
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 0x00, (byte)cEnum.GetEnum<eVariables>( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN ));
                    /// <summary>
                    /// Boolean ROM variable whose index comes from the eVariables member named
                    /// RESERVED_BIT2.
                    /// </summary>
                    public RESERVED_BIT2(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }

                public partial class RESERVED_BIT3 : aGearDataValue
                {
                    /// <summary>
                    /// Sets the class's shared descriptor and stores the flag as the only value, as
                    /// the other boolean ROM wrappers do.
                    /// </summary>
                    public RESERVED_BIT3(bool v) {
                        m_data_type = _data_type;
                        m_values.Add( v );
                    }
                }
            }
        }
    }
}
