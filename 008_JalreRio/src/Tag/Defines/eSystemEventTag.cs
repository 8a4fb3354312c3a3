namespace JalreRio.Tag.Defines
{
    /// <summary>
    /// 시스템 이벤트 태그
    /// </summary>
    public enum eSystemEventTag
    {
        /// <summary>
        /// DEVICE 시스템 이벤트
        /// </summary>
        DEVICE_SYSTEM_EVENT = 0xFD,

    }
}
