/*
 * Holds the outcome of one DRS exchange: the result kind, the answer byte and the forward frame
 * value from the constructor, plus the forward (ff) and backward (bf) time elements, their indices
 * and the ff_bf_delta that callers assign afterwards. The boolean queries classify m_result, and
 * some of them also inspect ff or bf through cDALIFrameInfo. The delay methods return edge times
 * taken from ff or bf, but only for the result kinds in which that frame can exist; otherwise they
 * return null. GetDRSResultData flattens everything into one list of named sData entries.
 */
using System.Collections.Generic;
using System.Linq;
using JalreRio.DALI.Constants;

namespace JalreRio.DALI.Constants
{
	public struct sDRSResult
	{
		/// <summary>
		/// The ff and bf members are public and set by callers after construction. The constructor
		/// puts both indices at -1 and ff_bf_delta at 0, but default(sDRSResult) leaves the indices
		/// at 0, so -1 marks an unset index only for values built through the constructor.
		/// </summary>
		public int ff_index;
		public int ff_timeindex;
		public JalreRio.TimeElement.cTimeElement ff;
		public int bf_index;
		public int bf_timeindex;
		public JalreRio.TimeElement.cTimeElement bf;
		public ulong ff_bf_delta;

		/// <summary>
		/// m_result drives every classification and delay method below. m_answer holds the received
		/// byte and m_forward_frame the value of the sent frame.
		/// </summary>
		eDRSResult m_result;
		uint m_forward_frame;
		byte m_answer;

		public sDRSResult(eDRSResult result, byte answer, uint forward_frame)
		{
			this.m_result = result;
			this.m_answer = answer;
			this.m_forward_frame = forward_frame;

			this.ff_index = -1;
			this.ff_timeindex = -1;
			this.ff = default(JalreRio.TimeElement.cTimeElement);
			this.bf_index = -1;
			this.bf_timeindex = -1;
			this.bf = default(JalreRio.TimeElement.cTimeElement);
			this.ff_bf_delta = 0;
		}

		/// <summary>
		/// The list order is fixed: the "ff" time, then ff's own data entries, then the "bf" time
		/// and bf's data entries, then delta, result, forward frame and answer. An element whose
		/// m_data is null adds only its time entry.
		/// </summary>
		public List<JalreRio.TimeElement.sData> GetDRSResultData()
		{
			List<JalreRio.TimeElement.sData> ret = new List<JalreRio.TimeElement.sData>();

			ret.Add(new JalreRio.TimeElement.sData("ff", this.ff.GetTime()));
			if (this.ff.m_data != null)
			{
				ret.AddRange(this.ff.m_data.ToArray());
			}

			ret.Add(new JalreRio.TimeElement.sData("bf", this.bf.GetTime()));
			if (this.bf.m_data != null)
			{
				ret.AddRange(this.bf.m_data.ToArray());
			}

			ret.Add(new JalreRio.TimeElement.sData("ff_bf_delta", this.ff_bf_delta));
			ret.Add(new JalreRio.TimeElement.sData("m_result", this.m_result));
			ret.Add(new JalreRio.TimeElement.sData("m_forward_frame", this.m_forward_frame));
			ret.Add(new JalreRio.TimeElement.sData("m_answer", this.m_answer));

			return (ret);
		}

		#region forward_frame

		/// <summary>
		/// gets the whole FF speicified by the DRS
		/// </summary>
		/// <returns>FF</returns>
		public uint GetForwardFrame()
		{
			return (this.m_forward_frame);
		}

		/// <summary>
		/// returns true if the FF has event frame class (FF24 = 00010100b)
		/// </summary>
		/// <returns>true if the FF is EF</returns>
		public bool IsEventFrameClass()
		{
			// All three checks must pass and run left to right, so the frame-class test on
			// m_forward_frame runs only when the result follows a forward frame and
			// cDALIFrameInfo.IsFF24 accepts ff.
			return (IsForwardFrame()
				&& JalreRio.DALI.Constants.cDALIFrameInfo.IsFF24(ff)
				&& JalreRio.DALI.Helper2.cDALIHelper6.IsEventFrameClass(this.m_forward_frame));
		}

		#endregion // forward_frame

		#region bool

		/// <summary>
		/// true if the last transmitted event was a forward frame (with and without answer)
		/// </summary>
		/// <returns>true if the last element is FF</returns>
		public bool IsForwardFrame()
		{
			return ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FF)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FF));
		}

		/// <summary>
		/// true if the forward element is a frame
		/// </summary>
		/// <returns>true if the element is a frame</returns>
		public bool IsForwardFrameElement()
		{
			return (IsForwardFrameElement(false));
		}

		/// <summary>
		/// With include_frame_error true, a forward element recorded as a framing error also
		/// counts. The public overload passes false and so accepts only proper frames.
		/// </summary>
		bool IsForwardFrameElement(bool include_frame_error)
		{
			if (include_frame_error)
			{
				return (cDALIFrameInfo.IsAnyFrameOrFE(ff));
			}

			return (cDALIFrameInfo.IsAnyFrame(ff));
		}

		/// <summary>
		/// true if the last transmitted event was a backward frame (with an answer)
		/// </summary>
		/// <returns>true if the last element is BF</returns>
		public bool IsBackwardFrameElement()
		{
			return (cDALIFrameInfo.IsBF(bf));
		}

		public eDRSResult GetResult()
		{
			return (this.m_result);
		}

		public byte GetAnswer()
		{
			return (this.m_answer);
		}

		public bool IsAnswer()
		{
			// Framing errors are excluded, so a garbled reply is not an answer; IsAnyReply adds
			// that case back in.
			return ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.ANSWER_AFTER_FRAMING_ERROR));
		}

		public bool IsAnswerTimeout()
		{
			return ((this.m_result == eDRSResult.TIMEOUT_AFTER_FF)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FRAMING_ERROR));
		}

		public bool IsAnswerFramingError()
		{
			return ((this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FF)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FRAMING_ERROR));
		}

		/// <summary>
		/// returns true, that the other unit has answered, returns fals, if the other unit has not answered (timeout) or maybe that a framing error was detectd
		/// </summary>
		/// <returns>true if any reply was detected</returns>
		public bool IsAnyReply()
		{
			// Treats a framing error in the reply as a reply, because something was received even
			// though it could not be decoded.
			return (IsAnswer()
				|| IsAnswerFramingError());
		}

		public bool IsAnswerYes()
		{
			// Only an answer whose byte is 0xff counts as yes. For example, an answer of 0x05
			// after a forward frame satisfies IsAnswer but is neither yes nor no.
			return (IsAnswer()
				&& (GetAnswer() == 0xff));
		}

		public bool IsAnswerNo()
		{
			// Only timeouts count as no. A framing-error reply is neither yes nor no.
			return (IsAnswerTimeout());
		}

		public bool IsError()
		{
			// These two kinds appear in none of the delay methods' result lists, so every delay
			// method except GetFFBFDelta returns null for them.
			return ((this.m_result == eDRSResult.TEST_SYSTEM_ERROR)
				|| (this.m_result == eDRSResult.UNKNOWN));
		}

		#endregion // bool

		#region delays

		public ulong? GetFFStart()
		{
			// These are the six kinds in which a forward element was transmitted; the list covers
			// results after a proper frame and after a framing error.
			if ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FF)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FF)
				|| (this.m_result == eDRSResult.ANSWER_AFTER_FRAMING_ERROR)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FRAMING_ERROR)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FRAMING_ERROR))
			{
				// Passes true so that a forward element that is itself a framing error still
				// yields its first edge. GetFFStopEd1 uses the strict check instead.
				if (IsForwardFrameElement(/*include_frame_error*/ true))
				{
					ulong start = 0;
					cDALIFrameInfo.GetFrameFirstEdge(ff, ref start);
					return (start);
				}
			}

			return (null);
		}

		public ulong? GetFFStopEd1()
		{
			if ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FF)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FF)
				|| (this.m_result == eDRSResult.ANSWER_AFTER_FRAMING_ERROR)
				|| (this.m_result == eDRSResult.TIMEOUT_AFTER_FRAMING_ERROR)
				|| (this.m_result == eDRSResult.FRAMING_ERROR_AFTER_FRAMING_ERROR))
			{
				// Strict check: a framing-error forward element gives null here even though
				// GetFFStart returns a start for it.
				if (IsForwardFrameElement())
				{
					uint value = 0;
					cDALIFrameInfo.GetFrameValue(ff, ref value);

					ulong end = 0;
					cDALIFrameInfo.GetFrameLastEdge(ff, ref end);

					// The stop point is the last edge plus 2083.3 (five times
					// cDALITimings.DefaultOneTE of 416.67) or 1666.7 (four times), after rounding.
					// For example, a last edge at 10000 gives about 12083 or 11667.
					if (JalreRio.DALI.Timings2.cDALITimings2.Ed1_Is5TEStopCondition(true, value))
					{
						return (end + (ulong)SupportLibrary.Numbers.cNumbers.Round(2083.3));
					}
					else
					{
						return (end + (ulong)SupportLibrary.Numbers.cNumbers.Round(1666.7));
					}
				}
			}

			return (null);
		}

		public ulong? GetBFStart()
		{
			// A backward frame exists only when an answer was received, so timeouts and
			// framing-error replies give null.
			if ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.ANSWER_AFTER_FRAMING_ERROR))
			{
				if (IsBackwardFrameElement())
				{
					ulong start = 0;
					cDALIFrameInfo.GetFrameFirstEdge(bf, ref start);
					return (start);
				}
			}

			return (null);
		}

		public ulong? GetBFStopEd1()
		{
			if ((this.m_result == eDRSResult.ANSWER_AFTER_FF)
				|| (this.m_result == eDRSResult.ANSWER_AFTER_FRAMING_ERROR))
			{
				if (IsBackwardFrameElement())
				{
					uint value = 0;
					cDALIFrameInfo.GetFrameValue(bf, ref value);

					ulong end = 0;
					cDALIFrameInfo.GetFrameLastEdge(bf, ref end);

					if (JalreRio.DALI.Timings2.cDALITimings2.Ed1_Is5TEStopCondition(true, value))
					{
						return (end + (ulong)SupportLibrary.Numbers.cNumbers.Round(2083.3));
					}
					else
					{
						return (end + (ulong)SupportLibrary.Numbers.cNumbers.Round(1666.7));
					}
				}
			}

			return (null);
		}

		public ulong? GetFFBFDelta()
		{
			// Returns null only for TEST_SYSTEM_ERROR. An UNKNOWN result, or a value whose delta
			// was never assigned, returns the stored field, which is 0 after the constructor.
			if (this.m_result == eDRSResult.TEST_SYSTEM_ERROR)
			{
				return (null);
			}
			else
			{
				return (ff_bf_delta);
			}
		}

		#endregion // delays
	}
}
