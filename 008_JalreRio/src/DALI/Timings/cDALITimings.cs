/*
 * Provides nominal DALI timing constants in microseconds based on one half-bit time (TE) of 416.67
 * us, together with tolerance factors. The stop-bit idle and the window checks scale a nominal
 * time by a factor. They all compare through CheckDurationEqualOrMore and
 * CheckDurationEqualOrLess, which return false when the nominal time or the factor is not
 * positive.
 */
namespace JalreRio.DALI.Timings
{
	public static class cDALITimings
	{
		/// <summary>
		/// 416.67 rounded to whole microseconds, for integer use.
		/// </summary>
		public const ushort DefaultRoundedOneTE = 417;

		public const double DefaultOneTE = 416.66666666666663;

		public const double DefaultMinBackwardTime = 2916.6666666666665; // The frame must start no less than 2.9167 ms and no more than 9.1667 ms later

		public const double DefaultMinIdleTime = 9166.666666666666;
		public const double DefaultMaxBackwardTime = 9166.666666666666;

		public const double DefaultBackwardFrameLength = 9166.666666666666;
		public const double DefaultFowardFrameLength = 15833.333333333332;

		/// <summary>
		/// Used as multipliers on a nominal time: 1.2 widens it and 0.8 shortens it.
		/// </summary>
		public const double DefaultPositiveVariation = 1.2;
		public const double DefaultNegativeVariation = 0.8;

		public const double DefaultSpecialPositiveVariation = 1.1;
		public const double DefaultSpecialNegativeVariation = 0.9;

		#region stop_bit_idle

		public static double GetStopBitIdle(uint frame, bool? positive_variation)
		{
			// Four TE, plus one more when bit 0 of frame is set. For example, frame 0x01 gives
			// 2083.33, which becomes 2500 with positive variation and 1666.67 with negative, while
			// frame 0x00 gives 1666.67, 2000 or 1333.33.
			double stop_bit_idle = 4.0 * DefaultOneTE + (((frame & /*b1*/0x01) != 0) ? DefaultOneTE : 0.0);

			if (positive_variation.HasValue)
			{
				if (positive_variation == true)
				{
					return (stop_bit_idle * DefaultPositiveVariation);
				}
				else
				{
					return (stop_bit_idle * DefaultNegativeVariation);
				}
			}

			return (stop_bit_idle);
		}

		public static double GetStopBitIdle(uint frame, double te, bool? positive_variation)
		{
			// Same rule as the overload above, but with a caller-supplied TE instead of
			// DefaultOneTE.
			double stop_bit_idle = 4.0 * te + (((frame & /*b1*/0x01) != 0) ? te : 0);

			if (positive_variation.HasValue)
			{
				if (positive_variation == true)
				{
					return (stop_bit_idle * DefaultPositiveVariation);
				}
				else
				{
					return (stop_bit_idle * DefaultNegativeVariation);
				}
			}

			return (stop_bit_idle);
		}

		#endregion // stop bit idle

		#region backward_time

		public static bool IsInBackwardTime(long duration)
		{
			// Negative durations are rejected before the cast to ulong, which would otherwise turn
			// them into huge values.
			if (duration < 0)
			{
				return (false);
			}

			// The window is 2916.67 × 0.8 = 2333.33 to 9166.67 × 1.2 = 11000, both inclusive. For
			// example, 2400 is inside and 12000 is outside.
			if (CheckDurationEqualOrMore((ulong)duration, cDALITimings.DefaultMinBackwardTime, cDALITimings.DefaultNegativeVariation))
			{
				if (CheckDurationEqualOrLess((ulong)duration, cDALITimings.DefaultMaxBackwardTime, cDALITimings.DefaultPositiveVariation))
				{
					return (true);
				}
			}

			return (false);
		}

		#endregion // backward_time

		#region min_idle_time

		public static bool IsMinIdleTime(long duration, bool positive)
		{
			if (duration < 0)
			{
				return (false);
			}

			// positive selects the stricter threshold: at least 9166.67 × 1.2 = 11000 when true,
			// and at least 9166.67 × 0.8 = 7333.33 when false.
			if (positive)
			{
				if (CheckDurationEqualOrMore((ulong)duration, cDALITimings.DefaultMinIdleTime, cDALITimings.DefaultPositiveVariation))
				{
					return (true);
				}
			}
			else
			{
				if (CheckDurationEqualOrMore((ulong)duration, cDALITimings.DefaultMinIdleTime, cDALITimings.DefaultNegativeVariation))
				{
					return (true);
				}
			}

			return (false);
		}

		public static bool IsMinIdlePlusBFDetectionTime(long duration, bool positive)
		{
			if (duration < 0)
			{
				return (false);
			}

			if (positive)
			{
				// The two branches use different nominal times: at least 51100.33 × 1.2 = 61320.4
				// when positive, and at least 18333.33 × 0.8 = 14666.67 otherwise.
				if (CheckDurationEqualOrMore((ulong)duration, 51100.33333333333, cDALITimings.DefaultPositiveVariation))
				{
					return (true);
				}
			}
			else
			{
				if (CheckDurationEqualOrMore((ulong)duration, 18333.333333333332, cDALITimings.DefaultNegativeVariation))
				{
					return (true);
				}
			}

			return (false);
		}

		#endregion // min_idle_time

		#region check_duration

		public static bool CheckDurationEqualOrLess(ulong duration, double compare_duration, double variation)
		{
			// A nominal time or factor that is zero or negative makes the check fail for every
			// duration instead of accepting everything.
			if ((compare_duration > 0) && (variation > 0))
			{
				double max_in_m_tick = compare_duration;

				max_in_m_tick = max_in_m_tick * variation;

				if (duration <= max_in_m_tick)
				{
					return (true);
				}
			}

			return (false);
		}

		public static bool CheckDurationEqualOrMore(ulong duration, double compare_duration, double variation)
		{
			if ((compare_duration > 0) && (variation > 0))
			{
				double min_in_m_tick = compare_duration;

				min_in_m_tick = min_in_m_tick * variation;

				if (duration >= min_in_m_tick)
				{
					return (true);
				}
			}

			return (false);
		}

		#endregion // check_duration
	}
}
