/*
 * Models device-type 209 non-volatile data from the scene-colour segments and the limits segment
 * as typed value classes, with a type table for each segment. Each nested class derived from
 * aGearDataValue pairs a static cGearDataType (part, segment, variable index) with the values
 * given to its constructor. It gets its variable index by looking up its own class name in the
 * enclosing eVariables enum. The GetValueTypes methods work the other way: from a cGearDataType
 * they check part and segment and return the value types that variable expects, or null. The
 * MEMORY entries cover a whole segment, so their counts must agree with the single-variable cases.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
  public static partial class cGearDataEnumsOld
  {
    public static partial class cDeviceTypes__209
    {
      public static partial class cNVMScenes0_3
      {
        /// <summary>
        /// Variable indices for scene colours 0 to 3. MEMORY is 0 and SCENE_COLOUR_0 to
        /// SCENE_COLOUR_3 follow as 1 to 4. Member names must match the value class names exactly,
        /// because those classes find their index by name.
        /// </summary>
        public enum eVariables
        {
          /// <summary>
          /// Fallback for failed lookups. 0xffff is outside byte range, so the byte cast in the
          /// descriptors below truncates it to 0xff in an unchecked context, which stays clear of 0
          /// to 4.
          /// </summary>
          UNKNOWN = 0xffff,
          /// <summary>
          /// Setting this to 0 explicitly restarts the implicit numbering after UNKNOWN, so the
          /// colours that follow get 1, 2, 3, 4.
          /// </summary>
          MEMORY = 0,
          SCENE_COLOUR_0,
          SCENE_COLOUR_1,
          SCENE_COLOUR_2,
          SCENE_COLOUR_3,
        }

        /// <summary>
        /// Holds a single cColourInfo for variable SCENE_COLOUR_2, which is index 3 in segment
        /// IDX_5.
        /// </summary>
        public class SCENE_COLOUR_2 : aGearDataValue
        {
          /// <summary>
          /// Binds the shared static descriptor, then stores v as the only value. v is not checked
          /// before it is added.
          /// </summary>
          public SCENE_COLOUR_2(cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          /// <summary>
          /// Built once in the type initializer. GetCurrentMethod there is the static constructor
          /// of SCENE_COLOUR_2, so DeclaringType.Name is "SCENE_COLOUR_2", and GetEnum turns that
          /// name into index 3. If the class is renamed but the enum member is not, the lookup
          /// falls back to the UNKNOWN passed in.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_5,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes0_3.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes0_3.eVariables.UNKNOWN));
        }

        /// <summary>
        /// Holds a single cColourInfo for SCENE_COLOUR_3, which is index 4 in segment IDX_5.
        /// </summary>
        public class SCENE_COLOUR_3 : aGearDataValue
        {
          public SCENE_COLOUR_3(cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          /// <summary>
          /// Resolves by class name in the same way as SCENE_COLOUR_2, here to "SCENE_COLOUR_3" and
          /// index 4.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_5,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes0_3.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes0_3.eVariables.UNKNOWN));
        }
      }

      /// <summary>
      /// Describes scene colours 4 to 7 in segment IDX_6: a type table, an index enum, one class
      /// per colour, and MEMORY for the whole segment.
      /// </summary>
      public static class cNVMScenes4_7
      {
        /// <summary>
        /// Same value as the segment tested in GetValueTypes and used in each _data_type below.
        /// These are written separately, so a change has to be made in every place.
        /// </summary>
        public const byte m_segment_id = (byte)eSegments.IDX_6;

        /// <summary>
        /// Returns the expected value types for a descriptor. Returns null when the descriptor is
        /// null, belongs to another part or segment, or has an index that matches no case.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          // The null check comes first so the member reads after it cannot throw on a null
          // descriptor.
          if ((data_type != null)
            && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
            && (data_type.m_segment == (byte)eSegments.IDX_6))
          {
            // The index is converted with UNKNOWN as fallback. Any index that matches no case, for
            // example 5 or above, falls out of the switch and ends at null.
            switch (SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
            {
              // The whole segment is one element that pairs the count 4 with cColourInfo. This
              // matches the four colours the MEMORY constructor reads.
              case eVariables.MEMORY:
                return SupportLibrary.List.cList<Type>.CreateList(
                  new SupportLibrary.List.cList<Type>.sElement(
                    4,
                    typeof(cColourInfo)
                  )
                );
              // Indices 1 to 4 each describe one colour, so the list holds a single cColourInfo.
              case eVariables.SCENE_COLOUR_4:
              case eVariables.SCENE_COLOUR_5:
              case eVariables.SCENE_COLOUR_6:
              case eVariables.SCENE_COLOUR_7:
                return SupportLibrary.List.cList<Type>.CreateList(
                    typeof(cColourInfo)
                  );
            }
          }

          return null;
        }


        /// <summary>
        /// Index equals the colour number minus 3. For example, SCENE_COLOUR_6 is 3.
        /// </summary>
        public enum eVariables
        {
          UNKNOWN = 0xffff,
          MEMORY = 0,
          SCENE_COLOUR_4,
          SCENE_COLOUR_5,
          SCENE_COLOUR_6,
          SCENE_COLOUR_7,
        }

        /// <summary>
        /// MEMORY 
        /// </summary>
        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Expects at least four items, each a cColourInfo, and ignores any items past the
          /// fourth.
          /// </summary>
          public MEMORY
            (List<object> v)
          {
            m_data_type = _data_type;
            // If v is null, has fewer than four items, or holds a non-cColourInfo item, the index
            // or cast throws. The catch then swaps in an empty list, so colours already added are
            // discarded rather than left as a partial set.
            try
            {
              for (int n = 0; n < 4; ++n) m_values.Add((cColourInfo)v[n]);
            }
            catch { m_values = new List<object>(); }
          }

          /// <summary>
          /// Resolves "MEMORY" to index 0 in segment IDX_6 through the class-name lookup.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_6,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes4_7.eVariables.UNKNOWN));
        }

        /// <summary>
        /// Holds one colour, SCENE_COLOUR_4, which is index 1 in segment IDX_6.
        /// </summary>
        public class SCENE_COLOUR_4 : aGearDataValue
        {
          public SCENE_COLOUR_4
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_6,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes4_7.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one colour at index 2 in segment IDX_6.
        /// </summary>
        public class SCENE_COLOUR_5 : aGearDataValue
        {
          public SCENE_COLOUR_5
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_6,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes4_7.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one colour at index 3 in segment IDX_6.
        /// </summary>
        public class SCENE_COLOUR_6 : aGearDataValue
        {
          public SCENE_COLOUR_6
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_6,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes4_7.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one colour at index 4 in segment IDX_6.
        /// </summary>
        public class SCENE_COLOUR_7 : aGearDataValue
        {
          public SCENE_COLOUR_7
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_6,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes4_7.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes4_7.eVariables.UNKNOWN));
        }
        
      }

      /// <summary>
      /// Same layout as cNVMScenes4_7, but for colours 8 to 11 in segment IDX_7.
      /// </summary>
      public static class cNVMScenes8_11
      {
        /// <summary>
        /// Must stay equal to the IDX_7 used in GetValueTypes and in the descriptors below.
        /// </summary>
        public const byte m_segment_id = (byte)eSegments.IDX_7;

        /// <summary>
        /// Same rules as the 4 to 7 table. A null descriptor, or a different part or segment, or an
        /// unmatched index returns null.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          if ((data_type != null)
            && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
            && (data_type.m_segment == (byte)eSegments.IDX_7))
          {
            switch (SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
            {
              // The four colours of the whole segment, in index order 1 to 4.
              case eVariables.MEMORY:
                return SupportLibrary.List.cList<Type>.CreateList(
                  new SupportLibrary.List.cList<Type>.sElement(
                    4,
                    typeof(cColourInfo)
                  )
                );
              // Single-colour variables at indices 1 to 4.
              case eVariables.SCENE_COLOUR_8:
              case eVariables.SCENE_COLOUR_9:
              case eVariables.SCENE_COLOUR_10:
              case eVariables.SCENE_COLOUR_11:
                return SupportLibrary.List.cList<Type>.CreateList(
                    typeof(cColourInfo)
                  );
            }
          }

          return null;
        }


        /// <summary>
        /// Index equals the colour number minus 7. For example, SCENE_COLOUR_10 is 3.
        /// </summary>
        public enum eVariables
        {
          UNKNOWN = 0xffff,
          MEMORY = 0,
          SCENE_COLOUR_8,
          SCENE_COLOUR_9,
          SCENE_COLOUR_10,
          SCENE_COLOUR_11,
        }

        /// <summary>
        /// MEMORY 
        /// </summary>
        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Takes the first four items as cColourInfo. On any failure it keeps an empty value
          /// list.
          /// </summary>
          public MEMORY
            (List<object> v)
          {
            m_data_type = _data_type;
            try
            {
              for (int n = 0; n < 4; ++n) m_values.Add((cColourInfo)v[n]);
            }
            catch { m_values = new List<object>(); }
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_7,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes8_11.eVariables.UNKNOWN));
        }

        /// <summary>
        /// Colour 8, index 1, segment IDX_7.
        /// </summary>
        public class SCENE_COLOUR_8 : aGearDataValue
        {
          public SCENE_COLOUR_8
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_7,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes8_11.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 9, index 2, segment IDX_7.
        /// </summary>
        public class SCENE_COLOUR_9 : aGearDataValue
        {
          public SCENE_COLOUR_9
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_7,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes8_11.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 10, index 3, segment IDX_7.
        /// </summary>
        public class SCENE_COLOUR_10 : aGearDataValue
        {
          public SCENE_COLOUR_10
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_7,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes8_11.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 11, index 4, segment IDX_7.
        /// </summary>
        public class SCENE_COLOUR_11 : aGearDataValue
        {
          public SCENE_COLOUR_11
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_7,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes8_11.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes8_11.eVariables.UNKNOWN));
        }
        
      }

      /// <summary>
      /// Same layout again, for colours 12 to 15 in segment IDX_8.
      /// </summary>
      public static class cNVMScenes12_15
      {
        public const byte m_segment_id = (byte)eSegments.IDX_8;

        /// <summary>
        /// Returns null unless the part is PART_102_DEVICE_TYPES__209, the segment is IDX_8 and the
        /// index has a case.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          if ((data_type != null)
            && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
            && (data_type.m_segment == (byte)eSegments.IDX_8))
          {
            switch (SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
            {
              // Four cColourInfo entries, one for each colour of this segment.
              case eVariables.MEMORY:
                return SupportLibrary.List.cList<Type>.CreateList(
                  new SupportLibrary.List.cList<Type>.sElement(
                    4,
                    typeof(cColourInfo)
                  )
                );
              case eVariables.SCENE_COLOUR_12:
              case eVariables.SCENE_COLOUR_13:
              case eVariables.SCENE_COLOUR_14:
              case eVariables.SCENE_COLOUR_15:
                return SupportLibrary.List.cList<Type>.CreateList(
                    typeof(cColourInfo)
                  );
            }
          }

          return null;
        }


        /// <summary>
        /// Index equals the colour number minus 11. For example, SCENE_COLOUR_15 is 4.
        /// </summary>
        public enum eVariables
        {
          UNKNOWN = 0xffff,
          MEMORY = 0,
          SCENE_COLOUR_12,
          SCENE_COLOUR_13,
          SCENE_COLOUR_14,
          SCENE_COLOUR_15,
        }

        /// <summary>
        /// MEMORY 
        /// </summary>
        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Reads four colours. A short, null or wrongly typed list leaves the values empty.
          /// </summary>
          public MEMORY
            (List<object> v)
          {
            m_data_type = _data_type;
            try
            {
              for (int n = 0; n < 4; ++n) m_values.Add((cColourInfo)v[n]);
            }
            catch { m_values = new List<object>(); }
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_8,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes12_15.eVariables.UNKNOWN));
        }

        /// <summary>
        /// Colour 12, index 1, segment IDX_8.
        /// </summary>
        public class SCENE_COLOUR_12 : aGearDataValue
        {
          public SCENE_COLOUR_12
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_8,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes12_15.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 13, index 2, segment IDX_8.
        /// </summary>
        public class SCENE_COLOUR_13 : aGearDataValue
        {
          public SCENE_COLOUR_13
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_8,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes12_15.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 14, index 3, segment IDX_8.
        /// </summary>
        public class SCENE_COLOUR_14 : aGearDataValue
        {
          public SCENE_COLOUR_14
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_8,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes12_15.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Colour 15, index 4, segment IDX_8.
        /// </summary>
        public class SCENE_COLOUR_15 : aGearDataValue
        {
          public SCENE_COLOUR_15
            (cColourInfo v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_8,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMScenes12_15.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMScenes12_15.eVariables.UNKNOWN));
        }
        
      }

      public static partial class cNVMLimits
      {
        /// <summary>
        /// Segment of the limit values. It must match the IDX_9 in GetValueTypes and in the
        /// descriptors below.
        /// </summary>
        public const byte m_segment_id = (byte)eSegments.IDX_9;

        /// <summary>
        /// Maps a limits descriptor to value types. Two-byte limits give cUShort and channel
        /// assignments give cUChar. Anything else returns null.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
          if ((data_type != null)
            && (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
            && (data_type.m_segment == (byte)eSegments.IDX_9))
          {
            switch (SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
            {
              // The whole segment is 22 cUShort followed by 6 cUChar, in that order. The MEMORY
              // constructor reads items 0 to 21 as ushort and 22 to 27 as byte to match.
              case eVariables.MEMORY:
                return SupportLibrary.List.cList<Type>.CreateList(
                  new SupportLibrary.List.cList<Type>.sElement(
                    22,
                    typeof(cUShort)
                  ),
                  new SupportLibrary.List.cList<Type>.sElement(
                    6,
                    typeof(cUChar)
                  )
                );
              // These 22 cases are six X, six Y and six TY points plus the four COOLEST/WARMEST
              // entries, which gives the 22 in the MEMORY entry.
              case eVariables.X_COORDINATE_P0:
              case eVariables.X_COORDINATE_P1:
              case eVariables.X_COORDINATE_P2:
              case eVariables.X_COORDINATE_P3:
              case eVariables.X_COORDINATE_P4:
              case eVariables.X_COORDINATE_P5:
              case eVariables.Y_COORDINATE_P0:
              case eVariables.Y_COORDINATE_P1:
              case eVariables.Y_COORDINATE_P2:
              case eVariables.Y_COORDINATE_P3:
              case eVariables.Y_COORDINATE_P4:
              case eVariables.Y_COORDINATE_P5:
              case eVariables.TY_P0:
              case eVariables.TY_P1:
              case eVariables.TY_P2:
              case eVariables.TY_P3:
              case eVariables.TY_P4:
              case eVariables.TY_P5:
              case eVariables.PHYSICAL_COOLEST:
              case eVariables.PHYSICAL_WARMEST:
              case eVariables.COOLEST:
              case eVariables.WARMEST:
                return SupportLibrary.List.cList<Type>.CreateList(
                    typeof(cUShort)
                  );
              // These six channel entries give the 6 single-byte items of the MEMORY entry.
              case eVariables.ASSIGNED_COLOUR_CHANNEL0:
              case eVariables.ASSIGNED_COLOUR_CHANNEL1:
              case eVariables.ASSIGNED_COLOUR_CHANNEL2:
              case eVariables.ASSIGNED_COLOUR_CHANNEL3:
              case eVariables.ASSIGNED_COLOUR_CHANNEL4:
              case eVariables.ASSIGNED_COLOUR_CHANNEL5:
                return SupportLibrary.List.cList<Type>.CreateList(
                    typeof(cUChar)
                  );
            }
          }

          return null;
        }

        /// <summary>
        /// MEMORY 
        /// </summary>
        public class MEMORY : aGearDataValue
        {
          /// <summary>
          /// Expects at least 28 items: 22 two-byte values, then 6 one-byte values.
          /// </summary>
          public MEMORY
            (List<object> v)
          {
            m_data_type = _data_type;
            try
            {
              // Unboxing to ushort? accepts a boxed ushort or a null item. A boxed int or another
              // numeric type throws InvalidCastException, and the catch empties the list.
              for (int n = 0; n < 22; ++n) m_values.Add((ushort?)v[n]);
              // Items 22 to 27 must be boxed byte or null, for the same unboxing reason.
              for (int n = 22; n < 28; ++n) m_values.Add((byte?)v[n]);
            }
            catch { m_values = new List<object>(); }
          }

          /// <summary>
          /// Resolves "MEMORY" in cNVMLimits.eVariables and uses segment IDX_9.
          /// </summary>
          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }

        /// <summary>
        /// Holds one ushort limit. Its index comes from looking up its class name in
        /// cNVMLimits.eVariables.
        /// </summary>
        public class X_COORDINATE_P0 : aGearDataValue
        {
          /// <summary>
          /// v is boxed as a ushort, which is the cUShort type GetValueTypes lists for this
          /// variable.
          /// </summary>
          public X_COORDINATE_P0
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for X point 1 in segment IDX_9.
        /// </summary>
        public class X_COORDINATE_P1 : aGearDataValue
        {
          public X_COORDINATE_P1
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for X point 2 in segment IDX_9.
        /// </summary>
        public class X_COORDINATE_P2 : aGearDataValue
        {
          public X_COORDINATE_P2
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for X point 3 in segment IDX_9.
        /// </summary>
        public class X_COORDINATE_P3 : aGearDataValue
        {
          public X_COORDINATE_P3
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for X point 4 in segment IDX_9.
        /// </summary>
        public class X_COORDINATE_P4 : aGearDataValue
        {
          public X_COORDINATE_P4
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for X point 5 in segment IDX_9.
        /// </summary>
        public class X_COORDINATE_P5 : aGearDataValue
        {
          public X_COORDINATE_P5
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for Y point 0 in segment IDX_9.
        /// </summary>
        public class Y_COORDINATE_P0 : aGearDataValue
        {
          public Y_COORDINATE_P0
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for Y point 1 in segment IDX_9.
        /// </summary>
        public class Y_COORDINATE_P1 : aGearDataValue
        {
          public Y_COORDINATE_P1
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for Y point 2 in segment IDX_9.
        /// </summary>
        public class Y_COORDINATE_P2 : aGearDataValue
        {
          public Y_COORDINATE_P2
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        /// <summary>
        /// Holds one ushort value for Y point 3 in segment IDX_9.
        /// </summary>
        public class Y_COORDINATE_P3 : aGearDataValue
        {
          public Y_COORDINATE_P3
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }

          private static cGearDataType _data_type = new cGearDataType(
            ePartSelection.PART_102_DEVICE_TYPES__209,
            (byte)eSegments.IDX_9,
            (byte)SupportLibrary.Enum.cEnum.GetEnum<cNVMLimits.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, cNVMLimits.eVariables.UNKNOWN));
        }
        
        public partial class Y_COORDINATE_P4 : aGearDataValue
        {
          /// <summary>
          /// Like the other single-value limits, it binds this class's _data_type and stores v as
          /// one boxed ushort.
          /// </summary>
          public Y_COORDINATE_P4
            (ushort v)
          {
            m_data_type = _data_type;
            m_values.Add(v);
          }
        }
        
      }
    }
  }
}
