/*
 * Defines the part 101_102 timing values and control-gear values as small classes, and maps a data
 * descriptor back to the wrapper types its values use. Each value class builds its cGearDataType
 * once, in a static initializer that turns the class's own name into its index in the sibling
 * eVariables enum. Each constructor stores that shared descriptor in m_data_type and boxes its
 * arguments into m_values. c101_102__CONTROL_GEAR.GetValueTypes routes a descriptor by category to
 * the nested GetValueTypes, which turns the byte index back into an enum member and returns a type
 * list or null. Class names, enum member names and the MEMORY element counts must therefore stay
 * in step.
 */
using System.Collections.Generic;
using System.Reflection;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio
{
    namespace Bravilix
    {
        namespace GearsDefines
        {
            public static partial class cGearDataEnums
            {
                public static partial class c101_102__TIMINGS
                {
                    public static partial class cInternal
                    {
                        #region "Variables"
                        /// <summary>
                        /// Member order fixes the byte index stored in each timing value's
                        /// descriptor: MEMORY is 0, GEAR_BIT_TIMING_0 is 1, GEAR_BIT_TIMING_21 is
                        /// 22, MIN_GEAR_ANSWER_DELAY is 23 and MAX_GEAR_ANSWER_DELAY is 24.
                        /// Inserting or reordering members shifts the index of every later class.
                        /// Each value class finds its member by its own class name, so a member
                        /// name here must match its class name exactly.
                        /// </summary>
                        public enum eVariables
                        {
                            /// <summary>
                            /// Fallback passed to every lookup; when a value class's descriptor is
                            /// built from it, the explicit byte cast in the default unchecked
                            /// context turns -1 into 255.
                            /// </summary>
                            UNKNOWN = -1,

                            /// <summary>
                            /// Keeps index 0, ahead of the 22 numbered bit timings, so
                            /// GEAR_BIT_TIMING_n sits at index n + 1.
                            /// </summary>
                            MEMORY,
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
                            /// <summary>
                            /// The two delay bounds come after all 22 bit timings, taking indices
                            /// 23 and 24.
                            /// </summary>
                            MIN_GEAR_ANSWER_DELAY,
                            MAX_GEAR_ANSWER_DELAY
                        }
                        #endregion

                        public partial class GEAR_BIT_TIMING_21 : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Runs once, when the class's static fields are first initialized:
                            /// frame 0 of a fresh StackTrace is the method running this
                            /// initializer, so DeclaringType.Name is this class's name,
                            /// "GEAR_BIT_TIMING_21". cEnum.GetEnum maps that name to
                            /// eVariables.GEAR_BIT_TIMING_21, and the byte cast stores index 22.
                            /// The same text pasted into another class resolves to that class's own
                            /// name, which is why every value class can repeat it unchanged.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion
                        }

                        /// <summary>
                        /// Holds a single ushort, the minimum answer delay given in microseconds by
                        /// the constructor's parameter; its descriptor resolves to index 23.
                        /// </summary>
                        public class MIN_GEAR_ANSWER_DELAY : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Same name-based lookup as the other value classes; renaming this
                            /// class without renaming its enum member makes the lookup fall back to
                            /// UNKNOWN.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// The ushort is boxed into m_values, so a reader must unbox it as
                            /// ushort; unboxing it as int or any other type throws
                            /// InvalidCastException.
                            /// </summary>
                            public MIN_GEAR_ANSWER_DELAY(ushort time_in_us)
                            {
                                // The descriptor object is shared by every instance of this class;
                                // all instances hold the same reference rather than a copy built
                                // per value.
                                this.m_data_type = _data_type;
                                // Exactly one element is added, so m_values holds one entry for
                                // this value.
                                this.m_values.Add(time_in_us);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Holds a single ushort, the maximum answer delay in microseconds; its
                        /// descriptor resolves to index 24, the last member of the timing enum.
                        /// </summary>
                        public class MAX_GEAR_ANSWER_DELAY : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "MAX_GEAR_ANSWER_DELAY" through the class name, giving
                            /// index 24; the part and INTERNAL category are fixed in the call.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Mirrors the minimum-delay constructor: one boxed ushort, read back
                            /// only by unboxing as ushort.
                            /// </summary>
                            public MAX_GEAR_ANSWER_DELAY(ushort time_in_us)
                            {
                                // Shared static descriptor, assigned before the value so the
                                // object carries its part, category and index.
                                this.m_data_type = _data_type;
                                // One entry only; nothing here compares it with the minimum delay,
                                // so any ushort from 0 to 65535 is accepted.
                                this.m_values.Add(time_in_us);
                            }
                            #endregion
                        }
                    }
                }

                public static partial class c101_102__CONTROL_GEAR
                {
                    /// <summary>
                    /// Part selector for the control-gear group, exposed as a constant; the value
                    /// classes below write the same part into their descriptors directly rather
                    /// than reading this field.
                    /// </summary>
                    public const ePartSelection m_enum_p = ePartSelection.PART_101_102__CONTROL_GEAR;

                    #region "Methods"
                    /// <summary>
                    /// Returns null for a null descriptor, a descriptor of another part, or a
                    /// category outside the four handled. Otherwise the category's own
                    /// GetValueTypes decides. Example: part CONTROL_GEAR, category ROM and index 2
                    /// go to cROM.GetValueTypes, where 2 is DEVICE_TYPE, and yield a list holding
                    /// typeof(cUChar) once.
                    /// </summary>
                    public static List<System.Type> GetValueTypes(cGearDataType data_type)
                    {
                        // The null test comes first, and && short-circuits, so m_part is never
                        // read from a null descriptor.
                        if ((null != data_type) && (ePartSelection.PART_101_102__CONTROL_GEAR == data_type.m_part))
                        {
                            // Any category not listed in the switch falls through to the null
                            // return after it.
                            switch (data_type.m_category)
                            {
                                case eGearDataCategory.INTERNAL: return cInternal.GetValueTypes(data_type);
                                case eGearDataCategory.ROM: return cROM.GetValueTypes(data_type);
                                case eGearDataCategory.NVM: return cNVM.GetValueTypes(data_type);
                                case eGearDataCategory.RAM: return cRAM.GetValueTypes(data_type);
                            }
                        }

                        // Null is the single "not handled here" result, for a bad descriptor and
                        // an unlisted category alike.
                        return null;
                    }
                    #endregion

                    /// <summary>
                    /// INTERNAL category of the control gear: status flags held as bools, plus a
                    /// MEMORY value bundling eight of them.
                    /// </summary>
                    public static class cInternal
                    {
                        #region "Members"
                        /// <summary>
                        /// Category constant matching the category written into every descriptor in
                        /// this class.
                        /// </summary>
                        public const eGearDataCategory m_enum_c = eGearDataCategory.INTERNAL;
                        #endregion

                        #region "Methods"
                        /// <summary>
                        /// Rechecks part and category itself, so calling it directly with another
                        /// descriptor returns null instead of reading that index through this enum.
                        /// Example: index 4 becomes FADE_IN_PROGRESS and returns a list of one
                        /// cBool; index 9 matches no member, falls back to UNKNOWN and returns
                        /// null.
                        /// </summary>
                        public static List<System.Type> GetValueTypes(cGearDataType data_type)
                        {
                            if ((null != data_type) && (ePartSelection.PART_101_102__CONTROL_GEAR == data_type.m_part) && (eGearDataCategory.INTERNAL == data_type.m_category))
                            {
                                // The byte index is widened to int for the integer lookup;
                                // UNKNOWN, the fallback, has no case, so unmatched indices reach
                                // the null return.
                                eVariables e = cEnum.GetEnum< eVariables >((int)data_type.m_variable_index, eVariables.UNKNOWN);
                                switch (e)
                                {                                   
                                    // MEMORY is described by one sElement pairing the count 8 with
                                    // cBool. That count matches the eight bools the MEMORY
                                    // constructor reads and the eight single flags listed below
                                    // it.
                                    case eVariables.MEMORY: return cList< System.Type >.CreateList(new cList< System.Type >.sElement(8, typeof(cBool)));
                                    // The eight single flags share one result, a list holding
                                    // typeof(cBool) once, matching their one-bool constructors.
                                    case eVariables.GEAR_ERROR:
                                    case eVariables.LAMP_FAILURE:
                                    case eVariables.LIMIT_ERROR:
                                    case eVariables.FADE_IN_PROGRESS:
                                    case eVariables.POWER_FAILURE:
                                    case eVariables.DAPC_SEQUENCE_ACTIVE:
                                    case eVariables.INITIALIZATION_ACTIVE:
                                    case eVariables.PHYSICAL_SELECTED:
                                        return cList< System.Type >.CreateList(typeof(cBool));
                                }
                            }

                            // Reached for a mismatched or null descriptor, or for UNKNOWN.
                            return null;
                        }
                        #endregion

                        #region "Variables"
                        /// <summary>
                        /// Indices used by the INTERNAL descriptors: MEMORY 0, GEAR_ERROR 1,
                        /// LAMP_FAILURE 2, LIMIT_ERROR 3, FADE_IN_PROGRESS 4, POWER_FAILURE 5,
                        /// DAPC_SEQUENCE_ACTIVE 6, INITIALIZATION_ACTIVE 7 and PHYSICAL_SELECTED 8.
                        /// GetValueTypes and the class-name lookups both depend on this order and
                        /// these names.
                        /// </summary>
                        public enum eVariables
                        {
                            /// <summary>
                            /// Fallback for both the name lookup in the value classes and the index
                            /// lookup in GetValueTypes.
                            /// </summary>
                            UNKNOWN = -1,

                            MEMORY,
                            GEAR_ERROR,
                            LAMP_FAILURE,
                            LIMIT_ERROR,
                            FADE_IN_PROGRESS,
                            POWER_FAILURE,
                            DAPC_SEQUENCE_ACTIVE,
                            INITIALIZATION_ACTIVE,
                            PHYSICAL_SELECTED
                        }
                        #endregion

                        /// <summary>
                        /// Eight-bool value at index 0, built from a list rather than from separate
                        /// arguments.
                        /// </summary>
                        public class MEMORY : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves to index 0 through the class name "MEMORY"; cROM and cNVM
                            /// reuse the same class name against their own enums.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Reads the first eight entries of v in order; entries after the
                            /// eighth are ignored.
                            /// </summary>
                            public MEMORY(List<object> v)
                            {
                                this.m_data_type = _data_type;

                                // All or nothing: a null v, fewer than eight entries, or any entry
                                // that is not a boxed bool throws. The catch then replaces
                                // m_values with a new empty list, dropping flags already added, so
                                // an empty m_values marks a rejected input.
                                try
                                {
                                    // (bool)v[i] is an unboxing cast, so a boxed int 1 throws here
                                    // instead of being read as true. A byte counter is enough for
                                    // eight steps.
                                    for (byte i = 0; i < 8; ++i) { this.m_values.Add((bool)v[i]); }
                                }
                                catch { this.m_values = new List< object >(); }
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 1 in the INTERNAL enum, holding one bool.
                        /// </summary>
                        public class GEAR_ERROR : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "GEAR_ERROR" to index 1 of this class's eVariables.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// No validation: any bool is stored, boxed, as the single entry of
                            /// m_values.
                            /// </summary>
                            public GEAR_ERROR(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 2, holding one bool.
                        /// </summary>
                        public class LAMP_FAILURE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "LAMP_FAILURE" to index 2.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool; readers unbox it as bool.
                            /// </summary>
                            public LAMP_FAILURE(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 3, holding one bool.
                        /// </summary>
                        public class LIMIT_ERROR : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "LIMIT_ERROR" to index 3.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool alongside the shared descriptor.
                            /// </summary>
                            public LIMIT_ERROR(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 4, holding one bool.
                        /// </summary>
                        public class FADE_IN_PROGRESS : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "FADE_IN_PROGRESS" to index 4.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Same single-bool pattern as the other flags.
                            /// </summary>
                            public FADE_IN_PROGRESS(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 5, holding one bool.
                        /// </summary>
                        public class POWER_FAILURE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "POWER_FAILURE" to index 5.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool.
                            /// </summary>
                            public POWER_FAILURE(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 6, holding one bool.
                        /// </summary>
                        public class DAPC_SEQUENCE_ACTIVE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "DAPC_SEQUENCE_ACTIVE" to index 6.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool.
                            /// </summary>
                            public DAPC_SEQUENCE_ACTIVE(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Single flag at index 7, holding one bool.
                        /// </summary>
                        public class INITIALIZATION_ACTIVE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "INITIALIZATION_ACTIVE" to index 7.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool.
                            /// </summary>
                            public INITIALIZATION_ACTIVE(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Last single flag, at index 8, holding one bool.
                        /// </summary>
                        public class PHYSICAL_SELECTED : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "PHYSICAL_SELECTED" to index 8, the highest index
                            /// GetValueTypes accepts here.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed bool.
                            /// </summary>
                            public PHYSICAL_SELECTED(bool v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }
                    }

                    /// <summary>
                    /// ROM category of the control gear: single-byte values plus a three-byte
                    /// MEMORY value, all typed as cUChar.
                    /// </summary>
                    public static class cROM
                    {
                        #region "Members"
                        /// <summary>
                        /// Category constant matching the ROM category written into this class's
                        /// descriptors.
                        /// </summary>
                        public const eGearDataCategory m_enum_c = eGearDataCategory.ROM;
                        #endregion

                        #region "Methods"
                        /// <summary>
                        /// Same guard as the INTERNAL lookup, checking the ROM category instead.
                        /// Example: index 3 is PHYSICAL_MINIMUM_LEVEL and returns one cUChar; index
                        /// 4 or above falls back to UNKNOWN and returns null.
                        /// </summary>
                        public static List<System.Type> GetValueTypes(cGearDataType data_type)
                        {
                            if ((null != data_type) && (ePartSelection.PART_101_102__CONTROL_GEAR == data_type.m_part) && (eGearDataCategory.ROM == data_type.m_category))
                            {
                                // The byte index is widened to int and resolved against the ROM
                                // enum, not the INTERNAL one with the same member names.
                                eVariables e = cEnum.GetEnum< eVariables >((int)data_type.m_variable_index, eVariables.UNKNOWN);
                                switch (e)
                                {
                                    // Count 3 matches the three bytes the ROM MEMORY constructor
                                    // reads and the three single-byte ROM values below.
                                    case eVariables.MEMORY: return cList< System.Type >.CreateList(new cList< System.Type >.sElement(3, typeof(cUChar)));
                                    // The three single-byte values share one result,
                                    // typeof(cUChar) once.
                                    case eVariables.VERSION_NUMBER:
                                    case eVariables.DEVICE_TYPE:
                                    case eVariables.PHYSICAL_MINIMUM_LEVEL:
                                        return cList< System.Type >.CreateList(typeof(cUChar));
                                }
                            }

                            return null;
                        }
                        #endregion

                        #region "Variables"
                        /// <summary>
                        /// ROM indices: MEMORY 0, VERSION_NUMBER 1, DEVICE_TYPE 2 and
                        /// PHYSICAL_MINIMUM_LEVEL 3.
                        /// </summary>
                        public enum eVariables
                        {
                            UNKNOWN = -1,

                            MEMORY,
                            VERSION_NUMBER,
                            DEVICE_TYPE,
                            PHYSICAL_MINIMUM_LEVEL
                        }
                        #endregion

                        #region "Additional Classes"
                        /// <summary>
                        /// Three-byte value at ROM index 0, built from a list.
                        /// </summary>
                        public class MEMORY : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Descriptor uses the ROM category, so it differs from the INTERNAL
                            /// MEMORY descriptor even though both have index 0.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.ROM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Reads the first three entries of v; any entries after them are
                            /// ignored.
                            /// </summary>
                            public MEMORY(List<object> v)
                            {
                                this.m_data_type = _data_type;

                                // Any failure leaves m_values as a new empty list: a null v, fewer
                                // than three entries, or an entry that is not a boxed byte.
                                try
                                {
                                    // (byte)v[i] unboxes, so a boxed int 5 throws
                                    // InvalidCastException even though 5 fits in a byte.
                                    for (byte i = 0; i < 3; ++i) { this.m_values.Add((byte)v[i]); }
                                }
                                catch { this.m_values = new List< object >(); }
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte at ROM index 1.
                        /// </summary>
                        public class VERSION_NUMBER : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "VERSION_NUMBER" against the ROM enum to index 1.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.ROM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte; readers must unbox it as byte.
                            /// </summary>
                            public VERSION_NUMBER(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte at ROM index 2.
                        /// </summary>
                        public class DEVICE_TYPE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "DEVICE_TYPE" to index 2.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.ROM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public DEVICE_TYPE(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte at ROM index 3, the last ROM member.
                        /// </summary>
                        public class PHYSICAL_MINIMUM_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "PHYSICAL_MINIMUM_LEVEL" to index 3.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.ROM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public PHYSICAL_MINIMUM_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }
                        #endregion
                    }

                    public static partial class cNVM
                    {
                        #region "Members"
                        /// <summary>
                        /// Category constant for the NVM values below.
                        /// </summary>
                        public const eGearDataCategory m_enum_c = eGearDataCategory.NVM;
                        #endregion

                        #region "Methods"
                        /// <summary>
                        /// Same guard pattern as the INTERNAL and ROM lookups, checking the NVM
                        /// category; an unmatched index falls back to UNKNOWN and returns null.
                        /// </summary>
                        public static List<System.Type> GetValueTypes(cGearDataType data_type)
                        {
                            if ((null != data_type) && (ePartSelection.PART_101_102__CONTROL_GEAR == data_type.m_part) && (eGearDataCategory.NVM == data_type.m_category))
                            {
                                // The byte index is resolved against the NVM enum.
                                eVariables e = cEnum.GetEnum< eVariables >((int)data_type.m_variable_index, eVariables.UNKNOWN);
                                switch (e)
                                {
                                    // Count 29 equals the single-byte values listed below: 13
                                    // named settings and addresses plus 16 scene levels, 0 to 15.
                                    // It also matches the 29 bytes the NVM MEMORY constructor
                                    // reads.
                                    case eVariables.MEMORY: return cList< System.Type >.CreateList(new cList< System.Type >.sElement(29, typeof(cUChar)));
                                    // All 29 single values share one result, typeof(cUChar) once.
                                    case eVariables.MOST_RECENT_ARC_POWER_LEVEL:
                                    case eVariables.POWER_ON_LEVEL:
                                    case eVariables.SYSTEM_FAILURE_LEVEL:
                                    case eVariables.MINIMUM_LEVEL:
                                    case eVariables.MAXIMUM_LEVEL:
                                    case eVariables.FADE_RATE:
                                    case eVariables.FADE_TIME:
                                    case eVariables.SHORT_ADDRESS:
                                    case eVariables.RANDOM_ADDRESS_L:
                                    case eVariables.RANDOM_ADDRESS_M:
                                    case eVariables.RANDOM_ADDRESS_H:
                                    case eVariables.GROUP_0_7:
                                    case eVariables.GROUP_8_15:
                                    case eVariables.SCENE_LEVEL_0:
                                    case eVariables.SCENE_LEVEL_1:
                                    case eVariables.SCENE_LEVEL_2:
                                    case eVariables.SCENE_LEVEL_3:
                                    case eVariables.SCENE_LEVEL_4:
                                    case eVariables.SCENE_LEVEL_5:
                                    case eVariables.SCENE_LEVEL_6:
                                    case eVariables.SCENE_LEVEL_7:
                                    case eVariables.SCENE_LEVEL_8:
                                    case eVariables.SCENE_LEVEL_9:
                                    case eVariables.SCENE_LEVEL_10:
                                    case eVariables.SCENE_LEVEL_11:
                                    case eVariables.SCENE_LEVEL_12:
                                    case eVariables.SCENE_LEVEL_13:
                                    case eVariables.SCENE_LEVEL_14:
                                    case eVariables.SCENE_LEVEL_15:
                                        return cList< System.Type >.CreateList(typeof(cUChar));
                                }
                            }

                            return null;
                        }
                        #endregion

                        #region "Additional Classes"
                        /// <summary>
                        /// 29-byte value in the NVM category, built from a list.
                        /// </summary>
                        public class MEMORY : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolved by the name "MEMORY" against the NVM enum, with the NVM
                            /// category in the descriptor.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Reads the first 29 entries of v in order and ignores any entries
                            /// after them.
                            /// </summary>
                            public MEMORY(List<object> v)
                            {
                                this.m_data_type = _data_type;

                                // All 29 must succeed: a null v, a list of 28 or fewer entries, or
                                // any entry that is not a boxed byte empties m_values.
                                try
                                {
                                    // A byte counter is enough, since it only counts from 0 to 28;
                                    // each entry must be a boxed byte to unbox.
                                    for (byte i = 0; i < 29; ++i) { this.m_values.Add((byte)v[i]); }
                                }
                                catch { this.m_values = new List< object >(); }
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar by GetValueTypes.
                        /// </summary>
                        public class MOST_RECENT_ARC_POWER_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "MOST_RECENT_ARC_POWER_LEVEL" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public MOST_RECENT_ARC_POWER_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class POWER_ON_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "POWER_ON_LEVEL" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public POWER_ON_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class SYSTEM_FAILURE_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "SYSTEM_FAILURE_LEVEL" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public SYSTEM_FAILURE_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class MINIMUM_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "MINIMUM_LEVEL" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte; nothing here checks it against MAXIMUM_LEVEL.
                            /// </summary>
                            public MINIMUM_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class MAXIMUM_LEVEL : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "MAXIMUM_LEVEL" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public MAXIMUM_LEVEL(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class FADE_RATE : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "FADE_RATE" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public FADE_RATE(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        /// <summary>
                        /// One byte, typed cUChar.
                        /// </summary>
                        public class FADE_TIME : aGearDataValue
                        {
                            #region "Members"
                            /// <summary>
                            /// Resolves "FADE_TIME" against the NVM enum.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, eGearDataCategory.NVM, (byte)cEnum.GetEnum<eVariables>((new System.Diagnostics.StackTrace()).GetFrame(0).GetMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                            #endregion

                            #region "Methods"
                            /// <summary>
                            /// Stores one boxed byte.
                            /// </summary>
                            public FADE_TIME(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }

                        public partial class SHORT_ADDRESS : aGearDataValue
                        {
                            #region "Methods"
                            /// <summary>
                            /// Same one-byte pattern as the other NVM values: the shared _data_type
                            /// descriptor, then the boxed byte as the single entry of m_values.
                            /// </summary>
                            public SHORT_ADDRESS(byte v)
                            {
                                this.m_data_type = _data_type;
                                this.m_values.Add(v);
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
            }
        }
    }
}
