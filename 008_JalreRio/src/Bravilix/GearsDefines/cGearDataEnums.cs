/*
 * Decodes a packed memory type into a part and a category, and routes a gear data descriptor to
 * the class that knows its value types. GetValueTypes fans out by m_part to a part class, which
 * narrows by category and then by variable index. IsValid uses the resulting list only for its
 * length, comparing it with the number of values stored in a cGearData. The GENERAL and TIMINGS
 * parts define INTERNAL variables whose value classes find their own variable index at type
 * initialization by matching their class name against the enum.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.GearsDefines
{
  public static partial class cGearDataEnums
  {
    /// <summary>
    /// Part number from the low twelve bits of memory_type. Bits 12 and up are masked off, so
    /// 0x2005 and 0x0005 both give part value 5. A value with no matching member gives UNKNOWN, the
    /// fallback passed in.
    /// </summary>
    public static ePartSelection GetPart(ushort memory_type)
    {
      return cEnum.GetEnum((memory_type & 0xfff), ePartSelection.UNKNOWN);
    }
    
    /// <summary>
    /// Category from bits 12 and 13. For 0x2005, shifting by 12 gives 2 and the mask of 3 keeps 2.
    /// Bits 14 and 15 are dropped, so 0xE005 gives 14 &amp; 3 = 2 as well, and the result is never
    /// above 3.
    /// </summary>
    public static eGearDataCategory GetCategory(ushort memory_type)
    {
      return cEnum.GetEnum(((memory_type >> 12) & 3), eGearDataCategory.UNKNOWN);
    }

    /// <summary>
    /// Chooses the part class by m_part and returns its list. Returns null for a null descriptor or
    /// a part not listed.
    /// </summary>
    public static List<Type> GetValueTypes(cGearDataType data_type)
    {
      if (data_type == null)
        return null;
      
      switch (data_type.m_part)
      {
        // c101_102__GENERAL, c101_102__TIMINGS and cDeviceTypes__GENERAL recheck the part
        // themselves, so a direct call with another part still returns null.
        case ePartSelection.PART_101_102__GENERAL:
          return c101_102__GENERAL.GetValueTypes(data_type);
        case ePartSelection.PART_101_102__TIMINGS:
          return c101_102__TIMINGS.GetValueTypes(data_type);
        case ePartSelection.PART_101_102__CONTROL_GEAR:
          return c101_102__CONTROL_GEAR.GetValueTypes(data_type);

        case ePartSelection.PART_102_DEVICE_TYPES__GENERAL:
          return cDeviceTypes__GENERAL.GetValueTypes(data_type);
        case ePartSelection.PART_102_DEVICE_TYPES__201:
          return cDeviceTypes__201.GetValueTypes(data_type);
        case ePartSelection.PART_102_DEVICE_TYPES__202:
          return cDeviceTypes__202.GetValueTypes(data_type);

        // Parts not listed, including UNKNOWN from GetPart, give null.
        default:
          return null;
      }
    }
    
    /// <summary>
    /// True only when the descriptor resolves to a value type list and that list has as many
    /// entries as gear_data.m_values. The types of the stored values are not compared.
    /// </summary>
    public static bool IsValid(cGearData gear_data)
    {
      if (gear_data == null)
        return false;

      var _value_types = GetValueTypes(gear_data.m_data_type);

      // A descriptor with no known layout, or data without a value list, counts as invalid instead
      // of throwing.
      if (_value_types == null || gear_data.m_values == null)
        return false;

      // Only counts are compared. A GEAR_POWERED value holding one bool matches its one-entry
      // cBool list and passes; the same value left with zero values fails.
      return _value_types.Count == gear_data.m_values.Count;
    }
  

    /// <summary>
    /// Part class for PART_101_102__GENERAL, where only the INTERNAL category has value types.
    /// </summary>
    public static class c101_102__GENERAL
    {
      public const ePartSelection m_enum_p = ePartSelection.PART_101_102__GENERAL;
      
      public static List<Type> GetValueTypes(cGearDataType data_type)
      {
        // Guards against null and a foreign part, then sends INTERNAL to cInternal; every other
        // category returns null.
        if (data_type == null || data_type.m_part != ePartSelection.PART_101_102__GENERAL)
          return null;
        
        switch (data_type.m_category)
        {
          case eGearDataCategory.INTERNAL:
            return cInternal.GetValueTypes(data_type);

          default:
            return null;
        }
      }


      public static class cInternal
      {
        public const eGearDataCategory m_enum_c = eGearDataCategory.INTERNAL;
        
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          // Repeats the part and category checks, so this method can be called directly without
          // the outer dispatch.
          if (data_type == null || data_type.m_part != ePartSelection.PART_101_102__GENERAL || data_type.m_category != eGearDataCategory.INTERNAL)
            return null;
          
          // Converts m_variable_index to this cInternal.eVariables with UNKNOWN as the fallback;
          // UNKNOWN reaches default and yields null.
          switch (cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN))
          {
            case eVariables.MEMORY:
              // MEMORY is five cBool entries, the same count as the five flag members 1 to 5. This
              // 5 must match the loop bound in the MEMORY constructor.
              return cList<Type>.CreateList(new cList<Type>.sElement(5, typeof(cBool)));
          
            case eVariables.GEAR_STACK_ENABLED:
            case eVariables.DALI_BUS_CONNECTED:
            case eVariables.GEAR_APPLICATION_ENABLED:
            case eVariables.GEAR_MAINS_CONNECTED:
            case eVariables.GEAR_POWERED:
              // Each flag on its own is a single cBool.
              return cList<Type>.CreateList(typeof(cBool));


            default:
              return null;
          }
        }


        /// <summary>
        /// Variable indexes for this category. Value classes find their index by looking up their
        /// own class name here, so each value class name must equal a member name.
        /// </summary>
        public enum eVariables
        {
          UNKNOWN = -1,
          
          MEMORY = 0,
          GEAR_STACK_ENABLED = 1,
          DALI_BUS_CONNECTED = 2,
          GEAR_APPLICATION_ENABLED = 3,
          GEAR_MAINS_CONNECTED = 4,
          GEAR_POWERED = 5,
        }
        

        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Copies the first five elements by unboxing them as bool. A null list, fewer than five
          /// items, or a non-bool element ends in the catch, which swaps in an empty list and drops
          /// values already added.
          /// </summary>
          public MEMORY(List<object> v) { m_data_type = _data_type; try { for (int _i = 0; _i < 5; _i++) m_values.Add((bool)v[_i]); } catch { m_values = new List<object>(); } }
          /// <summary>
          /// In a static field initializer, GetCurrentMethod returns the type's static constructor,
          /// whose DeclaringType is MEMORY itself, so "MEMORY" is looked up in eVariables and gives
          /// 0. A class name matching no member would give UNKNOWN, -1, which the byte cast turns
          /// into 255 in an unchecked context.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));
        }

        /// <summary>
        /// The single-flag classes each store one bool and resolve their index by name.
        /// GEAR_STACK_ENABLED finds member 1.
        /// </summary>
        public class GEAR_STACK_ENABLED:  aGearDataValue { public GEAR_STACK_ENABLED (bool v) { m_data_type = _data_type; m_values.Add(v); }  private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        /// <summary>
        /// DALI_BUS_CONNECTED resolves to index 2.
        /// </summary>
        public class DALI_BUS_CONNECTED:  aGearDataValue { public DALI_BUS_CONNECTED(bool v) { m_data_type = _data_type; m_values.Add(v); }  private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        /// <summary>
        /// GEAR_APPLICATION_ENABLED resolves to index 3.
        /// </summary>
        public class GEAR_APPLICATION_ENABLED: aGearDataValue { public GEAR_APPLICATION_ENABLED (bool v) { m_data_type = _data_type; m_values.Add(v); }  private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        /// <summary>
        /// GEAR_MAINS_CONNECTED resolves to index 4.
        /// </summary>
        public class GEAR_MAINS_CONNECTED:    aGearDataValue { public GEAR_MAINS_CONNECTED   (bool v) { m_data_type = _data_type; m_values.Add(v); }  private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        /// <summary>
        /// GEAR_POWERED resolves to index 5, the last flag.
        /// </summary>
        public class GEAR_POWERED:            aGearDataValue { public GEAR_POWERED            (bool v) { m_data_type = _data_type; m_values.Add(v); }  private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
      }
    }


    public static partial class c101_102__TIMINGS
    {
      /// <summary>
      /// Part constant for the timings class, matched against m_part in both GetValueTypes methods
      /// below.
      /// </summary>
      public const ePartSelection m_enum_p = ePartSelection.PART_101_102__TIMINGS;
      
      public static List<Type> GetValueTypes(cGearDataType data_type)
      {
        if (data_type == null || data_type.m_part != ePartSelection.PART_101_102__TIMINGS)
          return null;
        
        // As in the GENERAL part, only INTERNAL has value types here; any other category returns
        // null.
        switch (data_type.m_category)
        {
          case eGearDataCategory.INTERNAL:
            return cInternal.GetValueTypes(data_type);

          default:
            return null;
        }
      }


      public static partial class cInternal
      {
        public const eGearDataCategory m_enum_c = eGearDataCategory.INTERNAL;
        
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          // Repeats the part and category checks, so direct calls with a wrong descriptor return
          // null.
          if (data_type == null || data_type.m_part != ePartSelection.PART_101_102__TIMINGS || data_type.m_category != eGearDataCategory.INTERNAL)
            return null;
          
          // Here eVariables resolves to this part's own cInternal.eVariables, not the GENERAL enum
          // with the same name, because the nearest enclosing declaration wins.
          switch (cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN))
          {
            case eVariables.MEMORY:
              // MEMORY is 24 cUShort entries. The cases below list 22 bit timings (0 to 21) plus
              // the two answer delays, 22 + 2 = 24, which also matches the 24 values the MEMORY
              // constructor copies.
              return cList<Type>.CreateList(new cList<Type>.sElement(24, typeof(cUShort)));
            
            case eVariables.GEAR_BIT_TIMING_0:
            case eVariables.GEAR_BIT_TIMING_1:
            case eVariables.GEAR_BIT_TIMING_2:
            case eVariables.GEAR_BIT_TIMING_3:
            case eVariables.GEAR_BIT_TIMING_4:
            case eVariables.GEAR_BIT_TIMING_5:
            case eVariables.GEAR_BIT_TIMING_6:
            case eVariables.GEAR_BIT_TIMING_7:
            case eVariables.GEAR_BIT_TIMING_8:
            case eVariables.GEAR_BIT_TIMING_9:
            case eVariables.GEAR_BIT_TIMING_10:
            case eVariables.GEAR_BIT_TIMING_11:
            case eVariables.GEAR_BIT_TIMING_12:
            case eVariables.GEAR_BIT_TIMING_13:
            case eVariables.GEAR_BIT_TIMING_14:
            case eVariables.GEAR_BIT_TIMING_15:
            case eVariables.GEAR_BIT_TIMING_16:
            case eVariables.GEAR_BIT_TIMING_17:
            case eVariables.GEAR_BIT_TIMING_18:
            case eVariables.GEAR_BIT_TIMING_19:
            case eVariables.GEAR_BIT_TIMING_20:
            case eVariables.GEAR_BIT_TIMING_21:
            case eVariables.MIN_GEAR_ANSWER_DELAY:
            case eVariables.MAX_GEAR_ANSWER_DELAY:
              // Each timing or delay on its own is one cUShort.
              return cList<Type>.CreateList(typeof(cUShort));


            default:
              return null;
          }
        }
        

        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Copies 24 elements unboxed as ushort. A boxed int such as 416 throws, and the catch
          /// leaves the value with an empty list.
          /// </summary>
          public MEMORY(List<object> v) { m_data_type = _data_type; try { for (int _i = 0; _i < 24; _i++) m_values.Add((ushort)v[_i]); } catch { m_values = new List<object>(); } }
          /// <summary>
          /// The name MEMORY is looked up in this part's cInternal.eVariables, because that is the
          /// enum named in the generic argument within this class.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN));
        }


        /// <summary>
        /// Each timing class stores one ushort passed as time_in_us and resolves its index from its
        /// own class name; GEAR_BIT_TIMING_0 looks up the member GEAR_BIT_TIMING_0.
        /// </summary>
        public class GEAR_BIT_TIMING_0 : aGearDataValue { public GEAR_BIT_TIMING_0(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_1 : aGearDataValue { public GEAR_BIT_TIMING_1(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_2 : aGearDataValue { public GEAR_BIT_TIMING_2(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_3 : aGearDataValue { public GEAR_BIT_TIMING_3(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_4 : aGearDataValue { public GEAR_BIT_TIMING_4(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_5 : aGearDataValue { public GEAR_BIT_TIMING_5(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_6 : aGearDataValue { public GEAR_BIT_TIMING_6(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_7 : aGearDataValue { public GEAR_BIT_TIMING_7(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_8 : aGearDataValue { public GEAR_BIT_TIMING_8(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_9 : aGearDataValue { public GEAR_BIT_TIMING_9(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        /// <summary>
        /// From GEAR_BIT_TIMING_10 onward the pattern is the same; only the class name differs, and
        /// that name alone selects the variable index.
        /// </summary>
        public class GEAR_BIT_TIMING_10: aGearDataValue { public GEAR_BIT_TIMING_10(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_11: aGearDataValue { public GEAR_BIT_TIMING_11(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_12: aGearDataValue { public GEAR_BIT_TIMING_12(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_13: aGearDataValue { public GEAR_BIT_TIMING_13(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_14: aGearDataValue { public GEAR_BIT_TIMING_14(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_15: aGearDataValue { public GEAR_BIT_TIMING_15(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_16: aGearDataValue { public GEAR_BIT_TIMING_16(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_17: aGearDataValue { public GEAR_BIT_TIMING_17(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_18: aGearDataValue { public GEAR_BIT_TIMING_18(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_19: aGearDataValue { public GEAR_BIT_TIMING_19(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public class GEAR_BIT_TIMING_20: aGearDataValue { public GEAR_BIT_TIMING_20(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__TIMINGS, eGearDataCategory.INTERNAL, (byte)cEnum.GetEnum<cInternal.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cInternal.eVariables.UNKNOWN)); }
        public partial class GEAR_BIT_TIMING_21: aGearDataValue { public GEAR_BIT_TIMING_21(ushort time_in_us) { m_data_type = _data_type; m_values.Add(time_in_us); } }
      }
    }
  }
}
