/*
 * Exercises the SupportLibrary helpers, one fact per area: configuration storage, ring buffer,
 * number clipping, rounding and comparison, file and folder naming, time stamps, async calls,
 * update limiting, bitmap colour replacement, resource-based text replacement, list helpers, enum
 * lookup and hot keys. File tests work in fresh temporary directories from NewTempDir, with paths
 * built using backslashes. The limiter and hot key tests pump the WinForms message loop with
 * Application.DoEvents, because the delayed update and the hot key event only arrive while
 * messages are processed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SupportLibrary.AsyncCall;
using SupportLibrary.Bitmap;
using SupportLibrary.ConfigurationHandler;
using SupportLibrary.Enum;
using SupportLibrary.File;
using SupportLibrary.HotKey;
using SupportLibrary.LanguageReplace;
using SupportLibrary.List;
using SupportLibrary.Numbers;
using SupportLibrary.Ringbuffer;
using SupportLibrary.Time;
using SupportLibrary.UpdateLimiter;
using Xunit;

namespace Tests
{
    // SupportLibraryTests.resx beside this file is embedded as Tests.SupportLibraryTests.resources,
    // the resources cLanguageReplace reads for this type.
    public class SupportLibraryTests
    {
        /// <summary>
        /// UNKNOWN (0) serves as the fallback in the enum tests. The values 1 and 2 are defined,
        /// while 3 and 9 are used as undefined values.
        /// </summary>
        private enum eColour { RED = 1, GREEN = 2, UNKNOWN = 0 }

        /// <summary>
        /// Exposes the protected OnKeyDown so a test can raise KeyDown without a keyboard. It
        /// returns the event arguments so the test can read SuppressKeyPress as the handlers left
        /// it.
        /// </summary>
        private class cKeyForm : Form
        {
            public KeyEventArgs Press(Keys key)
            {
                KeyEventArgs args = new KeyEventArgs(key);
                OnKeyDown(args);
                return args;
            }
        }

        private static string NewTempDir()
        {
            // cFile strips '/' from paths, so paths are written the Windows way (MONO_IOMAP=all).
            string dir = Path.Combine(Path.GetTempPath(), "sltest_" + Guid.NewGuid().ToString("N")).Replace('/', '\\');
            // The Guid's "N" format gives 32 hex digits without dashes, so each call gets its own
            // directory.
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ConfigurationHandler_StoresAndLoadsSettings()
        {
            // The sub folder does not exist yet. Load fails while the file is absent, and Store is
            // expected to create the folder and the file.
            string file = NewTempDir() + "\\sub\\app.ini";
            cConfigurationHandler ini = new cConfigurationHandler(file);
            Assert.False(ini.Load());
            // Key and value carry surrounding spaces yet are read back as "text" and "a=b". Both
            // are therefore trimmed, and an '=' inside a value survives.
            ini.ModifyAddConfig(" text ", " a=b ");
            ini.ModifyAddConfig("lines", "x\ny");
            ini.ModifyAddConfig("count", "42");
            ini.ModifyAddConfig("flag", "True");
            // The second "count" replaces 42. The stored file has four lines for four keys, so the
            // duplicate key is overwritten and the multi-line value still takes a single line.
            ini.ModifyAddConfig("count", "7");
            Assert.True(ini.Store());

            cConfigurationHandler loaded = new cConfigurationHandler(file);
            Assert.True(loaded.Load());
            string text = "", lines = "";
            int count = 0;
            bool flag = false;
            Assert.True(loaded.GetConfig("text", ref text) && loaded.GetConfig("lines", ref lines));
            Assert.True(loaded.GetConfig("count", ref count) && loaded.GetConfig("flag", ref flag));
            Assert.Equal(new object[] { "a=b", "x\ny", 7, true }, new object[] { text, lines, count, flag });
            Assert.Equal(4, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void ConfigurationHandler_RejectsValueOutsideMinMaxAndBadText()
        {
            // Nothing is loaded or stored, so the settings here live only in memory.
            cConfigurationHandler ini = new cConfigurationHandler("unused.ini");
            ini.ModifyAddConfig("count", "42");
            ini.ModifyAddConfig("word", "many");
            int value = -1;
            // 42 lies outside 0..10 and below a minimum of 50, so both lookups fail. A null bound
            // means no limit on that side, and a maximum of 42 is inclusive.
            Assert.False(ini.GetConfig("count", ref value, 0, 10));
            Assert.False(ini.GetConfig("count", ref value, 50, null));
            Assert.True(ini.GetConfig("count", ref value, null, 42));
            Assert.Equal(42, value);
            value = -1;
            bool flag = true;
            // "many" parses as neither a number nor a bool, and "missing" does not exist. Every
            // failed lookup leaves its ref target unchanged, which is why value stays -1 and flag
            // stays true.
            Assert.False(ini.GetConfig("word", ref value));
            Assert.False(ini.GetConfig("word", ref flag));
            Assert.False(ini.GetConfig("missing", ref value));
            Assert.Equal(-1, value);
            Assert.True(flag);
        }

        [Fact]
        public void Ringbuffer_WrapsAndDropsOldest()
        {
            // Capacity is 3, so adding 1..4 pushes out 1, and that drop is reported through
            // cleared and cleared_element.
            cRingbuffer<int> ring = new cRingbuffer<int>(3);
            bool cleared = false;
            int cleared_element = 0, element = 0;
            for (int i = 1; i <= 4; i++)
            {
                ring.AddElement(i, ref cleared, ref cleared_element);
            }
            Assert.True(cleared);
            Assert.Equal(1, cleared_element);
            Assert.Equal(3, ring.GetLength());
            // Zero indices count from the oldest kept element, so index 0 gives 2. Absolute
            // indices count every element ever added from 0, so index 0 (value 1) is gone and
            // index 3 gives 4.
            Assert.True(ring.GetElementByZeroIndex(0, ref element));
            Assert.Equal(2, element);
            Assert.False(ring.GetElementByAbsoluteIndex(0, ref element));
            Assert.True(ring.GetElementByAbsoluteIndex(3, ref element));
            Assert.Equal(4, element);

            // Clearing 4 from a buffer holding 3 fails and leaves the buffer intact: after the
            // next call clears two, 4 is first at absolute index 3.
            Assert.False(ring.ClearFirstElements(4));
            Assert.True(ring.ClearFirstElements(2));
            Assert.True(ring.GetFirstElement(ref element));
            Assert.Equal(4, element);
            Assert.Equal(3, ring.GetFirstElementAbsoluteIndex());
        }

        [Fact]
        public void Numbers_ClipReplacesOutOfRangeAndRoundsAwayFromZero()
        {
            // The arguments are value, maximum, minimum, replacement for too high, then
            // replacement for too low. So 12 becomes 0 and -3 becomes 5, while the three-argument
            // unsigned form clamps 12 to 10.
            Assert.Equal(0, cNumbers.Clip(12, 10, 1, 0, 5));
            Assert.Equal(5, cNumbers.Clip(-3, 10, 1, 0, 5));
            Assert.Equal(10u, cNumbers.Clip(12u, 10u, 1u));
            // 1.25 is within 0..2, and rounding it to one digit gives 1.3, which is away from zero
            // rather than to the even 1.2.
            Assert.Equal(1.3, cNumbers.Clip(1.25, 2.0, 0.0, 1));
            int? none = null;
            // A null value passes through unchanged.
            cNumbers.Clip(ref none, 10, 1);
            Assert.Null(none);

            // Halves round away from zero in both signs. RoundWithZeroProtection turns -0.2 into
            // -1 instead of 0, so a nonzero input does not collapse to zero.
            Assert.Equal(3, cNumbers.Round(2.5));
            Assert.Equal(-3, cNumbers.Round(-2.5));
            Assert.Equal(-1, cNumbers.RoundWithZeroProtection(-0.2));
        }

        [Fact]
        public void Numbers_CompareObjectAcrossArraysAndWidths()
        {
            // With false, a byte array is read little-endian: {0x34,0x12,0} equals 0x1234 and the
            // trailing zero is ignored, while {0x12,0x34} reads as 0x3412. With true the bytes are
            // read big-endian. Four 0xFF bytes equal -1.
            Assert.True(cNumbers.CompareObject(new byte[] { 0x34, 0x12, 0 }, (ushort)0x1234, false));
            Assert.True(cNumbers.CompareObject((ushort)0x1234, new byte[] { 0x12, 0x34 }, true));
            Assert.False(cNumbers.CompareObject(new byte[] { 0x12, 0x34 }, (ushort)0x1234, false));
            Assert.True(cNumbers.CompareObject(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, -1, false));
            // Different widths compare by value (byte 5 equals long 5). The pairs -1 with
            // uint.MaxValue and 5UL with int 5 are expected to differ, and null never matches.
            Assert.True(cNumbers.CompareObject((byte)5, 5L, false));
            Assert.False(cNumbers.CompareObject(-1, uint.MaxValue, false));
            Assert.False(cNumbers.CompareObject(5UL, 5, false));
            Assert.False(cNumbers.CompareObject(null, 5, false));
        }

        [Fact]
        public void File_ValidNamesSkipTakenOnes()
        {
            string dir = NewTempDir();
            string name = "";
            // The ':' is removed from "l:og", and the result is the full path inside dir.
            Assert.True(cFile.GetValidFilename(ref name, dir, "l:og", ".txt", false));
            Assert.Equal(dir + "\\log.txt", name);
            File.WriteAllText(dir + "\\log.txt", "");
            // Because log.txt now exists, the next free name gets the suffix "(1)".
            Assert.True(cFile.GetValidFilename(ref name, dir, "log", ".txt", false));
            Assert.Equal(dir + "\\log(1).txt", name);

            Directory.CreateDirectory(dir + "\\Data");
            // The '*' is removed, and with the last argument true only the name is returned.
            // Folder numbering starts at "(0)" where file numbering started at "(1)".
            Assert.True(cFile.GetValidFoldername(ref name, dir, "Da*ta", false, true));
            Assert.Equal("Data(0)", name);
            Assert.True(cFile.GetValidFoldername(ref name, dir, "Data", false, false));
            Assert.Equal(dir + "\\Data(0)", name);
            Assert.True(cFile.GetValidFoldername(ref name, dir + "\\Data"));
            Assert.Equal(dir + "\\Data(1)", name);
        }

        [Fact]
        public void File_GetFileListMatchesPatternOrGivesNull()
        {
            string dir = NewTempDir();
            File.WriteAllText(dir + "\\a.hex", "");
            File.WriteAllText(dir + "\\b.txt", "");
            // Matches come back as full paths, so they are reduced to names before comparing. A
            // missing directory gives null, not an empty array.
            string[] files = cFile.GetFileList(dir, "*.hex");
            Assert.Equal(new[] { "a.hex" }, Array.ConvertAll(files, Path.GetFileName));
            Assert.Null(cFile.GetFileList(dir + "\\missing", "*"));
        }

        [Fact]
        public void Time_DeltasCountInTheChosenUnit()
        {
            // The counts agree with 100 ns ticks: 25,000,000 is 2.5 s, truncated to 2 seconds, and
            // 1,000,000 is 100 ms, which is 10 units of 10 ms.
            Assert.Equal(2, cTime.GetTimestamp(cTime.eDeltaFormat.SECOND, 25000000));
            Assert.Equal(10, cTime.GetTimestamp(cTime.eDeltaFormat.msec10, 1000000));
            long start = cTime.GetNow(cTime.eDeltaFormat.msec10);
            Thread.Sleep(100);
            long delta = cTime.GetDelta(cTime.eDeltaFormat.msec10, start);
            // A 100 ms sleep is about 10 units, and the range of 9 to 100 allows for timer
            // granularity and slow machines.
            Assert.InRange(delta, 9, 100);
        }

        [Fact]
        public void AsyncCall_EndInvokeGivesResult()
        {
            // WaitOne waits up to 5 s for the call to finish, and EndInvoke then returns the
            // delegate's result.
            cAsyncCall call = cAsyncCall.BeginInvoke(o => (string)o + "!", "done");
            Assert.True(call.WaitOne(5000));
            Assert.Equal("done!", cAsyncCall.EndInvoke(call));

            object[] seen = null;
            // The object array reaches the delegate as its argument, and a void delegate yields
            // null from EndInvoke.
            call = cAsyncCall.BeginInvoke(args => { seen = args; }, new object[] { 1, 2 });
            Assert.Null(cAsyncCall.EndInvoke(call));
            Assert.Equal(new object[] { 1, 2 }, seen);

            // With a null delegate the handle is not signalled within 10 ms, yet EndInvoke still
            // returns null.
            call = cAsyncCall.BeginInvoke((SupportLibrary.Delegates.dVoidMethod)null);
            Assert.False(call.WaitOne(10));
            Assert.Null(cAsyncCall.EndInvoke(call));
        }

        [Fact]
        public void UpdateLimiter_CollapsesRequestsInsideWindow()
        {
            int updates = 0;
            // The window is 50 ms. The first Update runs at once, and the next two inside the
            // window collapse into one pending update. ForceUpdate runs immediately regardless of
            // the window.
            cUpdateLimiter limiter = new cUpdateLimiter(50, false, () => updates++);
            limiter.Update();
            limiter.Update();
            limiter.Update();
            Assert.Equal(1, updates);
            limiter.ForceUpdate();
            Assert.Equal(2, updates);

            DateTime until = DateTime.Now.AddSeconds(5);
            // The pending update arrives only while messages are pumped, so the loop pumps for up
            // to 5 s until the third update is seen.
            while (updates < 3 && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.Equal(3, updates);
            limiter.Update();
            Assert.Equal(4, updates);
        }

        [Fact]
        public void Bitmap_ReplaceColorInsideClipKeepsAlpha()
        {
            // The 32-bit ARGB format keeps a separate alpha for every pixel.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 2, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                bmp.SetPixel(0, 0, Color.FromArgb(100, 255, 0, 0));
                bmp.SetPixel(1, 0, Color.FromArgb(255, 128, 0, 0));
                bmp.SetPixel(2, 0, Color.Red);
                // The 2x2 clip covers x 0..1. Exact RGB matching ignores alpha, so (100,255,0,0)
                // turns blue and keeps alpha 100. Dark red (128,0,0) does not match, and (2,0)
                // lies outside the clip, so it stays red.
                cBitmap.ReplaceColor(bmp, cBitmap.eFindColorMode.EXACT_RGB_MATCH, Color.Red, Color.Blue, new Rectangle(0, 0, 2, 2));
                Assert.Equal(Color.FromArgb(100, 0, 0, 255).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(255, 128, 0, 0).ToArgb(), bmp.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(2, 0).ToArgb());

                // Hue and saturation matching catches the dark red left at (1,0), which shares
                // red's hue and saturation. It is expected to become a partial green that keeps
                // some of its darker brightness.
                cBitmap.ReplaceColor(bmp, cBitmap.eFindColorMode.HUE_SAT_MATCH, Color.Red, Color.Lime, new Rectangle(0, 0, 2, 2));
                Color shade = bmp.GetPixel(1, 0);
                Assert.True(shade.R == 0 && shade.B == 0 && shade.G > 0 && shade.G < 255);
            }

            // 24-bit rows of two pixels carry two bytes of padding.
            using (System.Drawing.Bitmap rgb = new System.Drawing.Bitmap(2, 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.Clear(Color.Red);
                }
                // In 24-bit format each 2-pixel row is 6 bytes, padded to a stride of 8. Checking
                // row 1 shows the second row is found past the padding.
                cBitmap.ReplaceColor(rgb, cBitmap.eFindColorMode.EXACT_RGB_MATCH, Color.Red, Color.Blue, new Rectangle(0, 0, 2, 2));
                Assert.Equal(Color.Blue.ToArgb(), rgb.GetPixel(0, 1).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), rgb.GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void LanguageReplace_TranslatesTextsThroughTheControlTree()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Button button = new Button();
                form.Text = "Start";
                panel.Text = "no key";
                button.Text = "Start";
                panel.Controls.Add(button);
                form.Controls.Add(panel);
                // Replace walks the form and its nested controls, turning each "Start" into
                // "Starten" from the embedded resources. "no key" has no entry there and stays as
                // it is.
                cLanguageReplace.Replace(form, typeof(SupportLibraryTests));
                Assert.Equal(new[] { "Starten", "no key", "Starten" }, new[] { form.Text, panel.Text, button.Text });
            }
        }

        [Fact]
        public void List_CreateCopyAndCheck()
        {
            // Each sElement gives a repeat count and a value: 3 "a", then 0 "z" which adds
            // nothing, and the null entry is skipped.
            List<string> list = cList<string>.CreateList(new cList<string>.sElement(3, "a"), new cList<string>.sElement(0, "z"), null, new cList<string>.sElement(1, "b"));
            Assert.Equal(new[] { "a", "a", "a", "b" }, list);
            Assert.Empty(cList<string>.CreateList());
            // Copying from index 2 with 5 is cut back to the list's end, giving two items.
            // Starting at 4, the list's length, gives an empty copy.
            Assert.Equal(new[] { "a", "b" }, cList<string>.CopyList(list, 2, 5));
            Assert.Empty(cList<string>.CopyList(list, 4));
            List<string> result = new List<string> { "old" };
            // The negative start behaves like 0, and the old content of result is replaced rather
            // than appended to.
            Assert.True(cList<string>.CopyList(list, -1, 2, result));
            Assert.Equal(new[] { "a", "a" }, result);
            // A null source makes the copy return false.
            Assert.False(cList<string>.CopyList(null, result));

            // Null and empty arrays have no element. A minimum of 0 holds even for an empty array,
            // and two elements are not more than 2. The same checks accept a List.
            Assert.False(cListArrayCheck.ContainsAtLeastOneElement(null));
            Assert.False(cListArrayCheck.ContainsAtLeastOneElement(new int[0]));
            Assert.True(cListArrayCheck.ContainsMinimumElements(new int[0], 0));
            Assert.False(cListArrayCheck.ContainsMoreThanElements(new[] { 1, 2 }, 2));
            Assert.True(cListArrayCheck.ContainsMinimumElements(list, 4));
        }

        [Fact]
        public void Enum_ByNameAndByValueWithFallback()
        {
            // The true argument ignores case. Without it "green" falls back to UNKNOWN, and the
            // numeric text "7" also gives the fallback.
            Assert.Equal(eColour.GREEN, cEnum.GetEnum("green", true, eColour.UNKNOWN));
            Assert.Equal(eColour.UNKNOWN, cEnum.GetEnum("green", eColour.UNKNOWN));
            Assert.Equal(eColour.UNKNOWN, cEnum.GetEnum("7", true, eColour.UNKNOWN));
            Assert.Equal(eColour.RED, cEnum.GetEnum<eColour>("RED", false));
            // The generic form without a fallback throws ArgumentException for an unknown name.
            Assert.Throws<ArgumentException>(() => cEnum.GetEnum<eColour>("BLUE", false));
            Assert.Equal(eColour.GREEN, cEnum.GetEnum(typeof(eColour), "GREEN"));

            // Lookups by number accept any integer width. A value without a member, like 9, gives
            // the fallback, and GetValue returns the underlying int.
            Assert.Equal(eColour.RED, cEnum.GetEnum(1, eColour.UNKNOWN));
            Assert.Equal(eColour.UNKNOWN, cEnum.GetEnum((ushort)9, eColour.UNKNOWN));
            Assert.True(cEnum.IsFromEnum<eColour>(2));
            Assert.False(cEnum.IsFromEnum<eColour>(3));
            Assert.Equal(2, cEnum.GetValue(eColour.GREEN));
        }

        [Fact]
        public void HotKey_FiresFromOwnerFormKeyDownAfterTheKeyMessageAndKeepsTheKeyFromTheControl()
        {
            using (cKeyForm form = new cKeyForm())
            {
                List<string> fired = new List<string>();
                cHotKey hot_key = new cHotKey();
                hot_key.OwnerForm = form;
                hot_key.HotKeyPressed += id => fired.Add(id);
                // The hot key is F5 with both Control and Shift, reported as "reload".
                hot_key.AddHotKey(Keys.F5, cHotKey.MODKEY.MOD_CONTROL | cHotKey.MODKEY.MOD_SHIFT, "reload");
                form.Show();
                // Plain F5 and Ctrl+F5 do not match, so the key passes on. Only the full
                // combination sets SuppressKeyPress, which keeps the key from the focused control.
                Assert.False(form.Press(Keys.F5).SuppressKeyPress);
                Assert.False(form.Press(Keys.F5 | Keys.Control).SuppressKeyPress);
                Assert.True(form.Press(Keys.F5 | Keys.Control | Keys.Shift).SuppressKeyPress);
                // The event is not raised inside KeyDown but from a queued message, so it appears
                // only after DoEvents processes it.
                Assert.Empty(fired);
                Application.DoEvents();
                Assert.Equal(new[] { "reload" }, fired);
            }
        }
    }
}
