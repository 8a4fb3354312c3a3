/*
 * Collects fixed duration limits for forward and backward frames, half-bits, stop conditions and
 * settling times. They are split by receiver and transmitter and by the Ed1 and Ed2 sets, and the
 * helpers pick a limit or test a measured duration against one. The priority helpers map
 * priorities 1 to 5 onto their constants and fall back to priority 1 for anything else. The Ed1
 * helpers choose between 4TE and 5TE constants from the low bit of the previous frame, and the
 * CheckDuration family compares an integer or double duration with those limits; every check
 * returns false when its lower limit is not positive.
 */
using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Timings2
{
    /// <summary>
    /// All limits are const, so other assemblies take their values in at compile time and must be
    /// rebuilt when one changes; m_secure_range is the only mutable member.
    /// </summary>
    public static class cDALITimings2
    {
        //Forward
        public const double Ed1Min_MinForwardFrameIdleTime4TE = 9750.0;
        /// <summary>
        /// Ed1Min_MinForwardFrameIdleTime returns this when Ed1_Is5TEStopCondition is true and the
        /// 4TE value otherwise.
        /// </summary>
        public const double Ed1Min_MinForwardFrameIdleTime5TE = 10083.3;
        public const double Ed1Min_ForwardFrameLength = 12750.0;
        public const double Ed1Max_ForwardFrameLength = 15583.3;

        //Backward
        public const double Ed1Min_MinBackwardFrameIdleTime4TE = 4125.0;
        /// <summary>
        /// The Ed1 backward idle window is 4125 to 11916.7 for 4TE and 4458.3 to 12416.7 for 5TE;
        /// the helpers further down pick both ends.
        /// </summary>
        public const double Ed1Max_MaxBackwardFrameIdleTime4TE = 11916.7;
        public const double Ed1Min_MinBackwardFrameIdleTime5TE = 4458.3;
        public const double Ed1Max_MaxBackwardFrameIdleTime5TE = 12416.7;
        public const double Ed1Min_BackwardFrameLength = 6750.0;
        public const double Ed1Max_BackwardFrameLength = 8250.0;

        //DALIed2
        public const double TransmitterEd2Min_ForwardFrameIdleTime = 13500.0;
        public const double TransmitterEd2Min_ForwardFrameLength = 12466.7;
        public const double TransmitterEd2Max_ForwardFrameLength = 15866.7;

        /// <summary>
        /// Returned unchanged by GetRecommendedMinTimeout.
        /// </summary>
        public const double TransmitterEd2_RecommendedMinTimeout = 13450.0; //Minimum recommended timoeut
        public const double TransmitterEd2_RecommendedSettlingTimePrio1 = 14100.0; //Recommended to use this for priority 1 (highest priority)
        public const double TransmitterEd2_RecommendedSettlingTimePrio2 = 15500.0;
        public const double TransmitterEd2_RecommendedSettlingTimePrio3 = 17000.0;
        public const double TransmitterEd2_RecommendedSettlingTimePrio4 = 18600.0;
        public const double TransmitterEd2_RecommendedSettlingTimePrio5 = 20300.0;

        /// <summary>
        /// For each priority from 1 to 5, the recommended settling time above lies between this
        /// minimum and the maximum below, e.g. priority 1: 13500 ≤ 14100 ≤ 14700.
        /// </summary>
        public const double TransmitterEd2Min_SettlingTimePrio1 = 13500.0;
        public const double TransmitterEd2Min_SettlingTimePrio2 = 14900.0;
        public const double TransmitterEd2Min_SettlingTimePrio3 = 16300.0;
        public const double TransmitterEd2Min_SettlingTimePrio4 = 17900.0;
        public const double TransmitterEd2Min_SettlingTimePrio5 = 19500.0;

        public const double TransmitterEd2Max_SettlingTimePrio1 = 14700.0;
        public const double TransmitterEd2Max_SettlingTimePrio2 = 16100.0;
        public const double TransmitterEd2Max_SettlingTimePrio3 = 17700.0;
        public const double TransmitterEd2Max_SettlingTimePrio4 = 19300.0;
        public const double TransmitterEd2Max_SettlingTimePrio5 = 21100.0;

        public const double TransmitterEd2Min_BackwardFrameIdleTime = 5500.0;
        public const double TransmitterEd2Max_BackwardFrameIdleTime = 10500.0;

        public const double TransmitterEd2Min_BackwardFrameLength = 6600.0;
        public const double TransmitterEd2Max_BackwardFrameLength = 8400.0;

        public const double ReceiverEd2Min_ForwardFrameIdleTime = 2400.0; //Absolute minimum settling time
        public const double ReceiverEd2Min_BackwardFrameIdleTime = 2400.0;
        public const double ReceiverEd2Max_BackwardFrameIdleTime = 12400.0; //Maximum detectable settling time

        public const double ReceiverMin_FirstHalfbit = 166.7; //Not specified in IEC2
        public const double ReceiverMax_FirstHalfbit = 750.0; //Not specified in IEC2
        public const double ReceiverMin_LastHalfbit = 166.7; //Not specified in IEC2
        public const double ReceiverMax_LastHalfbit = 583.3; //Not specified in IEC2
        public const double ReceiverMin_DoubleHalfbit = 583.3; //Not specified in IEC2
        public const double ReceiverMax_DoubleHalfbit = 1200.0; //Not specified in IEC2

        /// <summary>
        /// The four aliases below all equal this 1400 value, so changing it moves all of them
        /// together.
        /// </summary>
        public const double ReceiverMin_StopConditionUnified = 1400.0;
        public const double ReceiverMin_StopCondition_AfterFirstHalfbit = ReceiverMin_StopConditionUnified;
        public const double ReceiverMin_StopCondition_AfterLastHalfbit = ReceiverMin_StopConditionUnified;
        public const double ReceiverMin_StopCondition_AfterFramingError = ReceiverMin_StopConditionUnified;
        public const double ReceiverMin_StartIdle = ReceiverMin_StopConditionUnified;

        public const double ReceiverMin_GreyAreaC = 500.0;
        public const double ReceiverMax_GreyAreaC = 666.7;

        public const double Receiver_MinTimeoutCondition = 13500.0; //Not specified as min in IEC2
        public const double Receiver_MinBusPowerDownCondition = 45000.0;
        public const double Receiver_MinBusShortageCondition = 550000.0;

        //DALIed1
        //Receiver
        public const double ReceiverEd1Min_FirstHalfbitWeakest = 0.0;
        /// <summary>
        /// Each Ed1 receiver half-bit group is ordered Weakest minimum ≤ minimum ≤ maximum ≤
        /// Weakest maximum, e.g. first half-bit 0 ≤ 333.3 ≤ 500 ≤ 750.
        /// </summary>
        public const double ReceiverEd1Min_FirstHalfbit = 333.3;
        public const double ReceiverEd1Max_FirstHalfbit = 500.0;
        public const double ReceiverEd1Max_FirstHalfbitWeakest = 750.0;

        public const double ReceiverEd1Min_LastHalfbitWeakest = 0.0;
        public const double ReceiverEd1Min_LastHalfbit = 333.3;
        public const double ReceiverEd1Max_LastHalfbit = 500.0;
        public const double ReceiverEd1Max_LastHalfbitWeakest = 666.7;

        public const double ReceiverEd1Min_DoubleHalfbitWeakest = 500.0;
        public const double ReceiverEd1Min_DoubleHalfbit = 666.7;
        public const double ReceiverEd1Max_DoubleHalfbit = 1000.0;
        public const double ReceiverEd1Max_DoubleHalfbitWeakest = 1125.0;

        /// <summary>
        /// Stop conditions have minimums only, and in each of the 4TE, 5TE and FE pairs the Weakest
        /// value is the lower one.
        /// </summary>
        public const double ReceiverEd1Min_StopCondition4TEWeakest = 1375.0;
        public const double ReceiverEd1Min_StopCondition4TE = 1500.0;
        
        public const double ReceiverEd1Min_StopCondition5TEWeakest = 1666.7;
        public const double ReceiverEd1Min_StopCondition5TE = 1833.3;

        public const double ReceiverEd1Min_StopConditionFEWeakest = 1530.0;
        public const double ReceiverEd1Min_StopConditionFE = 1870.0;

        public const double ReceiverEd1Min_Logicalbit = 750.0;
        public const double ReceiverEd1Max_Logicalbit = 916.7;

        //Transmitter
        public const double TransmitterEd1Min_FirstHalfbit = ReceiverEd1Min_FirstHalfbit;
        /// <summary>
        /// The Ed1 transmitter half-bit and stop limits reuse the receiver constants, so the Ed1
        /// transmitter and receiver windows stay identical.
        /// </summary>
        public const double TransmitterEd1Max_FirstHalfbit = ReceiverEd1Max_FirstHalfbit;

        public const double TransmitterEd1Min_LastHalfbit = ReceiverEd1Min_LastHalfbit;
        public const double TransmitterEd1Max_LastHalfbit = ReceiverEd1Max_LastHalfbit;

        public const double TransmitterEd1Min_DoubleHalfbit = ReceiverEd1Min_DoubleHalfbit;
        public const double TransmitterEd1Max_DoubleHalfbit = ReceiverEd1Max_DoubleHalfbit;

        public const double TransmitterEd1Min_StopCondition4TE = ReceiverEd1Min_StopCondition4TE;
        /// <summary>
        /// The nominal values sit above the minimums: 1666.7 over 1500 for 4TE and 2083.3 over
        /// 1833.3 for 5TE.
        /// </summary>
        public const double TransmitterEd1Nom_StopCondition4TE = 1666.7;
        public const double TransmitterEd1Min_StopCondition5TE = ReceiverEd1Min_StopCondition5TE;
        public const double TransmitterEd1Nom_StopCondition5TE = 2083.3;

        public const double TransmitterEd1Min_StopConditionFE = ReceiverEd1Min_StopConditionFE;

        //DALIed2
        //Receiver
        public const double ReceiverEd2Min_FirstHalfbitWeakest = ReceiverEd1Min_FirstHalfbitWeakest;
        /// <summary>
        /// The Ed2 receiver half-bit limits copy the Ed1 receiver values, except the weakest double
        /// half-bit maximum, which is 1200 here instead of 1125.
        /// </summary>
        public const double ReceiverEd2Min_FirstHalfbit = ReceiverEd1Min_FirstHalfbit;
        public const double ReceiverEd2Max_FirstHalfbit = ReceiverEd1Max_FirstHalfbit;
        public const double ReceiverEd2Max_FirstHalfbitWeakest = ReceiverEd1Max_FirstHalfbitWeakest;

        public const double ReceiverEd2Min_LastHalfbitWeakest = ReceiverEd1Min_LastHalfbitWeakest;
        public const double ReceiverEd2Min_LastHalfbit = ReceiverEd1Min_LastHalfbit;
        public const double ReceiverEd2Max_LastHalfbit = ReceiverEd1Max_LastHalfbit;
        public const double ReceiverEd2Max_LastHalfbitWeakest = ReceiverEd1Max_LastHalfbitWeakest;

        public const double ReceiverEd2Min_DoubleHalfbitWeakest = ReceiverEd1Min_DoubleHalfbitWeakest;
        public const double ReceiverEd2Min_DoubleHalfbit = ReceiverEd1Min_DoubleHalfbit;
        public const double ReceiverEd2Max_DoubleHalfbit = ReceiverEd1Max_DoubleHalfbit;
        public const double ReceiverEd2Max_DoubleHalfbitWeakest = 1200.0;

        /// <summary>
        /// The weakest Ed2 receiver stop minimum equals ReceiverMin_StopConditionUnified, 1400; the
        /// normal one is 2400.
        /// </summary>
        public const double ReceiverEd2Min_StopConditionWeakest = 1400.0;
        public const double ReceiverEd2Min_StopCondition = 2400.0;

        //Transmitter
        public const double TransmitterEd2Min_FirstHalfbit = 366.7;
        /// <summary>
        /// The Ed2 transmitter windows lie inside the receiver ones, e.g. first half-bit 366.7 to
        /// 466.7 inside 333.3 to 500.
        /// </summary>
        public const double TransmitterEd2Max_FirstHalfbit = 466.7;

        public const double TransmitterEd2Min_LastHalfbit = 366.7;
        public const double TransmitterEd2Max_LastHalfbit = 466.7;

        public const double TransmitterEd2Min_DoubleHalfbit = 733.3;
        public const double TransmitterEd2Max_DoubleHalfbit = 933.3;

        public const double TransmitterEd2Min_StopCondition = 2450.0;

        /// <summary>
        /// The multi-transmitter windows are tighter still, 400 to 433.3 per half-bit and 800 to
        /// 866.7 for a double half-bit, while the stop minimum is shared with
        /// TransmitterEd2Min_StopCondition.
        /// </summary>
        public const double MultiTransmitterEd2Min_FirstHalfbit = 400.0;
        public const double MultiTransmitterEd2Max_FirstHalfbit = 433.3;
        public const double MultiTransmitterEd2Min_LastHalfbit = 400.0;
        public const double MultiTransmitterEd2Max_LastHalfbit = 433.3;
        public const double MultiTransmitterEd2Min_DoubleHalfbit = 800.0;
        public const double MultiTransmitterEd2Max_DoubleHalfbit = 866.7;
        public const double MultiTransmitterEd2Min_StopCondition = TransmitterEd2Min_StopCondition;


        /// <summary>
        /// Returns the 2450 transmitter stop-condition minimum, far below any priority-based
        /// settling time such as 13500 for priority 1.
        /// </summary>
        public static double GetRecommendedAbsoluteMinSettlingTime()
        {
            return TransmitterEd2Min_StopCondition;
        }

        /// <summary>
        /// A null priority, or any value outside 1 to 5 such as 0 or 6, fails every equality test
        /// and falls back to the priority 1 value 14100.
        /// </summary>
        public static double GetRecommendedSettlingTime(int? priority)
        {
            if(priority == 1)
            {
                return TransmitterEd2_RecommendedSettlingTimePrio1;
            }
            else if(priority == 2)
            {
                return TransmitterEd2_RecommendedSettlingTimePrio2;
            }
            else if(priority == 3)
            {
                return TransmitterEd2_RecommendedSettlingTimePrio3;
            }
            else if(priority == 4)
            {
                return TransmitterEd2_RecommendedSettlingTimePrio4;
            }
            else if(priority == 5)
            {
                return TransmitterEd2_RecommendedSettlingTimePrio5;
            }
            else
            {
                return TransmitterEd2_RecommendedSettlingTimePrio1;
            }
        }

        /// <summary>
        /// Same mapping as GetRecommendedSettlingTime, but for minimums: priority 3 gives 16300,
        /// and null or an out-of-range value gives 13500.
        /// </summary>
        public static double GetMinSettlingTime(int? priority)
        {
            if (priority == 1)
            {
                return TransmitterEd2Min_SettlingTimePrio1;
            }
            else if (priority == 2)
            {
                return TransmitterEd2Min_SettlingTimePrio2;
            }
            else if (priority == 3)
            {
                return TransmitterEd2Min_SettlingTimePrio3;
            }
            else if (priority == 4)
            {
                return TransmitterEd2Min_SettlingTimePrio4;
            }
            else if (priority == 5)
            {
                return TransmitterEd2Min_SettlingTimePrio5;
            }
            else
            {
                return TransmitterEd2Min_SettlingTimePrio1;
            }
        }

        /// <summary>
        /// Same mapping for maximums: priority 5 gives 21100, and null or an out-of-range value
        /// gives 14700.
        /// </summary>
        public static double GetMaxSettlingTime(int? priority)
        {
            if (priority == 1)
            {
                return TransmitterEd2Max_SettlingTimePrio1;
            }
            else if (priority == 2)
            {
                return TransmitterEd2Max_SettlingTimePrio2;
            }
            else if (priority == 3)
            {
                return TransmitterEd2Max_SettlingTimePrio3;
            }
            else if (priority == 4)
            {
                return TransmitterEd2Max_SettlingTimePrio4;
            }
            else if (priority == 5)
            {
                return TransmitterEd2Max_SettlingTimePrio5;
            }
            else
            {
                return TransmitterEd2Max_SettlingTimePrio1;
            }
        }

        public static double GetRecommendedMinTimeout()
        {
            return TransmitterEd2_RecommendedMinTimeout;
        }

        /// <summary>
        /// Scales a fixed base by m_secure_range on each call. With the default 1.10 the result is
        /// about 35640 in floating point, and any change to m_secure_range changes every later
        /// result.
        /// </summary>
        public static double GetRecommendedLoopMinTimeout()
        {
            return (32400.0 * m_secure_range);
        }

        /// <summary>
        /// True only for a valid frame whose lowest bit is 1, e.g. 0x05 gives true and 0x04 gives
        /// false. An invalid frame always gives false, so the helpers below then use the 4TE
        /// limits.
        /// </summary>
        public static bool Ed1_Is5TEStopCondition(bool frame_is_a_valid_frame, uint frame)
        {
            if (frame_is_a_valid_frame)
            {
                if ((frame & 0x01) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For a valid previous frame of 0x01 this returns 10083.3; an even or invalid previous
        /// frame gives 9750.
        /// </summary>
        public static double Ed1Min_MinForwardFrameIdleTime(bool prev_frame_is_a_valid_frame, uint prev_frame)
        {
            if (Ed1_Is5TEStopCondition(prev_frame_is_a_valid_frame, prev_frame))
            {
                return Ed1Min_MinForwardFrameIdleTime5TE;
            }
            else
            {
                return Ed1Min_MinForwardFrameIdleTime4TE;
            }
        }

        /// <summary>
        /// Returns 4458.3 when Ed1_Is5TEStopCondition holds for the previous frame, else 4125.
        /// </summary>
        public static double Ed1Min_MinBackwardFrameIdleTime(bool prev_frame_is_a_valid_frame, uint prev_frame)
        {
            if (Ed1_Is5TEStopCondition(prev_frame_is_a_valid_frame, prev_frame))
            {
                return Ed1Min_MinBackwardFrameIdleTime5TE;
            }
            else
            {
                return Ed1Min_MinBackwardFrameIdleTime4TE;
            }
        }

        /// <summary>
        /// The upper bound paired with Ed1Min_MinBackwardFrameIdleTime: 12416.7 for 5TE, else
        /// 11916.7.
        /// </summary>
        public static double Ed1Max_MaxBackwardFrameIdleTime(bool prev_frame_is_a_valid_frame, uint prev_frame)
        {
            if (Ed1_Is5TEStopCondition(prev_frame_is_a_valid_frame, prev_frame))
            {
                return Ed1Max_MaxBackwardFrameIdleTime5TE;
            }
            else
            {
                return Ed1Max_MaxBackwardFrameIdleTime4TE;
            }
        }

        /// <summary>
        /// The duration is converted to double for the comparison, so a fractional limit such as
        /// 10083.3 never equals any whole duration and the result is false; a limit of 0 or below
        /// also gives false.
        /// </summary>
        public static bool CheckDurationEqual(ulong duration, double compare_duration)
        {
            if ((compare_duration > 0) && (duration == compare_duration))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inclusive: a duration of 500 against 500 is true. A non-positive limit gives false even
        /// for a duration of 0.
        /// </summary>
        public static bool CheckDurationEqualOrLess(ulong duration, double compare_duration)
        {
            if ((compare_duration > 0) && (duration <= compare_duration))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inclusive lower bound. With a compare_duration of 0, even a huge duration returns false,
        /// because the positive-limit test comes first.
        /// </summary>
        public static bool CheckDurationEqualOrMore(ulong duration, double compare_duration)
        {
            if ((compare_duration > 0) && (duration >= compare_duration))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The strict form of CheckDurationEqualOrLess: 500 against 500 is false.
        /// </summary>
        public static bool CheckDurationLess(ulong duration, double compare_duration)
        {
            if ((compare_duration > 0) && (duration < compare_duration))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The strict form of CheckDurationEqualOrMore: 501 against 500 is true and 500 is false.
        /// </summary>
        public static bool CheckDurationMore(ulong duration, double compare_duration)
        {
            if ((compare_duration > 0) && (duration > compare_duration))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inclusive on both ends; false when min is not positive or max is below min. For example
        /// 13500 within 13500 to 14700 is true, while min 14700 with max 13500 always gives false.
        /// </summary>
        public static bool CheckDurationEqualBetween(ulong duration, double compare_duration_min, double compare_duration_max)
        {
            if ((compare_duration_min > 0) && (compare_duration_max >= compare_duration_min) && (duration >= compare_duration_min) && (duration <= compare_duration_max))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same rules for a fractional duration, so 14100.5 lies within 13500 to 14700.
        /// </summary>
        public static bool CheckDurationEqualBetween(double duration, double compare_duration_min, double compare_duration_max)
        {
            if ((compare_duration_min > 0) && (compare_duration_max >= compare_duration_min) && (duration >= compare_duration_min) && (duration <= compare_duration_max))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Exclusive on both ends: 13500 within 13500 to 14700 is false here but true for
        /// CheckDurationEqualBetween, and equal min and max can never match.
        /// </summary>
        public static bool CheckDurationBetween(ulong duration, double compare_duration_min, double compare_duration_max)
        {
            if ((compare_duration_min > 0) && (compare_duration_max >= compare_duration_min) && (duration > compare_duration_min) && (duration < compare_duration_max))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Public and not readonly, so any code can change it; GetRecommendedLoopMinTimeout reads
        /// it on every call.
        /// </summary>
        public static double m_secure_range = 1.10;
    }
}
