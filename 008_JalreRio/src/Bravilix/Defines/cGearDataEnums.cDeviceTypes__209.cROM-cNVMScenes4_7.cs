/*
 * Describes the variables of gear device type 209 as typed values, grouped into nested segment
 * classes: ROM uses segment 0, then Status, Colour, RAM, NVM and two scene groups use segments 1
 * to 6. Each segment pairs an eVariables enum of variable indices with value classes derived from
 * aGearDataValue. Each value class builds one static cGearDataType from the part, its segment
 * number and the index found by looking up its own class name in that enum. A constructor points
 * m_data_type at that shared descriptor and appends its argument or arguments to m_values. The
 * GetValueTypes method in each segment from Status on goes the other way: it turns a cGearDataType
 * back into the list of value types expected for it, or returns null when the descriptor belongs
 * elsewhere.
 */
namespace JalreRio.Bravilix.Defines {
	public static partial class cGearDataEnums {
		public static partial class cDeviceTypes__209 {
			public static partial class cROM {
				/// <summary>
				/// The numeric value of each member is the variable index inside segment 0. Value
				/// classes find their index by matching their class name against these member
				/// names, so a renamed class or member that no longer matches falls back to
				/// UNKNOWN.
				/// </summary>
				public enum eVariables {
					/// <summary>
					/// When a name lookup falls back to this member, the (byte) cast in the
					/// descriptors runs unchecked by default and turns 65535 into 255.
					/// </summary>
					UNKNOWN = 65535,
					MEMORY = 0,
					EXTENDED_VERSION_NUMBER = 1,
					/// <summary>
					/// The five reserved members take indices 2 to 6, which leaves
					/// AUTO_CALIBRATION_SUPPORTED at index 7.
					/// </summary>
					RESERVED_BIT1 = 2,

					RESERVED_BIT2 = 3,
					RESERVED_BIT3 = 4,
					RESERVED_BIT4 = 5,
					RESERVED_BIT5 = 6,

					AUTO_CALIBRATION_SUPPORTED = 7,
					AUTO_CALIBRATION_RECOVERY_SUPPORTED = 8,
					XY_CAPABLE = 9,
					TC_CAPABLE = 10,

					NUMBER_OF_PRIMARIES = 11,
					NUMBER_OF_RGBWAF_CHANNELS = 12,
				}

				// ---- [eMemoryBank.BANK_1] (OP) XY_CAPABLE
				public partial class XY_CAPABLE : aGearDataValue {
					/// <summary>
					/// The initializer runs inside the class's static constructor, so
					/// GetCurrentMethod().DeclaringType is XY_CAPABLE itself and Name is
					/// "XY_CAPABLE". GetEnum maps that name to index 9, and the cast gives byte 9,
					/// so the descriptor is (PART_102_DEVICE_TYPES__209, 0, 9).
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						0,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
				}
				// ---- [eMemoryBank.BANK_1] (OP) TC_CAPABLE
				public class TC_CAPABLE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						0,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Every TC_CAPABLE instance shares the single descriptor, which resolves to
					/// segment 0, index 10, and stores one boxed bool.
					/// </summary>
					public TC_CAPABLE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_1] (OP) NUMBER_OF_PRIMARIES
				public class NUMBER_OF_PRIMARIES : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						0,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 11. The byte argument is boxed into m_values as one entry,
					/// with no range check beyond what the byte type gives (0 to 255).
					/// </summary>
					public NUMBER_OF_PRIMARIES(byte v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_1] (OP) NUMBER_OF_RGBWAF_CHANNELS
				public class NUMBER_OF_RGBWAF_CHANNELS : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						0,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Same pattern as NUMBER_OF_PRIMARIES, resolving to index 12 with one boxed
					/// byte entry.
					/// </summary>
					public NUMBER_OF_RGBWAF_CHANNELS(byte v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			/// <summary>
			/// The Status segment holds nine single flags plus one MEMORY variable that bundles
			/// nine flags.
			/// </summary>
			public static class cStatus {
				/// <summary>
				/// Must agree with the literal 1 tested in GetValueTypes and passed to every
				/// descriptor below. If they diverge, GetValueTypes returns null for the
				/// descriptors of this segment's own classes.
				/// </summary>
				public const byte m_segment_id = 1;
				/// <summary>
				/// Only a non-null descriptor from this part and segment 1 reaches the switch. The
				/// index is converted with UNKNOWN as the fallback, so an index with no case falls
				/// through to null. Example: segment 1, index 4 maps to AUTO_CALIBRATION_RUNNING
				/// and yields a one-element list holding typeof(cBool).
				/// </summary>
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 1) {
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							// The element pairs the count 9 with cBool, the same count the MEMORY
							// constructor below reads from its input list.
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
										new SupportLibrary.List.cList<System.Type>.sElement(9, typeof(cBool)));
							// These nine flag variables share one return, and each gets a
							// single-entry list.
							case eVariables.AUTOMATIC_ACTIVATION:
							case eVariables.XY_OUT_OF_RANGE:
							case eVariables.TC_OUT_OF_RANGE:
							case eVariables.AUTO_CALIBRATION_RUNNING:
							case eVariables.AUTO_CALIBRATION_SUCCESSFUL:
							case eVariables.XY_ACTIVE:
							case eVariables.TC_ACTIVE:
							case eVariables.PRIMARY_N_ACTIVE:
							case eVariables.RGBWAF_ACTIVE: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cBool));
						}
					}
					// Reached for a null descriptor, a different part or segment, or an index that
					// maps to UNKNOWN or to no case.
					return null;
				}
				/// <summary>
				/// Index 0 is the bundled MEMORY variable. Indices 1 to 9 are the single flags.
				/// </summary>
				public enum eVariables {
					UNKNOWN = 65535,
					MEMORY = 0,
					AUTOMATIC_ACTIVATION = 1,
					XY_OUT_OF_RANGE = 2,

					TC_OUT_OF_RANGE = 3,
					AUTO_CALIBRATION_RUNNING = 4,
					AUTO_CALIBRATION_SUCCESSFUL = 5,
					XY_ACTIVE = 6,

					TC_ACTIVE = 7,
					PRIMARY_N_ACTIVE = 8,
					RGBWAF_ACTIVE = 9,
				}

				// ---- [eMemoryBank.BANK_2] (M) MEMORY
				public class MEMORY : aGearDataValue {
					/// <summary>
					/// The unqualified eVariables here binds to cStatus.eVariables, so "MEMORY"
					/// resolves to index 0 in segment 1. The other MEMORY classes resolve against
					/// their own segment's enum in the same way.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Reading is all-or-nothing: the instance ends with either exactly nine
					/// entries or none. Example: an 8-item list adds eight flags, then v[8] throws,
					/// and the catch discards all eight. A null list throws on the first index and
					/// ends the same way.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 9; ++i) {
								// Unboxing to bool? keeps a null entry as null and accepts a boxed
								// bool. Any other boxed type, such as an int, throws and empties
								// the result. Items after index 8 are never read.
								m_values.Add((bool?) v[i]);
							}
						} catch {
							// Replacing the list, rather than leaving it as it was, ensures that
							// no partly filled set survives. The exception is swallowed, so
							// callers only see an empty m_values.
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_2] (OP) AUTOMATIC_ACTIVATION
				public class AUTOMATIC_ACTIVATION : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 1 in segment 1 and stores one boxed bool.
					/// </summary>
					public AUTOMATIC_ACTIVATION(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) XY_OUT_OF_RANGE
				public class XY_OUT_OF_RANGE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 2 in segment 1. The same shape repeats for the status
					/// flags that follow.
					/// </summary>
					public XY_OUT_OF_RANGE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) TC_OUT_OF_RANGE
				public class TC_OUT_OF_RANGE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public TC_OUT_OF_RANGE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) AUTO_CALIBRATION_RUNNING
				public class AUTO_CALIBRATION_RUNNING : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 4, the example traced in GetValueTypes above.
					/// </summary>
					public AUTO_CALIBRATION_RUNNING(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) AUTO_CALIBRATION_SUCCESSFUL
				public class AUTO_CALIBRATION_SUCCESSFUL : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public AUTO_CALIBRATION_SUCCESSFUL(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) XY_ACTIVE
				public class XY_ACTIVE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public XY_ACTIVE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) TC_ACTIVE
				public class TC_ACTIVE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public TC_ACTIVE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (O) PRIMARY_N_ACTIVE
				public class PRIMARY_N_ACTIVE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 8 in segment 1.
					/// </summary>
					public PRIMARY_N_ACTIVE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_2] (OP) RGBWAF_ACTIVE
				public class RGBWAF_ACTIVE : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						1,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 9, the last status flag.
					/// </summary>
					public RGBWAF_ACTIVE(bool v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			/// <summary>
			/// The Colour segment (segment 2) mixes the extended and the plain colour types.
			/// </summary>
			public static class cColour {
				public const byte m_segment_id = 2;
				/// <summary>
				/// Same guard and fallback as the other segments, with segment 2 tested. Any index
				/// above 2 returns null.
				/// </summary>
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 2) {
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							// Order matters: the extended colour comes first and the plain colour
							// second, matching the order of the casts in the MEMORY constructor.
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
								new SupportLibrary.List.cList<System.Type>.sElement(1, typeof(cExtendedColourInfo)),
								new SupportLibrary.List.cList<System.Type>.sElement(1, typeof(cColourInfo)));
							case eVariables.MOST_RECENT_COLOUR: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cExtendedColourInfo));
							case eVariables.ACTUAL_COLOUR: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cColourInfo));
						}
					}
					return null;
				}
				public enum eVariables {
					UNKNOWN = 65535,
					MEMORY = 0,
					MOST_RECENT_COLOUR = 1,
					ACTUAL_COLOUR = 2,
				}

				// ---- [eMemoryBank.BANK_3] (M) MEMORY
				public class MEMORY : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						2,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// A list with fewer than two items, a null list or an item of the wrong type
					/// leaves m_values empty.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 1; ++i) {
								// A reference cast lets a null item through, so the first slot may
								// hold null without triggering the catch.
								m_values.Add( (cExtendedColourInfo) v[i]);
							}
							// Starts at 1 so that slot 1 is cast to cColourInfo. A one-item list
							// throws here after slot 0 was added, and the catch then clears it.
							for(var i = 1; i < (int) 2; ++i) {
								m_values.Add( (cColourInfo) v[i]);
							}
						} catch {
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_3] (O) MOST_RECENT_COLOUR
				public class MOST_RECENT_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						2,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 1 in segment 2 and stores one extended colour, which may
					/// be null.
					/// </summary>
					public MOST_RECENT_COLOUR(cExtendedColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_3] (O) ACTUAL_COLOUR
				public class ACTUAL_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						2,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 2 in segment 2 and stores one plain colour.
					/// </summary>
					public ACTUAL_COLOUR(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			/// <summary>
			/// The RAM segment (segment 3) uses the extended colour type only.
			/// </summary>
			public static class cRAM {
				public const byte m_segment_id = 3;
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 3) {
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							// A count of 2 matches the two-item loop in the MEMORY constructor
							// below.
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
										new SupportLibrary.List.cList<System.Type>.sElement(2, typeof(cExtendedColourInfo)));
							// Both single variables map to the same one-entry extended colour
							// list.
							case eVariables.TEMPORARY_COLOUR:
							case eVariables.REPORT_COLOUR: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cExtendedColourInfo));
						}
					}
					return null;
				}
				public enum eVariables {
					UNKNOWN = 65535,
					MEMORY = 0,
					TEMPORARY_COLOUR = 1,
					REPORT_COLOUR = 2,
				}

				// ---- [eMemoryBank.BANK_4] (M) MEMORY
				public class MEMORY : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						3,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Reads slots 0 and 1 as extended colours. A short list or a wrong type leaves
					/// the instance with no values.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 2; ++i) {
								m_values.Add( (cExtendedColourInfo) v[i]);
							}
						} catch {
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_4] (OP) TEMPORARY_COLOUR
				public class TEMPORARY_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						3,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 1 in segment 3.
					/// </summary>
					public TEMPORARY_COLOUR(cExtendedColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_4] (OP) REPORT_COLOUR
				public class REPORT_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						3,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 2 in segment 3.
					/// </summary>
					public REPORT_COLOUR(cExtendedColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			/// <summary>
			/// The NVM segment (segment 4) uses the plain colour type only.
			/// </summary>
			public static class cNVM {
				public const byte m_segment_id = 4;
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 4) {
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							// Two plain colours, matching the two-item loop in MEMORY below.
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
										new SupportLibrary.List.cList<System.Type>.sElement(2, typeof(cColourInfo)));
							case eVariables.POWER_ON_COLOUR:
							case eVariables.SYSTEM_FAILURE_COLOUR: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cColourInfo));
						}
					}
					return null;
				}
				public enum eVariables {
					UNKNOWN = 65535,
					MEMORY = 0,
					POWER_ON_COLOUR = 1,
					SYSTEM_FAILURE_COLOUR = 2,
				}

				// ---- [eMemoryBank.BANK_5] (M) MEMORY
				public class MEMORY : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						4,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Same all-or-nothing read as the other MEMORY classes, here over two
					/// cColourInfo items.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 2; ++i) {
								m_values.Add( (cColourInfo) v[i]);
							}
						} catch {
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_5] (O) POWER_ON_COLOUR
				public class POWER_ON_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						4,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 1 in segment 4.
					/// </summary>
					public POWER_ON_COLOUR(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_5] (O) SYSTEM_FAILURE_COLOUR
				public class SYSTEM_FAILURE_COLOUR : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						4,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 2 in segment 4.
					/// </summary>
					public SYSTEM_FAILURE_COLOUR(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			/// <summary>
			/// Segment 5 holds four scene colours.
			/// </summary>
			public static class cNVMScenes0_3 {
				public const byte m_segment_id = 5;
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 5) {
						// Because MEMORY takes index 0, scene colour n sits at index n + 1.
						// Example: index 3 maps to SCENE_COLOUR_2.
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							// A count of 4 matches the four-item loop in MEMORY below.
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
										new SupportLibrary.List.cList<System.Type>.sElement(4, typeof(cColourInfo)));
							case eVariables.SCENE_COLOUR_0:
							case eVariables.SCENE_COLOUR_1:
							case eVariables.SCENE_COLOUR_2:
							case eVariables.SCENE_COLOUR_3: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cColourInfo));
						}
					}
					return null;
				}
				public enum eVariables {
					UNKNOWN = 65535,
					MEMORY = 0,
					SCENE_COLOUR_0 = 1,
					SCENE_COLOUR_1 = 2,

					SCENE_COLOUR_2 = 3,
					SCENE_COLOUR_3 = 4,
				}

				// ---- [eMemoryBank.BANK_6] (M) MEMORY
				public class MEMORY : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						5,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Needs at least four cColourInfo items (nulls allowed). Otherwise the
					/// instance keeps no values.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 4; ++i) {
								m_values.Add( (cColourInfo) v[i]);
							}
						} catch {
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_6] (O) SCENE_COLOUR_0
				public class SCENE_COLOUR_0 : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						5,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 1 in segment 5, one above its scene number.
					/// </summary>
					public SCENE_COLOUR_0(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_6] (O) SCENE_COLOUR_1
				public class SCENE_COLOUR_1 : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						5,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public SCENE_COLOUR_1(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_6] (O) SCENE_COLOUR_2
				public class SCENE_COLOUR_2 : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						5,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					public SCENE_COLOUR_2(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_6] (O) SCENE_COLOUR_3
				public class SCENE_COLOUR_3 : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						5,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Resolves to index 4 in segment 5, the last scene of this group.
					/// </summary>
					public SCENE_COLOUR_3(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			public static partial class cNVMScenes4_7 {
				/// <summary>
				/// Must agree with the literal 6 in GetValueTypes and in the descriptors below.
				/// </summary>
				public const byte m_segment_id = 6;
				/// <summary>
				/// The same pattern as the scene group above, tested against segment 6. eVariables
				/// here binds to this class's own enum, so the scene names are looked up there.
				/// </summary>
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type) {
					if(data_type != null && data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209 && data_type.m_segment == 6) {
						switch(SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int) data_type.m_variable_index, eVariables.UNKNOWN)) {
							case eVariables.MEMORY: return SupportLibrary.List.cList<System.Type>.CreateList(
										new SupportLibrary.List.cList<System.Type>.sElement(4, typeof(cColourInfo)));
							case eVariables.SCENE_COLOUR_4:
							case eVariables.SCENE_COLOUR_5:
							case eVariables.SCENE_COLOUR_6:
							case eVariables.SCENE_COLOUR_7: return SupportLibrary.List.cList<System.Type>.CreateList(typeof(cColourInfo));
						}
					}
					return null;
				}

				// ---- [eMemoryBank.BANK_7] (M) MEMORY
				public class MEMORY : aGearDataValue {
					/// <summary>
					/// Resolves "MEMORY" against the eVariables of this class, with segment 6.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						6,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Reads four plain colours all-or-nothing. Items after the fourth are ignored.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v) {
						m_data_type = _data_type;
						try {
							for(var i = 0; i < (int) 4; ++i) {
								m_values.Add( (cColourInfo) v[i]);
							}
						} catch {
							m_values = new System.Collections.Generic.List<object>();
						}
					}
				}
				// ---- [eMemoryBank.BANK_7] (O) SCENE_COLOUR_4
				public class SCENE_COLOUR_4 : aGearDataValue {
					private static cGearDataType _data_type = new cGearDataType(
						cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__209,
						6,
						(byte) SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN)
					);
					/// <summary>
					/// Descriptor for segment 6, with the index taken from the name
					/// "SCENE_COLOUR_4" in this class's enum.
					/// </summary>
					public SCENE_COLOUR_4(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				// ---- [eMemoryBank.BANK_7] (O) SCENE_COLOUR_5
				public partial class SCENE_COLOUR_5 : aGearDataValue {
					/// <summary>
					/// Assigns the class's static _data_type descriptor, as every other value class
					/// here does, and stores one plain colour.
					/// </summary>
					public SCENE_COLOUR_5(cColourInfo v) {
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
		}
	}
}
