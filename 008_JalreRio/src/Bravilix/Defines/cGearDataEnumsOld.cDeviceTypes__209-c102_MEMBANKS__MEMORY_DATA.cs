/*
 * Declares typed value wrappers and type lookups for gear data entries of a device-type part and
 * two memory-bank parts, where each entry is addressed by a part, a segment id and a variable
 * index. Each value class builds one static cGearDataType descriptor when the class is first
 * initialised. It takes the variable index from the enum member whose name equals the class name,
 * and each constructor stamps that descriptor on the instance before storing its argument(s) in
 * m_values. The GetValueTypes methods go the other way: given a descriptor, they check part and
 * segment, then map the variable index to the ordered list of wrapper types (cBool, cUShort,
 * cUChar) its values use, or return null. The memory-data lookup routes by segment to per-segment
 * lookups, while the general memory-bank lookup forwards to its single internal segment.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using SupportLibrary;
using SupportLibrary.List;
using SupportLibrary.Enum;

namespace JalreRio
{
    namespace Bravilix
    {
        namespace Defines
        {
            public static partial class cGearDataEnumsOld
            {
                public static partial class cDeviceTypes__209
                {
                    #region NVM Limits
                    public static partial class cNVMLimits
                    {
                        /// <summary>
                        /// Variable indices for the NVM-limits segment. The value classes below
                        /// find their index by looking up their own class name among these members.
                        /// A class renamed away from its member name gets the UNKNOWN value that is
                        /// passed as the lookup default.
                        /// </summary>
                        public enum eVariables
                        {
                            /// <summary>
                            /// 65535 is the largest ushort, so it survives the (ushort) cast in the
                            /// descriptors unchanged and cannot collide with the small indices 0 to
                            /// 28 used here.
                            /// </summary>
                            UNKNOWN = 65535,
                            MEMORY = 0,	/*-- Map returned reply bytes to variables --*/
                            /// <summary>
                            /// The six-entry blocks sit at consecutive indices: X coordinates P0 to
                            /// P5 at 1 to 6, Y coordinates at 7 to 12, TY at 13 to 18, and colour
                            /// channels 0 to 5 at 23 to 28. An entry's index is therefore its block
                            /// start plus its P or channel number, e.g. Y_COORDINATE_P4 = 7 + 4 =
                            /// 11.
                            /// </summary>
                            X_COORDINATE_P0 = 1,
                            X_COORDINATE_P1 = 2,
                            X_COORDINATE_P2 = 3,
                            X_COORDINATE_P3 = 4,
                            X_COORDINATE_P4 = 5,
                            X_COORDINATE_P5 = 6,
                            Y_COORDINATE_P0 = 7,
                            Y_COORDINATE_P1 = 8,
                            Y_COORDINATE_P2 = 9,
                            Y_COORDINATE_P3 = 10,
                            Y_COORDINATE_P4 = 11,
                            Y_COORDINATE_P5 = 12,
                            TY_P0 = 13,
                            TY_P1 = 14,
                            TY_P2 = 15,
                            TY_P3 = 16,
                            TY_P4 = 17,
                            TY_P5 = 18,
                            /// <summary>
                            /// The four single entries fill 19 to 22, between the TY block and the
                            /// colour-channel block, so inserting a member here would shift nothing
                            /// only if it takes an unused number.
                            /// </summary>
                            PHYSICAL_COOLEST = 19,
                            PHYSICAL_WARMEST = 20,
                            COOLEST = 21,
                            WARMEST = 22,
                            ASSIGNED_COLOUR_CHANNEL0 = 23,
                            ASSIGNED_COLOUR_CHANNEL1 = 24,
                            ASSIGNED_COLOUR_CHANNEL2 = 25,
                            ASSIGNED_COLOUR_CHANNEL3 = 26,
                            ASSIGNED_COLOUR_CHANNEL4 = 27,
                            ASSIGNED_COLOUR_CHANNEL5 = 28
                        }
                        public partial class Y_COORDINATE_P4 : aGearDataValue
                        {
                            /// <summary>
                            /// In a static field initialiser, GetCurrentMethod is the type
                            /// initialiser, so DeclaringType.Name is this class's own name,
                            /// "Y_COORDINATE_P4". That resolves to index 11. The descriptor is
                            /// built once per class and reused by every instance.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for index 12, the last of the Y-coordinate block.
                        /// </summary>
                        public class Y_COORDINATE_P5 : aGearDataValue
                        {
                            /// <summary>
                            /// The constructor takes exactly one ushort, so the entry always
                            /// carries a single value.
                            /// </summary>
                            public Y_COORDINATE_P5(
                                ushort v)
                            {
                                // The class descriptor is assigned before any value is stored, so
                                // the instance is tagged with part, NVM-limits segment and index
                                // 12 as soon as it exists.
                                m_data_type = _data_type;

                                // The ushort is boxed into m_values. Code that unboxes it must use
                                // ushort (or ushort?), because unboxing a boxed ushort as any
                                // other type throws InvalidCastException.
                                m_values.Add(v);
                            }
                            /// <summary>
                            /// This field is declared after the constructor, but textual order does
                            /// not matter. The type initialiser runs before the first instance is
                            /// created, so _data_type is already set when the constructor reads it.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P0, which resolves to index 13, the start of the
                        /// TY block.
                        /// </summary>
                        public class TY_P0 : aGearDataValue
                        {
                            /// <summary>
                            /// Same pattern as the coordinate entries: tag the instance with the
                            /// shared descriptor, then store the single ushort.
                            /// </summary>
                            public TY_P0(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P1, index 13 + 1 = 14.
                        /// </summary>
                        public class TY_P1 : aGearDataValue
                        {
                            public TY_P1(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            /// <summary>
                            /// The name lookup gives 14 here. Copying this line into a class with a
                            /// different name changes the index automatically, with no literal to
                            /// edit.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P2, index 15.
                        /// </summary>
                        public class TY_P2 : aGearDataValue
                        {
                            public TY_P2(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P3, index 16.
                        /// </summary>
                        public class TY_P3 : aGearDataValue
                        {
                            public TY_P3(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P4, index 17.
                        /// </summary>
                        public class TY_P4 : aGearDataValue
                        {
                            public TY_P4(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for TY_P5, index 18, which closes the TY block.
                        /// </summary>
                        public class TY_P5 : aGearDataValue
                        {
                            public TY_P5(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for PHYSICAL_COOLEST, index 19.
                        /// </summary>
                        public class PHYSICAL_COOLEST : aGearDataValue
                        {
                            public PHYSICAL_COOLEST(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for PHYSICAL_WARMEST, index 20.
                        /// </summary>
                        public class PHYSICAL_WARMEST : aGearDataValue
                        {
                            public PHYSICAL_WARMEST(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for COOLEST, index 21.
                        /// </summary>
                        public class COOLEST : aGearDataValue
                        {
                            public COOLEST(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one ushort for WARMEST, index 22, the last entry before the
                        /// colour-channel block.
                        /// </summary>
                        public class WARMEST : aGearDataValue
                        {
                            public WARMEST(
                                ushort v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one value for ASSIGNED_COLOUR_CHANNEL0, index 23. Unlike the
                        /// entries above, the colour-channel entries store a byte rather than a
                        /// ushort.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL0 : aGearDataValue
                        {
                            /// <summary>
                            /// The parameter is a byte, so m_values holds a boxed byte. Unboxing
                            /// this entry as ushort would throw InvalidCastException; only byte or
                            /// byte? works.
                            /// </summary>
                            public ASSIGNED_COLOUR_CHANNEL0(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one byte for ASSIGNED_COLOUR_CHANNEL1, index 23 + 1 = 24.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL1 : aGearDataValue
                        {
                            public ASSIGNED_COLOUR_CHANNEL1(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one byte for ASSIGNED_COLOUR_CHANNEL2, index 25.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL2 : aGearDataValue
                        {
                            public ASSIGNED_COLOUR_CHANNEL2(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one byte for ASSIGNED_COLOUR_CHANNEL3, index 26.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL3 : aGearDataValue
                        {
                            public ASSIGNED_COLOUR_CHANNEL3(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one byte for ASSIGNED_COLOUR_CHANNEL4, index 27.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL4 : aGearDataValue
                        {
                            public ASSIGNED_COLOUR_CHANNEL4(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }
                        /// <summary>
                        /// Wraps one byte for ASSIGNED_COLOUR_CHANNEL5, index 28, the highest index
                        /// in the NVM-limits segment.
                        /// </summary>
                        public class ASSIGNED_COLOUR_CHANNEL5 : aGearDataValue
                        {
                            public ASSIGNED_COLOUR_CHANNEL5(
                                byte v)
                            {
                                m_data_type = _data_type;

                                m_values.Add(v);
                            }
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cNVMLimits.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cNVMLimits.eVariables.UNKNOWN));
                        }

                    }
                    #endregion
                    #region N/A
                    /// <summary>
                    /// Segment 10 of the device-type part. It holds two boolean flags and one
                    /// ushort duration, each as its own entry, plus a MEMORY entry that carries all
                    /// three together.
                    /// </summary>
                    public static class cInternal
                    {
                        /// <summary>
                        /// Variable indices for segment 10. GetValueTypes switches on these values,
                        /// and each value class resolves its index from the member matching its
                        /// class name.
                        /// </summary>
                        public enum eVariables
                        {
                            UNKNOWN = 65535,
                            /// <summary>
                            /// MEMORY's value list is bool, ushort, bool. That follows the types of
                            /// indices 1, 2 and 3 below in order, so reordering these members
                            /// without changing MEMORY would misalign the two.
                            /// </summary>
                            MEMORY = 0,	/*-- Map returned reply bytes to variables --*/
                            CALIBRATION_ENABLED = 1,
                            CALIBRATION_DURATION = 2,
                            CALIBRATION_SHOULD_FAIL = 3
                        }
                        /// <summary>
                        /// Both GetValueTypes and every descriptor in this class read this
                        /// constant. Changing it moves the lookup and the descriptors together, and
                        /// they stay consistent.
                        /// </summary>
                        public const byte m_segment_id = 10;
                        /// <summary>
                        /// Returns the ordered wrapper types for a descriptor in this segment. For
                        /// example, part DEVICE_TYPES__209, segment 10, index 2 resolves to
                        /// CALIBRATION_DURATION and yields a one-item list holding cUShort. A null
                        /// descriptor, another part or another segment gets null without the switch
                        /// being reached.
                        /// </summary>
                        public static List<Type> GetValueTypes(cGearDataType data_type)
                        {
                            if (data_type != null &&
                                data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209 &&
                                data_type.m_segment == cDeviceTypes__209.cInternal.m_segment_id)
                            {
                                // m_variable_index is widened to int for the lookup, with UNKNOWN
                                // passed as the default. An index that is not one of these members
                                // therefore lands in no case and drops through to the final null.
                                switch (cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    
                                    // Three types in the same order as the MEMORY constructor
                                    // reads its list: position 0 bool, 1 ushort, 2 bool.
                                    case eVariables.MEMORY:
                                        {
                                            /*-- Map returned reply bytes to variables --*/
                                            return cList<Type>.CreateList(typeof(cBool), typeof(cUShort), typeof(cBool));
                                        }
                                    // Both flag entries share one single-cBool result, because
                                    // each carries one boolean.
                                    case eVariables.CALIBRATION_ENABLED:
                                    case eVariables.CALIBRATION_SHOULD_FAIL:
                                        {
                                            return cList<Type>.CreateList(typeof(cBool));
                                        }
                                    case eVariables.CALIBRATION_DURATION:
                                        {
                                            return cList<Type>.CreateList(typeof(cUShort));
                                        }
                                }
                            }
                            // Reached for null input, for a part or segment mismatch, and for any
                            // index with no case, including UNKNOWN. Callers must handle null.
                            return null;
                        }
                        /// <summary>
                        /// Whole-segment entry: one instance carries the enabled flag, the duration
                        /// and the should-fail flag in that order.
                        /// </summary>
                        public class MEMORY : aGearDataValue
                        {
                            /// <summary>
                            /// Resolves "MEMORY" to index 0 in segment 10 of the device-type part.
                            /// </summary>
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cInternal.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cInternal.eVariables.UNKNOWN));

                            /// <summary>
                            /// Expects at least three items, in the order bool, ushort, bool, each
                            /// boxed or null. Items beyond index 2 are ignored.
                            /// </summary>
                            public MEMORY(List<object> v)
                            {
                                m_data_type = _data_type;

                                /*-- Map passed values to return variables --*/
                                try
                                {
                                    // Casting a boxed bool or a null to bool? succeeds, so a
                                    // missing reading can be passed as null. A boxed value of any
                                    // other type, such as an int, throws InvalidCastException.
                                    this.m_values.Add((bool?)v[(int)0]);
                                    // Only a boxed ushort or null is accepted here. A boxed int 5,
                                    // for instance, throws rather than converting.
                                    this.m_values.Add((ushort?)v[(int)1]);
                                    this.m_values.Add((bool?)v[(int)2]);
                                }
                                catch
                                {
                                    // Any failure replaces the list with an empty one, which
                                    // discards values already added. With input [true, (ushort)5],
                                    // the first two adds succeed, v[2] throws
                                    // ArgumentOutOfRangeException, and the instance ends with no
                                    // values. A null list fails at v[0] the same way. The result
                                    // is either all three values or none.
                                    this.m_values = new List<object>();
                                }
                            }
                        }
                        /// <summary>
                        /// Single boolean entry at index 1 of segment 10.
                        /// </summary>
                        public class CALIBRATION_ENABLED : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cInternal.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cInternal.eVariables.UNKNOWN));

                            public CALIBRATION_ENABLED(bool v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single ushort entry at index 2. The parameter name states the unit as
                        /// seconds, which limits it to 0 to 65535.
                        /// </summary>
                        public class CALIBRATION_DURATION : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cInternal.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cInternal.eVariables.UNKNOWN));

                            public CALIBRATION_DURATION(ushort time_in_s)
                            {
                                m_data_type = _data_type;

                                // Stored as a boxed ushort, matching the cUShort that
                                // GetValueTypes reports for index 2.
                                this.m_values.Add(time_in_s);
                            }
                        }
                        /// <summary>
                        /// Single boolean entry at index 3. GetValueTypes gives it the same
                        /// one-cBool list as index 1.
                        /// </summary>
                        public class CALIBRATION_SHOULD_FAIL : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, cDeviceTypes__209.cInternal.m_segment_id, (ushort)cEnum.GetEnum<cDeviceTypes__209.cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cDeviceTypes__209.cInternal.eVariables.UNKNOWN));

                            public CALIBRATION_SHOULD_FAIL(bool v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                    }
                    #endregion
                }
                /// <summary>
                /// Lookup and value types for the general memory-bank part. Only its internal
                /// segment 0 is defined here.
                /// </summary>
                public static class c102_MEMBANKS__GENERAL
                {
                    /// <summary>
                    /// The part this class serves, exposed as a constant so callers can compare it
                    /// against a descriptor's m_part.
                    /// </summary>
                    public const ePartSelection m_enum_p = ePartSelection.PART_102_MEMBANKS__GENERAL;
                    /// <summary>
                    /// Accepts a descriptor only when it names the general memory-bank part and
                    /// segment 0, then hands it to cInternal. That method repeats the same checks,
                    /// so calling either entry point gives the same result.
                    /// </summary>
                    public static List<Type> GetValueTypes(cGearDataType data_type)
                    {
                        if (data_type != null &&
                            data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__GENERAL &&
                            data_type.m_segment == cInternal.m_segment_id)
                        {
                            return cInternal.GetValueTypes(data_type);
                        }
                        // Null for a null descriptor or any other part or segment. No other
                        // segments of this part are routed here.
                        return null;
                    }
                    /// <summary>
                    /// Segment 0 of the general memory-bank part: checksum flags for banks 0, 1 and
                    /// X, and a byte index per bank, plus a MEMORY entry with all six.
                    /// </summary>
                    public static class cInternal
                    {
                        public enum eVariables
                        {
                            UNKNOWN = 65535,
                            /// <summary>
                            /// Index 0 carries all six values at once, while indices 1 to 6 below
                            /// each carry one of them.
                            /// </summary>
                            MEMORY = 0,	/*-- Map returned reply bytes to variables --*/
                            CALCULATE_CHECKSUM_BANK0 = 1,
                            CALCULATE_CHECKSUM_BANK1 = 2,
                            CALCULATE_CHECKSUM_BANKX = 3,
                            BANK0_SHARED_MEMORY_SEGMENT_START = 4,
                            BANK1_SHARED_MEMORY_SEGMENT_START = 5,
                            BANKX_SHARED_MEMORY_SEGMENT_START = 6
                        }
                        /// <summary>
                        /// Segment 0 here does not clash with segment 0 of cBank0 in the
                        /// memory-data part. Every lookup checks the part before the segment.
                        /// </summary>
                        public const byte m_segment_id = 0;
                        /// <summary>
                        /// Maps a segment-0 descriptor to its wrapper types. For example, index 4
                        /// (BANK0_SHARED_MEMORY_SEGMENT_START) yields a single cUChar, and index 1
                        /// yields a single cBool. A mismatched or unknown input returns null.
                        /// </summary>
                        public static List<Type> GetValueTypes(cGearDataType data_type)
                        {
                            if (data_type != null &&
                                data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__GENERAL &&
                                data_type.m_segment == cInternal.m_segment_id)
                            {
                                switch (cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    // Six types: three checksum flags followed by three byte
                                    // indices. This is the same order in which the MEMORY
                                    // constructor reads positions 0 to 5.
                                    case eVariables.MEMORY: 
                                        {
                                            /*-- Map returned reply bytes to variables --*/
                                            return cList<Type>.CreateList(
                                                typeof(cBool),	/*-- System.Nullable<bool> --*/
                                                typeof(cBool),	/*-- System.Nullable<bool> --*/
                                                typeof(cBool),	/*-- System.Nullable<bool> --*/
                                                typeof(cUChar),	/*-- System.Nullable<byte> --*/
                                                typeof(cUChar),	/*-- System.Nullable<byte> --*/
                                                typeof(cUChar)	/*-- System.Nullable<byte> --*/
                                                );
                                        }
                                    // The three checksum entries share one result because each
                                    // holds a single boolean.
                                    case eVariables.CALCULATE_CHECKSUM_BANK0:
                                    case eVariables.CALCULATE_CHECKSUM_BANK1:
                                    case eVariables.CALCULATE_CHECKSUM_BANKX:
                                        {
                                            return cList<Type>.CreateList(typeof(cBool));
                                        }
                                    // The three bank entries share a single-cUChar result,
                                    // matching the byte parameters of their constructors.
                                    case eVariables.BANK0_SHARED_MEMORY_SEGMENT_START:
                                    case eVariables.BANK1_SHARED_MEMORY_SEGMENT_START:
                                    case eVariables.BANKX_SHARED_MEMORY_SEGMENT_START:
                                        {
                                            return cList<Type>.CreateList(typeof(cUChar));
                                        }
                                }
                            }
                            // Null also covers a known part and segment with an index outside 0 to
                            // 6.
                            return null;
                        }
                        /// <summary>
                        /// Whole-segment entry holding the three checksum results and the three
                        /// first-free-segment indices for banks 0, 1 and X.
                        /// </summary>
                        public class MEMORY : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            /// <summary>
                            /// Expects at least six items: positions 0 to 2 a boxed bool or null,
                            /// and positions 3 to 5 a boxed byte or null. Extra items are ignored.
                            /// </summary>
                            public MEMORY(List<object> v)
                            {
                                m_data_type = _data_type;

                                /*-- Map passed values to return variables --*/
                                try
                                {
                                    this.m_values.Add((bool?)v[(int)0/*-- bank_0_checksum_passed --*/]);
                                    this.m_values.Add((bool?)v[(int)1/*-- bank_1_checksum_passed --*/]);
                                    this.m_values.Add((bool?)v[(int)2/*-- bankx_checksum_passed --*/]);
                                    // Positions 3 to 5 must be boxed bytes. A boxed int, even one
                                    // in the 0 to 255 range, throws InvalidCastException here.
                                    this.m_values.Add((byte?)v[(int)3/*-- bank_0_first_free_segment_index --*/]);
                                    this.m_values.Add((byte?)v[(int)4/*-- bank_1_first_free_segment_index --*/]);
                                    this.m_values.Add((byte?)v[(int)5/*-- bankx_first_free_segment_index --*/]);
                                }
                                catch
                                {
                                    // A short list, a wrongly typed item or a null list leaves the
                                    // instance with no values, never a partial set. For example,
                                    // five items fail at v[5] after five successful adds, and the
                                    // list is then emptied.
                                    this.m_values = new List<object>();
                                }
                            }
                        }
                        /// <summary>
                        /// Single boolean entry at index 1, bank 0's checksum.
                        /// </summary>
                        public class CALCULATE_CHECKSUM_BANK0 : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            public CALCULATE_CHECKSUM_BANK0(bool v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single boolean entry at index 2, bank 1's checksum.
                        /// </summary>
                        public class CALCULATE_CHECKSUM_BANK1 : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            public CALCULATE_CHECKSUM_BANK1(bool v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single boolean entry at index 3, bank X's checksum.
                        /// </summary>
                        public class CALCULATE_CHECKSUM_BANKX : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            public CALCULATE_CHECKSUM_BANKX(bool v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single byte entry at index 4 for bank 0, reported by GetValueTypes as
                        /// cUChar.
                        /// </summary>
                        public class BANK0_SHARED_MEMORY_SEGMENT_START : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            /// <summary>
                            /// A byte parameter limits the value to 0 to 255.
                            /// </summary>
                            public BANK0_SHARED_MEMORY_SEGMENT_START(byte v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single byte entry at index 5 for bank 1.
                        /// </summary>
                        public class BANK1_SHARED_MEMORY_SEGMENT_START : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            public BANK1_SHARED_MEMORY_SEGMENT_START(byte v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                        /// <summary>
                        /// Single byte entry at index 6 for bank X, the highest index in this
                        /// segment.
                        /// </summary>
                        public class BANKX_SHARED_MEMORY_SEGMENT_START : aGearDataValue
                        {
                            private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_MEMBANKS__GENERAL, cInternal.m_segment_id, (ushort)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));

                            public BANKX_SHARED_MEMORY_SEGMENT_START(byte v)
                            {
                                m_data_type = _data_type;

                                this.m_values.Add(v);
                            }
                        }
                    }
                }
                public static partial class c102_MEMBANKS__MEMORY_DATA
                {
                    /// <summary>
                    /// The part this class serves, used the same way as the general part's
                    /// constant.
                    /// </summary>
                    public const ePartSelection m_enum_p = ePartSelection.PART_102_MEMBANKS__MEMORY_DATA;
                    /// <summary>
                    /// Routes a memory-data descriptor by segment id to the matching bank or
                    /// shared-block class, which then checks the variable index. For example,
                    /// segment 0 goes to cBank0.GetValueTypes. A null descriptor, another part or
                    /// an unmatched segment returns null.
                    /// </summary>
                    public static List<Type> GetValueTypes(cGearDataType data_type)
                    {
                        if (data_type != null &&
                            data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
                        {
                            // Case labels must be distinct compile-time constants. Two of these
                            // nested classes sharing a segment id would stop this switch from
                            // compiling, which keeps the routing unambiguous.
                            switch (data_type.m_segment)
                            {
                                case c102_MEMBANKS__MEMORY_DATA.cBank0.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cBank0.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cBank1.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cBank1.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cBankX.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cBankX.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock3.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock3.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock4.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock4.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock5.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock5.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock6.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock6.GetValueTypes(data_type);
                                    }
                                case c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock7.m_segment_id:
                                    {
                                        return c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock7.GetValueTypes(data_type);
                                    }
                            }
                        }
                        // Null for a null descriptor, a different part, or a segment id that
                        // matches none of the cases.
                        return null;
                    }
                    public static partial class cBank0
                    {
                        /// <summary>
                        /// Segment id used to route bank 0. Being a const, it can serve as a case
                        /// label in the switch above.
                        /// </summary>
                        public const byte m_segment_id = 0;
                    }
                }
            }
        }
    }
}
