/*
 * Holds one command together with its optional data byte, address, minimum idle time, minimum
 * timeout and device type, all as public mutable fields. Either constructor fills every field, the
 * shorter one leaving the device type null, and SetAddress can later replace the address type and
 * information as a pair.
 */
namespace JalreRio.DALI.Constants
{
    /// <summary>
    /// A command which will be sent to the resend buffer
    /// </summary>
    public class cCommandElement
    {
        public eDaliCommand command;
        public byte? additional_data;
        public eAddressType? address_type;
        public byte? address_info;

        public ushort? min_idle_time;
        public uint? min_timeout;

        public eDaliDeviceType? device_type;


        public cCommandElement(eDaliCommand c, byte? ad, eAddressType? at, byte? ai, ushort? idle_time, uint? timeout)
        {
            this.command = c;
            this.additional_data = ad;

            this.address_type = at;
            this.address_info = ai;

            this.min_idle_time = idle_time;
            this.min_timeout = timeout;

            // The six-argument overload takes no device type, so the field is left null rather
            // than set to an enum value.
            this.device_type = null;
        }

        public cCommandElement(eDaliCommand c,
                                byte? ad,
                                eAddressType? at,
                                byte? ai,
                                ushort? idle_time,
                                uint? timeout,
                                eDaliDeviceType? d_type)
        {
            this.command = c;
            this.additional_data = ad;

            this.address_type = at;
            this.address_info = ai;

            this.min_idle_time = idle_time;
            this.min_timeout = timeout;

            this.device_type = d_type;
        }

        /// <summary>
        /// Sets a new address for the command element
        /// </summary>
        /// <param name="at">Address type</param>
        /// <param name="ai">Address information</param>
        public void SetAddress(eAddressType? at, byte? ai)
        {
            // Both address parts are overwritten together, so passing null for one clears it even
            // when the other is set.
            this.address_type = at;
            this.address_info = ai;
        }

    }
}
