/*
 * Holds the outcome of one DALI exchange: a result code, the answer byte, and the time elements
 * recorded for the forward and backward frames, with their indices and the delay between them. The
 * Is... methods group the result codes into answer, no-answer, framing-error, busy and error
 * classes. The Get... methods read timestamps from the stored time elements, but only when both
 * the result code and the element's tag show that the frame exists.
 */
using System;
using System.Linq;

using SupportLibrary.Numbers;

using JalreRio.Tag.Defines;
using JalreRio.TimeElement;
using JalreRio.DALI.Timings;

namespace JalreRio.DALI.Constants
{
    /// <summary>
    /// A value type, so copies are independent. default(sDaliResult) leaves the indices at 0,
    /// whereas the constructor marks them unset with -1.
    /// </summary>
    public struct sDaliResult
    {
        public int ff_index;
        public int ff_timeindex;
        public cTimeElement ff;
        public int bf_index;
        public int bf_timeindex;
        public cTimeElement bf;
        /// <summary>
        /// The public fields are filled in after construction; ff_bf_delta stays 0 unless it is
        /// set.
        /// </summary>
        public UInt64 ff_bf_delta;
        eDaliResult m_result;
        byte m_answer;
        public sDaliResult(eDaliResult result, byte answer)
        {
            m_result = result;
            m_answer = answer;
            ff_index = -1;
            ff_timeindex = -1;
            ff = default(cTimeElement);
            bf_index = -1;
            bf_timeindex = -1;
            bf = default(cTimeElement);
            ff_bf_delta = 0;
        }

        // result
        public eDaliResult GetResult()
        {
            return m_result;
        }

        // answer
        public byte GetAnswer()
        {
            return m_answer;
        }

        public bool IsAnswer()
        {
            return (m_result == eDaliResult.ANSWER ||
                    m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR);
        }

        public bool IsAnswer(ref byte answer)
        {
            answer = GetAnswer();
            return (m_result == eDaliResult.ANSWER ||
                    m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR);
        }

        public bool IsNoAnswer()
        {
            return (m_result == eDaliResult.NO_ANSWER ||
                    m_result == eDaliResult.TIMEOUT_AFTER_FRAMING_ERROR);
        }

        public bool IsFramingError()
        {
            return (m_result == eDaliResult.FRAMING_ERROR ||
                    m_result == eDaliResult.FRAMING_ERROR_AFTER_FRAMING_ERROR);
        }

        public bool IsBusy()
        {
            return m_result == eDaliResult.BUSY;
        }

        public bool IsError()
        {
            return (m_result == eDaliResult.ERROR ||
                    m_result == eDaliResult.UNKNOWN);
        }

        /// <summary>
        /// A framing error counts as a reply but not as an answer, so IsAnyReply and IsAnswer
        /// differ for it.
        /// </summary>
        public bool IsAnyReply()
        {
            return (IsAnswer() || IsFramingError());
        }

        public bool IsAnyError()
        {
            return (IsError() || IsBusy());
        }

        /// <summary>
        /// Yes means an answer of exactly 0xFF, and No means no answer at all. A framing error, or
        /// an answer with any other byte, is therefore neither.
        /// </summary>
        public bool IsYes()
        {
            return (IsAnswer() && (GetAnswer() == 0xFF));
        }

        public bool IsNo()
        {
            return IsNoAnswer();
        }

        // times from the FF
        public UInt64? GetFFStart()
        {
            // The forward frame start is read for every result code except BUSY, ERROR and
            // UNKNOWN. The element may be tagged as a forward frame or as a framing error;
            // otherwise the result is null.
            if ((m_result == eDaliResult.ANSWER) ||
                (m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR) ||
                (m_result == eDaliResult.NO_ANSWER) ||
                (m_result == eDaliResult.FRAMING_ERROR) ||
                (m_result == eDaliResult.TIMEOUT_AFTER_FRAMING_ERROR) ||
                (m_result == eDaliResult.FRAMING_ERROR_AFTER_FRAMING_ERROR))
            {
                if ((ff.GetTag() == (cTag.eTag)eDALIFrameTag.FORWARD_FRAME) ||
                    (ff.GetTag() == (cTag.eTag)eDALIFrameTag.FRAMING_ERROR))
                {
                    UInt64 first_edge = 0;
                    ff.GetData<UInt64>("First edge", ref first_edge);
                    return first_edge;
                }
            }
            return null;
        }

        /// <summary>
        /// The stop time is the last edge plus the stop-bit idle time that cDALITimings gives for
        /// that frame, rounded to a whole count. Unlike the start, it needs an element tagged as a
        /// forward frame.
        /// </summary>
        public UInt64? GetFFStop()
        {
            if ((m_result == eDaliResult.ANSWER) ||
                (m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR) ||
                (m_result == eDaliResult.NO_ANSWER) ||
                (m_result == eDaliResult.FRAMING_ERROR) ||
                (m_result == eDaliResult.TIMEOUT_AFTER_FRAMING_ERROR) ||
                (m_result == eDaliResult.FRAMING_ERROR_AFTER_FRAMING_ERROR))
            {
                if (ff.GetTag() == (cTag.eTag)eDALIFrameTag.FORWARD_FRAME)
                {
                    UInt32 frame = 0;
                    UInt64 last_edge = 0;

                    ff.GetData<UInt32>("Frame", ref frame);
                    ff.GetData<UInt64>("Last edge", ref last_edge);

                    return last_edge + Convert.ToUInt64(cNumbers.Round(cDALITimings.GetStopBitIdle(frame, null)));
                }
            }
            return null;
        }

        /// <summary>
        /// A backward frame is only read for the two answer codes; every other code gives null.
        /// </summary>
        public UInt64? GetBFStart()
        {
            if ((m_result == eDaliResult.ANSWER) ||
                (m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR))
            {
                if (bf.GetTag() == (cTag.eTag)eDALIFrameTag.BACKWARD_FRAME)
                {
                    UInt64 first_edge = 0;
                    bf.GetData<UInt64>("First edge", ref first_edge);
                    return first_edge;
                }
            }
            return null;
        }

        public UInt64? GetBFStop()
        {
            if ((m_result == eDaliResult.ANSWER) ||
                (m_result == eDaliResult.ANSWER_AFTER_FRAMING_ERROR))
            {
                if (bf.GetTag() == (cTag.eTag)eDALIFrameTag.BACKWARD_FRAME)
                {
                    UInt32 frame = 0;
                    UInt64 last_edge = 0;

                    bf.GetData<UInt32>("Frame", ref frame);
                    bf.GetData<UInt64>("Last edge", ref last_edge);

                    return last_edge + Convert.ToUInt64(cNumbers.Round(cDALITimings.GetStopBitIdle(frame, null)));
                }
            }
            return null;
        }

        // extra
        public UInt64? GetFFBFDelta()
        {
            // Only BUSY and ERROR give null. Every other code, including UNKNOWN, returns the
            // stored delta, which is 0 if it was never set.
            if ((m_result == eDaliResult.BUSY) ||
                (m_result == eDaliResult.ERROR))
            {
                return null;
            }
            return ff_bf_delta;
        }
    }
}
