/*
 * Defines gear-data value types for two shared memory blocks of part
 * PART_102_MEMBANKS__MEMORY_DATA: cSharedMemoryBlock0 uses segment 3 and cSharedMemoryBlock1 uses
 * segment 4. Each nested value class derives from aGearDataValue. In its static initializer it
 * builds one cGearDataType from the part, its segment number and the variable index found by
 * looking up its own class name in the block's eVariables enum. Every constructor stores that
 * descriptor in m_data_type and appends its payload to m_values. Single-value classes carry one
 * byte, while block 1's MEMORY class copies 32 entries from a list and empties m_values if the
 * copy fails. cSharedMemoryBlock1.GetValueTypes works the other way: from a descriptor it checks
 * part and segment and returns the list of value types for that variable, or null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;
namespace JalreRio.Bravilix.Defines
{
	public static partial class cGearDataEnumsOld
	{
		public static partial class c102_MEMBANKS__MEMORY_DATA
		{
			public static partial class cSharedMemoryBlock0
			{
				/// <summary>
				/// Maps variable names in segment 3 to the indices stored in cGearDataType. The
				/// value classes below find their index by matching their class name against these
				/// member names, so a class and its member must keep exactly the same name.
				/// </summary>
				public enum eVariables
				{
					/// <summary>
					/// Fallback passed to cEnum.GetEnum when a name does not resolve. 65535 does
					/// not fit in a byte, so the (byte) cast in the initializers below keeps only
					/// the low 8 bits in an unchecked context, giving 255.
					/// </summary>
					UNKNOWN = 65535,
					/// <summary>
					/// The whole block is index 0. MEMORY_VALUEn is numbered n + 1, so
					/// MEMORY_VALUE0 is 1 and MEMORY_VALUE31 is 32.
					/// </summary>
					MEMORY = 0,
					MEMORY_VALUE0 = 1,
					MEMORY_VALUE1 = 2,
					MEMORY_VALUE2 = 3,
					MEMORY_VALUE3 = 4,
					MEMORY_VALUE4 = 5,
					MEMORY_VALUE5 = 6,
					MEMORY_VALUE6 = 7,
					MEMORY_VALUE7 = 8,
					MEMORY_VALUE8 = 9,
					MEMORY_VALUE9 = 10,
					MEMORY_VALUE10 = 11,
					MEMORY_VALUE11 = 12,
					MEMORY_VALUE12 = 13,
					MEMORY_VALUE13 = 14,
					MEMORY_VALUE14 = 15,
					MEMORY_VALUE15 = 16,
					MEMORY_VALUE16 = 17,
					MEMORY_VALUE17 = 18,
					MEMORY_VALUE18 = 19,
					MEMORY_VALUE19 = 20,
					MEMORY_VALUE20 = 21,
					MEMORY_VALUE21 = 22,
					MEMORY_VALUE22 = 23,
					MEMORY_VALUE23 = 24,
					MEMORY_VALUE24 = 25,
					MEMORY_VALUE25 = 26,
					MEMORY_VALUE26 = 27,
					MEMORY_VALUE27 = 28,
					MEMORY_VALUE28 = 29,
					MEMORY_VALUE29 = 30,
					MEMORY_VALUE30 = 31,
					/// <summary>
					/// Last member: 33 named indices from 0 to 32, plus UNKNOWN.
					/// </summary>
					MEMORY_VALUE31 = 32,
				}
				/// <summary>
				/// One byte of segment 3. Resolving the class name against eVariables gives
				/// MEMORY_VALUE9 = 10, so its descriptor is (PART_102, 3, 10).
				/// </summary>
				public class MEMORY_VALUE9 : aGearDataValue
				{
					/// <summary>
					/// Runs once in the type initializer, before the first instance is built. There
					/// GetCurrentMethod is the initializer of this nested class, so
					/// DeclaringType.Name is "MEMORY_VALUE9" and the index comes from the class
					/// name, not from a literal. Renaming the class without renaming the enum
					/// member makes the lookup fall back to UNKNOWN.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					/// <summary>
					/// Wraps a single raw byte. There is no range check because the parameter type
					/// already limits v to 0 through 255.
					/// </summary>
					public MEMORY_VALUE9(byte v)
					{
						// Every instance gets the same descriptor value built once in _data_type,
						// so all MEMORY_VALUE9 objects report the same part, segment and index.
						m_data_type = _data_type;
						// v is boxed as a byte into the inherited m_values list. This object adds
						// exactly one entry.
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, name lookup gives index 11. The body is the same as MEMORY_VALUE9.
				/// </summary>
				public class MEMORY_VALUE10 : aGearDataValue
				{
					/// <summary>
					/// Only the class name seen through reflection differs from the sibling
					/// initializers. The part and segment 3 are literals.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE10(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 12 from the enum member of the same name.
				/// </summary>
				public class MEMORY_VALUE11 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE11(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 13.
				/// </summary>
				public class MEMORY_VALUE12 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE12(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 14.
				/// </summary>
				public class MEMORY_VALUE13 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE13(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 15.
				/// </summary>
				public class MEMORY_VALUE14 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE14(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 16.
				/// </summary>
				public class MEMORY_VALUE15 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE15(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 17.
				/// </summary>
				public class MEMORY_VALUE16 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE16(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 18.
				/// </summary>
				public class MEMORY_VALUE17 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE17(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 19.
				/// </summary>
				public class MEMORY_VALUE18 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE18(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 20.
				/// </summary>
				public class MEMORY_VALUE19 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE19(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 21.
				/// </summary>
				public class MEMORY_VALUE20 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE20(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 22.
				/// </summary>
				public class MEMORY_VALUE21 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE21(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 23.
				/// </summary>
				public class MEMORY_VALUE22 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE22(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 24.
				/// </summary>
				public class MEMORY_VALUE23 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE23(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 25.
				/// </summary>
				public class MEMORY_VALUE24 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE24(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 26.
				/// </summary>
				public class MEMORY_VALUE25 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE25(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 27.
				/// </summary>
				public class MEMORY_VALUE26 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE26(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 28.
				/// </summary>
				public class MEMORY_VALUE27 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE27(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 29.
				/// </summary>
				public class MEMORY_VALUE28 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE28(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 30.
				/// </summary>
				public class MEMORY_VALUE29 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE29(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, index 31.
				/// </summary>
				public class MEMORY_VALUE30 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE30(byte v)
					{
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
				/// <summary>
				/// Segment 3, last value class, index 32. This is the highest named member of
				/// eVariables.
				/// </summary>
				public class MEMORY_VALUE31 : aGearDataValue
				{
					/// <summary>
					/// A lookup failure here would give 255 after the byte cast rather than an
					/// error, so the class name must stay MEMORY_VALUE31.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 3, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock0.eVariables.UNKNOWN));
					public MEMORY_VALUE31(byte v)
					{
						// The descriptor is assigned before the value is added, the same order
						// every constructor in this block uses.
						m_data_type = _data_type;
						m_values.Add(v);
					}
				}
			}
			public static partial class cSharedMemoryBlock1
			{

				/// <summary>
				/// Reverse lookup from a descriptor to the payload types a value of that variable
				/// carries. For example, segment 4 with the index of MEMORY_VALUE5 yields a
				/// one-element list holding typeof(cUChar). A descriptor for segment 3, another
				/// part, or null yields null.
				/// </summary>
				public static List<Type> GetValueTypes(cGearDataType data_type)
				{
					// The && chain short-circuits, so the null test protects the m_part and
					// m_segment reads that follow it.
					if ((data_type != null)
					&&(data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
					&&(data_type.m_segment == 4)) 
					{
						// Converts the raw index to this block's enum. An index that does not
						// resolve becomes UNKNOWN, which no case handles, so control falls to
						// return null.
						switch (cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(data_type.m_variable_index, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN)) 
						{
							// The whole block is described by one sElement pairing the count 32
							// with cUChar. This is the same count the MEMORY constructor below
							// reads from its input list.
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY:						return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(32, typeof(cUChar)));
							// Each single-value variable carries exactly one cUChar, matching the
							// one byte its class constructor stores.
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE0:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE1:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE2:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE3:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE4:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE5:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE6:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE7:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE8:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE9:					return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE10:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE11:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE12:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE13:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE14:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE15:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE16:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE17:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE18:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE19:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE20:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE21:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE22:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE23:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE24:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE25:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE26:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE27:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE28:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE29:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE30:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
							// Last handled case. Any other enum value leaves the switch without
							// returning and reaches the null return.
							case cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.MEMORY_VALUE31:				return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
						}
					}
					// Reached for a null descriptor, a wrong part or segment, or an index with no
					// case above. Callers must handle null rather than an empty list.
					return null;
				}
				/// <summary>
				/// Segment number of this block. The code here repeats it as the literal 4 instead
				/// of using this constant.
				/// </summary>
				public const byte m_segment_id = 4;
				/// <summary>
				/// Holds the whole segment 4 block as 32 single entries. Its type list from
				/// GetValueTypes is the 32-count cUChar element.
				/// </summary>
				public class MEMORY : aGearDataValue
				{
					/// <summary>
					/// Resolves the class name "MEMORY" against cSharedMemoryBlock1.eVariables,
					/// with UNKNOWN as the fallback, and uses segment 4.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					/// <summary>
					/// Takes the entries as a list of objects. Only the first 32 are read and any
					/// further entries are ignored.
					/// </summary>
					public MEMORY(List<object> v) {
						// Set before the try block, so the descriptor stays in place even when the
						// copy fails and m_values ends up empty.
						m_data_type = _data_type; 
						try
						{
							// The fixed count of 32 is the same count GetValueTypes reports for
							// MEMORY.
							for (int i = 0; i < 32; i++)
							{
								// The (byte?) cast unboxes each entry. A boxed byte is copied and
								// a null entry is stored as null, while a boxed value of another
								// type, such as an int, throws InvalidCastException. A list with
								// fewer than 32 entries throws at the first missing index, and a
								// null list throws on v[0].
								m_values.Add((byte?)v[i]);
							}
						}
						catch
						{
							// Any exception drops the entries already added by starting a fresh
							// list. For example, a 20-entry input throws at v[20] and leaves
							// m_values with 0 entries instead of 20, so readers see all or
							// nothing.
							m_values = new List<object>();
						}
					}
				}
				/// <summary>
				/// First single-byte value of segment 4. Its index comes from the matching member
				/// of cSharedMemoryBlock1.eVariables, not from the segment 3 enum above.
				/// </summary>
				public class MEMORY_VALUE0 : aGearDataValue
				{
					/// <summary>
					/// The same reflection-based initializer as in block 0, but with segment 4 and
					/// the block 1 enum. Names shared with block 0 therefore resolve separately in
					/// each block.
					/// </summary>
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					/// <summary>
					/// Stores one byte. GetValueTypes reports one cUChar for this variable.
					/// </summary>
					public MEMORY_VALUE0(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE1.
				/// </summary>
				public class MEMORY_VALUE1 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE1(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE2.
				/// </summary>
				public class MEMORY_VALUE2 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE2(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE3.
				/// </summary>
				public class MEMORY_VALUE3 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE3(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE4.
				/// </summary>
				public class MEMORY_VALUE4 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE4(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE5.
				/// </summary>
				public class MEMORY_VALUE5 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE5(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE6.
				/// </summary>
				public class MEMORY_VALUE6 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE6(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE7.
				/// </summary>
				public class MEMORY_VALUE7 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE7(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE8.
				/// </summary>
				public class MEMORY_VALUE8 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE8(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte. It shares its name with the segment 3 class above, but
				/// sits in a different nested class and resolves against a different enum.
				/// </summary>
				public class MEMORY_VALUE9 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE9(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				/// <summary>
				/// Segment 4 single byte, index from the enum member MEMORY_VALUE10.
				/// </summary>
				public class MEMORY_VALUE10 : aGearDataValue
				{
					private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 4, (byte)cEnum.GetEnum<cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock1.eVariables.UNKNOWN));
					public MEMORY_VALUE10(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
				public partial class MEMORY_VALUE11 : aGearDataValue
				{
					/// <summary>
					/// Same single-byte constructor as its siblings. It uses the class's static
					/// _data_type, so its descriptor is keyed by the name MEMORY_VALUE11 in segment
					/// 4.
					/// </summary>
					public MEMORY_VALUE11(byte v) {
						m_data_type = _data_type; 
						m_values.Add(v); 
					}
				}
			}
		
		}
	}
}
