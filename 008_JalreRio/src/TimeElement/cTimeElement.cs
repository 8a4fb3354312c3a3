using System;
using System.Collections.Generic;

using JalreRio.Tag.Defines;

namespace JalreRio.TimeElement
{
    /// <summary>
    /// One named value stored on a time element.
    /// </summary>
    public struct sData
    {
        public string m_name;
        public object m_value;

        public sData(string name, object value)
        {
            m_name = name;
            m_value = value;
        }
    }

    /// <summary>
    /// One entry of the recorded timeline: its time, its tag (any of the tag enums), who created it
    /// and its named data. A default element has tag 0 and no data.
    /// </summary>
    public struct cTimeElement
    {
        ulong m_time;
        cTag.eTag m_tag;
        eCreator m_creator;
        public List<sData> m_data;

        public cTimeElement(ulong time, System.Enum tag, eCreator creator, List<sData> data)
        {
            m_time = time;
            m_tag = (cTag.eTag)Convert.ToInt32(tag);
            m_creator = creator;
            m_data = data;
        }

        public cTag.eTag GetTag()
        {
            return m_tag;
        }

        public ulong GetTime()
        {
            return m_time;
        }

        /// <summary>
        /// Copies the first entry with this name into value when it holds a T; otherwise value
        /// stays as it was and false is returned.
        /// </summary>
        public bool GetData<T>(string name, ref T value)
        {
            if (m_data != null)
            {
                foreach (sData data in m_data)
                {
                    if ((data.m_name == name) && (data.m_value is T))
                    {
                        value = (T)data.m_value;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
