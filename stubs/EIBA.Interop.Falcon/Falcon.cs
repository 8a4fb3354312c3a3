// Stand-in for EIBA.Interop.Falcon, the interop assembly of the KNX vendor's Falcon driver, which
// cannot be had here. FalconAccess loads it by name and binds it late. It holds only what
// FalconAccess reaches up to the licence check: the connection manager with this machine's one
// configured interface, the connection entry, and the licensed connection factory, which refuses
// every licence.
using System;

namespace EIBA.Interop.Falcon
{
    public struct FalconConnection
    {
        public string Name;
        public Guid guidEdi;
        public string Parameters;
        public int fcmfFlags;
    }

    public class ConnectionManagerClass
    {
        private static readonly FalconConnection[] m_connections = { new FalconConnection { Name = "Stand-in USB interface", guidEdi = new Guid("9521891e-c81d-4f5c-9c6b-30b09a1bc848"), Parameters = "", fcmfFlags = 0 } };

        public int Count { get { return m_connections.Length; } }

        public FalconConnection Item(int index) { return m_connections[index]; }

        /// <summary>
        /// The driver lets the user pick an interface here. The stand-in takes the named one, or
        /// the first for an empty name; the flags are not used.
        /// </summary>
        public FalconConnection GetConnection(string name, int flags)
        {
            foreach (FalconConnection connection in m_connections)
                if ((name == "") || (connection.Name == name))
                    return connection;
            throw new ArgumentException("No connection named " + name);
        }
    }

    public static class ConnectionObjectFactory
    {
        public static object CreateLicensedConnectionObject(string license, string computer)
        {
            throw new UnauthorizedAccessException("The licence is refused.");
        }
    }
}
