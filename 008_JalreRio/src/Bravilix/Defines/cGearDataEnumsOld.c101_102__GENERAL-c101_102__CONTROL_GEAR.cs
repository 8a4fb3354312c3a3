/*
 * Defines typed value records for two parts of the gear data, the general part and the
 * control-gear part, grouped into segment classes. Each value class copies its constructor
 * arguments into m_values and tags itself with one static cGearDataType. That tag holds the part,
 * a segment number and a variable index, and the index is found by looking up the class's own name
 * in the enclosing eVariables enum. The GetValueTypes methods work in the other direction: they
 * take a cGearDataType, check its part and segment, and map its variable index back to the wrapper
 * types (cBool, cUChar) its values use, returning null when nothing matches. Each MEMORY entry
 * covers a whole segment, so its element count equals the number of single-value variables listed
 * after MEMORY in that segment's enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.Defines {
    public static partial class cGearDataEnumsOld {
        public static partial class c101_102__GENERAL {
            public static partial class cInternal101 {
                public partial class GEAR_BIT_TIMING_17 : aGearDataValue {
                    /// <summary>
                    /// Built once, when the type is first used. Inside a static field initializer,
                    /// MethodBase.GetCurrentMethod() is the type's static constructor, so
                    /// DeclaringType.Name is the class name, "GEAR_BIT_TIMING_17". That name is
                    /// looked up in cInternal101.eVariables, giving index 30 (MEMORY 0, GEAR_MODUS
                    /// 1, eleven DEVICE_TYPE_MODUS entries 2 to 12, GEAR_BIT_TIMING_0 at 13).
                    /// Renaming the class without renaming the enum member breaks the match and
                    /// falls back to UNKNOWN.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Holds one byte for its timing slot. Its tag resolves by name to index 31 in
                /// cInternal101.eVariables, in segment 0 of the general part.
                /// </summary>
                public class GEAR_BIT_TIMING_18 : aGearDataValue {
                    /// <summary>
                    /// Sets the shared tag before adding the value, so every instance of this class
                    /// carries the same cGearDataType object.
                    /// </summary>
                    public GEAR_BIT_TIMING_18(byte time) {
                        m_data_type = _data_type;
                        m_values.Add(time);
                    }
                    /// <summary>
                    /// Resolved by the class name, like the other tags, and shared by all
                    /// instances. The literal 0 is the segment number of cInternal101 and must
                    /// match whatever segment check reads these values back.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Same layout as GEAR_BIT_TIMING_18; it resolves to index 32.
                /// </summary>
                public class GEAR_BIT_TIMING_19 : aGearDataValue {
                    public GEAR_BIT_TIMING_19(byte time) {
                        m_data_type = _data_type;
                        m_values.Add(time);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Same layout as GEAR_BIT_TIMING_18; it resolves to index 33.
                /// </summary>
                public class GEAR_BIT_TIMING_20 : aGearDataValue {
                    public GEAR_BIT_TIMING_20(byte time) {
                        m_data_type = _data_type;
                        m_values.Add(time);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Same layout as GEAR_BIT_TIMING_18; it resolves to index 34, the last bit-timing
                /// slot.
                /// </summary>
                public class GEAR_BIT_TIMING_21 : aGearDataValue {
                    public GEAR_BIT_TIMING_21(byte time) {
                        m_data_type = _data_type;
                        m_values.Add(time);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Holds one ushort in microseconds, unlike the byte timing slots, so readers of
                /// m_values must unbox it as ushort. It resolves to index 35.
                /// </summary>
                public class MIN_GEAR_ANSWER_DELAY : aGearDataValue {
                    /// <summary>
                    /// The ushort is boxed as it is added to m_values; unboxing it as int or byte
                    /// throws an InvalidCastException.
                    /// </summary>
                    public MIN_GEAR_ANSWER_DELAY(ushort time_in_us) {
                        m_data_type = _data_type;
                        m_values.Add(time_in_us);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// The upper answer-delay bound, with the same ushort-in-microseconds layout as
                /// MIN_GEAR_ANSWER_DELAY; it resolves to index 36.
                /// </summary>
                public class MAX_GEAR_ANSWER_DELAY : aGearDataValue {
                    public MAX_GEAR_ANSWER_DELAY(ushort time_in_us) {
                        m_data_type = _data_type;
                        m_values.Add(time_in_us);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Holds one boxed bool; it resolves to index 37.
                /// </summary>
                public class DALI_BUS_CONNECTED : aGearDataValue {
                    public DALI_BUS_CONNECTED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Holds one boxed bool; it resolves to index 38, the last member of
                /// cInternal101.eVariables.
                /// </summary>
                public class GEAR_MAINS_CONNECTED : aGearDataValue {
                    public GEAR_MAINS_CONNECTED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 0, (byte)cEnum.GetEnum<cInternal101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cInternal101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Values 0 to 3 match eGearModus, and 4 exists only here. UNKNOWN is 255, outside
                /// the used range, so it still fits in a byte.
                /// </summary>
                public enum eGearDTModus {
                    // from p200_application_controller 
                    UNKNOWN = 255,
                    DISABLED = 0,
                    ENABLED = 1,
                    ENABLED_STACK_ONLY = 2,
                    ENABLED_APP_ONLY = 3,
                    DUMMY_RESPONSE = 4,
                }
                /// <summary>
                /// Same numbering as eGearDTModus for 0 to 3, with UNKNOWN at 255.
                /// </summary>
                public enum eGearModus {
                    // from p200_application_controller 
                    UNKNOWN = 255,
                    DISABLED = 0,  // Für die Auswertung der Backward Frames wird der Gear-Modus in der Control_Gear1* Struktur verwendet.
                    ENABLED = 1,   // In diesem Modus werden neue Backward Frames der Control_Gearx* ins TX-FIFO des DALI Asic geschrieben.
                    // Die Windows Applikation verwaltet den Wert dieser Variable:
                    ENABLED_STACK_ONLY = 2, // In diesem Modus werden die Backward Frames nur als Stack-Status (Stack Monitor) zurückgemeldet. Diese Frames werden direkt nach 
                    // dem Empfang bzw. nach der Auswertung der Daten verworfen.
                    // Ein manueller Backward Frame Request (#BWF#) aus der Windows Applikation heraus ist aber jederzeit möglich. In diesem Modus ist der Stack Monitor aktiv.
                    ENABLED_APP_ONLY = 3,   // Beim Start der Applikation wird im Unterverzeichnis App einen Datei APP__GEAR1.txt für Control_Gear1 reserviert. In dieser Datei werden
                    // alle Backward Frames der Control Gears geschrieben. Es wird also das Backward Frame, welches gerade ausgewertet wird (im RX-FIFO des DALI ASIC
                    // steht), geschrieben. WICHTIG: Dazu muss der Gear-Modus im Startup-File auf den Wert 3 gesetzt sein! Die .d3__ Datei muss geladen sein.
                }
                /// <summary>
                /// Every value class in cInternal101 must have a member here with exactly its class
                /// name, because that name is how its index is found. Inserting a member in the
                /// middle shifts the index of each later member and of each class that resolves to
                /// it.
                /// </summary>
                public enum eVariables {
                    // MUST begin with 0, since it represents the array index (for a list) of the variables/values described here
                    UNKNOWN = cGearDataEnumsOld.U16_MAX,
                    /// <summary>
                    /// Index 0 is reserved for MEMORY, matching the other segment enums.
                    /// </summary>
                    MEMORY = 0,
                    GEAR_MODUS,
                    DEVICE_TYPE_MODUS_201,
                    DEVICE_TYPE_MODUS_202,
                    DEVICE_TYPE_MODUS_203,
                    DEVICE_TYPE_MODUS_204,
                    DEVICE_TYPE_MODUS_205,
                    DEVICE_TYPE_MODUS_206,
                    DEVICE_TYPE_MODUS_207,
                    DEVICE_TYPE_MODUS_208,
                    DEVICE_TYPE_MODUS_209,
                    DEVICE_TYPE_MODUS_210,
                    DEVICE_TYPE_MODUS_211,
                    GEAR_BIT_TIMING_0,
                    GEAR_BIT_TIMING_1,
                    GEAR_BIT_TIMING_2,
                    GEAR_BIT_TIMING_3,
                    GEAR_BIT_TIMING_4,
                    GEAR_BIT_TIMING_5,
                    GEAR_BIT_TIMING_6,
                    GEAR_BIT_TIMING_7,
                    GEAR_BIT_TIMING_8,
                    GEAR_BIT_TIMING_9,
                    GEAR_BIT_TIMING_10,
                    GEAR_BIT_TIMING_11,
                    GEAR_BIT_TIMING_12,
                    GEAR_BIT_TIMING_13,
                    GEAR_BIT_TIMING_14,
                    GEAR_BIT_TIMING_15,
                    GEAR_BIT_TIMING_16,
                    GEAR_BIT_TIMING_17,
                    GEAR_BIT_TIMING_18,
                    GEAR_BIT_TIMING_19,
                    GEAR_BIT_TIMING_20,
                    GEAR_BIT_TIMING_21,
                    MIN_GEAR_ANSWER_DELAY,
                    MAX_GEAR_ANSWER_DELAY,
                    DALI_BUS_CONNECTED,
                    GEAR_MAINS_CONNECTED
                }
            }

            /// <summary>
            /// Segment 1 of the general part. It holds a one-flag MEMORY block and the single flag
            /// GEAR_POWERED.
            /// </summary>
            public static class cStatus101 {
                /// <summary>
                /// Maps a cGearDataType from segment 1 of the general part to its value types. A
                /// null argument, another part, another segment or an unmatched index all return
                /// null, so callers must handle null.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type) {
                    if (data_type != null) {
                        // Rejects tags from the control-gear part, which reuses segment numbers 0
                        // to 3 with a different meaning.
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL) {
                            if (data_type.m_segment == cStatus101.m_segment_id) {
                                // The numeric index is turned back into this class's own
                                // eVariables. Any result that no case names, UNKNOWN included,
                                // leaves the switch and returns null.
                                switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN)) {
                                    // MEMORY is the whole segment: one cBool element, matching the
                                    // single variable GEAR_POWERED that follows it in the enum.
                                    case eVariables.MEMORY:
                                        return cList<Type>.CreateList(
                                            new cList<Type>.sElement(1, typeof(cBool))
                                        );
                                    // A single flag value is described by one cBool.
                                    case eVariables.GEAR_POWERED:
                                        return cList<Type>.CreateList(
                                            typeof(cBool)
                                        );
                                }
                            }
                        }
                    }
                    return null;
                }
                /// <summary>
                /// Read by the part-level segment check above. The value tags below use the literal
                /// 1, so both must change together.
                /// </summary>
                public const byte m_segment_id = 1;

                /// <summary>
                /// Builds the segment block from a list, taking the first entry as a nullable bool.
                /// </summary>
                public class MEMORY : aGearDataValue {
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        // If v is null, has no entry, or holds something other than a boxed bool
                        // or null, the cast or index throws. The catch then leaves m_values empty
                        // while m_data_type stays set.
                        try {
                            for (int i = 0; i < 1; i++) {
                                // A null entry is stored as null. A boxed int or string is not
                                // converted and throws instead.
                                m_values.Add((bool?)v[i]);
                            }
                        } catch {
                            // A new list replaces anything added before the failure, so a partly
                            // built block is never kept.
                            m_values = new List<object>();
                        }
                    }
                    /// <summary>
                    /// Tagged with segment 1 and MEMORY's index 0 from cStatus101.eVariables, found
                    /// by class name.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 1, (byte)cEnum.GetEnum<cStatus101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Single-flag value; its tag resolves to index 1 in cStatus101.eVariables.
                /// </summary>
                public class GEAR_POWERED : aGearDataValue {
                    public GEAR_POWERED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__GENERAL, 1, (byte)cEnum.GetEnum<cStatus101.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus101.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Class names MEMORY and GEAR_POWERED must match these members exactly so their
                /// tags resolve.
                /// </summary>
                public enum eVariables {
                    // MUST begin with 0, since it represents the array index (for a list) of the variables/values described here
                    UNKNOWN = cGearDataEnumsOld.U16_MAX,
                    MEMORY = 0,
                    GEAR_POWERED
                }
            }
        }

        public static partial class c101_102__CONTROL_GEAR {
            /// <summary>
            /// A compile-time constant for the part this class describes, so callers can compare or
            /// switch on it.
            /// </summary>
            public const cGearDataEnumsOld.ePartSelection m_enum_p =
                cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR;

            /// <summary>
            /// Entry point for the control-gear part: it checks the part and then hands the tag to
            /// the segment class whose m_segment_id equals m_segment. Each segment method checks
            /// the part and segment again, so calling one directly gives the same answer.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type) {
                if (data_type != null) {
                    if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) {
                        // Case labels must be distinct constants, so two segment classes given the
                        // same m_segment_id fail to compile here. A segment number with no case
                        // returns null.
                        switch (data_type.m_segment) {
                            // Example: a tag with segment 2 goes to cLevel, and index 1 there
                            // returns a one-element cUChar list.
                            case cROM.m_segment_id    :
                                return cROM.GetValueTypes(data_type);
                            case cStatus.m_segment_id:
                                return cStatus.GetValueTypes(data_type);
                            case cLevel.m_segment_id:
                                return cLevel.GetValueTypes(data_type);
                            case cRAM.m_segment_id:
                                return cRAM.GetValueTypes(data_type);
                            case cNVM.m_segment_id:
                                return cNVM.GetValueTypes(data_type);
                        }
                    }
                }
                // Reached for a null tag, another part or an unlisted segment.
                return null;
            }

            /// <summary>
            /// Segment 0 of the control-gear part, holding three byte values and their MEMORY
            /// block.
            /// </summary>
            public static class cROM {
                public static List<Type> GetValueTypes(cGearDataType data_type) {
                    if (data_type != null) {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) {
                            // Compares with literal 0 instead of m_segment_id. The two are equal
                            // now and must stay equal.
                            if (data_type.m_segment == 0) {
                                switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN)) {
                                    // Three cUChar elements, one for each of VERSION_NUMBER,
                                    // DEVICE_TYPE and PHYSICAL_MINIMUM_LEVEL in enum order.
                                    case eVariables.MEMORY:
                                        return cList<Type>.CreateList(
                                            new cList<Type>.sElement(3, typeof(cUChar))
                                        );
                                    // Each single byte value gets one cUChar.
                                    case eVariables.VERSION_NUMBER:
                                    case eVariables.DEVICE_TYPE:
                                    case eVariables.PHYSICAL_MINIMUM_LEVEL:
                                        return cList<Type>.CreateList(
                                            typeof(cUChar)
                                        );
                                }
                            }
                        }
                    }
                    return null;
                }
                /// <summary>
                /// Used by the part-level switch to route segment-0 tags here.
                /// </summary>
                public const byte m_segment_id = 0;

                /// <summary>
                /// Builds the three-byte segment block from a list in enum order.
                /// </summary>
                public class MEMORY : aGearDataValue {
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        try {
                            // Reads exactly three entries and ignores any extras. A list of two
                            // throws at index 2 and ends up empty.
                            for (int i = 0; i < 3; i++) {
                                // Each entry must be a boxed byte or null. A boxed int, for
                                // example, throws an InvalidCastException and empties the block.
                                m_values.Add((byte?)v[i]);
                            }
                        } catch {
                            m_values = new List<object>();
                        }
                    }
                    /// <summary>
                    /// Tagged with segment 0 and index 0 from cROM.eVariables.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 0, (byte)cEnum.GetEnum<cROM.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cROM.eVariables.UNKNOWN));
                }
                /// <summary>
                /// One byte; its tag resolves to index 1 in cROM.eVariables.
                /// </summary>
                public class VERSION_NUMBER : aGearDataValue {
                    public VERSION_NUMBER(byte v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 0, (byte)cEnum.GetEnum<cROM.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cROM.eVariables.UNKNOWN));
                }
                /// <summary>
                /// One byte; its tag resolves to index 2 in cROM.eVariables.
                /// </summary>
                public class DEVICE_TYPE : aGearDataValue {
                    public DEVICE_TYPE(byte v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 0, (byte)cEnum.GetEnum<cROM.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cROM.eVariables.UNKNOWN));
                }
                /// <summary>
                /// One byte; its tag resolves to index 3, the last of cROM.eVariables.
                /// </summary>
                public class PHYSICAL_MINIMUM_LEVEL : aGearDataValue {
                    public PHYSICAL_MINIMUM_LEVEL(byte v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 0, (byte)cEnum.GetEnum<cROM.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cROM.eVariables.UNKNOWN));
                }
                /// <summary>
                /// The order here sets the MEMORY element order and each value class's index.
                /// </summary>
                public enum eVariables {
                    // MUST begin with 0, since it represents the array index (for a list) of the variables/values described here
                    UNKNOWN = cGearDataEnumsOld.U16_MAX,
                    MEMORY = 0,
                    VERSION_NUMBER,
                    DEVICE_TYPE,
                    PHYSICAL_MINIMUM_LEVEL
                }
            }
            /// <summary>
            /// Segment 1 of the control-gear part: eight status flags and a MEMORY block holding
            /// all of them.
            /// </summary>
            public static class cStatus {
                public static List<Type> GetValueTypes(cGearDataType data_type) {
                    if (data_type != null) {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) {
                            // Only segment 1 tags match; the part check above keeps out segment 1
                            // of the general part.
                            if (data_type.m_segment == cStatus.m_segment_id) {
                                switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN)) {
                                    // Eight cBool elements, one for each flag from GEAR_ERROR to
                                    // PHYSICAL_SELECTED in enum order.
                                    case eVariables.MEMORY:
                                        return cList<Type>.CreateList(
                                            new cList<Type>.sElement(8, typeof(cBool))
                                        );
                                    // Each single flag is described by one cBool.
                                    case eVariables.GEAR_ERROR:
                                    case eVariables.LAMP_FAILURE:
                                    case eVariables.LIMIT_ERROR:
                                    case eVariables.FADE_IN_PROGRESS:
                                    case eVariables.POWER_FAILURE:
                                    case eVariables.DAPC_SEQUENCE_ACTIVE:
                                    case eVariables.INITIALIZATION_ACTIVE:
                                    case eVariables.PHYSICAL_SELECTED:
                                        return cList<Type>.CreateList(
                                            typeof(cBool)
                                        );
                                }
                            }
                        }
                    }
                    return null;
                }
                /// <summary>
                /// Routes segment-1 tags from the part-level switch. The value tags below repeat 1
                /// as a literal.
                /// </summary>
                public const byte m_segment_id = 1;

                /// <summary>
                /// Builds the eight-flag status block from a list in enum order.
                /// </summary>
                public class MEMORY : aGearDataValue {
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        try {
                            // Needs at least eight entries. With v = [true, false], index 2 throws
                            // and m_values is left empty.
                            for (int i = 0; i < 8; i++) {
                                m_values.Add((bool?)v[i]);
                            }
                        } catch {
                            // Discards any flags already added, so the block is either complete or
                            // empty.
                            m_values = new List<object>();
                        }
                    }
                    /// <summary>
                    /// Tagged with segment 1 and index 0 from cStatus.eVariables.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                /// <summary>
                /// The first status flag; its tag resolves to index 1. The seven classes that
                /// follow use the same layout and resolve to indexes 2 to 8 in enum order.
                /// </summary>
                public class GEAR_ERROR : aGearDataValue {
                    public GEAR_ERROR(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class LAMP_FAILURE : aGearDataValue {
                    public LAMP_FAILURE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class LIMIT_ERROR : aGearDataValue {
                    public LIMIT_ERROR(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class FADE_IN_PROGRESS : aGearDataValue {
                    public FADE_IN_PROGRESS(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class POWER_FAILURE : aGearDataValue {
                    public POWER_FAILURE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class DAPC_SEQUENCE_ACTIVE : aGearDataValue {
                    public DAPC_SEQUENCE_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class INITIALIZATION_ACTIVE : aGearDataValue {
                    public INITIALIZATION_ACTIVE(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                public class PHYSICAL_SELECTED : aGearDataValue {
                    public PHYSICAL_SELECTED(bool v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 1, (byte)cEnum.GetEnum<cStatus.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cStatus.eVariables.UNKNOWN));
                }
                /// <summary>
                /// Indexes 1 to 8 must keep the same order as the MEMORY block's eight entries.
                /// </summary>
                public enum eVariables {
                    // MUST begin with 0, since it represents the array index (for a list) of the variables/values described here
                    UNKNOWN = cGearDataEnumsOld.U16_MAX,
                    MEMORY = 0,
                    GEAR_ERROR,
                    LAMP_FAILURE,
                    LIMIT_ERROR,
                    FADE_IN_PROGRESS,
                    POWER_FAILURE,
                    DAPC_SEQUENCE_ACTIVE,
                    INITIALIZATION_ACTIVE,
                    PHYSICAL_SELECTED
                }
            }
            /// <summary>
            /// Segment 2 of the control-gear part: two arc power level bytes and their MEMORY
            /// block.
            /// </summary>
            public static class cLevel {
                public static List<Type> GetValueTypes(cGearDataType data_type) {
                    if (data_type != null) {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) {
                            if (data_type.m_segment == cLevel.m_segment_id) {
                                switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN)) {
                                    // Two cUChar elements: MOST_RECENT_ARC_POWER_LEVEL, then
                                    // ARC_POWER_LEVEL.
                                    case eVariables.MEMORY:
                                        return cList<Type>.CreateList(
                                            new cList<Type>.sElement(2, typeof(cUChar))
                                        );
                                    // Each level byte is described by one cUChar.
                                    case eVariables.MOST_RECENT_ARC_POWER_LEVEL:
                                    case eVariables.ARC_POWER_LEVEL:
                                        return cList<Type>.CreateList(
                                            typeof(cUChar)
                                        );
                                }
                            }
                        }
                    }
                    return null;
                }
                /// <summary>
                /// Routes segment-2 tags here and matches the literal 2 in the value tags.
                /// </summary>
                public const byte m_segment_id = 2;

                /// <summary>
                /// Builds the two-byte level block from a list.
                /// </summary>
                public class MEMORY : aGearDataValue {
                    public MEMORY(List<object> v) {
                        m_data_type = _data_type;
                        try {
                            // Reads exactly two entries, each a boxed byte or null. A shorter list
                            // or another boxed type empties the block.
                            for (int i = 0; i < 2; i++) {
                                m_values.Add((byte?)v[i]);
                            }
                        } catch {
                            m_values = new List<object>();
                        }
                    }
                    /// <summary>
                    /// Tagged with segment 2 and index 0 from cLevel.eVariables.
                    /// </summary>
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 2, (byte)cEnum.GetEnum<cLevel.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cLevel.eVariables.UNKNOWN));
                }
                /// <summary>
                /// One byte; its tag resolves to index 1 in cLevel.eVariables.
                /// </summary>
                public class MOST_RECENT_ARC_POWER_LEVEL : aGearDataValue {
                    public MOST_RECENT_ARC_POWER_LEVEL(byte v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 2, (byte)cEnum.GetEnum<cLevel.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cLevel.eVariables.UNKNOWN));
                }
                public class ARC_POWER_LEVEL : aGearDataValue {
                    public ARC_POWER_LEVEL(byte v) {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type =
                        new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 2, (byte)cEnum.GetEnum<cLevel.eVariables>(
                            MethodBase.GetCurrentMethod().DeclaringType.Name,
                            false,
                            cLevel.eVariables.UNKNOWN));
                }
                /// <summary>
                /// MOST_RECENT_ARC_POWER_LEVEL is 1 and ARC_POWER_LEVEL is 2. The MEMORY element
                /// order follows this list.
                /// </summary>
                public enum eVariables {
                    // MUST begin with 0, since it represents the array index (for a list) of the variables/values described here
                    UNKNOWN = cGearDataEnumsOld.U16_MAX,
                    MEMORY = 0,
                    MOST_RECENT_ARC_POWER_LEVEL,
                    ARC_POWER_LEVEL
                }
            }
            public static partial class cRAM {
                /// <summary>
                /// Maps segment-3 tags of the control-gear part to value types, with the same null
                /// fallback as the other segments.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type) {
                    if (data_type != null) {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) {
                            if (data_type.m_segment == cRAM.m_segment_id) {
                                switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN)) {
                                    case eVariables.MEMORY:
                                        // Six cUChar entries: SEARCH_ADDRESS_L to
                                        // SEARCH_ADDRESS_H, DTR, DTR1 and DTR2.
                                        return cList<Type>.CreateList(
                                            new cList<Type>.sElement(6, typeof(cUChar))
                                        );
                                    // Each of the six single-byte entries in this segment is
                                    // described by one cUChar.
                                    case eVariables.SEARCH_ADDRESS_L:
                                    case eVariables.SEARCH_ADDRESS_M:
                                    case eVariables.SEARCH_ADDRESS_H:
                                    case eVariables.DTR:
                                    case eVariables.DTR1:
                                    case eVariables.DTR2:
                                        return cList<Type>.CreateList(
                                            typeof(cUChar)
                                        );
                                }
                            }
                        }
                    }
                    // Reached for a null tag, another part, another segment or an index this
                    // switch does not name.
                    return null;
                }
                /// <summary>
                /// Routes segment-3 tags from the part-level switch to this class.
                /// </summary>
                public const byte m_segment_id = 3;

            }
        }
    }
}
