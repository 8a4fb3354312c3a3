namespace JalreRio.Tag.Defines
{
    /// <summary>
    /// Tag bytes for report records; the values run on from 0xC0, in the same order as the sections
    /// named on each member.
    /// </summary>
    public enum eReportTag
    {
        /// <summary>
        /// <para>
        /// 3.11.3.1 - Report Meta Data
        /// </para>
        /// </summary>
        REPORT_META = (byte)0xC0u, //  = 20.12.3.1 Report meta data
        /// <summary>
        /// <para>
        /// 3.11.3.2 Connected Mobile Device Report
        /// </para>
        /// </summary>
        REPORT = (byte)0xC1u, //  = 20.12.3.2 Connected mobile device report (iOS only)
        /// <summary>
        /// <para>
        /// 3.11.3.3 Raw Connected Mobile Device Report
        /// </para>
        /// </summary>
        REPORT_RAW = (byte)0xC2u //  = 20.12.3.3 Raw Connected Mobile Device Report (iOS only)
    }
}
