// Stand-in for a serial-attached device in its boot mode, which is hardware. It makes a pty pair
// with socat, whose program side is linked as /dev/serial/by-id/usb-StandIn_<Product>[_<serial>]-if00
// (the product name gives the device type), and answers on its own side as the device's boot
// monitor: the AT91 boot monitor of its two controller ICs (cLabBootMonitor) for BravilixLab, the
// STM32 ROM bootloader (cStmRomBootloader) for every other product. Another boot monitor
// implements iBootMonitor and is chosen by product in CreateMonitor.
// Usage: DeviceStandIn <Product> [--serial S] [--flash FILE] [--chip-id 0xNNNN] [--bad-page N]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DeviceStandIn
{
    public interface iBootMonitor
    {
        /// <summary>
        /// Answers the program's bytes until from_host ends.
        /// </summary>
        void Run(Stream from_host, Stream to_host);
    }

    public static class Program
    {
        public const string LINK_DIR = "/dev/serial/by-id";

        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }
            string serial;
            string link = LINK_DIR + "/usb-StandIn_" + args[0] + (options.TryGetValue("serial", out serial) ? "_" + serial : "") + "-if00";
            Directory.CreateDirectory(LINK_DIR);

            ProcessStartInfo socat = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " STDIO");
            socat.UseShellExecute = false;
            socat.RedirectStandardInput = true;
            socat.RedirectStandardOutput = true;
            socat.EnvironmentVariables.Remove("LD_PRELOAD");
            using (Process process = Process.Start(socat))
            {
                Console.Error.WriteLine("stand-in " + args[0] + " at " + link);
                CreateMonitor(args[0], options).Run(process.StandardOutput.BaseStream, process.StandardInput.BaseStream);
            }
            return 0;
        }

        private static iBootMonitor CreateMonitor(string product, Dictionary<string, string> options)
        {
            if (product == "BravilixLab") return new cLabBootMonitor(options);
            return new cStmRomBootloader(options);
        }
    }
}
