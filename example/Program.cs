using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SkinDesign;
using SupportLibrary.ConfigurationHandler;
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
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "out");
            Directory.CreateDirectory(folder);

            Console.WriteLine("== SupportLibrary: a settings file stored and read back");
            cConfigurationHandler settings = new cConfigurationHandler(Path.Combine(folder, "example.ini"));
            settings.ModifyAddConfig("baudrate", "115200");
            Console.WriteLine("stored: " + settings.Store());
            cConfigurationHandler loaded = new cConfigurationHandler(settings.m_file_name);
            int baudrate = 0;
            Console.WriteLine("loaded: " + loaded.Load() + ", baudrate = " + (loaded.GetConfig("baudrate", ref baudrate) ? baudrate.ToString() : "missing"));

            Console.WriteLine("== SkinDesign: a skinned panel drawn to a PNG file");
            using (Bitmap bitmap = new Bitmap(160, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Rectangle area = new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1);
                cSkinDesign.cCornerMask corners = new cSkinDesign.cCornerMask(1, 1, 1, 1, true);
                cSkinDesign.DrawBackground(g, area, cSkinDesign.TitleBaseStartColor, cSkinDesign.TitleBaseStopColor, 8, corners, cSkinDesign.PanelBaseAlpha);
                cSkinDesign.DrawHighlight(g, area, cSkinDesign.TitleHighlightStartColor, cSkinDesign.TitleHighlightStopColor, 8, corners, cSkinDesign.PanelHighlightStartAlpha, 10);
                cSkinDesign.DrawOutline(g, area, cSkinDesign.TitleOutlineColor, 8, corners);
                cSkinDesign.DrawText(g, area, cSkinDesign.TitleTextColor, "Skinned panel", cSkinDesign.TitleFormFont, ContentAlignment.MiddleCenter, 2, 0);
                string png = Path.Combine(folder, "panel.png");
                bitmap.Save(png, ImageFormat.Png);
                Console.WriteLine("drawn: " + png);
            }

            Console.WriteLine("== FalconAccess: the stand-in driver");
            string error_msg = "";
            Console.WriteLine("driver loaded: " + cEIBAInteropWrapper.LoadAssembly(ref error_msg) + " " + error_msg);
            cFalconAccess.Init("no licence");
            foreach (cConnectionSetting setting in cFalconAccess.GetKNXInterfaces())
            {
                Console.WriteLine("interface: " + setting.m_name);
            }
            Console.WriteLine("licensed open: " + cFalconAccess.OpenKNXInterface(cFalconAccess.SelectKNXInterface(), "1.1.1", false));
            cFalconAccess.Uninit();
        }
    }
}
