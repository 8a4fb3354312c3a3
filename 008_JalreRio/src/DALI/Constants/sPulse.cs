/*
 * Pairs a pulse width with its level; the constructor sets both fields.
 */
namespace JalreRio.DALI.Constants
{
	public struct sPulse
	{
		public ulong m_pulse_width;
		public ePulseLevel m_pulse_level;

		public sPulse(ulong width, ePulseLevel level)
		{
			this.m_pulse_width = width;
			this.m_pulse_level = level;
		}
	}
}
