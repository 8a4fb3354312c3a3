using System;
using System.Threading;

namespace SupportLibrary.Ringbuffer
{
    /// <summary>
    /// Fixed-size circular buffer. Relative indices count from the oldest held element
    /// (0..length-1); absolute indices keep counting across removals, so the oldest element has
    /// absolute index m_min_index and the newest m_min_index + length - 1.
    /// </summary>
    public class cRingbuffer<T>
    {
        T[] m_ringbuffer;           // The ringbuffer
        int m_length;               // The number of elements in the ringbuffer
        int m_max_index;            // The maximum index of the ringbuffer, basically m_length - 1
        int m_min_index;            // The index of the first element of the ringbuffer
        int m_write_pos;            // The position of the next element to be written -> wraps around the length of the ringbuffer
        int m_read_pos;             // The position of the next element to be read -> wraps around the length of the ringbuffer
        int m_capacity;             // The number of elements in the ringbuffer array - or: The maximum capacity of this ringbuffer

        public cRingbuffer(int num_target_elements)
        {
            // On allocation failure the requested size is halved and retried, so the capacity may
            // be smaller than requested; callers should read GetCapacity(). Example: 1000 that
            // fails becomes 500, then 250.
            bool success = false;
            while (!success)
            {
                // Try to allocate the requested element
                try
                {
                    m_ringbuffer = new T[num_target_elements]; // Allocate memory for the ringbuffer
                    success = true; // Allocation succeeded, go on
                }
                catch
                {
                    // Allocation caused an exception
                    num_target_elements /= 2;
                    success = false;
                    // After halving to 0, allocating a zero-length array succeeds on the next
                    // pass, so capacity ends up 0 and every add and read is refused.
                    if (num_target_elements <= 0)
                    {
                        // too many attempts, abort
                        success = true;
                    }
                }
            }
            m_capacity = m_ringbuffer.Length;
            m_length = 0;
            m_write_pos = 0;
            m_read_pos = 0;
            m_min_index = 0;
            // Starts at -1 so that it equals m_min_index + m_length - 1 when empty.
            m_max_index = -1;

            // force garbage collection
            System.GC.Collect();
        }
        public bool GetElementByZeroIndex(int index, ref T element)
        {
            // The array itself is the lock object, so every locked member shares one monitor.
            lock (m_ringbuffer) // Lock datastructure
            {
                if (index >= 0 && index < m_length && m_capacity > 0)
                {
                    // Maps relative to physical position. Example: capacity 4, read position 3,
                    // index 2 gives (2+3)%4 = 1.
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public bool GetElementByAbsoluteIndex(int abs_index, ref T element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                // Absolute indices below m_min_index refer to elements already dropped and fail
                // the range check.
                int index = abs_index - m_min_index;
                if (index >= 0 && index < m_length && m_capacity > 0)
                {
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public bool GetLastElement(ref int index, ref int abs_index, ref T element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                // The index outputs are set even on failure; when empty they are -1 and
                // m_min_index - 1.
                index = m_length - 1;
                abs_index = index + m_min_index;
                if (index >= 0 && m_capacity > 0)
                {
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public bool GetLastElement(ref T element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                int index = m_length - 1;
                if (index >= 0 && m_capacity > 0)
                {
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public int GetLastElementAbsoluteIndex()
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                // Returns m_min_index - 1 when empty, not -1 like GetFirstElementAbsoluteIndex.
                return (m_length - 1) + m_min_index;
            }
        }
        public bool GetFirstElement(ref int abs_index, ref T element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                int index = 0;
                abs_index = m_min_index;
                if (index >= 0 && index < m_length && m_capacity > 0)
                {
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public bool GetFirstElement(ref T element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                int index = 0;
                if (index >= 0 && index < m_length && m_capacity > 0)
                {
                    int real_index = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[real_index];
                    return true;
                }
            }
            return false;
        }
        public int GetFirstElementAbsoluteIndex()
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                if (m_length > 0)
                {
                    return m_min_index;
                }
            }
            return -1;
        }
        /// <summary>
        /// Read without the lock, so the value may change right after it is returned.
        /// </summary>
        public int GetLength()
        {
            return m_length;
        }
        public int GetCapacity()
        {
            return m_capacity;
        }
        /// <summary>
        /// Always returns true. When full, the oldest element is copied into cleared_element and
        /// clear_element is set before it is overwritten; clear_element is never reset to false
        /// here, so callers should reset it first. With capacity 0 nothing is stored.
        /// </summary>
        public bool AddElement(T element, ref bool clear_element, ref T cleared_element)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                if (m_length < m_capacity && m_capacity > 0)
                {
                    // Add Element
                    m_ringbuffer[m_write_pos] = element;

                    // Setup for next write
                    m_write_pos = (m_write_pos + 1) % m_capacity;

                    // Update indices, length
                    m_max_index++;
                    m_length++;
                }
                else if (m_length == m_capacity && m_capacity > 0)
                {
                    // Buffer is full, remove first element before adding new element
                    GetFirstElementUnlocked(ref cleared_element);
                    clear_element = true;

                    // Advance read ptr and thus remove first element:
                    m_read_pos = (m_read_pos + 1) % m_capacity;

                    // Add Element
                    m_ringbuffer[m_write_pos] = element;

                    // Setup for next write
                    m_write_pos = (m_write_pos + 1) % m_capacity;

                    // Update indices, length
                    m_max_index++;
                    // The length stays equal to capacity; both index ends shift by one.
                    m_min_index++;
                }
            }
            return true;
        }
        /// <summary>
        /// Drops the oldest num_elements entries; returns false for zero, negative or more than the
        /// length, leaving the buffer unchanged.
        /// </summary>
        public bool ClearFirstElements(int num_elements)
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                if (num_elements > 0 && num_elements <= m_length)
                {
                    // Advance read ptr and thus remove first elements:
                    m_read_pos = (m_read_pos + num_elements) % m_capacity;

                    // Update indices, length
                    m_min_index += num_elements;
                    m_length -= num_elements;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Only resets positions; the array slots keep their old references.
        /// </summary>
        public void Clear()
        {
            lock (m_ringbuffer) // Lock datastructure
            {
                m_length = 0;
                m_write_pos = 0;
                m_read_pos = 0;
                m_max_index = -1;
                m_min_index = 0;
            }
        }

        // Private methods without locks:
        private bool GetElementByZeroIndexUnlocked(int index, ref T element)
        {
            if (index >= 0 && index < m_length && m_capacity > 0)
            {
                int real_index = (index + m_read_pos) % m_capacity;
                element = m_ringbuffer[real_index];
                return true;
            }
            return false;
        }      
        private bool GetFirstElementUnlocked(ref T element)
        {
            int index = 0;
            if (index >= 0 && index < m_length && m_capacity > 0)
            {
                int real_index = (index + m_read_pos) % m_capacity;
                element = m_ringbuffer[real_index];
                return true;
            }
            return false;
        }
        private bool GetLastElementUnlocked(ref T element)
        {
            int index = m_length - 1;
            if (index >= 0 && m_capacity > 0)
            {
                int real_index = (index + m_read_pos) % m_capacity;
                element = m_ringbuffer[real_index];
                return true;
            }
            return false;
        }
    }
}
