using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

using BravilixAPI.Global.Defines;
using BravilixAPI.Global.Interfaces;

namespace BravilixAPI
{
    /// <summary>
    /// Serial side of the device API. The devices are found through the links that Linux makes for
    /// serial devices in /dev/serial/by-id, whose names hold the product name. In direct mode every
    /// received byte goes to the caller's callback, read on a thread of its own.
    /// </summary>
    public class cBravilixAPI
    {
        private const string SERIAL_BY_ID_PATH = "/dev/serial/by-id";
        private const int READ_TIMEOUT_MS = 100;
        private const int STREAM_LOST_TIMEOUT_MS = 2000;

        private SerialPort m_port = null;
        private Thread m_receive_thread = null;
        private List<dBravilixReceive> m_special_receive = null;
        private bool m_mute_stream_lost_timeout = false;

        public bool Init()
        {
            m_special_receive = new List<dBravilixReceive>();
            return true;
        }

        public bool Uninit()
        {
            DisconnectFromBravilix();
            m_special_receive = null;
            return true;
        }

        public bool AddSpecialReceiveEvent(dBravilixReceive special_receive)
        {
            if (m_special_receive == null)
            {
                return false;
            }
            m_special_receive.Add(special_receive);
            return true;
        }

        public void MuteStreamLostTimeout(bool mute)
        {
            m_mute_stream_lost_timeout = mute;
        }

        /// <summary>
        /// One entry per link in /dev/serial/by-id. The part of the link's name that is a product
        /// name gives the device type, else it is Unknown; a port that cannot be opened is in use.
        /// </summary>
        public bool GetBravilixList(List<cBravilixConnectionInfo> bravilix_list)
        {
            if (!Directory.Exists(SERIAL_BY_ID_PATH))
            {
                return true;
            }
            foreach (string link in Directory.GetFiles(SERIAL_BY_ID_PATH))
            {
                string device_name = cBravilixConnectionInfo.m_device_names[0];
                foreach (string part in Path.GetFileName(link).Split('_', '-'))
                {
                    if (Array.IndexOf(cBravilixConnectionInfo.m_device_names, part) >= 0) device_name = part;
                }
                bool in_use = false;
                try
                {
                    using (SerialPort port = new SerialPort(link))
                    {
                        port.Open();
                    }
                }
                catch
                {
                    in_use = true;
                }
                bravilix_list.Add(new cBravilixConnectionInfo(ePhysicalLayerType.SERIAL, bravilix_list.Count, device_name, link, in_use, false));
            }
            return true;
        }

        /// <summary>
        /// Opens the device's port with 8 data bits and one stop bit. Each received byte is added to
        /// frame_data, where one is given, and handed on to direct_receive with it.
        /// </summary>
        public bool ConnectToBravilixDirectMode(cBravilixConnectionInfo connection, string pin, int baudrate, Parity parity, List<byte> frame_data, dBravilixDirectReceive direct_receive, bool dtr, bool rts)
        {
            DisconnectFromBravilix();
            SerialPort port = new SerialPort(connection.m_device_comport_name, baudrate, parity, 8, StopBits.One);
            port.ReadTimeout = READ_TIMEOUT_MS;
            try
            {
                port.Open();
                port.DtrEnable = dtr;
                port.RtsEnable = rts;
            }
            catch
            {
                port.Dispose();
                return false;
            }
            m_port = port;
            m_receive_thread = new Thread(() => ReceiveThread(port, frame_data, direct_receive));
            m_receive_thread.IsBackground = true;
            m_receive_thread.Start();
            return true;
        }

        public bool SendDataDirectMode(byte[] data)
        {
            SerialPort port = m_port;
            try
            {
                port.Write(data, 0, data.Length);
                return true;
            }
            catch
            {
                RaiseSpecialReceive((port == null) ? eBravilixAnswerResult.PORT_NOT_CONNECTED : eBravilixAnswerResult.PORT_NOT_OPEN);
                return false;
            }
        }

        public bool FlushQueues()
        {
            if (m_port == null)
            {
                return false;
            }
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();
            return true;
        }

        public void SetRTS(bool enable)
        {
            if (m_port != null)
            {
                m_port.RtsEnable = enable;
            }
        }

        public bool DisconnectFromBravilix()
        {
            SerialPort port = m_port;
            Thread receive_thread = m_receive_thread;
            m_port = null;
            m_receive_thread = null;
            if (port == null)
            {
                return false;
            }
            // The receive thread ends within one read timeout; it is not waited for when it is the
            // caller itself (a lost port is reported on it).
            if (receive_thread != Thread.CurrentThread)
            {
                receive_thread.Join();
            }
            port.Dispose();
            return true;
        }

        private void ReceiveThread(SerialPort port, List<byte> frame_data, dBravilixDirectReceive direct_receive)
        {
            int last_receive = Environment.TickCount;
            while (m_port == port)
            {
                int new_byte;
                try
                {
                    new_byte = port.ReadByte();
                }
                catch (TimeoutException)
                {
                    if (!m_mute_stream_lost_timeout && (Environment.TickCount - last_receive) > STREAM_LOST_TIMEOUT_MS)
                    {
                        last_receive = Environment.TickCount;
                        RaiseSpecialReceive(eBravilixAnswerResult.TIMEOUT_EXCEPTION);
                    }
                    continue;
                }
                catch
                {
                    if (m_port == port)
                    {
                        RaiseSpecialReceive(eBravilixAnswerResult.PORT_LOST);
                    }
                    break;
                }
                last_receive = Environment.TickCount;
                if (frame_data != null) frame_data.Add((byte)new_byte);
                direct_receive?.Invoke((byte)new_byte, frame_data);
            }
        }

        private void RaiseSpecialReceive(eBravilixAnswerResult result)
        {
            List<dBravilixReceive> special_receive = m_special_receive;
            if (special_receive != null)
            {
                foreach (dBravilixReceive receive in special_receive.ToArray())
                {
                    receive(result, new List<object>());
                }
            }
        }
    }
}
