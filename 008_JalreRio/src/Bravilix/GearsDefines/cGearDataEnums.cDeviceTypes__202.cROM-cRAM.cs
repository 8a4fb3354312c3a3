/*
 * Defines the ROM, NVM and RAM gear-data variables of part PART_102_DEVICE_TYPES__202. Each
 * category has an enum that numbers its variables and carries Info, Type, Class, Range and Version
 * attributes. Each variable also has a small aGearDataValue subclass that wraps its value. Every
 * subclass builds one static cGearDataType from the part, its category and the enum index looked
 * up by the subclass's own name, and its constructor copies that identification into m_data_type
 * before adding its value or values to m_values. The cNVM and cRAM GetValueTypes methods go the
 * other way: given a cGearDataType, they check part and category, resolve the index to an
 * eVariables member and return the value wrapper types, or null when nothing matches. The MEMORY
 * classes take several values, unpacked from a List<object> in the same order and counts that
 * GetValueTypes reports.
 */
using System;
using System.Collections.Generic;
using SupportLibrary;
using SupportLibrary.Attribute;
using SupportLibrary.Enum;
using JalreRio.Bravilix.Defines;
using JalreRio.Bravilix.GearsDefines;
using JalreRio.Bravilix.GearsDefines.GearDataProperty;
using SupportLibrary.Version;

namespace JalreRio.Bravilix.GearsDefines
{
    public static partial class cGearDataEnums
    {
        public static partial class cDeviceTypes__202
        {
            public static partial class cROM
            {
                /// <summary>
                /// Values are explicit, 0 to 12, and each is cast to byte for cGearDataType, so a
                /// member's number is its index in the identification; renumbering a member changes
                /// what the class of the same name identifies as.
                /// </summary>
                public enum eVariables
                    : int
                {
                   /// <summary>
                   /// Passed as the fallback to each GetEnum lookup in cROM; cast to byte in the
                   /// default unchecked context, -1 becomes 255.
                   /// </summary>
                   [Info("No information, fuckup...")]
                    UNKNOWN = -1,
                    /// <summary>
                    /// Unlike the single-value entries below, the Info text describes this entry as
                    /// offset and size values rather than one value.
                    /// </summary>
                    [Info("Memory bank starting values. Offset,size")]
                    [Class(typeof(_UInt8_t))]
                    [Type(typeof(_UInt8_t))]
                    MEMORY = 0,
                    /// <summary>
                    /// Has a Type but no Class attribute, like most members; in this enum only
                    /// MEMORY and RATED_DURATION carry Class.
                    /// </summary>
                    [Info("This is Defined to 2 bytes, so there is no confusion. Fields such as 102.ROM.EXTENDED_VERSION_NUMBER are suggested to read to determine the device specific data")]
                    [Type(typeof(_UInt8_t))]
                    EXTENDED_VERSION_NUMBER=1,
                    /// <summary>
                    /// Range is given as two strings, "0" and "254", so any reader of the attribute
                    /// has to parse them; this minimum admits 0, while the maximum below starts at
                    /// 1.
                    /// </summary>
                    [Info("")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0","254")]
                    EMERGENCY_MINIMUM_LEVEL=2,
                    /// <summary>
                    /// A maximum of 0 falls outside this declared Range, although 0 is inside the
                    /// Range of the minimum.
                    /// </summary>
                    [Info("")]
                    [Type(typeof(_UInt8_t))]
                    [Range("1","254")]
                    EMERGENCY_MAXIMUM_LEVEL=3,
                    /// <summary>
                    /// Class is _UInt8_t while Type is _UInt16_t, so the two attributes differ
                    /// here; with minutes as the unit and 510 as the top of the range, the value
                    /// cannot fit one byte (510 &gt; 255), hence the 2 bytes in the Info text.
                    /// </summary>
                    [Info("2 bytes, (unit=min, range = 0 ... 510)")]
                    [Class(typeof(_UInt8_t))]          // ablue gia na min to thoreseis single byte
                    [Type(typeof(_UInt16_t))]
                    RATED_DURATION=4,
                    /// <summary>
                    /// From here to the end of the enum every member is typed _Bool_t and has an
                    /// empty Info string.
                    /// </summary>
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    INTEGRAL_EMERGENCY_CG=5,
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    MAINTAINED_CG = 6,
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    SWITCHED_MAINTAINED_CG=7,
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    AUTO_TEST_CAPABILITY=8,
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    ADJUSTABLED_EMERGENCY_LEVEL=9,
                    /// <summary>
                    /// Version(1, 10) appears only on this member and PHYSICAL_SELECTION_SUPPORTED;
                    /// the other members carry no Version attribute.
                    /// </summary>
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    [Version(1, 10)]
                    HARDWIRED_INHIBIT_SUPPORTED=10,
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    [Version(1, 10)]
                    PHYSICAL_SELECTION_SUPPORTED = 11,
                    /// <summary>
                    /// Last member, value 12; the RELIGHT_IN_REST_MODE_SUPPORTED class below passes
                    /// this exact name to GetEnum.
                    /// </summary>
                    [Info("")]
                    [Type(typeof(_Bool_t))]
                    RELIGHT_IN_REST_MODE_SUPPORTED = 12,
                };

                /// <summary>
                /// Represent a Part202.ROM.{} UART gear data.
                /// </summary>
                public partial class PHYSICAL_SELECTION_SUPPORTED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.ROM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );
                }
                /// <summary>
                /// Unlike the partial PHYSICAL_SELECTION_SUPPORTED above, which declares only its
                /// identification here, this class is complete and carries SupportVersion(1, 1).
                /// Its static _data_type is built once per type: GetCurrentMethod inside a static
                /// field initializer returns the type's static constructor, whose DeclaringType is
                /// this class. So the name passed to GetEnum is RELIGHT_IN_REST_MODE_SUPPORTED,
                /// which stands at 12 in cROM.eVariables.
                /// </summary>
                [SupportVersion(1, 1)]
                public class RELIGHT_IN_REST_MODE_SUPPORTED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.ROM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct RELIGHT_IN_REST_MODE_SUPPORTED -- par 9.2, Table 3
                    /// </summary>
                    /// <param name="v"></param>
                    public RELIGHT_IN_REST_MODE_SUPPORTED(bool v)
                    {
                        // Assigns the one identification built for the whole class, so all
                        // instances report the same part, category and index.
                        m_data_type = _data_type;
                        // The bool is boxed into m_values as its only entry, so a reader must
                        // unbox it as bool.
                        m_values.Add(v);
                    }
                }
            }// cROM
            
            /// <summary>
            /// Groups the NVM variables of this part; m_enum_c records NVM, the same category every
            /// class in cNVM passes to cGearDataType.
            /// </summary>
            public static class cNVM
            {
                /// <summary>
                /// Category Enum.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.NVM;


                /// <summary>
                /// Maps an identification back to the wrapper types of its values. It answers only
                /// for this part and the NVM category, so a ROM or RAM identification with the same
                /// index gets null rather than the NVM layout.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The three checks short-circuit in order, so a null data_type returns null
                    // before m_part or m_category is read.
                    if (data_type != null &&
                        data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__202 &&
                        data_type.m_category == eGearDataCategory.NVM)
                    {
                        // The byte index is widened to int and resolved against cNVM.eVariables,
                        // with UNKNOWN as the fallback argument; for example, index 3 stands for
                        // FUNCTION_TEST_DELAY_TIME under the implicit numbering of the enum below.
                        eVariables key = cEnum.GetEnum<eVariables>(
                            (int)data_type.m_variable_index, eVariables.UNKNOWN);
                        // Every named NVM member has a case, so only UNKNOWN falls out of the
                        // switch to the null return.
                        switch (key)
                        {
                            // Nine values in three runs, in the same order the MEMORY constructor
                            // unpacks them: two cUChar at positions 0-1, two cUShort at 2-3 and
                            // five cUChar at 4-8.
                            case eVariables.MEMORY:
                                return SupportLibrary.List.cList<Type>.CreateList(
                                    new SupportLibrary.List.cList<Type>.sElement(2, typeof(cUChar)),
                                    new SupportLibrary.List.cList<Type>.sElement(2, typeof(cUShort)),
                                    new SupportLibrary.List.cList<Type>.sElement(5, typeof(cUChar))
                                );

                            // The two delay times each use one 16-bit cUShort, matching their
                            // _UInt16_t Type and the ushort constructors of their classes.
                            case eVariables.FUNCTION_TEST_DELAY_TIME:
                            case eVariables.DURATION_TEST_DELAY_TIME:
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cUShort));

                            // These seven NVM variables are each one byte, matching their _UInt8_t
                            // Type and the byte constructors of their classes.
                            case eVariables.EMERGENCY_LEVEL:
                            case eVariables.PROLONG_TIME:
                            case eVariables.FUNCTION_TEST_INTERVAL:
                            case eVariables.DURATION_TEST_INTERVAL:
                            case eVariables.TEST_EXECUTION_TIMEOUT:
                            case eVariables.LAMP_EMERGENCY_TIME:
                            case eVariables.LAMP_TOTAL_OPERATION_TIME:
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar)); 
                        }
                    }

                    // Reached for a null identification, another part or category, or an index
                    // that resolves to UNKNOWN; callers must handle the null.
                    return null;
                }


                /// <summary>
                /// Only UNKNOWN has an explicit value; the rest count up from 0 in declaration
                /// order, so MEMORY is 0 and LAMP_TOTAL_OPERATION_TIME is 9. Inserting or moving a
                /// member shifts every later index, and with it the identification of each class
                /// below and the case each index reaches in GetValueTypes.
                /// </summary>
                public enum eVariables
                     : int
                {
                   /// <summary>
                   /// Fallback passed to the NVM lookups; in the default unchecked context it
                   /// becomes 255 as a byte identification index.
                   /// </summary>
                   [Info("No information, fuckup...")]
                    UNKNOWN = -1,
                    /// <summary>
                    /// The only NVM member with a Class attribute, and the only one whose value is
                    /// built from several entries rather than one.
                    /// </summary>
                    [Info("Memory Bank 02h Locations 02..07h")]
                    [Class(typeof(_UInt8_t))]
                    [Type(typeof(_UInt8_t))]
                    MEMORY,
                    /// <summary>
                    /// Range 1..254 is declared here; the EMERGENCY_LEVEL constructor stores its
                    /// byte without consulting it.
                    /// </summary>
                    [Info("Memory Bank 02h Location 08h")]
                    [Type(typeof(_UInt8_t))]
                    [Range("1","254")]
                    EMERGENCY_LEVEL,
                    /// <summary>
                    /// Range 0..254, held as one byte by the PROLONG_TIME class.
                    /// </summary>
                    [Info("Memory Bank 02h Location 09h")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0", "254")]
                    PROLONG_TIME,
                    /// <summary>
                    /// A 16-bit value in units of 20 min according to the Info text, so a stored 3
                    /// stands for 60 minutes and the largest ushort, 65535, for 1,310,700 minutes.
                    /// </summary>
                    [Info("Memory Bank 02h Locations 0A..0Bh units = 20min")]
                    [Type(typeof(_UInt16_t))]
                    FUNCTION_TEST_DELAY_TIME,
                    /// <summary>
                    /// Has the same 16-bit type and 20-minute unit as FUNCTION_TEST_DELAY_TIME, and
                    /// likewise no Range attribute.
                    /// </summary>
                    [Info("Memory Bank 02h Locations 0A..0Bh units = 20min")]
                    [Type(typeof(_UInt16_t))]
                    DURATION_TEST_DELAY_TIME,
                    /// <summary>
                    /// The unit is one hour, so the top of the 0..254 range is 254 hours.
                    /// </summary>
                    [Info("Memory Bank 02h Location 0Ch units = hour")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0", "254")]
                    FUNCTION_TEST_INTERVAL,
                    /// <summary>
                    /// The unit is 4 h and the Range stops at 249, so the largest declared interval
                    /// is 249 × 4 = 996 hours.
                    /// </summary>
                    [Info("Memory Bank 02h Location 0Dh units = 4h")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0", "249")]
                    DURATION_TEST_INTERVAL,
                    /// <summary>
                    /// The unit is seconds, so 0..254 allows at most 254 s.
                    /// </summary>
                    [Info("Memory Bank 02h Location 0Eh units = s")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0", "254")]
                    TEST_EXECUTION_TIMEOUT,
                    /// <summary>
                    /// The unit is 10 min and there is no Range attribute, so every byte value is
                    /// open; for example, 255 reads as 2550 minutes.
                    /// </summary>
                    [Info("Memory Bank 02h Location 0Fh units = 10min")]
                    [Type(typeof(_UInt8_t))]
                    LAMP_EMERGENCY_TIME,
                    /// <summary>
                    /// The unit is 100 min, and the 0..254 range tops out at 25,400 minutes.
                    /// </summary>
                    [Info("Memory Bank 02h Location 10h units = 100min")]
                    [Type(typeof(_UInt8_t))]
                    [Range("0", "254")]
                    LAMP_TOTAL_OPERATION_TIME,
                };

                /// <summary>
                /// Wraps the multi-entry NVM MEMORY value; the class must keep the name MEMORY so
                /// the reflected lookup finds index 0.
                /// </summary>
                public class MEMORY
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct MEMORY -- par 9.6.4, Table 6
                    /// </summary>
                    /// <param name="v"></param>
                    public MEMORY(List<object> v)
                    {
                        // The identification is set before the try, so the object still reports
                        // NVM MEMORY even when unpacking fails.
                        m_data_type = _data_type;
                        // Each element is unboxed to its exact type. A boxed int where a byte is
                        // expected throws InvalidCastException, a list with fewer than nine
                        // entries throws ArgumentOutOfRangeException, and a null list throws
                        // NullReferenceException; the catch handles all of them.
                        try
                        {
                            // Positions 0 and 1 must hold boxed bytes.
                            for (int i = 0; i < 2; ++i)
                                m_values.Add((byte)v[i]);

                            // Positions 2 and 3 must hold boxed ushorts, for example (ushort)40; a
                            // plain 40 is a boxed int and fails the unboxing.
                            for (int i = 2; i < 4; ++i)
                                m_values.Add((ushort)v[i]);

                            // Positions 4 through 8 must hold boxed bytes; entries past index 8
                            // are never read.
                            for (int i = 4; i < 9; ++i)
                                m_values.Add((byte)v[i]);
                        }
                        catch
                        {
                            // Any failure replaces m_values with a new empty list and drops the
                            // values already added, so a MEMORY built from bad input ends with
                            // zero values rather than a partial set.
                            m_values = new List<object>();
                        }
                    }
                }






                /// <summary>
                /// Single-byte NVM value; its name resolves to index 1 under the enum's implicit
                /// numbering.
                /// </summary>
                public class EMERGENCY_LEVEL
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct EMERGENCY_LEVEL -- par 9.6.5, Table 7
                    /// </summary>
                    /// <param name="v"></param>
                    public EMERGENCY_LEVEL(byte v)
                    {
                        // Takes the class-wide identification built once by the static
                        // initializer.
                        m_data_type = _data_type;
                        // Stored unchanged, so a 0 or a 255, both outside the 1..254 Range on the
                        // enum member, is kept as given.
                        m_values.Add(v);
                    }
                }









                /// <summary>
                /// Single-byte NVM value that resolves to index 2; the class name decides the
                /// index, not the class's position in the file.
                /// </summary>
                public class PROLONG_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct PROLONG_TIME -- par 9.6.6, Table 8
                    /// </summary>
                    /// <param name="v"></param>
                    public PROLONG_TIME(byte v)
                    {
                        // Same identification for every instance, with NVM as the category.
                        m_data_type = _data_type;
                        // Boxed as byte, which is the type GetValueTypes reports for it as cUChar.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Holds one ushort and resolves to index 3; GetValueTypes reports a single cUShort
                /// for this index.
                /// </summary>
                public class FUNCTION_TEST_DELAY_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct FUNCTION_TEST_DELAY_TIME -- par 9.6.7, Table 9
                    /// </summary>
                    /// <param name="v"></param>
                    public FUNCTION_TEST_DELAY_TIME(ushort v)
                    {
                        // Shares the static identification of the class.
                        m_data_type = _data_type;
                        // Boxed as ushort, so a reader has to unbox it as ushort rather than as
                        // int.
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Same shape as FUNCTION_TEST_DELAY_TIME, but its name resolves to index 4.
                /// </summary>
                public class DURATION_TEST_DELAY_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct DURATION_TEST_DELAY_TIME -- par 9.6.8, Table 10
                    /// </summary>
                    /// <param name="v"></param>
                    public DURATION_TEST_DELAY_TIME(ushort v)
                    {
                        // Identification comes from the static initializer, whose category is NVM.
                        m_data_type = _data_type;
                        // One ushort entry, in units of 20 min according to the enum's Info text.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Byte-valued interval in hours; its name resolves to index 5.
                /// </summary>
                public class FUNCTION_TEST_INTERVAL
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct FUNCTION_TEST_INTERVAL -- par 9.6.9, Table 11
                    /// </summary>
                    /// <param name="v"></param>
                    public FUNCTION_TEST_INTERVAL(byte v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // Stores the byte without checking it against the 0..254 Range on the enum
                        // member.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Byte-valued interval in units of 4 h; its name resolves to index 6.
                /// </summary>
                public class DURATION_TEST_INTERVAL
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct DURATION_TEST_INTERVAL -- par 9.6.10, Table 12
                    /// </summary>
                    /// <param name="v"></param>
                    public DURATION_TEST_INTERVAL(byte v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // A 250, above the declared Range of 249, is stored as given.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Byte-valued timeout in seconds; its name resolves to index 7.
                /// </summary>
                public class TEST_EXECUTION_TIMEOUT
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct TEST_EXECUTION_TIMEOUT -- par 9.6.11, Table 13
                    /// </summary>
                    /// <param name="v"></param>
                    public TEST_EXECUTION_TIMEOUT(byte v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One byte entry, reported by GetValueTypes as cUChar.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Byte-valued time in units of 10 min; its name resolves to index 8.
                /// </summary>
                public class LAMP_EMERGENCY_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct LAMP_EMERGENCY_TIME -- par 9.6.12, Table 14
                    /// </summary>
                    /// <param name="v"></param>
                    public LAMP_EMERGENCY_TIME(byte v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One byte entry, with no Range on its enum member to compare against.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Byte-valued operation time in units of 100 min; its name resolves to index 9,
                /// the last NVM member.
                /// </summary>
                public class LAMP_TOTAL_OPERATION_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.NVM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct LAMP_TOTAL_OPERATION_TIME -- par 9.6.13, Table 15
                    /// </summary>
                    /// <param name="v"></param>
                    public LAMP_TOTAL_OPERATION_TIME(byte v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One byte entry; a stored 12 stands for 1200 minutes under the Info unit.
                        m_values.Add(v);
                    }
                }
            }






            public static partial class cRAM
            {
                /// <summary>
                /// Category Enum.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.RAM;


                /// <summary>
                /// Same contract as cNVM.GetValueTypes, but it accepts only RAM identifications of
                /// this part, so an NVM index with the same number never reaches this table.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // A null or mismatching identification skips straight to the null return.
                    if (data_type != null &&
                        data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__202 &&
                        data_type.m_category == eGearDataCategory.RAM)
                    {
                        // The names in the cases resolve to the eVariables seen from inside cRAM,
                        // not the cNVM enum, so the same number can mean different variables in
                        // the two categories.
                        eVariables key = cEnum.GetEnum<eVariables>(
                            (int)data_type.m_variable_index, eVariables.UNKNOWN);
                        // The entries fall into four shapes: the multi-entry MEMORY, one ushort,
                        // one byte or one bool; any other key returns null.
                        switch (key)
                        {
                            // Twenty-seven values: one cUShort at position 0, two cUChar at 1-2
                            // and twenty-four cBool at 3-26, the same order the RAM MEMORY
                            // constructor unpacks.
                            case eVariables.MEMORY:
                                return SupportLibrary.List.cList<Type>.CreateList(
                                    new SupportLibrary.List.cList<Type>.sElement(1, typeof(cUShort)),
                                    new SupportLibrary.List.cList<Type>.sElement(2, typeof(cUChar)),
                                    new SupportLibrary.List.cList<Type>.sElement(24, typeof(cBool))
                                ); 

                            // One 16-bit value, like the NVM delay times.
                            case eVariables.TEST_DELAY_TIME:
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cUShort));

                            // Two single-byte RAM values, each reported as one cUChar.
                            case eVariables.BATTERY_CHARGE:
                            case eVariables.DURATION_TEST_RESULT:
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));

                            // Each of the 24 flag cases here is a single cBool, the same count as
                            // the cBool run in MEMORY, and each matches a class with a bool
                            // constructor.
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
                                return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                        }
                    }

                    // Reached for a null identification, another part or category, or any index
                    // without a case above.
                    return null;
                }


                /// <summary>
                /// Multi-entry RAM MEMORY; like its NVM namesake it is identified by name, but
                /// inside cRAM, so its category is RAM.
                /// </summary>
                public class MEMORY
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct MEMORY -- par 9.7.2, Table 17
                    /// </summary>
                    /// <param name="v"></param>
                    public MEMORY(List<object> v)
                    {
                        // Set before the try, so a failed unpack still leaves a RAM MEMORY
                        // identification.
                        m_data_type = _data_type;
                        // Unboxing needs exact types and at least 27 entries; any exception lands
                        // in the catch.
                        try
                        {
                            // A loop of one pass: position 0 must be a boxed ushort.
                            for (int i = 0; i < 1; ++i)
                                m_values.Add((ushort)v[i]);

                            // Positions 1 and 2 must be boxed bytes.
                            for (int i = 1; i < 3; ++i)
                                m_values.Add((byte)v[i]);

                            // Positions 3 through 26 must be boxed bools; a list of only 26
                            // entries fails on the last read and ends with no values at all.
                            for (int i = 3; i < 27; ++i)
                                m_values.Add((bool)v[i]);
                        }
                        catch
                        {
                            // Resets to an empty list, discarding the values added before the
                            // failure.
                            m_values = new List<object>();
                        }
                    }
                }




                /// <summary>
                /// One ushort value; GetValueTypes reports a single cUShort for it.
                /// </summary>
                public class TEST_DELAY_TIME
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct TEST_DELAY_TIME -- par 9.7.3, Table 18
                    /// </summary>
                    /// <param name="v"></param>
                    public TEST_DELAY_TIME(ushort v)
                    {
                        // Takes the identification built once for the class, whose category is
                        // RAM.
                        m_data_type = _data_type;
                        // Boxed as ushort; a reader must unbox it with that exact type.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// One byte value, reported as cUChar alongside DURATION_TEST_RESULT.
                /// </summary>
                public class BATTERY_CHARGE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct BATTERY_CHARGE -- par 9.7.4, Table 19
                    /// </summary>
                    /// <param name="v"></param>
                    public BATTERY_CHARGE(byte v)
                    {
                        // Reuses the class-wide RAM identification.
                        m_data_type = _data_type;
                        // The byte is stored as given, with no range check here.
                        m_values.Add(v);
                    }
                }
                
                

                /// <summary>
                /// One byte value, sharing the cUChar case with BATTERY_CHARGE in GetValueTypes.
                /// </summary>
                public class DURATION_TEST_RESULT
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct DURATION_TEST_RESULT -- par 9.7.5, Table 20
                    /// </summary>
                    /// <param name="v"></param>
                    public DURATION_TEST_RESULT(byte v)
                    {
                        // Reuses the class-wide RAM identification.
                        m_data_type = _data_type;
                        // Boxed as byte, the type GetValueTypes reports for it.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// First of the single-flag RAM classes; its category is fixed to RAM in the static
                /// initializer, and its index comes from its name.
                /// </summary>
                public class CIRCUIT_FAILURE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct CIRCUIT_FAILURE -- par 9.7.6, Table 21
                    /// </summary>
                    /// <param name="v"></param>
                    public CIRCUIT_FAILURE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // The flag is boxed as bool and is the only entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class; renaming it would change the name passed to GetEnum and
                /// with it the identification index.
                /// </summary>
                public class BATTERY_DURATION_FAILURE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct BATTERY_DURATION_FAILURE -- par 9.7.7, Table 22
                    /// </summary>
                    /// <param name="v"></param>
                    public BATTERY_DURATION_FAILURE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class, reported as one cBool by GetValueTypes.
                /// </summary>
                public class BATTERY_FAILURE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct BATTERY_FAILURE -- par 9.7.8, Table 23
                    /// </summary>
                    /// <param name="v"></param>
                    public BATTERY_FAILURE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class identified by name like the others.
                /// </summary>
                public class EMERGENCY_LAMP_FAILURE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct EMERGENCY_LAMP_FAILURE -- par 9.Ã, Table 24
                    /// </summary>
                    /// <param name="v"></param>
                    public EMERGENCY_LAMP_FAILURE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class; its name must match the member of the same name that
                /// GetValueTypes switches on.
                /// </summary>
                public class FUNCTION_TEST_DELAY_EXCEEDED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct FUNCTION_TEST_DELAY_EXCEEDED -- par 9.7.9, Table 25
                    /// </summary>
                    /// <param name="v"></param>
                    public FUNCTION_TEST_DELAY_EXCEEDED(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class paired with FUNCTION_TEST_DELAY_EXCEEDED; both map to one
                /// cBool.
                /// </summary>
                public class DURATION_TEST_DELAY_EXCEEDED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct DURATION_TEST_DELAY_EXCEEDED -- par 9.7.10, Table 26
                    /// </summary>
                    /// <param name="v"></param>
                    public DURATION_TEST_DELAY_EXCEEDED(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class for the function test result.
                /// </summary>
                public class FUNCTION_TEST_FAILED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct FUNCTION_TEST_FAILED -- par 9.7.11, Table 27
                    /// </summary>
                    /// <param name="v"></param>
                    public FUNCTION_TEST_FAILED(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM class for the duration test result flag, separate from the
                /// byte-valued DURATION_TEST_RESULT.
                /// </summary>
                public class DURATION_TEST_FAILED
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct DURATION_TEST_FAILED -- par 9.7.12, Table 28
                    /// </summary>
                    /// <param name="v"></param>
                    public DURATION_TEST_FAILED(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }
                




                /// <summary>
                /// Single-flag RAM mode class; like the other mode flags it holds one bool.
                /// </summary>
                public class REST_MODE_ACTIVE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct REST_MODE_ACTIVE -- par 9.7.13, Table 29
                    /// </summary>
                    /// <param name="v"></param>
                    public REST_MODE_ACTIVE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM mode class identified by its name.
                /// </summary>
                public class NORMAL_MODE_ACTIVE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct NORMAL_MODE_ACTIVE -- par 9.7.14, Table 30
                    /// </summary>
                    /// <param name="v"></param>
                    public NORMAL_MODE_ACTIVE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM mode class.
                /// </summary>
                public class EMERGENCY_MODE_ACTIVE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct EMERGENCY_MODE_ACTIVE - par 9.7.15, Table 31
                    /// </summary>
                    /// <param name="v"></param>
                    public EMERGENCY_MODE_ACTIVE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Single-flag RAM mode class; the name resolved by reflection is
                /// EXTENDED_EMERGENCY_MODE_ACTIVE.
                /// </summary>
                public class EXTENDED_EMERGENCY_MODE_ACTIVE
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct EXTENDED_EMERGENCY_MODE_ACTIVE - par 9.7.16, Table 32
                    /// </summary>
                    /// <param name="v"></param>
                    public EXTENDED_EMERGENCY_MODE_ACTIVE(bool v)
                    {
                        // Reuses the class-wide identification.
                        m_data_type = _data_type;
                        // One boxed bool entry.
                        m_values.Add(v);
                    }
                }




                /// <summary>
                /// Last class in cRAM here; GetValueTypes reports one cBool for
                /// FUNCTION_TEST_IN_PROGRESS.
                /// </summary>
                public class FUNCTION_TEST_IN_PROGRESS
                    : aGearDataValue
                {
                    /// <summary>
                    /// GearDataType identification.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(
                        ePartSelection.PART_102_DEVICE_TYPES__202,
                        eGearDataCategory.RAM,
                        (byte)cEnum.GetEnum<eVariables>(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false, eVariables.UNKNOWN)
                        );

                    /// <summary>
                    /// Construct FUNCTION_TEST_IN_PROGRESS - par 9.7.17, Table 33
                    /// </summary>
                    /// <param name="v"></param>
                    public FUNCTION_TEST_IN_PROGRESS(bool v)
                    {
                        // Reuses the class-wide identification, built with the RAM category.
                        m_data_type = _data_type;
                        // One boxed bool entry, unboxed as bool by any reader.
                        m_values.Add(v);
                    }
                }
            }
        }
    }
}
