// Stand-in for the BravilixLab's two controller ICs waiting in their AT91 ROM boot monitor (part
// of DeviceStandIn, see Program.cs), as cBootloaderAT91 speaks to them: "I<ic>#" routes the link
// to IC 0 or 1, and that IC's monitor answers the non-interactive commands N ("\n\r"), S (data
// into the page latch), W (the page-write command to MC_FCR copies the latch into flash), w (MC_FSR,
// always ready), R and G. Each IC has its own flash, erased (0xFF). G starts nothing: the monitor
// keeps answering, as after a restart of the device.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DeviceStandIn
{
    public class cLabBootMonitor : iBootMonitor
    {
        private const uint FLASH_BASE = 0x00100000;
        private const uint MC_FCR = 0xFFFFFF64;
        private const uint MC_FSR = 0xFFFFFF68;
        private const int PAGE_SIZE = 256;

        private readonly byte[][] m_flash = new byte[2][];
        private readonly byte[][] m_latch = new byte[2][];
        private readonly string m_flash_file;
        private int m_ic = 0;

        /// <summary>
        /// Options: flash (file that gets the flash of IC 0 and then of IC 1 after each G).
        /// </summary>
        public cLabBootMonitor(Dictionary<string, string> options)
        {
            options.TryGetValue("flash", out m_flash_file);
            for (int ic = 0; ic < 2; ic++)
            {
                m_flash[ic] = new byte[256 * PAGE_SIZE];
                m_latch[ic] = new byte[PAGE_SIZE];
                for (int i = 0; i < m_flash[ic].Length; i++) m_flash[ic][i] = 0xff;
            }
        }

        public void Run(Stream from_host, Stream to_host)
        {
            StringBuilder command = new StringBuilder();
            int b;
            while ((b = from_host.ReadByte()) >= 0)
            {
                if (b != '#')
                {
                    command.Append((char)b);
                    continue;
                }
                byte[] answer = Execute(command.ToString().Trim(), from_host);
                command.Clear();
                if (answer != null)
                {
                    to_host.Write(answer, 0, answer.Length);
                    to_host.Flush();
                }
            }
        }

        /// <summary>
        /// Runs one command (its letter, then hex arguments split by ','); S reads its data from
        /// from_host. Returns the answer, or null.
        /// </summary>
        private byte[] Execute(string command, Stream from_host)
        {
            if (command.Length == 0) return null;
            List<uint> args = new List<uint>();
            foreach (string arg in command.Substring(1).Split(','))
            {
                if (arg.Length > 0) args.Add(uint.Parse(arg, NumberStyles.HexNumber));
            }
            switch (command[0])
            {
                case 'I':
                    if (args[0] < 2) m_ic = (int)args[0];
                    return null;
                case 'N':
                    return new byte[] { (byte)'\n', (byte)'\r' };
                case 'S':
                    for (uint i = 0; i < args[1]; i++)
                    {
                        int b = from_host.ReadByte();
                        if (b < 0) return null;
                        if (args[0] + i >= FLASH_BASE) m_latch[m_ic][(args[0] + i - FLASH_BASE) % PAGE_SIZE] = (byte)b;
                    }
                    return null;
                case 'W':
                    // Key 0x5A and command 0x01 write the latch into the page given in bits 8 and up.
                    int page = (int)((args[1] >> 8) & 0xffff);
                    if ((args[0] == MC_FCR) && ((args[1] >> 24) == 0x5A) && ((args[1] & 0xff) == 0x01) && ((page + 1) * PAGE_SIZE <= m_flash[m_ic].Length))
                    {
                        m_latch[m_ic].CopyTo(m_flash[m_ic], page * PAGE_SIZE);
                    }
                    return null;
                case 'w':
                    return new byte[] { (byte)((args[0] == MC_FSR) ? 0x01 : 0x00), 0, 0, 0 };
                case 'R':
                    byte[] data = new byte[args[1]];
                    for (uint i = 0; i < args[1]; i++)
                    {
                        long offset = (long)args[0] + i - FLASH_BASE;
                        data[i] = ((offset >= 0) && (offset < m_flash[m_ic].Length)) ? m_flash[m_ic][offset] : (byte)0;
                    }
                    return data;
                case 'G':
                    if (m_flash_file != null)
                    {
                        using (FileStream file = new FileStream(m_flash_file, FileMode.Create))
                        {
                            file.Write(m_flash[0], 0, m_flash[0].Length);
                            file.Write(m_flash[1], 0, m_flash[1].Length);
                        }
                    }
                    return null;
            }
            return null;
        }
    }
}
