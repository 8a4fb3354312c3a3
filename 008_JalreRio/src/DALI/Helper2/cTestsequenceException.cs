/*
 * Exception carrying a type tag and an arbitrary payload, both stored in public fields.
 */
using System;

namespace JalreRio.DALI.Helper2
{
    public class cTestsequenceException : System.Exception
    {
        public eExceptionType m_type;
        public object m_data;


        /// <summary>
        /// The base Message stays at its default, since no text is passed on.
        /// </summary>
        public cTestsequenceException(eExceptionType type, object data)
        {
            this.m_type = type;
            this.m_data = data;
        }
    }
}
