/*
 * Carries the optional idle times in microseconds around the session loops and the number of
 * transmits for a command. Every public constructor and CreateFrom end by calling LimitToProtocol,
 * so an instance built that way starts within the bounds set by cTransmitInformation2. Fields
 * assigned directly afterwards are not re-limited until LimitToProtocol is called again.
 * CreateFrom rebuilds an instance from the named data entries of a cTimeElement and sets only the
 * fields it finds.
 */
using JalreRio.TimeElement;
using SupportLibrary.Numbers;
using System.Linq;

namespace JalreRio.DALI.Constants2
{
	public class cTransmitInformation
	{
		/// <summary>
		/// Null means "not specified" for each field. The four idle times are in microseconds.
		/// </summary>
		public uint? m_min_idle_time_before_first_session_loop;
		public uint? m_min_idle_time_before_other_session_loops;
		public uint? m_min_idle_time_after_last_session_loop;
		public uint? m_min_idle_time_after_other_session_loops;
		public ushort? m_number_of_transmits;

		#region constructors

		/// <summary>
		/// Private, and used only by CreateFrom so that fields whose key is missing stay null.
		/// </summary>
		cTransmitInformation()
		{
		}

		public cTransmitInformation(ushort? number_of_transmits)
		{
			this.m_number_of_transmits = number_of_transmits;

			// Every constructor ends with this call so that no instance leaves construction
			// outside the protocol bounds.
			LimitToProtocol();
		}

		public cTransmitInformation(cTransmitInformation ti)
		{
			// A null source gives an all-null instance.
			if (ti == null)
			{
				this.m_min_idle_time_after_last_session_loop = null;
				this.m_min_idle_time_after_other_session_loops = null;
				this.m_min_idle_time_before_first_session_loop = null;
				this.m_min_idle_time_before_other_session_loops = null;
				this.m_number_of_transmits = null;
			}
			else
			{
				this.m_min_idle_time_before_first_session_loop = ti.m_min_idle_time_before_first_session_loop;
				this.m_min_idle_time_before_other_session_loops = ti.m_min_idle_time_before_other_session_loops;
				this.m_min_idle_time_after_last_session_loop = ti.m_min_idle_time_after_last_session_loop;
				this.m_min_idle_time_after_other_session_loops = ti.m_min_idle_time_after_other_session_loops;
				this.m_number_of_transmits = ti.m_number_of_transmits;
			}

			LimitToProtocol();
		}

		public cTransmitInformation(cTransmitInformation ti, ushort? force_number_of_transmits)
		{
			if (ti == null)
			{
				this.m_min_idle_time_after_last_session_loop = null;
				this.m_min_idle_time_after_other_session_loops = null;
				this.m_min_idle_time_before_first_session_loop = null;
				this.m_min_idle_time_before_other_session_loops = null;
				this.m_number_of_transmits = null;
			}
			else
			{
				this.m_min_idle_time_before_first_session_loop = ti.m_min_idle_time_before_first_session_loop;
				this.m_min_idle_time_before_other_session_loops = ti.m_min_idle_time_before_other_session_loops;
				this.m_min_idle_time_after_last_session_loop = ti.m_min_idle_time_after_last_session_loop;
				this.m_min_idle_time_after_other_session_loops = ti.m_min_idle_time_after_other_session_loops;
				this.m_number_of_transmits = ti.m_number_of_transmits;
			}

			// A forced count replaces only the copied number of transmits, and only when it has a
			// value; a null force keeps the source's count.
			if (force_number_of_transmits.HasValue)
			{
				this.m_number_of_transmits = force_number_of_transmits;
			}

			LimitToProtocol();
		}

		public cTransmitInformation(uint? min_idle_time_before_first_session_loop_in_us,
			uint? min_idle_time_before_other_session_loops_in_us,
			uint? min_idle_time_after_last_session_loop_in_us,
			uint? min_idle_time_after_other_session_loops_in_us,
			ushort number_of_transmits)
		{
			this.m_min_idle_time_before_first_session_loop = min_idle_time_before_first_session_loop_in_us;
			this.m_min_idle_time_before_other_session_loops = min_idle_time_before_other_session_loops_in_us;
			this.m_min_idle_time_after_last_session_loop = min_idle_time_after_last_session_loop_in_us;
			this.m_min_idle_time_after_other_session_loops = min_idle_time_after_other_session_loops_in_us;
			// The count is not nullable here, so it is always set, unlike the idle times.
			this.m_number_of_transmits = number_of_transmits;

			LimitToProtocol();
		}

		#endregion // constructors

		#region get and set data from/to cTimeElement

		/// <summary>
		/// Reads five fixed keys from element. Each GetData result says whether its key was
		/// present, and the value buffers start at 0 only for the call.
		/// </summary>
		public static cTransmitInformation CreateFrom(JalreRio.TimeElement.cTimeElement element)
		{
			uint value_min_idle_time_before_first_session_loop = 0;
			uint value_min_idle_time_before_other_session_loops = 0;
			uint value_min_idle_time_after_last_session_loop = 0;
			uint value_min_idle_time_after_other_session_loops = 0;
			ushort value_number_of_transmits = 0;

			bool found_min_idle_time_before_first_session_loop_in_us = element.GetData("Command transmit info before first idle",
				ref value_min_idle_time_before_first_session_loop);
			bool found_min_idle_time_before_other_session_loops_in_us = element.GetData("Command transmit info before other idle",
				ref value_min_idle_time_before_other_session_loops);
			bool found_min_idle_time_after_last_session_loop_in_us = element.GetData("Command transmit info after last idle",
				ref value_min_idle_time_after_last_session_loop);
			bool found_min_idle_time_after_other_session_loops_in_us = element.GetData("Command transmit info after other idle",
				ref value_min_idle_time_after_other_session_loops);
			bool found_number_of_transmits = element.GetData("Command transmit info number transmits",
				ref value_number_of_transmits);

			// If none of the five keys is present, the result is null rather than an empty
			// instance.
			if (found_min_idle_time_before_first_session_loop_in_us
				|| found_min_idle_time_before_other_session_loops_in_us
				|| found_min_idle_time_after_last_session_loop_in_us
				|| found_min_idle_time_after_other_session_loops_in_us
				|| found_number_of_transmits)
			{
				cTransmitInformation transmit_info = new cTransmitInformation();

				if (found_min_idle_time_before_first_session_loop_in_us)
				{
					transmit_info.m_min_idle_time_before_first_session_loop = value_min_idle_time_before_first_session_loop;
				}

				if (found_min_idle_time_before_other_session_loops_in_us)
				{
					transmit_info.m_min_idle_time_before_other_session_loops = value_min_idle_time_before_other_session_loops;
				}

				if (found_min_idle_time_after_last_session_loop_in_us)
				{
					transmit_info.m_min_idle_time_after_last_session_loop = value_min_idle_time_after_last_session_loop;
				}

				if (found_min_idle_time_after_other_session_loops_in_us)
				{
					transmit_info.m_min_idle_time_after_other_session_loops = value_min_idle_time_after_other_session_loops;
				}

				if (found_number_of_transmits)
				{
					transmit_info.m_number_of_transmits = value_number_of_transmits;
				}

				// Values read from an element are limited just like constructor input before being
				// returned.
				transmit_info.LimitToProtocol();

				return (transmit_info);
			}

			return (null);
		}

		#endregion // get and set data from/to cTimeElement

		/// <summary>
		/// Each field goes to cNumbers.Clip with the upper bound first and the lower bound second.
		/// Each idle time is capped at second - 1 (999999 us) and floored at its receiver minimum
		/// from cTransmitInformation2.
		/// </summary>
		public void LimitToProtocol()
		{
			cNumbers.Clip(ref this.m_min_idle_time_before_first_session_loop,
				JalreRio.DALI.Constants2.cTransmitInformation2.second - 1u,
				JalreRio.DALI.Constants2.cTransmitInformation2.min_idle_time_before_first_session_loop_in_us_low);

			cNumbers.Clip(ref this.m_min_idle_time_before_other_session_loops,
				JalreRio.DALI.Constants2.cTransmitInformation2.second - 1u,
				JalreRio.DALI.Constants2.cTransmitInformation2.min_idle_time_before_other_session_loops_in_us_low);

			cNumbers.Clip(ref this.m_min_idle_time_after_last_session_loop,
				JalreRio.DALI.Constants2.cTransmitInformation2.second - 1u,
				JalreRio.DALI.Constants2.cTransmitInformation2.min_idle_time_after_last_session_loop_in_us_low);

			cNumbers.Clip(ref this.m_min_idle_time_after_other_session_loops,
				JalreRio.DALI.Constants2.cTransmitInformation2.second - 1u,
				JalreRio.DALI.Constants2.cTransmitInformation2.min_idle_time_after_other_session_loops_in_us_low);

			// The count is bounded to 1..ushort.MaxValue, so the upper bound is the type's own
			// limit.
			cNumbers.Clip(ref this.m_number_of_transmits,
				JalreRio.DALI.Constants2.cTransmitInformation2.number_of_transmits_max,
				JalreRio.DALI.Constants2.cTransmitInformation2.number_of_transmits_min);
		}
	}

	/// <summary>
	/// The bounds LimitToProtocol clips to, in microseconds. An idle time stays under one second.
	/// Its lowest value is the shortest idle an edition 2 receiver accepts (cDALITimings2: 2400 us,
	/// "absolute minimum settling time"): before a frame the forward-frame idle, after one the
	/// backward-frame idle, so test frames may still be sent below the transmitter minimums. A
	/// command is sent at least once (the default of GetNumberOfTransmits); no timing limits the
	/// count further than its width.
	/// </summary>
	public static class cTransmitInformation2
	{
		public const uint second = 1000000;
		public const uint min_idle_time_before_first_session_loop_in_us_low = (uint)Timings2.cDALITimings2.ReceiverEd2Min_ForwardFrameIdleTime;
		public const uint min_idle_time_before_other_session_loops_in_us_low = (uint)Timings2.cDALITimings2.ReceiverEd2Min_ForwardFrameIdleTime;
		public const uint min_idle_time_after_last_session_loop_in_us_low = (uint)Timings2.cDALITimings2.ReceiverEd2Min_BackwardFrameIdleTime;
		public const uint min_idle_time_after_other_session_loops_in_us_low = (uint)Timings2.cDALITimings2.ReceiverEd2Min_BackwardFrameIdleTime;
		public const ushort number_of_transmits_max = ushort.MaxValue;
		public const ushort number_of_transmits_min = 1;
	}
}
