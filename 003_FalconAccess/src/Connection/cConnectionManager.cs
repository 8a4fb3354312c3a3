namespace FalconAccess.Connection
{
    /// <summary>
    /// The KNX interfaces configured in the driver. Like the wrapper, it returns null, never an
    /// empty array, when there are none.
    /// </summary>
    public static class cConnectionManager
    {
        public static cConnectionSetting[] GetConnectionList()
        {
            object[] connections = EIBAInteropWrapper.cEIBAInteropWrapper.GetConnectionList();
            if (connections == null) { return null; }
            return System.Array.ConvertAll(connections, connection => new cConnectionSetting(connection));
        }

        public static cConnectionSetting ShowManager()
        {
            object connection = EIBAInteropWrapper.cEIBAInteropWrapper.ShowManager();
            if (connection == null) { return null; }
            return new cConnectionSetting(connection);
        }

        /// <summary>
        /// Hands back the driver's own FalconConnection of the setting.
        /// </summary>
        public static bool GetConnection(cConnectionSetting setting, ref object falcon_connection)
        {
            if ((setting == null) || (setting.m_falcon_connection == null)) { return false; }
            falcon_connection = setting.m_falcon_connection;
            return true;
        }
    }
}
