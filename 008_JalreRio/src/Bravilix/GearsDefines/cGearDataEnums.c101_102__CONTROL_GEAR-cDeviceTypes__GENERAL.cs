/*
 * Describes the control-gear memory variables and one device-type part as typed value classes, and
 * maps a data type descriptor to the list of value types it should carry. The NVM and RAM enums
 * give each variable a byte index. Each value class builds one static cGearDataType from its part,
 * its category and that index, and the constructors copy that descriptor into m_data_type and the
 * given value or values into m_values. cRAM.GetValueTypes reads part, category and index back from
 * a descriptor and returns the expected value types, and cGearDataEnums.IsValid compares that
 * list's length with the stored values. cDeviceTypes__GENERAL.GetValueTypes checks the part and
 * forwards the INTERNAL category to cInternal.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.GearsDefines
{
	public static partial class cGearDataEnums
	{

		public static partial class c101_102__CONTROL_GEAR
		{
            /// <summary>
            /// NVM = Non-Volatile Memory
            /// </summary>
            public static partial class cNVM 
            {
                #region eVariables
                /// <summary>
                /// Byte indexes of the non-volatile variables. Every value class in cNVM casts one
                /// of these members to byte and stores it in its descriptor, so changing a number
                /// here changes the index that class reports. UNKNOWN is -1, below the byte range,
                /// and no class here uses it.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = -1,

                    /// <summary>
                    /// MEMORY takes index 0 and the named variables follow from 1 with no gaps, up
                    /// to 29.
                    /// </summary>
                    MEMORY							= 0 ,	// 0
                    MOST_RECENT_ARC_POWER_LEVEL		= 1 ,	// 1
                    POWER_ON_LEVEL					= 2 ,	// 2
                    SYSTEM_FAILURE_LEVEL			= 3 ,	// 3
                    MINIMUM_LEVEL					= 4 ,	// 4
                    MAXIMUM_LEVEL					= 5 ,	// 5
                    FADE_RATE						= 6 ,	// 6
                    FADE_TIME						= 7 ,	// 7
                    SHORT_ADDRESS					= 8 ,	// 8
                    /// <summary>
                    /// The three random address parts take consecutive indexes 9, 10 and 11. Each
                    /// has its own one-byte value class rather than being held as one multi-byte
                    /// value.
                    /// </summary>
                    RANDOM_ADDRESS_L				= 9 ,	// 9
                    RANDOM_ADDRESS_M				= 10,	// 10
                    RANDOM_ADDRESS_H				= 11,	// 11
                    /// <summary>
                    /// Groups are split across two one-byte variables: index 12 for GROUP_0_7 and
                    /// index 13 for GROUP_8_15.
                    /// </summary>
                    GROUP_0_7						= 12,	// 12
                    GROUP_8_15						= 13,	// 13
                    /// <summary>
                    /// Scene n sits at index 14 + n. SCENE_LEVEL_0 is 14, and SCENE_LEVEL_15 is 14
                    /// + 15 = 29, the last member.
                    /// </summary>
                    SCENE_LEVEL_0					= 14,	// 14
                    SCENE_LEVEL_1					= 15,	// 15
                    SCENE_LEVEL_2					= 16,	// 16
                    SCENE_LEVEL_3					= 17,	// 17
                    SCENE_LEVEL_4					= 18,	// 18
                    SCENE_LEVEL_5					= 19,	// 19
                    SCENE_LEVEL_6					= 20,	// 20
                    SCENE_LEVEL_7					= 21,	// 21
                    SCENE_LEVEL_8					= 22,	// 22
                    SCENE_LEVEL_9					= 23,	// 23
                    SCENE_LEVEL_10					= 24,	// 24
                    SCENE_LEVEL_11					= 25,	// 25
                    SCENE_LEVEL_12					= 26,	// 26
                    SCENE_LEVEL_13					= 27,	// 27
                    SCENE_LEVEL_14					= 28,	// 28
                    SCENE_LEVEL_15					= 29,	// 29
                    
                }
                #endregion eVariables

                #region SHORT_ADDRESS (eVariables.SHORT_ADDRESS)
                public partial class SHORT_ADDRESS : aGearDataValue
                {
                    /// <summary>
                    /// Descriptor for SHORT_ADDRESS: part PART_101_102__CONTROL_GEAR, category NVM
                    /// and index (byte)8. Because it is static, it is built once when the class is
                    /// first used, and every instance shares it.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.NVM
                                                                                        , (byte)eVariables.SHORT_ADDRESS
                                                                                        );
                }
                #endregion #region SHORT_ADDRESS (eVariables.SHORT_ADDRESS)

                #region RANDOM_ADDRESS_L (eVariables.RANDOM_ADDRESS_L)
                /// <summary>
                /// One-byte value for RANDOM_ADDRESS_L, variable index 9.
                /// </summary>
                public class RANDOM_ADDRESS_L : aGearDataValue
                {
                    #region constructors
                    /// <summary>
                    /// Sets the descriptor first and then adds the single byte, so each instance
                    /// carries its type together with exactly one value.
                    /// </summary>
                    public RANDOM_ADDRESS_L(byte v)
                    {
                        // Reads the static _data_type that is declared further down. C# runs
                        // static field initializers before a static field is first read, so that
                        // declaration order does not leave this null.
                        m_data_type = _data_type;

                        // The byte is stored boxed in a list of objects. Readers must unbox it as
                        // byte; unboxing it as int throws.
                        m_values.Add(v);
                    }
                    #endregion constructors

                    /// <summary>
                    /// One descriptor per class, shared by all its instances: part CONTROL_GEAR,
                    /// category NVM, index 9.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.NVM
                                                                                        , (byte)eVariables.RANDOM_ADDRESS_L
                                                                                        );
                }
                #endregion #region RANDOM_ADDRESS_L (eVariables.RANDOM_ADDRESS_L)

                #region RANDOM_ADDRESS_M (eVariables.RANDOM_ADDRESS_M)
                /// <summary>
                /// Same shape as RANDOM_ADDRESS_L, for index 10.
                /// </summary>
                public class RANDOM_ADDRESS_M : aGearDataValue
                {
                    #region constructors
                    public RANDOM_ADDRESS_M(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    /// <summary>
                    /// Index 10. A copy of this class must change this enum member, or two classes
                    /// will report the same variable.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.NVM
                                                                                        , (byte)eVariables.RANDOM_ADDRESS_M
                                                                                        );
                }
                #endregion #region RANDOM_ADDRESS_M (eVariables.RANDOM_ADDRESS_M)

                #region RANDOM_ADDRESS_H (eVariables.RANDOM_ADDRESS_H)
                /// <summary>
                /// Same shape again, for index 11, the last of the three random address bytes.
                /// </summary>
                public class RANDOM_ADDRESS_H : aGearDataValue
                {
                    #region constructors
                    public RANDOM_ADDRESS_H(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.NVM
                                                                                        , (byte)eVariables.RANDOM_ADDRESS_H
                                                                                        );
                }
                #endregion #region RANDOM_ADDRESS_H (eVariables.RANDOM_ADDRESS_H)

                #region GROUP_0_7 (eVariables.GROUP_0_7)
                /// <summary>
                /// One-byte value for GROUP_0_7, variable index 12.
                /// </summary>
                public class GROUP_0_7 : aGearDataValue
                {
                    #region constructors
                    public GROUP_0_7(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    /// <summary>
                    /// The category is NVM, so cRAM.GetValueTypes, which requires RAM, returns null
                    /// for this descriptor.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.GROUP_0_7
                                                                                );
                }
                #endregion #region GROUP_0_7 (eVariables.GROUP_0_7)

                #region GROUP_8_15 (eVariables.GROUP_8_15)
                /// <summary>
                /// One-byte value for GROUP_8_15, variable index 13.
                /// </summary>
                public class GROUP_8_15 : aGearDataValue
                {
                    #region constructors
                    public GROUP_8_15(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.GROUP_8_15
                                                                                );
                }
                #endregion #region GROUP_8_15 (eVariables.GROUP_8_15)

                #region SCENE_LEVEL_0 (eVariables.SCENE_LEVEL_0)
                /// <summary>
                /// One-byte value for SCENE_LEVEL_0, index 14 + 0 = 14.
                /// </summary>
                public class SCENE_LEVEL_0 : aGearDataValue
                {
                    #region constructors
                    /// <summary>
                    /// The level arrives as a byte, so callers holding an int must cast it, and
                    /// only values 0 to 255 can be passed.
                    /// </summary>
                    public SCENE_LEVEL_0(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_0
                                                                                );
                }
                #endregion #region SCENE_LEVEL_0 (eVariables.SCENE_LEVEL_0)

                #region SCENE_LEVEL_1 (eVariables.SCENE_LEVEL_1)
                /// <summary>
                /// One-byte value for SCENE_LEVEL_1, index 15.
                /// </summary>
                public class SCENE_LEVEL_1 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_1(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_1
                                                                                );
                }
                #endregion #region SCENE_LEVEL_1 (eVariables.SCENE_LEVEL_1)

                #region SCENE_LEVEL_2 (eVariables.SCENE_LEVEL_2)
                /// <summary>
                /// SCENE_LEVEL_2, index 14 + 2 = 16, built the same way as the other scene classes.
                /// </summary>
                public class SCENE_LEVEL_2 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_2(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_2
                                                                                );
                }
                #endregion #region SCENE_LEVEL_2 (eVariables.SCENE_LEVEL_2)

                #region SCENE_LEVEL_3 (eVariables.SCENE_LEVEL_3)
                /// <summary>
                /// SCENE_LEVEL_3, index 17.
                /// </summary>
                public class SCENE_LEVEL_3 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_3(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_3
                                                                                );
                }
                #endregion #region SCENE_LEVEL_3 (eVariables.SCENE_LEVEL_3)

                #region SCENE_LEVEL_4 (eVariables.SCENE_LEVEL_4)
                /// <summary>
                /// SCENE_LEVEL_4, index 18. Its constructor stores one byte after copying the
                /// shared descriptor.
                /// </summary>
                public class SCENE_LEVEL_4 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_4(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_4
                                                                                );
                }
                #endregion #region SCENE_LEVEL_4 (eVariables.SCENE_LEVEL_4)

                #region SCENE_LEVEL_5 (eVariables.SCENE_LEVEL_5)
                /// <summary>
                /// SCENE_LEVEL_5, index 14 + 5 = 19.
                /// </summary>
                public class SCENE_LEVEL_5 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_5(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_5
                                                                                );
                }
                #endregion #region SCENE_LEVEL_5 (eVariables.SCENE_LEVEL_5)

                #region SCENE_LEVEL_6 (eVariables.SCENE_LEVEL_6)
                /// <summary>
                /// SCENE_LEVEL_6, index 20.
                /// </summary>
                public class SCENE_LEVEL_6 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_6(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_6
                                                                                );
                }
                #endregion #region SCENE_LEVEL_6 (eVariables.SCENE_LEVEL_6)

                #region SCENE_LEVEL_7 (eVariables.SCENE_LEVEL_7)
                /// <summary>
                /// SCENE_LEVEL_7, index 21.
                /// </summary>
                public class SCENE_LEVEL_7 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_7(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_7
                                                                                );
                }
                #endregion #region SCENE_LEVEL_7 (eVariables.SCENE_LEVEL_7)

                #region SCENE_LEVEL_8 (eVariables.SCENE_LEVEL_8)
                /// <summary>
                /// SCENE_LEVEL_8, index 14 + 8 = 22.
                /// </summary>
                public class SCENE_LEVEL_8 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_8(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_8
                                                                                );
                }
                #endregion #region SCENE_LEVEL_8 (eVariables.SCENE_LEVEL_8)

                #region SCENE_LEVEL_9 (eVariables.SCENE_LEVEL_9)
                /// <summary>
                /// SCENE_LEVEL_9, index 23.
                /// </summary>
                public class SCENE_LEVEL_9 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_9(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_9
                                                                                );
                }
                #endregion #region SCENE_LEVEL_9 (eVariables.SCENE_LEVEL_9)

                #region SCENE_LEVEL_10 (eVariables.SCENE_LEVEL_10)
                /// <summary>
                /// SCENE_LEVEL_10, index 24. From here on, the enum member name and the class name
                /// must stay paired by hand.
                /// </summary>
                public class SCENE_LEVEL_10 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_10(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_10
                                                                                );
                }
                #endregion #region SCENE_LEVEL_10 (eVariables.SCENE_LEVEL_10)

                #region SCENE_LEVEL_11 (eVariables.SCENE_LEVEL_11)
                /// <summary>
                /// SCENE_LEVEL_11, index 25.
                /// </summary>
                public class SCENE_LEVEL_11 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_11(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_11
                                                                                );
                }
                #endregion #region SCENE_LEVEL_11 (eVariables.SCENE_LEVEL_11)

                #region SCENE_LEVEL_12 (eVariables.SCENE_LEVEL_12)
                /// <summary>
                /// SCENE_LEVEL_12, index 14 + 12 = 26.
                /// </summary>
                public class SCENE_LEVEL_12 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_12(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_12
                                                                                );
                }
                #endregion #region SCENE_LEVEL_12 (eVariables.SCENE_LEVEL_12)

                #region SCENE_LEVEL_13 (eVariables.SCENE_LEVEL_13)
                /// <summary>
                /// SCENE_LEVEL_13, index 27.
                /// </summary>
                public class SCENE_LEVEL_13 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_13(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_13
                                                                                );
                }
                #endregion #region SCENE_LEVEL_13 (eVariables.SCENE_LEVEL_13)

                #region SCENE_LEVEL_14 (eVariables.SCENE_LEVEL_14)
                /// <summary>
                /// SCENE_LEVEL_14, index 28.
                /// </summary>
                public class SCENE_LEVEL_14 : aGearDataValue
                {
                    #region constructors
                    public SCENE_LEVEL_14(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_14
                                                                                );
                }
                #endregion #region SCENE_LEVEL_14 (eVariables.SCENE_LEVEL_14)

                #region SCENE_LEVEL_15 (eVariables.SCENE_LEVEL_15)
                /// <summary>
                /// SCENE_LEVEL_15, index 29, the highest NVM index.
                /// </summary>
                public class SCENE_LEVEL_15 : aGearDataValue
                {   
                    #region constructors
                    public SCENE_LEVEL_15(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    /// <summary>
                    /// (byte)29 still fits in a byte, as every NVM index from 0 to 29 does.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                , eGearDataCategory.NVM
                                                                                , (byte)eVariables.SCENE_LEVEL_15
                                                                                );
                }
                #endregion #region SCENE_LEVEL_15 (eVariables.SCENE_LEVEL_15)

            }

            /// <summary>
            /// RAM = Random Access Memory (Volatile Memory - data disappears when power is reset).
            /// </summary>
			public static class cRAM
			{
                /// <summary>
                /// The category this memory represents.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.RAM;

				#region eVariables
				/// <summary>
				/// Byte indexes of the volatile variables, 0 to 7. MEMORY at index 0 is handled as
				/// a block of seven bytes, the same count as members 1 to 7. The other members are
				/// single bytes.
				/// </summary>
				public enum eVariables
				{
					/// <summary>
					/// UNKNOWN is the fallback that GetValueTypes passes when converting an index.
					/// It has no case of its own, so it leads to null.
					/// </summary>
					UNKNOWN         = -1,

					MEMORY          = 0 ,	// 0
                    ARC_POWER_LEVEL = 1 ,	// 1
                    SEARCH_ADDRESS_L= 2 ,	// 2
                    SEARCH_ADDRESS_M= 3 ,	// 3
                    SEARCH_ADDRESS_H= 4 ,	// 4
                    DTR             = 5 ,	// 5
                    DTR1            = 6 ,	// 6
                    DTR2            = 7 ,	// 7

				}
				#endregion eVariables

                #region GetValueTypes
                /// <summary>
                /// Get a list of the type of sub-data.
                /// </summary>
                /// <param name="data_type"></param>
                /// <returns></returns>
				public static List<Type> GetValueTypes(cGearDataType data_type)
				{
					// All three conditions must hold. A null descriptor, another part, or any
					// category other than RAM (including NVM descriptors of this same part) skips
					// the switch and returns null.
					if ( (data_type != null) && ( data_type.m_part == ePartSelection.PART_101_102__CONTROL_GEAR ) && ( data_type.m_category == eGearDataCategory.RAM ) )
					{
						// Converts the stored byte index back to the enum, passing UNKNOWN as the
						// fallback. Indexes that come back as UNKNOWN match no case and also end
						// in null.
						eVariables variable = cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN );
						switch ( variable )
						{
							// MEMORY is described by one sElement with count 7 and type cUChar.
							// Keep this 7 equal to the loop bound in the MEMORY constructor,
							// because IsValid compares the list's Count with the number of stored
							// values.
							case eVariables.MEMORY:
							{
								return cList<Type>.CreateList(new cList<Type>.sElement(7, typeof(cUChar)));
							}
                            // A single-byte variable returns a one-entry list, so IsValid accepts
                            // such a value only when it holds exactly one element.
                            case eVariables.ARC_POWER_LEVEL:
							{
                                return cList<Type>.CreateList(typeof(cUChar));
							}
                            // The three search address parts share one case; each is a single
                            // cUChar.
                            case eVariables.SEARCH_ADDRESS_L:
                            case eVariables.SEARCH_ADDRESS_M:   
                            case eVariables.SEARCH_ADDRESS_H:
                            {
                                return cList<Type>.CreateList(typeof(cUChar));
                            }
                            // DTR, DTR1 and DTR2 also map to one cUChar each. They are listed
                            // separately from the search addresses, but the result is the same.
                            case eVariables.DTR:
                            case eVariables.DTR1:   
                            case eVariables.DTR2:
                            {
                                return cList<Type>.CreateList(typeof(cUChar));
                            }
						}
					}
					// Reached for rejected descriptors and for indexes the switch does not list.
					// Callers get null, not an empty list.
					return null;
				}
				#endregion GetValueTypes

                #region MEMORY (eVariables.MEMORY)
                /// <summary>
                /// Value holding the whole RAM block as seven bytes taken from a list of objects.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    #region constructors
                    /// <summary>
                    /// Copies the first seven elements of v as bytes and ignores any elements after
                    /// the seventh.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        // Any failure throws inside the loop: v being null, fewer than seven
                        // elements, or an element not boxed as byte. The catch below replaces
                        // m_values with a new empty list, dropping bytes already added, and leaves
                        // the descriptor set.
                        try
                        {
                            // The bound 7 matches the sElement count that GetValueTypes returns
                            // for MEMORY.
                            for (int i = 0; i < 7; i++)
                            {
                                // The cast unboxes, so it succeeds only for a boxed byte. A list
                                // holding 5 as an int throws InvalidCastException instead of
                                // converting.
                                m_values.Add(((byte)v[i]));
                            }
                        }
                        catch { m_values = new List<object>(); }
                    }
                    #endregion constructors

                    /// <summary>
                    /// Descriptor for RAM index 0, shared by all MEMORY instances.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.MEMORY
                                                                                        );
                }
                #endregion #region MEMORY (eVariables.MEMORY)

                #region ARC_POWER_LEVEL (eVariables.ARC_POWER_LEVEL)
                /// <summary>
                /// One-byte value at RAM index 1; GetValueTypes expects one cUChar for it.
                /// </summary>
                public class ARC_POWER_LEVEL : aGearDataValue
                {
                    #region constructors
                    public ARC_POWER_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.ARC_POWER_LEVEL
                                                                                        );
                }
                #endregion #region ARC_POWER_LEVEL (eVariables.ARC_POWER_LEVEL)

                #region SEARCH_ADDRESS_L (eVariables.SEARCH_ADDRESS_L)
                /// <summary>
                /// One-byte value at RAM index 2, the first of the three search address parts; each
                /// part is a separate value.
                /// </summary>
                public class SEARCH_ADDRESS_L : aGearDataValue
                {
                    #region constructors
                    public SEARCH_ADDRESS_L(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(  ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.SEARCH_ADDRESS_L
                                                                                        );
                }
                #endregion #region SEARCH_ADDRESS_L (eVariables.SEARCH_ADDRESS_L)

                #region SEARCH_ADDRESS_M (eVariables.SEARCH_ADDRESS_M)
                /// <summary>
                /// Search address part at RAM index 3.
                /// </summary>
                public class SEARCH_ADDRESS_M : aGearDataValue
                {
                    #region constructors
                    public SEARCH_ADDRESS_M(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(   ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.SEARCH_ADDRESS_M
                                                                                        );
                }
                #endregion #region SEARCH_ADDRESS_M (eVariables.SEARCH_ADDRESS_M)

                #region SEARCH_ADDRESS_H (eVariables.SEARCH_ADDRESS_H)
                /// <summary>
                /// Search address part at RAM index 4, the last of the three.
                /// </summary>
                public class SEARCH_ADDRESS_H : aGearDataValue
                {
                    #region constructors
                    public SEARCH_ADDRESS_H(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(   ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.SEARCH_ADDRESS_H
                                                                                        );
                }
                #endregion #region SEARCH_ADDRESS_H (eVariables.SEARCH_ADDRESS_H)

                #region DTR (eVariables.DTR)
                /// <summary>
                /// One-byte value at RAM index 5.
                /// </summary>
                public class DTR : aGearDataValue
                {
                    #region constructors
                    public DTR(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(   ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.DTR
                                                                                        );
                }
                #endregion #region DTR (eVariables.DTR)

                #region DTR1 (eVariables.DTR1)
                /// <summary>
                /// One-byte value at RAM index 6.
                /// </summary>
                public class DTR1 : aGearDataValue
                {
                    #region constructors
                    public DTR1(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(   ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.DTR1
                                                                                        );
                }
                #endregion #region DTR1 (eVariables.DTR1)

                #region DTR2 (eVariables.DTR2)
                /// <summary>
                /// One-byte value at RAM index 7, the highest RAM member.
                /// </summary>
                public class DTR2 : aGearDataValue
                {
                    #region constructors
                    public DTR2(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                    #endregion constructors

                    private static cGearDataType _data_type = new cGearDataType(   ePartSelection.PART_101_102__CONTROL_GEAR
                                                                                        , eGearDataCategory.RAM
                                                                                        , (byte)eVariables.DTR2
                                                                                        );
                }
                #endregion #region DTR2 (eVariables.DTR2)

            }
        }







		#region cDeviceTypes__GENERAL
		public static partial class cDeviceTypes__GENERAL
		{
            /// <summary>
            /// The part this defines.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__GENERAL;

            #region GetValueTypes
            /// <summary>
            /// Get a list of the type of sub-data.
            /// </summary>
            /// <param name="data_type"></param>
            /// <returns></returns>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                // A null descriptor or a descriptor of any other part returns null without looking
                // at the category.
                if ( (data_type != null) && (data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__GENERAL) )
                {
                    // Only the INTERNAL category is routed. There is no default case, so other
                    // categories leave the switch and reach the final return of null.
                    switch ( data_type.m_category )
                    {
                        // Forwards the same descriptor unchanged, and cInternal answers for the
                        // variable index.
                        case eGearDataCategory.INTERNAL:    { return cInternal.GetValueTypes(data_type); }
                    }
                }
                return null;
            }
            #endregion GetValueTypes

            #region cInternal
            public static partial class cInternal
            {
                /// <summary>
                /// The catgeory this defines.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.INTERNAL;
            }
	        #endregion cInternal
		}
		#endregion cDeviceTypes__GENERAL
	}
}
