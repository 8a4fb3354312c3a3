/*
 * Exercises the JalreRio DALI library through its public helpers; each xUnit fact builds inputs,
 * calls one area and checks the results by value. Forward frames are encoded and decoded back.
 * DALI-2 instance and feature commands are preprocessed from an address array and rebuilt from
 * their frames. Answers are checked against each command's expected range. Other facts cover frame
 * filters over time elements, timing windows, result records, byte bitmask patterns, the string
 * grid inside a shown form, and a macro control's Init, which must leave the thread culture
 * restored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using JalreRio.DALI.Constants;
using JalreRio.DALI.Constants2;
using JalreRio.DALI.Helper2;
using JalreRio.DALI.Timings;
using JalreRio.DALI.Timings2;
using JalreRio.MacroControl;
using JalreRio.MacroInterface;
using JalreRio.Tag.Defines;
using JalreRio.TimeElement;
using JalreRio.cStringGridView;

namespace Tests
{
    public class JalreRioDaliTests
    {
        [Fact]
        public void PrintsForwardAndBackwardFrames()
        {
            // The strings start as empty because they are passed by ref, and C# needs ref
            // arguments definitely assigned before the call.
            string address = "", command = "", evaluation = "";
            cDALIConstants.PrintForwardFrame(0x0B05, null, ref address, ref command);
            Assert.Equal("short address = 5", address);
            Assert.Equal("RECALL MAX LEVEL", command);

            // The answer byte 0x7F is read against the frame 0xFFA0, and the printed evaluation
            // gives it in decimal as 127.
            cDALIConstants.PrintBackwardFrameEvaluation(0x7F, 0xFFA0, null, ref evaluation);
            Assert.Equal("actual level = 127", evaluation);
        }

        [Fact]
        public void ForwardFrameDecodesBack()
        {
            ushort frame = 0;
            // Group 3 with RECALL MAX LEVEL gives the address byte 0x87 and the command byte 0x05,
            // as DALI groups are coded 100gggg1.
            Assert.True(cDALIConstants.GetForwardFrame(eDaliCommand.RECALL_MAX_LEVEL, null, eAddressType.GROUP_ADDRESS, 3, ref frame));
            Assert.Equal(0x8705, frame);

            eDaliCommand command = eDaliCommand.RESERVED_COMMAND;
            byte? data = null, address_info = null;
            eAddressType address_type = eAddressType.BROADCAST;
            // All four outputs are overwritten by the decode, so their starting values only
            // satisfy the ref rule and must differ from the expected ones to prove anything.
            cDALIConstants.GetForwardFrameInfo(frame, ref command, ref data, ref address_type, ref address_info);
            Assert.Equal(eDaliCommand.RECALL_MAX_LEVEL, command);
            Assert.Equal(eAddressType.GROUP_ADDRESS, address_type);
            Assert.Equal((byte)3, address_info);

            // A command that needs an address fails without one.
            Assert.False(cDALIConstants.GetForwardFrame(eDaliCommand.RECALL_MAX_LEVEL, null, eAddressType.SHORT_ADDRESS, null, ref frame));
        }

        [Fact]
        public void InstanceCommandPreProcessesAndDecodesBack()
        {
            // The address sits in slot 4, the slot PreProcessCommand reads for a cCommandElement4;
            // the empty five-slot array below makes it fail for lack of an address.
            object[] standard = new object[] { null, null, null, null,
                new cAddressInformation4(eDeviceAddressType.SHORT_ADDRESS, 3, eInstanceAddressType.INSTANCE_NUMBER, 2) };
            // Every instance-type block gives back its opcode: IT301 opcode 12, IT302 30, IT303 33, IT304 61, plain 98.
            var expected = new Dictionary<eDALICommand4, ulong>
            {
                { eDALICommand4.IT301_QUERY_DOUBLE_TIMER, 0x07020C },
                { eDALICommand4.IT302_QUERY_REPORT_TIMER, 0x07021E },
                { eDALICommand4.IT303_SET_HOLD_TIMER, 0x070221 },
                { eDALICommand4.IT304_QUERY_DEADTIME_TIMER, 0x07023D },
                { eDALICommand4.ENABLE_INSTANCE, 0x070262 },
            };
            // Each expected frame is three bytes: 0x07 for short address 3 coded as 0AAAAAA1, 0x02
            // for instance number 2, then the opcode. For example, IT301 gives 0x07 0x02 0x0C.
            foreach (var pair in expected)
            {
                cCommandElementBase command = new cCommandElement4(pair.Key, null);
                Assert.True(cDALIHelper.PreProcessCommand(ref command, standard));
                Assert.Equal(pair.Value, command.m_preprocessed_data.m_frame);

                cCommandElement4 decoded = null;
                // The frame is narrowed to uint, which loses nothing because every expected frame
                // here fits in 24 bits.
                Assert.True(cDALIHelper4.GetCommandFromFrame((uint)command.m_preprocessed_data.m_frame, ref decoded));
                Assert.Equal(pair.Key, decoded.m_command);
                Assert.Equal(3, decoded.m_address_info.m_device_address_value);
                Assert.Equal(eInstanceAddressType.INSTANCE_NUMBER, decoded.m_address_info.m_instance_address_type);
            }

            // The reserved command is never sent, and a command that needs an address fails without one.
            cCommandElementBase reserved = new cCommandElement4(eDALICommand4.RESERVED_INSTANCE_COMMAND, null);
            // The reserved command is rejected even though a valid address is supplied, so the
            // failure comes from the command itself.
            Assert.False(cDALIHelper.PreProcessCommand(ref reserved, standard));
            cCommandElementBase no_address = new cCommandElement4(eDALICommand4.ENABLE_INSTANCE, null);
            Assert.False(cDALIHelper.PreProcessCommand(ref no_address, new object[5]));
        }

        [Fact]
        public void SelectFeedbackPreProcessesAndDecodesBack()
        {
            // A cCommandElement5 takes its address from slot 5, so slot 4 stays null here.
            object[] standard = new object[] { null, null, null, null, null,
                new cAddressInformation5(eDeviceAddressType.SHORT_ADDRESS, 3, eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL, 2) };
            cCommandElementBase command = new cCommandElement5(eDALICommand5.FT332_SELECT_FEEDBACK, 5);
            Assert.True(cDALIHelper.PreProcessCommand(ref command, standard));
            Assert.Equal(0x072225ul, command.m_preprocessed_data.m_frame);

            cCommandElement5 decoded = null;
            Assert.True(cDALIHelper5.GetCommandFromFrame((uint)command.m_preprocessed_data.m_frame, ref decoded));
            Assert.Equal(eDALICommand5.FT332_SELECT_FEEDBACK, decoded.m_command);
            // The additional data 5 given at construction must come back out of the frame, not
            // only the command.
            Assert.Equal(5, decoded.m_additional_data);
        }

        [Fact]
        public void CommandKeepsItsSixteenBitAddressThroughAnElement()
        {
            var command = new cCommandElement3(eDALICommand3.IDENTIFY_DEVICE, null, new cAddressInformation3(eDeviceAddressType.VALUE, 0x1234, true));
            // Round trip through the element form; the 16-bit value 0x1234 must split into the
            // address byte 0x12 and the instance byte 0x34.
            cCommandElement3 restored = cCommandElement3.GetCommandElementFromElement(cCommandElement3.GetElementFromCommandElement(command).Value);
            Assert.Equal("address byte = 0x12 / instance byte = 0x34", restored.m_address_info.ToString());
        }

        [Fact]
        public void IsExceptionFollowsTheCommandsAnswerRange()
        {
            var query = new cCommandElement4(eDALICommand4.QUERY_INSTANCE_TYPE, null);
            // 3 lies inside the query's expected 0..255 answers. 256 is outside that range, and a
            // missing answer or any error code counts as an exception.
            Assert.False(cDALIHelper.IsException(query, 3));
            Assert.True(cDALIHelper.IsException(query, 256));
            Assert.True(cDALIHelper.IsException(query, null));
            Assert.True(cDALIHelper.IsException(query, cDALIAnswer.DALI_FRAMING_ERROR));
            Assert.True(cDALIHelper.IsException(query, cDALIAnswer.TEST_SYSTEM_INTERFACE_ERROR));
            Assert.False(cDALIHelper.IsException(new cCommandElement2(eDALICommand2.QUERY_SCENE_LEVEL_3, null), 3));

            // A yes/no query may stay silent (NO) but must not answer anything but YES.
            var yes_no = new cCommandElement4(eDALICommand4.QUERY_INSTANCE_ENABLED, null);
            Assert.False(cDALIHelper.IsException(yes_no, null));
            // 0xFF is the YES answer; 0x12 is a reply but not YES, so it is flagged.
            Assert.False(cDALIHelper.IsException(yes_no, 0xFF));
            Assert.True(cDALIHelper.IsException(yes_no, 0x12));

            // A command expects no answer.
            Assert.True(cDALIHelper.IsException(new cCommandElement4(eDALICommand4.ENABLE_INSTANCE, null), 0));

            // An accepted type is not thrown; others still are.
            var accepting = new cCommandElement4(eDALICommand4.QUERY_INSTANCE_TYPE, null, null, null, eExceptionType.NO_ANSWER);
            // NO_ANSWER is accepted, so a null answer now passes, while a framing error is still
            // an exception.
            Assert.False(cDALIHelper.IsException(accepting, null));
            Assert.True(cDALIHelper.IsException(accepting, cDALIAnswer.DALI_FRAMING_ERROR));

            var exception = Assert.Throws<cTestsequenceException>(() =>
                cDALIHelper.m_exception_handler4.CheckAnswerException(eDALICommand4.QUERY_INSTANCE_TYPE, -1, null));
            Assert.Equal(eExceptionType.VIOLATION, exception.m_type);
            Assert.Equal("expected = 0..255 + accept: NO ANSWER", cDALIHelper.GetCommandExpectedRangeString(accepting));
        }

        /// <summary>
        /// Builds a receive-end time element whose named data carries the frame value and the
        /// receiver and transmitter timing flags the filter reads; the multi-master flag is fixed
        /// false.
        /// </summary>
        private static cTimeElement FrameElement(uint value, bool receiver_ok, bool transmitter_ok)
        {
            return new cTimeElement(100, eDALIEventTag.RECEIVE_END_FF, eCreator.COM_HANDLER, new List<sData>
            {
                new sData("Frame value", value),
                new sData("Receiver Ed2 bit timings ok", receiver_ok),
                new sData("Transmitter Ed2 bit timings ok", transmitter_ok),
                new sData("Multi Master Transmitter Ed2 bit timings ok", false),
            });
        }

        [Fact]
        public void FrameFilterMatchesSizeTimingAndContent()
        {
            // Content filter value 0x0100 under mask 0xFF00: 0x0105 masks to 0x0100 and matches,
            // while 0x0205 masks to 0x0200 and fails.
            var filter = new cFrameFilter(16, cFrameFilter.eBitTimingMode.MIN_NORMAL_TRANSMITTER, false, new cFrameFilter.cContentFilter(0x0100, 0xFF00));
            Assert.True(filter.IsMatch(FrameElement(0x0105, true, true)));
            Assert.False(filter.IsMatch(FrameElement(0x0205, true, true)));
            // The content matches, but the transmitter timing flag is false, which the
            // MIN_NORMAL_TRANSMITTER mode rejects.
            Assert.False(filter.IsMatch(FrameElement(0x0105, true, false)));

            // The frame width limits the compare; an empty filter list gives the flag.
            Assert.True(new cFrameFilter(8, null, false, 0x05UL).IsMatch(0x1205));
            // With no content filters the match result is the boolean passed in, true here.
            Assert.True(new cFrameFilter(16, null, true, new ulong[0]).IsMatch(0x1234));

            var by_pattern = new cFrameFilter(16, null, false, new ulong[0]);
            // X marks a bit that may take either value, so only the upper byte 0x01 is compared:
            // 0x01AB matches and 0x02AB does not.
            by_pattern.AddContentFilter("0000 0001 XXXX XXXXb");
            Assert.True(by_pattern.IsMatch(0x01AB));
            Assert.False(by_pattern.IsMatch(0x02AB));
        }

        [Fact]
        public void TimingChecks()
        {
            // The backward window's lower edge lies above 2300 and at most 2400; 11001 is past its
            // upper edge, and a negative time is outside as well.
            Assert.True(cDALITimings.IsInBackwardTime(2400));
            Assert.False(cDALITimings.IsInBackwardTime(2300));
            Assert.False(cDALITimings.IsInBackwardTime(11001));
            Assert.False(cDALITimings.IsInBackwardTime(-1));
            Assert.Equal(2083.33, cDALITimings.GetStopBitIdle(0x01, null), 2);

            // The Equal variant includes the lower bound 13500, while plain Between excludes it.
            Assert.True(cDALITimings2.CheckDurationEqualBetween(13500UL, 13500, 14700));
            Assert.False(cDALITimings2.CheckDurationBetween(13500UL, 13500, 14700));
            Assert.False(cDALITimings2.CheckDurationEqualOrMore(5UL, 0));
            Assert.Equal(cDALITimings2.TransmitterEd2Min_SettlingTimePrio1, cDALITimings2.GetMinSettlingTime(9));
            // The boolean picks the idle time, 5 TE for true and 4 TE for false, for the same
            // frame 0x0101.
            Assert.Equal(cDALITimings2.Ed1Min_MinForwardFrameIdleTime5TE, cDALITimings2.Ed1Min_MinForwardFrameIdleTime(true, 0x0101));
            Assert.Equal(cDALITimings2.Ed1Min_MinForwardFrameIdleTime4TE, cDALITimings2.Ed1Min_MinForwardFrameIdleTime(false, 0x0101));
        }

        [Fact]
        public void DaliResultAnswersAndStopTimes()
        {
            var result = new sDaliResult(eDaliResult.ANSWER, 0xFF);
            result.ff = new cTimeElement(0, eDALIFrameTag.FORWARD_FRAME, eCreator.COM_HANDLER, new List<sData>
            {
                new sData("First edge", 1000UL), new sData("Last edge", 16000UL), new sData("Frame", 0x0105U),
            });
            result.bf = new cTimeElement(0, eDALIFrameTag.BACKWARD_FRAME, eCreator.COM_HANDLER, new List<sData>
            {
                new sData("First edge", 24000UL), new sData("Last edge", 31000UL), new sData("Frame", 0xFFU),
            });
            Assert.True(result.IsYes());
            Assert.True(result.IsAnyReply());
            Assert.Equal(1000UL, result.GetFFStart());
            // Stop times add 2083 to the last edge, the stop-bit idle of 2083.33 rounded down.
            Assert.Equal(16000UL + 2083UL, result.GetFFStop());
            Assert.Equal(31000UL + 2083UL, result.GetBFStop());

            var silent = new sDaliResult(eDaliResult.NO_ANSWER, 0);
            silent.ff = result.ff;
            Assert.True(silent.IsNo());
            Assert.False(silent.IsYes());
            Assert.Equal(1000UL, silent.GetFFStart());
            // A silent result has a forward frame but no backward frame, so its backward start is
            // null.
            Assert.Null(silent.GetBFStart());

            var busy = new sDaliResult(eDaliResult.BUSY, 0);
            Assert.True(busy.IsAnyError());
            // Busy carries no frame at all, so the start and the delta both come back null instead
            // of throwing.
            Assert.Null(busy.GetFFStart());
            Assert.Null(busy.GetFFBFDelta());
        }

        [Fact]
        public void ByteBitmaskParsesAndMatches()
        {
            // The pattern is read most significant bit first; the fixed bits 1 and 0 give the
            // valid mask 0b1100, and each X clears its bit in the mask.
            var mask = new cByteBitmask("10XXb");
            Assert.Equal(0b1100, mask.m_valid_mask);
            // 0b1011 has the upper bits 10 and matches; 0b0111 has 01 and does not.
            Assert.True(mask.IsEqual(0b1011));
            Assert.False(mask.IsEqual(0b0111));
            Assert.False(mask.IsEqual(null));
            Assert.Equal("10XXb", mask.ToString());
            // Wildcards count as 0 in the value, so "1X1b" becomes 101 binary, which is 5; an
            // empty pattern gives null.
            Assert.Equal(5, cByteBitmask.ConvertToValue("1X1b"));
            Assert.Null(cByteBitmask.ConvertToValue(""));
            // The two wildcards in the low bits expand to all four combinations, in ascending
            // order from 0xF0.
            Assert.Equal(new byte[] { 0xF0, 0xF1, 0xF2, 0xF3 }, cByteBitmask.GetValuesByteArray("1111 00XXb"));
        }

        [Fact]
        public void StringGridViewAddsRowsAndScrolls()
        {
            using (var form = new Form { Width = 400, Height = 200 })
            {
                var grid = new cStringGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                // The form is shown first so that the grid has a real size before scrolling and
                // painting.
                form.Show();
                grid.InitGrid(20, new List<string> { "time", "frame" }, new List<int?> { 80, null });

                bool? selected = null;
                grid.SelectionChanged += (sender, is_any_selected) => selected = is_any_selected;
                for (int i = 0; i < 22; i++)
                {
                    // The first argument is null, and each row has two cells: the index and the
                    // index in hex.
                    Assert.True(grid.AddRow(null, i.ToString(), "0x" + i.ToString("X4")));
                }
                // A row with no cells is refused.
                Assert.False(grid.AddRow(null));

                // The capacity of 20 drops the two oldest rows.
                Assert.Equal(20, grid.GetNumberOfRows());
                string[] row = null;
                Assert.True(grid.GetRow(0, ref row));
                Assert.Equal(new[] { "2", "0x0002" }, row);

                // The test finds the vertical scrollbar by the control name "VScroll", so renaming
                // it inside the grid breaks this lookup.
                var v_scroll = (VScrollBar)grid.Controls["VScroll"];
                grid.ScrollToRow(19, cStringGridView.eScrollAlignment.BOTTOM, true);
                int bottom = v_scroll.Value;
                grid.ScrollToRow(0, cStringGridView.eScrollAlignment.TOP, true);
                // Aligning row 19 to the bottom must leave the bar further down than aligning row
                // 0 to the top. The selection event has reported true by now.
                Assert.True(bottom > v_scroll.Value);
                Assert.Equal(true, selected);

                grid.ClearRows();
                Assert.Equal(0, grid.GetNumberOfRows());
                // Clearing the rows fires the selection event again with false.
                Assert.Equal(false, selected);

                // Without column headers, rows are still taken and the grid still paints.
                grid.InitGrid(20, null, null);
                Assert.True(grid.AddRow(null, "no column"));
                using (var bmp = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, grid.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Empty host; only its identity matters, to check that Init sees the same object.
        /// </summary>
        private class cHost : iMacro
        {
        }

        private class cPanel : aMacroControl
        {
            public iMacro m_seen;

            public override void Init()
            {
                // The value is kept so the test can check what MacroInterface held while Init ran.
                m_seen = MacroInterface;
            }
        }

        [Fact]
        public void MacroControlInitSeesItsHost()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A non-invariant culture is set first, so the later check proves the culture was
                // switched to invariant by the time Init returns.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var host = new cHost();
                aMacroControl panel = new cPanel { MacroInterface = host };
                panel.Init();
                Assert.Same(host, ((cPanel)panel).m_seen);
                Assert.Equal(CultureInfo.InvariantCulture, Thread.CurrentThread.CurrentCulture);
            }
            finally
            {
                // The captured culture is restored even on failure, because the culture belongs to
                // the thread and the remaining tests run on it.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
