/*
 * Holds one outgoing command: its bytes, its frame id, and how many retries and acknowledgements
 * it allows.
 */
using System.Collections.Generic;

namespace BravilixAPI
{
	internal class cAPICommand
    {
        public List<byte> m_data;
        public ushort m_frame_id;
        public int m_retries;
        public int m_retries_left;
        public int m_acknowledges;
        public int m_acknowledges_left;

        public cAPICommand(List<byte> data, ushort frame_id, int retries, int num_expected_acknowledges)
        {
            // This stores the caller's list itself, not a copy. Each budget below also starts a
            // matching "left" counter, so the original totals stay beside the counters.
            m_data = data;
            m_frame_id = frame_id;
            m_retries = retries;
            m_retries_left = retries;

            m_acknowledges = num_expected_acknowledges;
            m_acknowledges_left = num_expected_acknowledges;
        }
    }
   
}
