/*
 * Describes, for the internal variables of the PART_102_DEVICE_TYPES__GENERAL part, which value
 * types each variable carries, and provides one value class per variable. GetValueTypes takes a
 * cGearDataType descriptor, checks its part and category, turns its variable index back into an
 * eVariables member and returns the matching type list, or null when nothing matches. Each nested
 * class derives from aGearDataValue, tags itself with a static descriptor built from the same part
 * and category, and fills the inherited m_values list from its constructor arguments. MEMORY
 * stores 33 booleans, while each of the other classes adds exactly one bool. A class finds its
 * variable index by matching its own class name to an eVariables member, so class names and enum
 * member names must stay identical.
 */
namespace JalreRio.Bravilix.GearsDefines
{
	public static partial class cGearDataEnums
	{
		public static partial class cDeviceTypes__GENERAL
		{
			public static partial class cInternal 
			{
				/// <summary>
				/// Returns the value types expected for a descriptor. A null descriptor, a
				/// descriptor from another part or category, and an index that the switch does not
				/// handle all return null rather than an empty list, so callers must check for null
				/// before using the result.
				/// </summary>
				public static System.Collections.Generic.List<System.Type> GetValueTypes(cGearDataType data_type)
				{
					// Guards the member reads below, which would throw NullReferenceException on a
					// null descriptor.
					if (data_type != null)
					{
						// The variable index is read as an eVariables member only after both the
						// part and the category match. Any other combination skips the switch and
						// goes straight to the null return.
						if (data_type.m_part == cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__GENERAL && data_type.m_category == eGearDataCategory.INTERNAL)
						{
							// The index is stored as a byte by the value classes' descriptors and
							// widened to int here. UNKNOWN is passed as the fallback value, and
							// the switch has no case for UNKNOWN, so an index with no matching
							// member also ends at the null return.
							cInternal.eVariables elem = SupportLibrary.Enum.cEnum.GetEnum<cInternal.eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN);
							switch (elem)
							{
								// MEMORY is the only variable with more than one value. Its single
								// list element pairs the count 33 with typeof(cBool). That is the
								// same 33 the MEMORY constructor uses as its loop bound, so
								// changing one requires changing the other.
								case eVariables.MEMORY:
									return SupportLibrary.List.cList<System.Type>.CreateList(new SupportLibrary.List.cList<System.Type>.sElement(33, typeof(cBool)));
								// All 33 flag variables share one result: ENABLED,
								// APPLICATION_ENABLED and DUMMY_RESPONSE_ENABLED, each for device
								// types 201 to 211. The result is a list with typeof(cBool) given
								// once, matching the single bool their constructors add.
								case eVariables.DEVICE_TYPE_201_ENABLED:
								case eVariables.DEVICE_TYPE_202_ENABLED:
								case eVariables.DEVICE_TYPE_203_ENABLED:
								case eVariables.DEVICE_TYPE_204_ENABLED:
								case eVariables.DEVICE_TYPE_205_ENABLED:
								case eVariables.DEVICE_TYPE_206_ENABLED:
								case eVariables.DEVICE_TYPE_207_ENABLED:
								case eVariables.DEVICE_TYPE_208_ENABLED:
								case eVariables.DEVICE_TYPE_209_ENABLED:
								case eVariables.DEVICE_TYPE_210_ENABLED:
								case eVariables.DEVICE_TYPE_211_ENABLED:
								case eVariables.DEVICE_TYPE_201_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_202_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_203_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_204_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_205_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_206_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_207_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_208_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_209_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_210_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_211_APPLICATION_ENABLED:
								case eVariables.DEVICE_TYPE_201_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_202_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_203_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_204_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_205_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_206_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_207_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_208_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_209_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_210_DUMMY_RESPONSE_ENABLED:
								case eVariables.DEVICE_TYPE_211_DUMMY_RESPONSE_ENABLED:
									// Unlike the MEMORY case, the type is passed directly rather
									// than wrapped in an sElement with a count.
									return SupportLibrary.List.cList<System.Type>.CreateList(
										typeof(cBool));
							}
						}
					}

					// Reached for a null input, a wrong part or category, UNKNOWN, or any
					// eVariables member without a case in the switch.
					return null;
				}








				/// <summary>
				/// Holds the 33 boolean entries of the MEMORY variable in m_values, in the same
				/// order as in the input list.
				/// </summary>
				public class MEMORY : aGearDataValue
				{
					/// <summary>
					/// Reads items 0 to 32 of v and unboxes each as a bool; any items past index 32
					/// are ignored. Bad input never throws out of this constructor; it leaves
					/// m_values empty instead. For example, with a 20-item list, 20 values are
					/// added, then v[20] throws ArgumentOutOfRangeException, and the catch discards
					/// those 20. A null v fails on the first index and ends the same way.
					/// </summary>
					public MEMORY(System.Collections.Generic.List<object> v)
					{
						// The descriptor is set before the loop, so an instance whose values were
						// discarded still reports the MEMORY data type.
						m_data_type = _data_type;
						try
						{
							// The (bool) cast is an unboxing cast, so each item must be a boxed
							// bool. A boxed int or a null item throws and sends control to the
							// catch.
							for (int i = 0; i < 33; ++i) 
								m_values.Add((bool)v[i]);
						}
						catch
						{
							// The list is replaced rather than cleared, which drops any entries
							// already added. m_values therefore ends with either all 33 values or
							// none.
							m_values = new System.Collections.Generic.List<object>();
						}
					}
					/// <summary>
					/// Built once per class and shared by all its instances. Static field
					/// initializers run in the type's static constructor, so GetCurrentMethod's
					/// DeclaringType is MEMORY itself, and the name "MEMORY" is looked up in
					/// eVariables, with UNKNOWN used if the lookup fails. The result is cast to
					/// byte for the descriptor; this is the number GetValueTypes later widens back
					/// to int. Every class below repeats this line, so renaming a class changes
					/// which variable it maps to.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// First of eleven ENABLED classes, one per device type from 201 to 211. Each wraps
				/// one bool and resolves its descriptor from its own class name, the same way
				/// MEMORY does.
				/// </summary>
				public class DEVICE_TYPE_201_ENABLED : aGearDataValue
				{
					/// <summary>
					/// Has no try/catch and no count check, unlike MEMORY. The argument is already
					/// typed bool, so no cast can fail, and exactly one entry is added.
					/// </summary>
					public DEVICE_TYPE_201_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					/// <summary>
					/// Resolves to the DEVICE_TYPE_201_ENABLED member of eVariables because the
					/// lookup uses this class's name.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_202_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_202_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_203_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_203_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_204_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_204_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Each class has its own private static _data_type, so siblings never share or
				/// overwrite each other's descriptor even though the initializer text is identical.
				/// </summary>
				public class DEVICE_TYPE_205_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_205_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_206_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_206_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_207_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_207_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_208_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_208_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_209_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_209_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_210_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_210_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Last of the ENABLED group. Its name must have a matching eVariables member, or
				/// its descriptor silently carries the UNKNOWN index.
				/// </summary>
				public class DEVICE_TYPE_211_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_211_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Second group of eleven classes, holding the APPLICATION_ENABLED flags for device
				/// types 201 to 211, with the same one-bool layout.
				/// </summary>
				public class DEVICE_TYPE_201_APPLICATION_ENABLED : aGearDataValue
				{
					/// <summary>
					/// The stored value must stay a bool to match the typeof(cBool) entry that
					/// GetValueTypes reports for this variable.
					/// </summary>
					public DEVICE_TYPE_201_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_202_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_202_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_203_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_203_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_204_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_204_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_205_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_205_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// The descriptor is assigned before the value is added, following the same order
				/// as every sibling constructor.
				/// </summary>
				public class DEVICE_TYPE_206_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_206_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_207_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_207_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_208_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_208_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_209_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_209_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_210_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_210_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Last of the APPLICATION_ENABLED group. GetValueTypes lists all eleven of these
				/// under the shared single-cBool case.
				/// </summary>
				public class DEVICE_TYPE_211_APPLICATION_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_211_APPLICATION_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Third group of classes, holding the DUMMY_RESPONSE_ENABLED flags, with the same
				/// one-bool layout and name-based descriptor lookup.
				/// </summary>
				public class DEVICE_TYPE_201_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_201_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_202_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_202_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_203_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_203_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_204_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_204_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				/// <summary>
				/// Like the other flag classes, an instance holds one value, so code reading
				/// m_values can expect exactly one entry here.
				/// </summary>
				public class DEVICE_TYPE_205_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_205_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_206_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_206_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_207_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_207_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public class DEVICE_TYPE_208_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					public DEVICE_TYPE_208_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
					private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL, eGearDataCategory.INTERNAL, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
				}
				public partial class DEVICE_TYPE_209_DUMMY_RESPONSE_ENABLED : aGearDataValue
				{
					/// <summary>
					/// Follows the same one-bool pattern as the other DUMMY_RESPONSE_ENABLED
					/// constructors. It assigns this class's static _data_type, which resolves
					/// through the class name like its siblings.
					/// </summary>
					public DEVICE_TYPE_209_DUMMY_RESPONSE_ENABLED(bool v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
		}
	}
}
