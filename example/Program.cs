/*
 * Main runs its sections one after another, each printing what its library call returned. The
 * files go into one folder that is created first. The last section first builds cPrintingHost,
 * whose constructor stores a proxy in cTestparameters.mySequenceControl, and then starts
 * cExampleSequence. Its test repeats the forward-frame call of the JalreRio section and passes
 * only on 0x8705.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SkinDesign;
using SupportLibrary.ConfigurationHandler;
using System.Collections.Generic;
using System.Windows.Forms;
using JalreRio.DALI.Constants;
using JalreRio.Bravilix.GearsDefines;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using SequencesDLLInterface.Sequences;
using SequencesDLLInterface.SequenceControl;
using SequencesDLLInterface.DLLDataExchange;
using FalconAccess;
using FalconAccess.Connection;
using FalconAccess.EIBAInteropWrapper;

namespace Example
{
    /// <summary>
    /// One short example for the libraries: each section does the caller's part and prints what
    /// came back. Files are written to the folder given as the first argument (default: "out").
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // A relative folder is resolved against the current directory; CreateDirectory does
            // nothing when the folder already exists.
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "out");
            Directory.CreateDirectory(folder);

            Console.WriteLine("== SupportLibrary: a settings file stored and read back");
            cConfigurationHandler settings = new cConfigurationHandler(Path.Combine(folder, "example.ini"));
            settings.ModifyAddConfig("baudrate", "115200");
            Console.WriteLine("stored: " + settings.Store());
            // A second handler on the same file, so Load reads what Store wrote rather than the
            // first handler's values in memory.
            cConfigurationHandler loaded = new cConfigurationHandler(settings.m_file_name);
            int baudrate = 0;
            // When GetConfig returns false, baudrate stays 0 and "missing" is printed.
            Console.WriteLine("loaded: " + loaded.Load() + ", baudrate = " + (loaded.GetConfig("baudrate", ref baudrate) ? baudrate.ToString() : "missing"));

            Console.WriteLine("== SkinDesign: a skinned panel drawn to a PNG file");
            using (Bitmap bitmap = new Bitmap(160, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Width and height minus one keep the right and bottom edges of the outline inside
                // the 160×60 bitmap, at pixels 159 and 59.
                Rectangle area = new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1);
                cSkinDesign.cCornerMask corners = new cSkinDesign.cCornerMask(1, 1, 1, 1, true);
                // Background, highlight, outline and text are drawn in that order, so each later
                // layer lies on top of the earlier ones.
                cSkinDesign.DrawBackground(g, area, cSkinDesign.TitleBaseStartColor, cSkinDesign.TitleBaseStopColor, 8, corners, cSkinDesign.PanelBaseAlpha);
                cSkinDesign.DrawHighlight(g, area, cSkinDesign.TitleHighlightStartColor, cSkinDesign.TitleHighlightStopColor, 8, corners, cSkinDesign.PanelHighlightStartAlpha, 10);
                cSkinDesign.DrawOutline(g, area, cSkinDesign.TitleOutlineColor, 8, corners);
                cSkinDesign.DrawText(g, area, cSkinDesign.TitleTextColor, "Skinned panel", cSkinDesign.TitleFormFont, ContentAlignment.MiddleCenter, 2, 0);
                string png = Path.Combine(folder, "panel.png");
                bitmap.Save(png, ImageFormat.Png);
                Console.WriteLine("drawn: " + png);
            }

            Console.WriteLine("== JalreRio: DALI frames, a gear variable and a cStringGridView");
            string address = "", command = "";
            // Address and command come back through ref; command is reused as the first row's text
            // in the grid.
            cDALIConstants.PrintForwardFrame(0x0B05, null, ref address, ref command);
            Console.WriteLine("forward frame 0x0B05: " + address + ", " + command);
            ushort frame = 0;
            // The same call that cExampleSequence makes; its test expects the frame 0x8705.
            cDALIConstants.GetForwardFrame(eDaliCommand.RECALL_MAX_LEVEL, null, eAddressType.GROUP_ADDRESS, 3, ref frame);
            Console.WriteLine("RECALL MAX LEVEL to group 3: 0x" + frame.ToString("X4"));
            List<byte> bytes = new List<byte>();
            cGearData.CreateFromVariable(new cGearDataEnums.c101_102__GENERAL.cInternal.GEAR_POWERED(true)).ToBytes(bytes);
            Console.WriteLine("GEAR_POWERED = true: " + BitConverter.ToString(bytes.ToArray()));
            using (Form form = new Form { Width = 300, Height = 140 })
            {
                JalreRio.cStringGridView.cStringGridView grid = new JalreRio.cStringGridView.cStringGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                // Two columns, the first 80 wide and the second with null as its width; each
                // AddRow gives one cell per column after its first argument.
                grid.InitGrid(10, new List<string> { "frame", "command" }, new List<int?> { 80, null });
                grid.AddRow(null, "0x0B05", command);
                grid.AddRow(null, "0x" + frame.ToString("X4"), "RECALL MAX LEVEL (group 3)");
                // The bitmap takes the grid's size as docking in the 300×140 form laid it out.
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    string png = Path.Combine(folder, "grid.png");
                    bitmap.Save(png, ImageFormat.Png);
                    Console.WriteLine("rows: " + grid.GetNumberOfRows() + ", drawn: " + png);
                }
            }

            Console.WriteLine("== FalconAccess: the stand-in driver");
            string error_msg = "";
            // error_msg is filled through ref and printed after the result.
            Console.WriteLine("driver loaded: " + cEIBAInteropWrapper.LoadAssembly(ref error_msg) + " " + error_msg);
            cFalconAccess.Init("no licence");
            foreach (cConnectionSetting setting in cFalconAccess.GetKNXInterfaces())
            {
                Console.WriteLine("interface: " + setting.m_name);
            }
            // The interface chosen by SelectKNXInterface goes straight into OpenKNXInterface, and
            // its result is printed.
            Console.WriteLine("licensed open: " + cFalconAccess.OpenKNXInterface(cFalconAccess.SelectKNXInterface(), "1.1.1", false));
            // Uninit closes the Init made above.
            cFalconAccess.Uninit();

            Console.WriteLine("== SequencesDLLInterface: one sequence run against the smallest host");
            // The object is not kept: its constructor hands the proxy to cTestparameters, and that
            // is all this line needs.
            new cPrintingHost();
            Console.WriteLine("sequence passed: " + new cExampleSequence().StartTest());
        }

        /// <summary>
        /// The test bench's part: it hands itself in as iSequencesControl, prints each call and
        /// answers with the return type's default.
        /// </summary>
        private class cPrintingHost : RealProxy
        {
            public cPrintingHost() : base(typeof(iSequencesControl))
            {
                // Every call made through this transparent proxy arrives in Invoke below.
                cTestparameters.mySequenceControl = (iSequencesControl)GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Console.WriteLine("host: " + call.MethodName + "(" + string.Join(", ", call.Args) + ")");
                Type return_type = ((MethodInfo)call.MethodBase).ReturnType;
                // Value types get their default, for example false for bool or 0 for int, and
                // reference types get null. void is excluded because System.Void counts as a value
                // type and cannot be created.
                object result = (return_type.IsValueType && return_type != typeof(void)) ? Activator.CreateInstance(return_type) : null;
                // The answer carries no out arguments, so the array is null and the count is 0.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// A plug-in's part: one test that checks a forward frame.
        /// </summary>
        private class cExampleSequence : aTestsequence
        {
            public cExampleSequence()
            {
                CreateTest("1.0", 0, "Example", "Checks a forward frame", "RECALL MAX LEVEL to group 3", null);
            }

            protected override void TestThread()
            {
                ushort frame = 0;
                // Passes only when the call returns true and the frame is 0x8705; a false return
                // or any other frame fails the test.
                test_state.test_passed = cDALIConstants.GetForwardFrame(eDaliCommand.RECALL_MAX_LEVEL, null, eAddressType.GROUP_ADDRESS, 3, ref frame) && frame == 0x8705;
            }
        }
    }
}
