/*
 * Declares the byte codes and one-byte value classes for the memory-data bank. ePartSelection
 * gives each part a code, and eVariables gives each memory variable its index. Each MEMORY_VALUEn
 * class builds one static cGearDataType from three things: the part code
 * PART_102_MEMBANKS__MEMORY_DATA, the constant 10, and the eVariables index found by passing the
 * class's own name to cEnum.GetEnum. That descriptor is built once per class by its type
 * initializer. The constructors of MEMORY_VALUE24 to MEMORY_VALUE31 point m_data_type at it and
 * add their single byte to the inherited m_values.
 */
using SupportLibrary.Enum;
using System;
using System.Reflection;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        /// <summary>
        /// The values follow a pattern in their two hex digits. The low digit is 0 for the two
        /// general entries, 1 for the device types and 2 for the memory banks. The high digit
        /// counts up within each group, so device types 201 to 211 run 0x01, 0x11, up to 0xA1.
        /// </summary>
        public enum ePartSelection
    /* 19.6.2*/                      {
     /* 19.6.3   */                         PART_101_102__GENERAL           = (byte) 0x00u,
     /* 19.6.3.1 */                         PART_101_102__CONTROL_GEAR      = (byte) 0x10u,
     /* 19.6.11  */                         PART_102_DEVICE_TYPES__201      = (byte) 0x01u,
     /* 19.6.12  */                         PART_102_DEVICE_TYPES__202      = (byte) 0x11u,
     /* 19.6.13  */                         PART_102_DEVICE_TYPES__203      = (byte) 0x21u,
     /* 19.6.14  */                         PART_102_DEVICE_TYPES__204      = (byte) 0x31u,
     /* 19.6.15  */                         PART_102_DEVICE_TYPES__205      = (byte) 0x41u,
     /* 19.6.16  */                         PART_102_DEVICE_TYPES__206      = (byte) 0x51u,
     /* 19.6.17  */                         PART_102_DEVICE_TYPES__207      = (byte) 0x61u,
     /* 19.6.18  */                         PART_102_DEVICE_TYPES__208      = (byte) 0x71u,
     /* 19.6.19  */                         PART_102_DEVICE_TYPES__209      = (byte) 0x81u,
     /* 19.6.20  */                         PART_102_DEVICE_TYPES__210      = (byte) 0x91u,
     /* 19.6.21  */                         PART_102_DEVICE_TYPES__211      = (byte) 0xA1u,
     /* 19.6.4   */                         PART_102_MEMBANKS__GENERAL      = (byte) 0x02u,
     /* 19.6.5   */                         PART_102_MEMBANKS__MEMORY_DATA  = (byte) 0x12u,

                        /// <summary>
                        /// 0xFFFF does not fit in a byte, so UNKNOWN cannot equal any of the
                        /// byte-cast codes above. The enum keeps its default int underlying type,
                        /// which is why this value compiles.
                        /// </summary>
                        UNKNOWN = 0xFFFF
                    }

        #region 19.6.2 Memory Bank Data Enums

        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            #region 19.6.5.1 Memory Address Range: [0x10 - 0x1F]
            public static partial class cSharedMemoryBlock7
            {
                /// <summary>
                /// Each MEMORY_VALUEn member equals n + 1, because MEMORY takes index 0x00. For
                /// example, MEMORY_VALUE23 is 0x18, which is 24.
                /// </summary>
                public enum eVariables
                    {
                        MEMORY = (byte)0x00u,
                        MEMORY_VALUE0 = (byte)0x01u,
                        MEMORY_VALUE1 = (byte)0x02u,
                        MEMORY_VALUE2 = (byte)0x03u,
                        MEMORY_VALUE3 = (byte)0x04u,
                        MEMORY_VALUE4 = (byte)0x05u,
                        MEMORY_VALUE5 = (byte)0x06u,
                        MEMORY_VALUE6 = (byte)0x07u,
                        MEMORY_VALUE7 = (byte)0x08u,
                        MEMORY_VALUE8 = (byte)0x09u,
                        MEMORY_VALUE9 = (byte)0x0Au,
                        MEMORY_VALUE10 = (byte)0x0Bu,
                        MEMORY_VALUE11 = (byte)0x0Cu,
                        MEMORY_VALUE12 = (byte)0x0Du,
                        MEMORY_VALUE13 = (byte)0x0Eu,
                        MEMORY_VALUE14 = (byte)0x0Fu,
                        MEMORY_VALUE15 = (byte)0x10u,
                        MEMORY_VALUE16 = (byte)0x11u,
                        MEMORY_VALUE17 = (byte)0x12u,
                        MEMORY_VALUE18 = (byte)0x13u,
                        MEMORY_VALUE19 = (byte)0x14u,
                        MEMORY_VALUE20 = (byte)0x15u,
                        MEMORY_VALUE21 = (byte)0x16u,
                        MEMORY_VALUE22 = (byte)0x17u,
                        MEMORY_VALUE23 = (byte)0x18u,
                        MEMORY_VALUE24 = (byte)0x19u,
                        MEMORY_VALUE25 = (byte)0x1Au,
                        MEMORY_VALUE26 = (byte)0x1Bu,
                        MEMORY_VALUE27 = (byte)0x1Cu,
                        MEMORY_VALUE28 = (byte)0x1Du,
                        MEMORY_VALUE29 = (byte)0x1Eu,
                        MEMORY_VALUE30 = (byte)0x1Fu,
                        MEMORY_VALUE31 = (byte)0x20u,
                        /// <summary>
                        /// As in ePartSelection, 0xFFFF sits outside the byte range used by every
                        /// other member here.
                        /// </summary>
                        UNKNOWN = 0xFFFF
                    }
                #region 19.6.5.1 eData: MEMORY_VALUEX
                public partial class MEMORY_VALUE23 : aGearDataValue
                {
                    /// <summary>
                    /// GetCurrentMethod is called inside a static field initializer, which runs in
                    /// this class's type initializer, so DeclaringType.Name is "MEMORY_VALUE23".
                    /// That name is passed to GetEnum with UNKNOWN as the third argument. The
                    /// result is cast to byte and then to ushort. MEMORY_VALUE23 gives 0x18, so 24.
                    /// If UNKNOWN came back, the unchecked byte cast would cut 0xFFFF to 0xFF,
                    /// giving 255.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                #endregion // 19.6.5.1 eData: MEMORY_VALUEX

                #region [CLASS] MEMORY_VALUE24
                /// <summary>
                /// The class name must stay spelled like its eVariables member, because the static
                /// descriptor is looked up by that name.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    /// <summary>
                    /// Static field initializers run before the first instance constructor, so
                    /// _data_type is already set here even though it is declared below. Every
                    /// instance shares that one descriptor object and stores exactly one byte.
                    /// </summary>
                    public MEMORY_VALUE24(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    /// <summary>
                    /// The name lookup yields MEMORY_VALUE24, which is 0x19, so the descriptor
                    /// carries index 25.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE24

                #region [CLASS] MEMORY_VALUE25
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    public MEMORY_VALUE25(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    /// <summary>
                    /// The MEMORY_VALUE25 lookup gives 0x1A, which is 26.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE25

                #region [CLASS] MEMORY_VALUE26
                /// <summary>
                /// Like its neighbours, this class has its own static _data_type, so the reflection
                /// lookup runs once for this type, not once per instance.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    public MEMORY_VALUE26(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE26

                #region [CLASS] MEMORY_VALUE27
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    public MEMORY_VALUE27(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    /// <summary>
                    /// The MEMORY_VALUE27 lookup gives 0x1C, which is 28.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE27

                #region [CLASS] MEMORY_VALUE28
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    public MEMORY_VALUE28(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE28

                #region [CLASS] MEMORY_VALUE29
                /// <summary>
                /// Each constructor adds one byte to m_values, so a new instance holds exactly one
                /// entry.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    public MEMORY_VALUE29(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE29

                #region [CLASS] MEMORY_VALUE30
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    public MEMORY_VALUE30(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    /// <summary>
                    /// The MEMORY_VALUE30 lookup gives 0x1F, which is 31.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE30

                #region [CLASS] MEMORY_VALUE31
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    public MEMORY_VALUE31(byte v)
                    { m_data_type = _data_type; m_values.Add(v); }

                    /// <summary>
                    /// MEMORY_VALUE31 is 0x20, giving index 32. This is the highest index in
                    /// eVariables below UNKNOWN.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        10,
                                                                        (ushort)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion // END-[CLASS] MEMORY_VALUE31
            }
            #endregion // END-19.6.5.1 Memory Address Range: [0x10 - 0x1F]
        }
        #endregion // END-19.6.2 Memory Bank Data Enums
    }
}
