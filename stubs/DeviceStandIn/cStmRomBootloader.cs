// Stand-in for the STM32 ROM bootloader's serial protocol (part of DeviceStandIn, see Program.cs):
// sync byte 0x7F, then commands sent with their complement and answered with ACK/NACK: GET,
// GET VERSION, GET ID, READ MEMORY, WRITE MEMORY (address and data with XOR checksums), ERASE and
// EXTENDED ERASE (global), and WRITE UNPROTECT, after which the device restarts (sync again).
// The reset line does not pass a pty: a byte after a second of silence finds the device restarted.
// Flash cells only go from 1 to 0 when written, as on the chip, and an erase sets them to 0xFF.
using System;
using System.Collections.Generic;
using System.IO;

namespace DeviceStandIn
{
    public class cStmRomBootloader : iBootMonitor
    {
        private const byte ACK = 0x79;
        private const byte NACK = 0x1F;
        private const uint FLASH_BASE = 0x08000000;
        private const int PAGE_SIZE = 256;
        private const byte VERSION = 0x31;
        private static readonly byte[] COMMANDS = { 0x00, 0x01, 0x02, 0x11, 0x21, 0x31, 0x44, 0x63, 0x73, 0x82, 0x92 };

        private readonly byte[] m_flash = new byte[8192 * PAGE_SIZE];
        private readonly string m_flash_file;
        private readonly ushort m_chip_id = 0x0413;
        private readonly int m_bad_page = -1;
        private Stream m_from_host;
        private Stream m_to_host;
        private int m_last_receive;

        /// <summary>
        /// Options: flash (file that gets the flash after each restart), chip-id (GET ID answer),
        /// bad-page (a page whose first cell stays 0 after an erase).
        /// </summary>
        public cStmRomBootloader(Dictionary<string, string> options)
        {
            string value;
            if (options.TryGetValue("flash", out value)) m_flash_file = value;
            if (options.TryGetValue("chip-id", out value)) m_chip_id = Convert.ToUInt16(value, 16);
            if (options.TryGetValue("bad-page", out value)) m_bad_page = int.Parse(value);
        }

        public void Run(Stream from_host, Stream to_host)
        {
            m_from_host = from_host;
            m_to_host = to_host;
            bool synced = false;
            int command;
            while ((command = m_from_host.ReadByte()) >= 0)
            {
                synced &= (Environment.TickCount - m_last_receive) < 1000;
                m_last_receive = Environment.TickCount;
                if (!synced)
                {
                    // Until the sync byte the device runs its firmware, which ignores what it gets.
                    synced = (command == 0x7F);
                    if (synced) Send(ACK);
                    continue;
                }
                if (Read() != (command ^ 0xFF))
                {
                    Send(NACK);
                    continue;
                }
                synced = Answer((byte)command);
            }
        }

        /// <summary>
        /// Answers one command; false when the device restarts.
        /// </summary>
        private bool Answer(byte command)
        {
            switch (command)
            {
                case 0x00:
                    Send(ACK, (byte)COMMANDS.Length, VERSION);
                    Send(COMMANDS);
                    Send(ACK);
                    break;
                case 0x01:
                    Send(ACK, VERSION, 0x00, 0x00, ACK);
                    break;
                case 0x02:
                    Send(ACK, 0x01, (byte)(m_chip_id >> 8), (byte)m_chip_id, ACK);
                    break;
                case 0x11:
                    {
                        Send(ACK);
                        long offset = ReadAddress();
                        if (offset < 0) break;
                        int count = Read() + 1;
                        if (Read() != ((count - 1) ^ 0xFF) || offset + count > m_flash.Length)
                        {
                            Send(NACK);
                            break;
                        }
                        Send(ACK);
                        m_to_host.Write(m_flash, (int)offset, count);
                        m_to_host.Flush();
                        break;
                    }
                case 0x31:
                    {
                        Send(ACK);
                        long offset = ReadAddress();
                        if (offset < 0) break;
                        int count = Read() + 1;
                        byte[] data = new byte[count];
                        byte checksum = (byte)(count - 1);
                        for (int i = 0; i < count; i++)
                        {
                            data[i] = Read();
                            checksum ^= data[i];
                        }
                        if (Read() != checksum || offset + count > m_flash.Length)
                        {
                            Send(NACK);
                            break;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            m_flash[offset + i] &= data[i];
                        }
                        Send(ACK);
                        break;
                    }
                case 0x43:
                case 0x44:
                    {
                        Send(ACK);
                        byte[] code = new byte[command == 0x43 ? 2 : 3];
                        for (int i = 0; i < code.Length; i++) code[i] = Read();
                        bool global = (command == 0x43) ? (code[0] == 0xFF && code[1] == 0x00) : (code[0] == 0xFF && code[1] == 0xFF && code[2] == 0x00);
                        if (!global)
                        {
                            Send(NACK);
                            break;
                        }
                        for (int i = 0; i < m_flash.Length; i++) m_flash[i] = 0xFF;
                        if (m_bad_page >= 0) m_flash[m_bad_page * PAGE_SIZE] = 0x00;
                        Send(ACK);
                        break;
                    }
                case 0x73:
                    Send(ACK, ACK);
                    if (m_flash_file != null) File.WriteAllBytes(m_flash_file, m_flash);
                    return false;
                default:
                    Send(NACK);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads the 4 address bytes and their checksum; the offset into the flash, or -1 after a
        /// NACK.
        /// </summary>
        private long ReadAddress()
        {
            byte[] address = { Read(), Read(), Read(), Read() };
            uint value = (uint)(address[0] << 24 | address[1] << 16 | address[2] << 8 | address[3]);
            if (Read() != (address[0] ^ address[1] ^ address[2] ^ address[3]) || value < FLASH_BASE || value >= FLASH_BASE + m_flash.Length)
            {
                Send(NACK);
                return -1;
            }
            Send(ACK);
            return value - FLASH_BASE;
        }

        private byte Read()
        {
            int value = m_from_host.ReadByte();
            if (value < 0) throw new EndOfStreamException();
            m_last_receive = Environment.TickCount;
            return (byte)value;
        }

        private void Send(params byte[] data)
        {
            m_to_host.Write(data, 0, data.Length);
            m_to_host.Flush();
        }
    }
}
