namespace FalconAccess.Connection
{
    /// <summary>
    /// One KNX interface configured in the driver: the values of its FalconConnection entry, and
    /// the entry itself, which opening a link needs.
    /// </summary>
    public class cConnectionSetting
    {
        public string m_name = "";
        public System.Guid m_guid_edi;
        public string m_parameters = "";
        public int m_fcmf_flags = -1;
        internal object m_falcon_connection = null;

        /// <summary>
        /// An object that is no FalconConnection leaves the defaults and no entry.
        /// </summary>
        internal cConnectionSetting(object falcon_connection)
        {
            if (EIBAInteropWrapper.cEIBAInteropWrapper.GetFalconConnectionValues(ref m_name, ref m_guid_edi, ref m_parameters, ref m_fcmf_flags, falcon_connection))
                m_falcon_connection = falcon_connection;
        }
    }
}
