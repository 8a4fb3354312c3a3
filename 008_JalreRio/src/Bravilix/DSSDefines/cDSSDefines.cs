/*
 * Translates between DALI device-type names, byte device-type codes, per-type stack-variable IDs
 * and display names, and builds a gear-data object from a raw stack-variable value.
 * GetDALIDeviceTypeFromName and cStackVariables.GetVariableIDFromName produce the type code and
 * variable ID. The other cStackVariables helpers and ConvertToGearDataValue then take that same
 * pair. Every lookup depends on each eXXXID enum's numeric order matching the index order of its
 * NamesXXX array and its _XXX_NumIDs count. ConvertToGearDataValue first unpacks the boxed value
 * into byte, UInt16 and Boolean views. It then rejects IDs refused by IsValidVariableID and
 * switches on type and ID to build the matching object, returning null when nothing maps. The
 * public static name arrays are the only shared state, and every name lookup reads them.
 */
using System;
using static JalreRio.Bravilix.Defines.cGearDataEnumsOld;
using cNumbers = SupportLibrary.Numbers.cNumbers;


namespace JalreRio.Bravilix.DSSDefines
{
	/// <summary>
	/// Static container for device-type codes, variable-ID tables and conversion helpers; it holds
	/// no instance state.
	/// </summary>
	public static class cDSSDefines
	{
		/// <summary>
		/// Byte codes for the four supported device types. _102 is 0xff, so casting it to int gives
		/// 255, not -1, and it must be passed as 0xff wherever a byte code is expected.
		/// </summary>
		public enum eDssDaliDeviceType : byte
		{
			_102 = 0xff,
			_201 = 0x00,
			_202 = 0x01,
			_209 = 0x08
		} 

		/// <summary>
		/// Same member order, and therefore the same numeric values, as cStackVariables.e102ID; the
		/// methods in this file switch and compare on the nested enums.
		/// </summary>
		public enum eDssStackVariable_102 : UInt16
		{
			VersionNumber,
			DeviceType,
			PhysicalMinimumLevel,
			MostRecentArcPowerLevel,
			PowerOnLevel,
			SystemFailureLevel,
			MinimumLevel,
			MaximumLevel,
			FadeRate,
			FadeTime,
			ShortAddress,
			RandomAddressL,
			RandomAddressM,
			RandomAddressH,
			Group0_7,
			Group8_15,
			Scene0,
			Scene1,
			Scene2,
			Scene3,
			Scene4,
			Scene5,
			Scene6,
			Scene7,
			Scene8,
			Scene9,
			Scene10,
			Scene11,
			Scene12,
			Scene13,
			Scene14,
			Scene15,
			MemoryBankX,
			ArcPowerLevel,
			SearchAddressL,
			SearchAddressM,
			SearchAddressH,
			DTR,
			DTR1,
			DTR2,
			BallastError,
			LampFailure,
			LimitError,
			FadeInProgress,
			PowerFailure,
			DAPCSequenceActive,
			InitializationActive,
			PhysicalSelected,
			SlaveEnabled,
			SlavePowerConnected,
			HalfbitTimings,
			MinAnswerDelay,
			MaxAnswerDelay
		}

		/// <summary>
		/// Mirrors cStackVariables.e201ID member for member, so both give 0 and 1.
		/// </summary>
		public enum eDssStackVariable_201 : UInt16
		{
			ExtendedVersionNumber,
			DeviceTypeEnabled
		}

		/// <summary>
		/// Mirrors cStackVariables.e202ID, including the explicit 48 and 49, so values line up with
		/// Names202 by index.
		/// </summary>
		public enum eDssStackVariable_202 : UInt16
		{
			ExtendedVersionNumber,

			IntergalEmergencyControlGear,
			MaintainedControlGear,
			SwitchedMaintainedControlGear,
			AutoTestCapabilty,
			AdjustableEmergencyLevel,
			HardwiredInhibitSupported,
			PhysicalSelectionSupported,
			RelightInRestMode,

			EmergencyMinLevel,
			EmergencyMaxLevel,
			RatedDuration,
			EmergencyLevel,
			ProlongTime,
			FunctionTestDelayTime,
			DurationTestDelayTime,
			FunctionTestInterval,
			DurationTestInterval,
			TestExecutionTimeout,
			LampEmergencyTime,
			LampTotalOperationTime,
			TestDelayTime,

			BatteryCharge,
			DurationTestResult,

			CircuitFailure,
			BatteryDurationFailure,
			BatteryFailure,
			EmergencyLampFailure,
			FunctionTestDelayExceeded,
			DurationTestDelayExceeded,
			FunctionTestFailed,
			DurationTestFailed,

			RestModeActive,
			NormalModeActive,
			EmergencyModeActive,
			ExtendedEmergencyModeActive,
			FunctionTestInProgress,
			DurationTestInProgress,
			HardwiredInhibitActive,
			HardwiredSwitchOn,
			InhibitModeActive,
			FunctionTestDoneAndResultValid,
			DurationTestDoneAndResultValid,
			BatteryFullyCharged,
			FunctionTestRequestPending,
			DurationTestRequestPending,
			IdentificationActive,
			PhysicalSelected,

			LampResetRequested = 48,

			BatteryFullChargeTime = 49,
			BatteryFullDischargeTime,
			FunctionTestDuration,

			DeviceTypeEnabled,

			StartFunctionTest,
			StartDurationTest
		}

		/// <summary>
		/// Mirrors cStackVariables.e209ID member for member, so both give 0 and 1.
		/// </summary>
		public enum eDssStackVariable_209 : UInt16
		{
			ExtendedVersionNumber,
			DeviceTypeEnabled
		}


		/// <summary>
		/// Subtracted from half-bit timing values in ConvertToGearDataValue after they are clipped
		/// to the range 290..545 (offset to offset plus 255), so the difference fits in a byte.
		/// </summary>
		public const UInt16 GEAR_BIT_TIMING_OFFSET = 290;

		/// <summary>
		/// Exact, case-sensitive match that returns the enum code as int: "202" gives 1, "209"
		/// gives 8, "102" gives 255. Any other text, including null or " 202" with a space, gives
		/// -1, which GetDALIDeviceTypeString turns back into "unknown".
		/// </summary>
		public static int GetDALIDeviceTypeFromName(string dali_device_type_name)
		{
			if (dali_device_type_name == "201")
				return (int) eDssDaliDeviceType._201;

			if (dali_device_type_name == "202")
				return (int) eDssDaliDeviceType._202;

			if (dali_device_type_name == "209")
				return (int) eDssDaliDeviceType._209;

			if (dali_device_type_name == "102")
				return (int) eDssDaliDeviceType._102;

			return -1;
		}

		/// <summary>
		/// Inverse of GetDALIDeviceTypeFromName. For example, 255 gives "102" and 0 gives "201",
		/// while -1 or any unlisted code gives "unknown".
		/// </summary>
		public static string GetDALIDeviceTypeString(int dali_device_type)
		{
			if (dali_device_type == (int)eDssDaliDeviceType._102)
				return "102";

			if (dali_device_type == (int)eDssDaliDeviceType._201)
				return "201";

			if (dali_device_type == (int)eDssDaliDeviceType._202)
				return "202";

			if (dali_device_type == (int)eDssDaliDeviceType._209)
				return "209";
			
			return "unknown";
		}

		/// <summary>
		/// Per-device-type variable tables, each made of an eXXXID enum, a NamesXXX array and a
		/// _XXX_NumIDs constant. These three must keep the same order and length, because IDs serve
		/// directly as array indices and as exclusive range limits.
		/// </summary>
		public static class cStackVariables
		{
			/// <summary>
			/// IDs 0..52 for the 102 type. Declaration order defines each value, so inserting a
			/// member here shifts every later ID and breaks the index link to Names102 and the 53
			/// count.
			/// </summary>
			public enum e102ID : UInt16 
			{
				VersionNumber,
				DeviceType,
				PhysicalMinimumLevel,
				MostRecentArcPowerLevel,
				PowerOnLevel,
				SystemFailureLevel,
				MinimumLevel,
				MaximumLevel,
				FadeRate,
				FadeTime,
				ShortAddress,
				RandomAddressL,
				RandomAddressM,
				RandomAddressH,
				Group0_7,
				Group8_15,
				Scene0,
				Scene1,
				Scene2,
				Scene3,
				Scene4,
				Scene5,
				Scene6,
				Scene7,
				Scene8,
				Scene9,
				Scene10,
				Scene11,
				Scene12,
				Scene13,
				Scene14,
				Scene15,
				/// <summary>
				/// ID 32. GetVariableParameterSize gives it a two-byte parameter, but
				/// IsValidVariableID rejects it, so ConvertToGearDataValue returns null for it.
				/// </summary>
				MemoryBankX,
				ArcPowerLevel,
				SearchAddressL,
				SearchAddressM,
				SearchAddressH,
				DTR,
				DTR1,
				DTR2,
				BallastError,
				LampFailure,
				LimitError,
				/// <summary>
				/// ID 43, which IsValidVariableID rejects, so ConvertToGearDataValue returns null
				/// for it.
				/// </summary>
				FadeInProgress,
				PowerFailure,
				DAPCSequenceActive,
				InitializationActive,
				PhysicalSelected,
				SlaveEnabled,
				SlavePowerConnected,
				/// <summary>
				/// ID 50 is reported as two wide by GetVariableSize and takes one parameter byte.
				/// That parameter selects timing bank 0..21 in ConvertToGearDataValue.
				/// </summary>
				HalfbitTimings,
				/// <summary>
				/// IDs 51 and 52 are reported as two wide and are built from the UInt16 view in
				/// ConvertToGearDataValue.
				/// </summary>
				MinAnswerDelay,
				MaxAnswerDelay
			}

			/// <summary>
			/// Two IDs matching Names201 and _201_NumIDs; GetVariableSize reports both as one wide.
			/// </summary>
			public enum e201ID : UInt16
			{
				ExtendedVersionNumber,
				DeviceTypeEnabled
			}

			/// <summary>
			/// Backed by byte, unlike the other ID enums; all values stay below 55, so the byte
			/// range is no limit here. Order must match Names202 entry for entry.
			/// </summary>
			public enum e202ID : byte
			{
				ExtendedVersionNumber,

				IntergalEmergencyControlGear,
				MaintainedControlGear,
				SwitchedMaintainedControlGear,
				AutoTestCapabilty,
				AdjustableEmergencyLevel,
				HardwiredInhibitSupported,
				PhysicalSelectionSupported,
				RelightInRestMode,

				EmergencyMinLevel,
				EmergencyMaxLevel,
				RatedDuration,
				EmergencyLevel,
				ProlongTime,
				FunctionTestDelayTime,
				DurationTestDelayTime,
				FunctionTestInterval,
				DurationTestInterval,
				TestExecutionTimeout,
				LampEmergencyTime,
				LampTotalOperationTime,
				TestDelayTime,

				BatteryCharge,
				DurationTestResult,

				CircuitFailure,
				BatteryDurationFailure,
				BatteryFailure,
				EmergencyLampFailure,
				FunctionTestDelayExceeded,
				DurationTestDelayExceeded,
				FunctionTestFailed,
				DurationTestFailed,

				RestModeActive,
				NormalModeActive,
				EmergencyModeActive,
				ExtendedEmergencyModeActive,
				FunctionTestInProgress,
				DurationTestInProgress,
				HardwiredInhibitActive,
				HardwiredSwitchOn,
				InhibitModeActive,
				FunctionTestDoneAndResultValid,
				DurationTestDoneAndResultValid,
				BatteryFullyCharged,
				FunctionTestRequestPending,
				DurationTestRequestPending,
				IdentificationActive,
				PhysicalSelected,

				/// <summary>
				/// The explicit 48 equals the implicit value following PhysicalSelected (47), so it
				/// only pins the number. Changing it would open a gap, break the index match with
				/// Names202 and throw off the count of 55.
				/// </summary>
				LampResetRequested = 48,

				/// <summary>
				/// Pins 49. The next members follow as 50, 51, 52, then StartFunctionTest 53 and
				/// StartDurationTest 54, which gives the 55 IDs counted by _202_NumIDs.
				/// </summary>
				BatteryFullChargeTime = 49,
				BatteryFullDischargeTime,
				FunctionTestDuration,

				DeviceTypeEnabled,

				StartFunctionTest,
				StartDurationTest
			}

			/// <summary>
			/// Two IDs matching Names209 and _209_NumIDs; GetVariableSize reports both as one wide.
			/// </summary>
			public enum e209ID : UInt16
			{
				ExtendedVersionNumber,
				DeviceTypeEnabled
			}


			/// <summary>
			/// Display names indexed by e102ID value; the 53 entries must match _102_NumIDs. They
			/// use spaced wording ("Halfbit timings" at index 50), so GetVariableIDFromName must be
			/// given this text, not the enum member name.
			/// </summary>
			public static string[] Names102 =
			{
				"Version number",
				"Device type",
				"Physical minimum level",
				"Most recent arc power level",
				"Power on level",
				"System failure level",
				"Minimum level",
				"Maximum level",
				"Fade rate",
				"Fade time",
				"Short address",
				"Random address L",
				"Random address M",
				"Random address H",
				"Group 0-7",
				"Group 8-15",
				"Scene 0",
				"Scene 1",
				"Scene 2",
				"Scene 3",
				"Scene 4",
				"Scene 5",
				"Scene 6",
				"Scene 7",
				"Scene 8",
				"Scene 9",
				"Scene 10",
				"Scene 11",
				"Scene 12",
				"Scene 13",
				"Scene 14",
				"Scene 15",
				"Memory bank X",
				"Arc power level",
				"Search address L",
				"Search address M",
				"Search address H",
				"DTR",
				"DTR1",
				"DTR2",
				"Ballast error",
				"Lamp failure",
				"Limit error",
				"Fade in progress",
				"Power failure",
				"DAPC sequence active",
				"Initialization active",
				"Physical selected",
				"Slave enabled",
				"Slave power connected",
				"Halfbit timings",
				"Minimum answer delay",
				"Maximum answer delay"
			};

			/// <summary>
			/// Entries 0 and 1 mirror e201ID; GetVariableIDFromName compares against them verbatim.
			/// </summary>
			public static string[] Names201 =
			{
				"Extended version number",
				"DeviceTypeEnabled"
			};

			/// <summary>
			/// 55 entries indexed by e202ID value; the blank lines group them like the enum but add
			/// no entries. GetVariableIDFromName compares against these exact strings, and
			/// GetVariableString returns them.
			/// </summary>
			public static string[] Names202 =
			{
				"Extended version number",
				"IntergalEmergencyControlGear",
				"MaintainedControlGear",
				"SwitchedMaintainedControlGear",
				"AutoTestCapabilty",
				"AdjustableEmergencyLevel",
				"HardwiredInhibitSupported",
				"PhysicalSelectionSupported",
				"RelightInRestMode",

				"EmergencyMinLevel",
				"EmergencyMaxLevel",
				"RatedDuration",
				"EmergencyLevel",
				"ProlongTime",
				"FunctionTestDelayTime",
				"DurationTestDelayTime",
				"FunctionTestInterval",
				"DurationTestInterval",
				"TestExecutionTimeout",
				"LampEmergencyTime",
				"LampTotalOperationTime",
				"TestDelayTime",

				"BatteryCharge",
				"DurationTestResult",

				"CircuitFailure",
				"BatteryDurationFailure",
				"BatteryFailure",
				"EmergenyLampFailure",
				"FunctionTestDelayExceeded",
				"DurationTestDelayExceeded",
				"FunctionTestFailed",
				"DurationTestFailed",

				"RestModeActive",
				"NormalModeActive",
				"EmergencyModeActive",
				"ExtendedEmergencyModeActive",
				"FunctionTestInProgress",
				"DurationTestInProgress",
				"HardwiredInhibitActive",
				"HardwiredSwitchOn",
				"InhibitModeActive",
				"FunctionTestDoneAndResultValid",
				"DurationTestDoneAndResultValid",
				"BatteryFullyCharged",
				"FunctionTestRequestPending",
				"DurationTestRequestPending",
				"IdentificationActive",
				"PhysicalSelected",

				"LampResetRequested",

				"BatteryFullChargeTime",
				"BatteryFullDischargeTime",
				"FunctionTestDuration",

				"DeviceTypeEnabled",

				"StartFunctionTest",
				"StartDurationTest"
			};

			/// <summary>
			/// Entries 0 and 1 mirror e209ID; GetVariableIDFromName compares against them verbatim.
			/// </summary>
			public static string[] Names209 =
			{
				"Extended version number",
				"DeviceTypeEnabled"
			};

			/// <summary>
			/// Counts used as exclusive ID upper bounds and as loop limits over the name arrays.
			/// Each must equal both its enum's member count and its array's length, or lookups skip
			/// entries or index past an array's end.
			/// </summary>
			public const int _102_NumIDs = 53;
			public const int _201_NumIDs = 2;
			public const int _202_NumIDs = 55;
			public const int _209_NumIDs = 2;

			/// <summary>
			/// Returns the width of a variable's value, 1 or 2, for a known type and an in-range
			/// ID, and 0 otherwise. It checks only the range and not IsValidVariableID, so 102
			/// MemoryBankX (32) still reports 1. The IDs reported as 2 are exactly those that
			/// ConvertToGearDataValue builds from the UInt16 view.
			/// </summary>
			public static int GetVariableSize(int dali_device_type, int variable_id)
			{
				// All 201 and 209 variables are one wide: ID 0 or 1 returns 1, while ID 2 or -1
				// falls through to the final return 0.
				if (
					((dali_device_type == (int)eDssDaliDeviceType._201) && (variable_id >= 0) && (variable_id < _201_NumIDs)) ||
					((dali_device_type == (int)eDssDaliDeviceType._209) && (variable_id >= 0) && (variable_id < _209_NumIDs))
				)
					return 1;

				// Six 202 IDs are two wide: 14 and 15 (test delay times), 21 (test delay time),
				// and 49, 50, 51 (battery times and function test duration). Every other in-range
				// ID is one wide.
				if ((dali_device_type == (int)eDssDaliDeviceType._202) && (variable_id >= 0) && (variable_id < _202_NumIDs))
				{
					if (variable_id == (int)e202ID.FunctionTestDelayTime)
						return 2;
					if (variable_id == (int)e202ID.DurationTestDelayTime)
						return 2;
					if (variable_id == (int)e202ID.TestDelayTime)
						return 2;
					if (variable_id == (int)e202ID.BatteryFullChargeTime)
						return 2;
					if (variable_id == (int)e202ID.BatteryFullDischargeTime)
						return 2;
					if (variable_id == (int)e202ID.FunctionTestDuration)
						return 2;
					return 1;
				}

				// Only the half-bit timings (50) and the two answer delays (51, 52) are two wide
				// for the 102 type.
				if ((dali_device_type == (int)eDssDaliDeviceType._102) && (variable_id >= 0) && (variable_id < _102_NumIDs))
				{
					if (variable_id == (int)e102ID.HalfbitTimings)
						return 2;

					if (variable_id == (int)e102ID.MinAnswerDelay)
						return 2;

					if (variable_id == (int)e102ID.MaxAnswerDelay)
						return 2;

					return 1;
				}

				// Reached for an unknown device type or for an ID outside the type's range.
				return 0;
			}

			/// <summary>
			/// Only two 102 variables take parameters: MemoryBankX takes two and HalfbitTimings
			/// takes one. Every other case returns 0, including unknown types. The ID is not
			/// range-checked, so an out-of-range ID also gives 0.
			/// </summary>
			public static int GetVariableParameterSize(int dali_device_type, int variable_id)
			{
				if ((dali_device_type == (int)eDssDaliDeviceType._201) ||
				    (dali_device_type == (int)eDssDaliDeviceType._202) ||
				    (dali_device_type == (int)eDssDaliDeviceType._209))
					return 0;

				if (dali_device_type == (int)eDssDaliDeviceType._102)
				{
					if (variable_id == (int)e102ID.MemoryBankX)
						return 2;

					if (variable_id == (int) e102ID.HalfbitTimings)
						return 1;
				}

				return 0;
			}

			/// <summary>
			/// Gate used by ConvertToGearDataValue. It accepts a known device type with an ID
			/// inside that type's range, minus three excluded IDs: 102 MemoryBankX (32), 102
			/// FadeInProgress (43) and 202 LampResetRequested (48). Unknown device types give
			/// false.
			/// </summary>
			public static bool IsValidVariableID(int dali_device_type, int variable_id)
			{
				if ((dali_device_type == (int)eDssDaliDeviceType._102))
				{
					if ((variable_id == (int) e102ID.MemoryBankX) ||
					    (variable_id == (int) e102ID.FadeInProgress))
						return false;

					return (variable_id >= 0) && (variable_id < _102_NumIDs);
				}

				if (dali_device_type == (int)eDssDaliDeviceType._201)
					return (variable_id >= 0) && (variable_id < _201_NumIDs);

				if (dali_device_type == (int) eDssDaliDeviceType._202)
				{
					if ((variable_id == (int) e202ID.LampResetRequested))
						return false;
				
					return (variable_id >= 0) && (variable_id < _202_NumIDs);
				}

				if (dali_device_type == (int)eDssDaliDeviceType._209)
					return (variable_id >= 0) && (variable_id < _209_NumIDs);

				return false;
			}


			/// <summary>
			/// Linear, case-sensitive search of the type's name array, returning the first matching
			/// index; that index is the variable ID because the arrays are ordered by ID. The type
			/// checks are separate ifs, but the codes differ, so at most one loop runs. Example:
			/// type 1 with "BatteryCharge" returns 22.
			/// </summary>
			public static int GetVariableIDFromName(int dali_device_type, string variable_name)
			{
				if (dali_device_type == (int)eDssDaliDeviceType._201)
				{
					for (int i = 0; i < _201_NumIDs; i++)
						if (Names201[i] == variable_name)
							return i;
				}

				if (dali_device_type == (int)eDssDaliDeviceType._202)
				{
					for (int i = 0; i < _202_NumIDs; i++)
						if (Names202[i] == variable_name)
							return i;
				}

				if (dali_device_type == (int)eDssDaliDeviceType._209)
				{
					for (int i = 0; i < _209_NumIDs; i++)
						if (Names209[i] == variable_name)
							return i;
				}

				if (dali_device_type == (int)eDssDaliDeviceType._102)
				{
					for (int i = 0; i < _102_NumIDs; i++)
						if (Names102[i] == variable_name)
							return i;
				}


				// Reached for an unknown device type, a null name or text that matches no entry in
				// that type's array.
				return -1;
			}

			/// <summary>
			/// Inverse of GetVariableIDFromName: returns the array entry at variable_id when it is
			/// inside that type's range. Example: type 255 with ID 50 gives "Halfbit timings",
			/// while ID 53 for that type, or any unknown type, gives "unknown".
			/// </summary>
			public static string GetVariableString(int dali_device_type, int variable_id)
			{
				if (dali_device_type == (int)eDssDaliDeviceType._201)
				{
					if ((variable_id >= 0) && (variable_id < _201_NumIDs))
						return Names201[variable_id];
				}

				if (dali_device_type == (int)eDssDaliDeviceType._202)
				{
					if ((variable_id >= 0) && (variable_id < _202_NumIDs))
						return Names202[variable_id];
				}

				if (dali_device_type == (int)eDssDaliDeviceType._209)
				{
					if ((variable_id >= 0) && (variable_id < _209_NumIDs))
						return Names209[variable_id];
				}

				if (dali_device_type == (int)eDssDaliDeviceType._102)
				{
					if ((variable_id >= 0) && (variable_id < _102_NumIDs))
						return Names102[variable_id];
				}

				return "unknown";
			}
		}


		/// <summary>
		/// dali_device_type is the byte code, so the 102 type arrives as 0xff. value is read as a
		/// boxed byte, UInt16, UInt32 or Boolean, and parameters is read only for HalfbitTimings,
		/// where it must be a boxed byte. Returns null for invalid or unmapped IDs and for a
		/// half-bit timing bank that is missing or outside 0..21.
		/// </summary>
		public static Defines.aGearDataValue ConvertToGearDataValue(
			byte dali_device_type, UInt16 variable_id, object value, object parameters)
		{
			// Three views of one input that default to 0, 0 and false. A null value, or a boxed
			// type other than the four handled (an int, for example, because GetType must match
			// exactly), leaves all three at these defaults.
			byte v_Byte = 0x00;
			UInt16 v_UInt16 = 0x00;
			Boolean v_Boolean = false;


            // First, we'll unpack stack variable values into common value types to 
            // help avoid excessive EF coding.

            if (value != null)
            {
                // A byte widens unchanged into the UInt16 view, and the Boolean view is true for
                // any nonzero byte.
                if (value.GetType() == typeof(byte))
                {
                    v_Byte = (byte)value;
                    v_UInt16 = v_Byte;
                    v_Boolean = v_Byte != 0x00;
                }
                else if (value.GetType() == typeof(UInt16))
                {
                    // The byte view keeps only the low 8 bits: 0x0123 gives byte 0x23, UInt16
                    // 0x0123 and true.
                    v_UInt16 = (UInt16)value;
                    v_Byte = (byte)(v_UInt16 & 0xff);
                    v_Boolean = v_UInt16 != 0;
                }
                else if (value.GetType() == typeof(UInt32))
                {
                    // Both narrow views truncate: 0x00012345 gives byte 0x45, UInt16 0x2345 and
                    // true. A value of 0x00010000 yields 0 for both narrow views but true for the
                    // Boolean view.
                    uint v_UInt32 = (uint) value;
                    v_Byte = (byte) ((v_UInt32) & 0xff);
                    v_UInt16 = (ushort) ((v_UInt32) & 0xffff);
                    v_Boolean = v_UInt32 != 0;
				}
                else if (value.GetType() == typeof(Boolean))
                {
                    // false leaves the byte and UInt16 views at 0; true sets both to 1.
                    v_Boolean = (Boolean)value;

                    if (v_Boolean == true)
                    {
                        v_Byte = 1;
                        v_UInt16 = 1;
                    }
                }
            }

			// Rejects unknown device types and the three excluded IDs before any switch, so each
			// enum cast below only sees an in-range ID.
			if (cStackVariables.IsValidVariableID(dali_device_type, variable_id) == false)
				return null;

            // Each device-type block switches on the ID and returns a new object; a break out of
            // any block ends at the final return null.
            switch (dali_device_type)
            {
/********************************************************************************/
/********************************************************************************/
				case (byte)eDssDaliDeviceType._102:
                {
					// The cast stays within e102ID because IsValidVariableID has already limited
					// the ID to 0..52.
					cStackVariables.e102ID var_102 = 
						(cStackVariables.e102ID)variable_id;

					switch (var_102)
					{
/********************************************************************************
	A. Common Features
********************************************************************************/
						case cStackVariables.e102ID.VersionNumber:
							// Byte-valued 102 variables take v_Byte, so a UInt16 or UInt32 input
							// is cut to its low 8 bits here; for example, 0x0180 becomes 0x80.
							return new c101_102__CONTROL_GEAR.cROM.VERSION_NUMBER(v_Byte);
							

						case cStackVariables.e102ID.DeviceType:
							return new c101_102__CONTROL_GEAR.cROM.DEVICE_TYPE(v_Byte);


						case cStackVariables.e102ID.PhysicalMinimumLevel:
							return new c101_102__CONTROL_GEAR.cROM.PHYSICAL_MINIMUM_LEVEL(v_Byte);

						case cStackVariables.e102ID.MostRecentArcPowerLevel:
							return new c101_102__CONTROL_GEAR.cLevel.MOST_RECENT_ARC_POWER_LEVEL(v_Byte);


						case cStackVariables.e102ID.PowerOnLevel:
                            return new c101_102__CONTROL_GEAR.cNVM.POWER_ON_LEVEL(v_Byte);

						case cStackVariables.e102ID.SystemFailureLevel:
							return new c101_102__CONTROL_GEAR.cNVM.SYSTEM_FAILURE_LEVEL(v_Byte);

						case cStackVariables.e102ID.MinimumLevel:
							return new c101_102__CONTROL_GEAR.cNVM.MINIMUM_LEVEL(v_Byte);

						case cStackVariables.e102ID.MaximumLevel:
							return new c101_102__CONTROL_GEAR.cNVM.MAXIMUM_LEVEL(v_Byte);

						case cStackVariables.e102ID.FadeRate:
							return new c101_102__CONTROL_GEAR.cNVM.FADE_RATE(v_Byte);

						case cStackVariables.e102ID.FadeTime:
							return new c101_102__CONTROL_GEAR.cNVM.FADE_TIME(v_Byte);

						case cStackVariables.e102ID.ShortAddress:
							return new c101_102__CONTROL_GEAR.cNVM.SHORT_ADDRESS(v_Byte);


						case cStackVariables.e102ID.RandomAddressL:
							return new c101_102__CONTROL_GEAR.cNVM.RANDOM_ADDRESS_L(v_Byte);

						case cStackVariables.e102ID.RandomAddressM:
							return new c101_102__CONTROL_GEAR.cNVM.RANDOM_ADDRESS_M(v_Byte);

						case cStackVariables.e102ID.RandomAddressH:
							return new c101_102__CONTROL_GEAR.cNVM.RANDOM_ADDRESS_H(v_Byte);

						case cStackVariables.e102ID.Group0_7:
							return new c101_102__CONTROL_GEAR.cNVM.GROUP_0_7(v_Byte);
							
						case cStackVariables.e102ID.Group8_15:
							return new c101_102__CONTROL_GEAR.cNVM.GROUP_8_15(v_Byte);


						case cStackVariables.e102ID.Scene0:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_0(v_Byte);

						case cStackVariables.e102ID.Scene1:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_1(v_Byte);

						case cStackVariables.e102ID.Scene2:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_2(v_Byte);

						case cStackVariables.e102ID.Scene3:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_3(v_Byte);

						case cStackVariables.e102ID.Scene4:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_4(v_Byte);

						case cStackVariables.e102ID.Scene5:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_5(v_Byte);

						case cStackVariables.e102ID.Scene6:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_6(v_Byte);

						case cStackVariables.e102ID.Scene7:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_7(v_Byte);

						case cStackVariables.e102ID.Scene8:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_8(v_Byte);

						case cStackVariables.e102ID.Scene9:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_9(v_Byte);

						case cStackVariables.e102ID.Scene10:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_10(v_Byte);

						case cStackVariables.e102ID.Scene11:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_11(v_Byte);

						case cStackVariables.e102ID.Scene12:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_12(v_Byte);

						case cStackVariables.e102ID.Scene13:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_13(v_Byte);

						case cStackVariables.e102ID.Scene14:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_14(v_Byte);

						case cStackVariables.e102ID.Scene15:
							return new c101_102__CONTROL_GEAR.cNVM.SCENE_LEVEL_15(v_Byte);


						case cStackVariables.e102ID.MemoryBankX:
							// Breaks to the final null; IsValidVariableID has already rejected
							// this ID.
							break;

						case cStackVariables.e102ID.ArcPowerLevel:
							return new c101_102__CONTROL_GEAR.cLevel.ARC_POWER_LEVEL(v_Byte);


						case cStackVariables.e102ID.SearchAddressL:
							return new c101_102__CONTROL_GEAR.cRAM.SEARCH_ADDRESS_L(v_Byte);

						case cStackVariables.e102ID.SearchAddressM:
							return new c101_102__CONTROL_GEAR.cRAM.SEARCH_ADDRESS_M(v_Byte);

						case cStackVariables.e102ID.SearchAddressH:
							return new c101_102__CONTROL_GEAR.cRAM.SEARCH_ADDRESS_H(v_Byte);

						case cStackVariables.e102ID.DTR:
							return new c101_102__CONTROL_GEAR.cRAM.DTR(v_Byte);

						case cStackVariables.e102ID.DTR1:
							return new c101_102__CONTROL_GEAR.cRAM.DTR1(v_Byte);

						case cStackVariables.e102ID.DTR2:
							return new c101_102__CONTROL_GEAR.cRAM.DTR2(v_Byte);

						
						case cStackVariables.e102ID.BallastError:
							// Status flags take the Boolean view, so any nonzero numeric input,
							// such as byte 2, builds a set flag.
							return new c101_102__CONTROL_GEAR.cStatus.GEAR_ERROR(v_Boolean);

						case cStackVariables.e102ID.LampFailure:
							return new c101_102__CONTROL_GEAR.cStatus.LAMP_FAILURE(v_Boolean);

						case cStackVariables.e102ID.LimitError:
							return new c101_102__CONTROL_GEAR.cStatus.LIMIT_ERROR(v_Boolean);

						case cStackVariables.e102ID.FadeInProgress:
							return new c101_102__CONTROL_GEAR.cStatus.FADE_IN_PROGRESS(v_Boolean);

						case cStackVariables.e102ID.PowerFailure:
							return new c101_102__CONTROL_GEAR.cStatus.POWER_FAILURE(v_Boolean);

						case cStackVariables.e102ID.DAPCSequenceActive:
							return new c101_102__CONTROL_GEAR.cStatus.DAPC_SEQUENCE_ACTIVE(v_Boolean);

						case cStackVariables.e102ID.InitializationActive:
							return new c101_102__CONTROL_GEAR.cStatus.INITIALIZATION_ACTIVE(v_Boolean);

						case cStackVariables.e102ID.PhysicalSelected:
							return new c101_102__CONTROL_GEAR.cStatus.PHYSICAL_SELECTED(v_Boolean);

/********************************************************************************
	B. Switched Control Gear
********************************************************************************/
						case cStackVariables.e102ID.SlaveEnabled:
							// These two flags also take the Boolean view but build objects from
							// c101_102__GENERAL.cInternal101 rather than from
							// c101_102__CONTROL_GEAR.
							return new c101_102__GENERAL.cInternal101.DALI_BUS_CONNECTED(v_Boolean);

						case cStackVariables.e102ID.SlavePowerConnected:
							return new c101_102__GENERAL.cInternal101.GEAR_MAINS_CONNECTED(v_Boolean);


/********************************************************************************
	D. Production and Extended Features
********************************************************************************/
						case cStackVariables.e102ID.HalfbitTimings:
						{
							// -1 means no bank. It stays -1 when parameters is null or is not a
							// boxed byte (a boxed int, for instance), and the bank switch below
							// has no case for it.
							int bank_number = -1;

							if ((parameters != null) && parameters.GetType() == typeof(byte))
								bank_number = (byte) parameters;

							// Clip receives an upper bound of 545 (290 + 255) and a lower bound of
							// 290 so that the subtraction below cannot wrap. The remainder then
							// fits the byte casts that follow.
							cNumbers.Clip(ref v_UInt16, 
								(UInt16)(GEAR_BIT_TIMING_OFFSET + 255),
								GEAR_BIT_TIMING_OFFSET);

							// Removes the offset: 290 becomes 0, 300 becomes 10 and 545 becomes
							// 255.
							v_UInt16 -= GEAR_BIT_TIMING_OFFSET;

							// Banks 0..21 each select one of 22 timing objects. Any other bank,
							// including -1, leaves the switch and breaks out to the final null.
							switch (bank_number)
							{
								case 0:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_0(
										(byte) v_UInt16);
								case 1:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_1(
										(byte) v_UInt16);
								case 2:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_2(
										(byte) v_UInt16);
								case 3:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_3(
										(byte) v_UInt16);
								case 4:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_4(
										(byte) v_UInt16);
								case 5:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_5(
										(byte) v_UInt16);
								case 6:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_6(
										(byte) v_UInt16);
								case 7:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_7(
										(byte) v_UInt16);
								case 8:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_8(
										(byte) v_UInt16);
								case 9:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_9(
										(byte) v_UInt16);
								case 10:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_10(
										(byte) v_UInt16);
								case 11:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_11(
										(byte) v_UInt16);
								case 12:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_12(
										(byte) v_UInt16);
								case 13:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_13(
										(byte) v_UInt16);
								case 14:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_14(
										(byte) v_UInt16);
								case 15:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_15(
										(byte) v_UInt16);
								case 16:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_16(
										(byte) v_UInt16);
								case 17:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_17(
										(byte) v_UInt16);
								case 18:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_18(
										(byte) v_UInt16);
								case 19:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_19(
										(byte) v_UInt16);
								case 20:
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_20(
										(byte) v_UInt16);
								case 21:										
									return new c101_102__GENERAL.cInternal101.GEAR_BIT_TIMING_21(
										(byte) v_UInt16);
							}

							break;
						}


						case cStackVariables.e102ID.MinAnswerDelay:
							// The answer delays use the full UInt16 view, matching the width of 2
							// that GetVariableSize reports for IDs 51 and 52.
							return new c101_102__GENERAL.cInternal101.MIN_GEAR_ANSWER_DELAY(v_UInt16);

						case cStackVariables.e102ID.MaxAnswerDelay:
							return new c101_102__GENERAL.cInternal101.MAX_GEAR_ANSWER_DELAY(v_UInt16);

					}

					break;
				}


/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
				case (byte)eDssDaliDeviceType._201:
                {
	                // Only 0 or 1 can reach this cast, because IsValidVariableID limits 201 IDs to
	                // _201_NumIDs.
	                cStackVariables.e201ID var_201 = 
		                (cStackVariables.e201ID)variable_id;

					switch (var_201)
					{
						case cStackVariables.e201ID.ExtendedVersionNumber:
							return new cDeviceTypes__201.cROM.EXTENDED_VERSION_NUMBER(
								v_Byte);

						case cStackVariables.e201ID.DeviceTypeEnabled:
							// The enable flag is reduced to a modus of 1 or 0, and any nonzero
							// numeric value or true gives 1.
							if (v_Boolean)
								return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_201(1);
							return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_201(0);
					}

					break;
				}

/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
				case (byte)eDssDaliDeviceType._202:
                {
	                // The cast stays within e202ID (0..54, excluding 48) after validation.
	                cStackVariables.e202ID var_202 =
		                (cStackVariables.e202ID) variable_id;

					switch (var_202)
					{
						case cStackVariables.e202ID.ExtendedVersionNumber:
							return new cDeviceTypes__202.cROM.EXTENDED_VERSION_NUMBER(
								v_Byte);

						case cStackVariables.e202ID.IntergalEmergencyControlGear:
							// Capability flags take the Boolean view, so any nonzero input marks
							// the capability as present.
							return new cDeviceTypes__202.cROM.INTEGRAL_EMERGENCY_CG(
								v_Boolean);

						case cStackVariables.e202ID.MaintainedControlGear:
							return new cDeviceTypes__202.cROM.MAINTAINED_CG(
								v_Boolean);

						case cStackVariables.e202ID.SwitchedMaintainedControlGear:
							return new cDeviceTypes__202.cROM.SWITCHED_MAINTAINED_CG(
								v_Boolean);

						case cStackVariables.e202ID.AutoTestCapabilty:
							return new cDeviceTypes__202.cROM.AUTO_TEST_CAPABILITY(
								v_Boolean);

						case cStackVariables.e202ID.AdjustableEmergencyLevel:
							return new cDeviceTypes__202.cROM.ADJUSTABLED_EMERGENCY_LEVEL(
								v_Boolean);

						case cStackVariables.e202ID.HardwiredInhibitSupported:
							return new cDeviceTypes__202.cROM.HARDWIRED_INHIBIT_SUPPORTED(
								v_Boolean);

						case cStackVariables.e202ID.PhysicalSelectionSupported:
							return new cDeviceTypes__202.cROM.PHYSICAL_SELECTION_SUPPORTED(
								v_Boolean);

						case cStackVariables.e202ID.RelightInRestMode:
							return new cDeviceTypes__202.cROM.RELIGHT_IN_REST_MODE_SUPPORTED(
								v_Boolean);


						case cStackVariables.e202ID.EmergencyMinLevel:
							// Levels and the rated duration take the byte view, so a UInt16 input
							// keeps only its low byte.
							return new cDeviceTypes__202.cROM.EMERGENCY_MINIMUM_LEVEL(
								v_Byte);

						case cStackVariables.e202ID.EmergencyMaxLevel:
							return new cDeviceTypes__202.cROM.EMERGENCY_MAXIMUM_LEVEL(
								v_Byte);

						case cStackVariables.e202ID.RatedDuration:
							return new cDeviceTypes__202.cROM.RATED_DURATION(
								v_Byte);


						case cStackVariables.e202ID.EmergencyLevel:
							return new cDeviceTypes__202.cNVM.EMERGENCY_LEVEL(
								v_Byte);

						case cStackVariables.e202ID.ProlongTime:
							return new cDeviceTypes__202.cNVM.PROLONG_TIME(
								v_Byte);

						case cStackVariables.e202ID.FunctionTestDelayTime:
							// This and the other delay times use the UInt16 view, matching width 2
							// in GetVariableSize; a byte input widens without change.
							return new cDeviceTypes__202.cNVM.FUNCTION_TEST_DELAY_TIME
								(v_UInt16);

						case cStackVariables.e202ID.DurationTestDelayTime:
							return new cDeviceTypes__202.cNVM.DURATION_TEST_DELAY_TIME(
								v_UInt16);

						case cStackVariables.e202ID.FunctionTestInterval:
							return new cDeviceTypes__202.cNVM.FUNCTION_TEST_INTERVAL(
								v_Byte);

						case cStackVariables.e202ID.DurationTestInterval:
							return new cDeviceTypes__202.cNVM.DURATION_TEST_INTERVAL(
								v_Byte);

						case cStackVariables.e202ID.TestExecutionTimeout:
							return new cDeviceTypes__202.cNVM.TEST_EXECUTION_TIMEOUT(
								v_Byte);

						case cStackVariables.e202ID.LampEmergencyTime:
							return new cDeviceTypes__202.cNVM.LAMP_EMERGENCY_TIME(
								v_Byte);

						case cStackVariables.e202ID.LampTotalOperationTime:
							return new cDeviceTypes__202.cNVM.LAMP_TOTAL_OPERATION_TIME(
								v_Byte);



						case cStackVariables.e202ID.TestDelayTime:
							return new cDeviceTypes__202.cRAM.TEST_DELAY_TIME(v_UInt16);

						case cStackVariables.e202ID.BatteryCharge:
							// The battery charge and duration test result take the byte view,
							// matching width 1 in GetVariableSize.
							return new cDeviceTypes__202.cRAM.BATTERY_CHARGE(v_Byte);

						case cStackVariables.e202ID.DurationTestResult:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_RESULT(v_Byte);



						case cStackVariables.e202ID.CircuitFailure:
							// Failure and mode flags from here on take the Boolean view, so 0
							// clears them and any other value sets them.
							return new cDeviceTypes__202.cRAM.CIRCUIT_FAILURE(v_Boolean);

						case cStackVariables.e202ID.BatteryDurationFailure:
							return new cDeviceTypes__202.cRAM.BATTERY_DURATION_FAILURE(
								v_Boolean);

						case cStackVariables.e202ID.BatteryFailure:
							return new cDeviceTypes__202.cRAM.BATTERY_FAILURE(v_Boolean);

						case cStackVariables.e202ID.EmergencyLampFailure:
							return new cDeviceTypes__202.cRAM.EMERGENCY_LAMP_FAILURE(
								v_Boolean);

						case cStackVariables.e202ID.FunctionTestDelayExceeded:
							return new cDeviceTypes__202.cRAM.FUNCTION_TEST_DELAY_EXCEEDED
								(v_Boolean);

						case cStackVariables.e202ID.DurationTestDelayExceeded:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_DELAY_EXCEEDED
					(v_Boolean);

						case cStackVariables.e202ID.FunctionTestFailed:
							return new cDeviceTypes__202.cRAM.FUNCTION_TEST_FAILED(
								v_Boolean);

						case cStackVariables.e202ID.DurationTestFailed:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_FAILED(
								v_Boolean);


						case cStackVariables.e202ID.RestModeActive:
							return new cDeviceTypes__202.cRAM.REST_MODE_ACTIVE(v_Boolean);

						case cStackVariables.e202ID.NormalModeActive:
							return new cDeviceTypes__202.cRAM.NORMAL_MODE_ACTIVE(
								v_Boolean);

						case cStackVariables.e202ID.EmergencyModeActive:
							return new cDeviceTypes__202.cRAM.EMERGENCY_MODE_ACTIVE(
								v_Boolean);

						case cStackVariables.e202ID.ExtendedEmergencyModeActive:
							return new cDeviceTypes__202.cRAM.EXTENDED_EMERGENCY_MODE_ACTIVE
								(v_Boolean);

						case cStackVariables.e202ID.FunctionTestInProgress:
							return new cDeviceTypes__202.cRAM.FUNCTION_TEST_IN_PROGRESS(
								v_Boolean);

						case cStackVariables.e202ID.DurationTestInProgress:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_IN_PROGRESS(
								v_Boolean);

						case cStackVariables.e202ID.HardwiredInhibitActive:
							return new cDeviceTypes__202.cRAM.HARDWIRED_INHIBIT_ACTIVE(
								v_Boolean);

						case cStackVariables.e202ID.HardwiredSwitchOn:
							return new cDeviceTypes__202.cRAM.HARDWIRED_SWITCH_IS_ON(
								v_Boolean);

						case cStackVariables.e202ID.InhibitModeActive:
							return new cDeviceTypes__202.cRAM.INHIBIT_MODE_ACTIVE(
								v_Boolean);

						case cStackVariables.e202ID.FunctionTestDoneAndResultValid:
							return new cDeviceTypes__202.cRAM.FUNCTION_TEST_DONE_AND_RESULT_VALID
								(v_Boolean);

						case cStackVariables.e202ID.DurationTestDoneAndResultValid:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_DONE_AND_RESULT_VALID
								(v_Boolean);

						case cStackVariables.e202ID.BatteryFullyCharged:
							return new cDeviceTypes__202.cRAM.BATTERY_FULLY_CHARGED(
								v_Boolean);

						case cStackVariables.e202ID.FunctionTestRequestPending:
							return new cDeviceTypes__202.cRAM.FUNCTION_TEST_REQUEST_PENDING
								(v_Boolean);

						case cStackVariables.e202ID.DurationTestRequestPending:
							return new cDeviceTypes__202.cRAM.DURATION_TEST_REQUEST_PENDING
								(v_Boolean);

						case cStackVariables.e202ID.IdentificationActive:
							return new cDeviceTypes__202.cRAM.IDENTIFICATION_ACTIVE(
								v_Boolean);

						case cStackVariables.e202ID.PhysicalSelected:
							return new cDeviceTypes__202.cRAM.PHYSICAL_SELECTED(
								v_Boolean);

						case cStackVariables.e202ID.LampResetRequested:
							// Breaks to the final null; IsValidVariableID has already rejected
							// this ID.
							break;


						case cStackVariables.e202ID.BatteryFullChargeTime:
							// The battery times and function test duration use the UInt16 view,
							// matching width 2 in GetVariableSize for IDs 49 to 51.
							return new cDeviceTypes__202.cInternal.BATTERY_FULL_CHARGE_TIME
								(v_UInt16);

						case cStackVariables.e202ID.BatteryFullDischargeTime:
							return new cDeviceTypes__202.cInternal.BATTERY_FULL_DISCHARGE_TIME
								(v_UInt16);

						case cStackVariables.e202ID.FunctionTestDuration:
							return new cDeviceTypes__202.cInternal.FUNCTION_TEST_DURATION(
								v_UInt16);

						case cStackVariables.e202ID.DeviceTypeEnabled:
							// Reduced to a modus of 1 or 0 in the same way as the 201 enable flag.
							if (v_Boolean)
								return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_202(1);
							return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_202(0);


							// Production only:
						case cStackVariables.e202ID.StartFunctionTest:
							// Start requests take the Boolean view, so any nonzero input builds a
							// request to start.
							return new cDeviceTypes__202.cInternal.START_FUNCTION_TEST(
								v_Boolean);

						case cStackVariables.e202ID.StartDurationTest:
							return new cDeviceTypes__202.cInternal.START_DURATION_TEST(
								v_Boolean);

					}

					break;
				}


/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
/********************************************************************************/
				case (byte)eDssDaliDeviceType._209:
					// This block has no braces of its own, and only ID 0 or 1 reaches it after
					// validation.
					switch ((cStackVariables.e209ID)variable_id)
					{
						case cStackVariables.e209ID.ExtendedVersionNumber:
							return new cDeviceTypes__209.cROM.EXTENDED_VERSION_NUMBER(
								v_Byte);

						case cStackVariables.e209ID.DeviceTypeEnabled:
							// Reduced to a modus of 1 or 0 in the same way as the 201 and 202
							// enable flags.
							if (v_Boolean)
								return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_209(1);
							return new c101_102__GENERAL.cInternal101.DEVICE_TYPE_MODUS_209(0);
					}

					break;
			}
			
			// Reached after any break: MemoryBankX, LampResetRequested, an unmatched ID, or a
			// half-bit timing bank outside 0..21.
			return null;
		}
	}
}
