/*
 * Wraps an interop layer for KNX bus access behind static state. There are two connection slots: a
 * connection-oriented one and a connection-less one. Property access and memory access sit on the
 * connection-oriented slot. Group access, the group monitor and the programming-mode search use
 * the connection-less slot. Init stores the license that each new connection object is created
 * with, then an interface must be opened before any access object. Closing a connection first
 * closes the access objects that depend on it. Group events come in through a reflected callback,
 * go into a queue while the monitor is on, and are drained by polling.
 */
using System;
namespace FalconAccess
{
    
    public static class cFalconAccess
    {
        /// <summary>
        /// Passed to CreateLicensedConnectionObject each time a connection object is created. Init
        /// sets it and Uninit resets it, so Init must run before OpenKNXInterface for the license
        /// to reach the connection.
        /// </summary>
        private static string m_license = "";
        /// <summary>
        /// Needs both the object and the flag. OpenKNXInterface can leave the object assigned with
        /// the flag still false, for example when the address is null or setup fails. In that case
        /// this stays false and the slot still counts as occupied.
        /// </summary>
        public static bool IsConnectionOpened {get { return (((m_p_active_connection!= null)) && (m_connection_opened)); } }
        public static bool IsConnectionLessConnected { get { return (((m_p_active_connection_connection_less != null)) && (m_connection_less_opened)); } }
        /// <summary>
        /// Property access is built on the connection-oriented slot, so it reports open only while
        /// that connection is open too.
        /// </summary>
        public static bool IsPropertyOpened { get { return ((IsConnectionOpened) && ((m_p_property_access != null) && (m_property_opened))); } }
        /// <summary>
        /// Group access is built on the connection-less slot, unlike property and memory access.
        /// </summary>
        public static bool IsGroupOpened { get { return ((IsConnectionLessConnected) && ((m_p_group_access != null) && (m_group_opened))); } }
        public static bool IsMemoryOpened { get { return ((IsConnectionOpened) && ((m_p_memory_access != null) && (m_memory_opened))); } }
        /// <summary>
        /// Connection-oriented wrapper object. It is released with Marshal.ReleaseComObject in
        /// CloseKNXInterface(false) and set to null there.
        /// </summary>
        private static object m_p_active_connection = null;
        /// <summary>
        /// Connection-less wrapper object. It is released in CloseKNXInterface(true) and set to
        /// null there.
        /// </summary>
        private static object m_p_active_connection_connection_less = null;
        private static bool m_connection_opened = false;
        private static bool m_connection_less_opened = false;
        private static object m_p_property_access = null;
        private static bool m_property_opened = false;
        /// <summary>
        /// Taken by AccessProperty and ClosePropertyAccess, so the access object cannot be released
        /// in the middle of a read or write. OpenPropertyAccess does not take it.
        /// </summary>
        private static object m_property_access_lock = new object();
        private static object m_p_group_access = null;
        private static bool m_group_opened = false;
        private static object m_group_access_lock = new object();
        /// <summary>
        /// Handed to the wrapper when the group data object is created and again when its callbacks
        /// are removed. It is cleared on every open and close of group access.
        /// </summary>
        private static System.Collections.Generic.List<Delegate> m_group_callbacks = new System.Collections.Generic.List<Delegate>();
        /// <summary>
        /// Holds monitor events for polling. The queue instance is also the lock object for every
        /// read and write of m_group_monitor_on.
        /// </summary>
        private static System.Collections.Generic.Queue<cGroupMonitorData> m_group_callback_data_queue = new System.Collections.Generic.Queue<cGroupMonitorData>();
        /// <summary>
        /// Gate checked by GroupDataCallback: events that arrive while this is false are dropped
        /// and never queued.
        /// </summary>
        private static bool m_group_monitor_on = false;
        private static object m_p_memory_access = null;
        private static bool m_memory_opened = false;
        
        //general
        public static void Init(string license) { Uninit(); m_license = license;  }
        /// <summary>
        /// Closes the connection-less slot first and then the connection-oriented one. Each close
        /// also releases the access objects on that slot.
        /// </summary>
        public static void Uninit() { CloseKNXInterface(true); CloseKNXInterface(false); m_license = ""; }
      

        //connection
        public static Connection.cConnectionSetting[] GetKNXInterfaces() { return Connection.cConnectionManager.GetConnectionList(); }
        /// <summary>
        /// Returns whatever setting the connection manager's ShowManager yields; the result can be
        /// passed straight to OpenKNXInterface.
        /// </summary>
        public static Connection.cConnectionSetting SelectKNXInterface() { return Connection.cConnectionManager.ShowManager(); }
        /// <summary>
        /// Convenience overload for callers that don't need the mask version. The local starts at
        /// -1 and whatever OpenConnection writes into it is discarded.
        /// </summary>
        public static bool OpenKNXInterface(Connection.cConnectionSetting setting, string address, bool connection_less) { int dummy_mask_version = -1;  return OpenKNXInterface(setting, address, connection_less, ref dummy_mask_version); }
        /// <summary>
        /// Fills one slot, chosen by connection_less. The steps are: get the underlying connection
        /// from the manager, create a licensed wrapper object, set it up with the address, then
        /// open it, and OpenConnection writes mask_version. If the chosen slot is already occupied,
        /// nothing is touched and false is returned. True comes back only when OpenConnection
        /// succeeds.
        /// </summary>
        public static bool OpenKNXInterface(Connection.cConnectionSetting setting, string address, bool connection_less, ref int mask_version)
        {
            bool found = false;
            object p_conn = null;
            if (connection_less)
            {
                if (m_p_active_connection_connection_less == null)
                {
                    if (Connection.cConnectionManager.GetConnection(setting, ref p_conn))
                    {
                        // The object is assigned before setup. If SetupConnection then returns
                        // false, the object stays in the slot with the flag false, and later opens
                        // of this slot return false until CloseKNXInterface(true) runs.
                        m_p_active_connection_connection_less = EIBAInteropWrapper.cEIBAInteropWrapper.CreateLicensedConnectionObject(m_license, null);
                        if (EIBAInteropWrapper.cEIBAInteropWrapper.SetupConnection(address, true, m_p_active_connection_connection_less))
                        {
                            m_connection_less_opened = EIBAInteropWrapper.cEIBAInteropWrapper.OpenConnection(m_p_active_connection_connection_less, p_conn, ref mask_version);
                            // A failed open is undone through CloseKNXInterface, which also closes
                            // group access and empties the slot so a retry can start fresh.
                            if (m_connection_less_opened) { found = true; } else { CloseKNXInterface(true); }
                        }
                    }
                }
            }
            else
            {
                if (m_p_active_connection == null)
                {
                    if (Connection.cConnectionManager.GetConnection(setting, ref p_conn))
                    {
                        m_p_active_connection = EIBAInteropWrapper.cEIBAInteropWrapper.CreateLicensedConnectionObject(m_license, null);
                        // Only this branch tests the address for null. With a null address the
                        // object is created but never set up or opened, so the call returns false
                        // and the slot stays occupied until CloseKNXInterface(false).
                        if (address != null) { if (EIBAInteropWrapper.cEIBAInteropWrapper.SetupConnection(address, false, m_p_active_connection)) { m_connection_opened = EIBAInteropWrapper.cEIBAInteropWrapper.OpenConnection(m_p_active_connection, p_conn, ref mask_version); if (m_connection_opened) { found = true; } else { CloseKNXInterface(false); } } }
                    }
                }
            }
            // found is set only where OpenConnection returned true.
            if (found) { return true; }
            return false;
        }
        /// <summary>
        /// Always returns true, whether or not anything was open. The dependent access objects are
        /// closed before the connection is closed, so they never outlive the connection they use.
        /// Errors from closing and releasing are swallowed. The slot is set to null even when those
        /// calls throw.
        /// </summary>
        public static bool CloseKNXInterface(bool connection_less)
        {
            if (connection_less)
            {
                CloseGroupAccess();
                m_connection_less_opened = false;
                // GC.Collect follows the release so that wrapper objects still referencing the COM
                // object get collected as well.
                if (m_p_active_connection_connection_less != null) { try { EIBAInteropWrapper.cEIBAInteropWrapper.CloseConnection(m_p_active_connection_connection_less); System.Runtime.InteropServices.Marshal.ReleaseComObject(m_p_active_connection_connection_less); System.GC.Collect(); } catch { } }
                m_p_active_connection_connection_less = null;
            }
            else
            {
                ClosePropertyAccess();
                CloseMemoryAccess();
                m_connection_opened = false;
                // Same close, release and collect sequence as the connection-less branch, applied
                // to the connection-oriented object.
                if (m_p_active_connection != null) { try { EIBAInteropWrapper.cEIBAInteropWrapper.CloseConnection(m_p_active_connection); System.Runtime.InteropServices.Marshal.ReleaseComObject(m_p_active_connection); System.GC.Collect(); } catch { } }
                m_p_active_connection = null;
            }
            return true;
        }
        public static bool TestKNXInterface(Connection.cConnectionSetting setting)
        {
            // The test runs only when neither a connection-oriented nor a connection-less link
            // exists. Otherwise it returns false without trying.
            if ((m_p_active_connection == null) && (m_p_active_connection_connection_less == null))
            {
                // CloseKNXInterface always returns true, so the result is the result of the open
                // alone. A slot left occupied by a failed setup is still cleared by the close,
                // which leaves both slots empty afterwards.
                bool testresult = true;
                // The address is null here, but on the connection-less path it is passed to
                // SetupConnection rather than tested.
                testresult &= OpenKNXInterface(setting, null, true);
                testresult &= CloseKNXInterface(true);
                return testresult;
            }
            return false;
        }

        //property
        public static bool OpenPropertyAccess(int max_retries)
        {
            // Needs only a connection object, not the opened flag, and returns false if an access
            // object already exists. If creation throws, ClosePropertyAccess resets the partial
            // state before false is returned.
            if (m_p_active_connection != null)
            {
                try
                {
                    if (m_p_property_access == null)
                    {
                        // max_retries is passed through to the wrapper unchanged.
                        m_p_property_access = EIBAInteropWrapper.cEIBAInteropWrapper.CreatePropertyAccessClass(max_retries, m_p_active_connection);
                        if (m_p_property_access != null) { m_property_opened = true; return true; }
                    }
                }
                catch (Exception) { ClosePropertyAccess(); }
            }
            return false;
        }
        /// <summary>
        /// Runs under the property lock, so it waits for any AccessProperty call in progress. It
        /// always returns true, and calling it repeatedly does no harm.
        /// </summary>
        public static bool ClosePropertyAccess()
        {
            lock (m_property_access_lock)
            {
                m_property_opened = false;
                if (m_p_property_access != null) { try { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_p_property_access); System.GC.Collect(); } catch { } m_p_property_access = null; }
            }
            return true;
        }
        /// <summary>
        /// Turns a raw property read into an object[] holding one byte[] per property element.
        /// Integer types become big-endian byte[] elements. Byte-block types become one-byte
        /// elements. Generic types pass their byte[] through. valid_data is true only when the
        /// shape of the data matches m_num_elements and the type. For example, UNSIGNED_INT with
        /// one element and data 0x1234 gives { {0x12, 0x34} } with valid_data true.
        /// </summary>
        private static object[] NormalizePropertyData(cPropertyInfo property_info, object data, ref bool valid_data)
        {
            System.Collections.Generic.List<object> output = new System.Collections.Generic.List<object>();
            valid_data = false;
            if (property_info != null)
            {
                // With no elements expected, the data counts as valid only when nothing came back;
                // the output is empty, so null is returned. AccessProperty never reaches this
                // branch because cPropertyInfo.IsValid requires at least one element.
                if (property_info.m_num_elements <= 0) { valid_data = (data == null); }
                else
                {
                    if (data != null)
                    {
                        switch (property_info.m_property_type)
                        {
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.UNSIGNED_CHAR:
                                {
                                    // A lone Int32 is accepted only for exactly one element, and
                                    // an Int32[] only for more than one. An Int32[] of length 1
                                    // with one element expected is therefore rejected.
                                    if ((data.GetType() == typeof(Int32)) && (property_info.m_num_elements == 1))
                                    {
                                        // Keeps only the low 8 bits: 0x1FF becomes {0xFF}.
                                        byte[] element = new byte[] { (byte)((int)data & 0xff) };
                                        output.Add(element); valid_data = true;
                                    }
                                    if ((data.GetType() == typeof(Int32[])) && (property_info.m_num_elements > 1))
                                    {
                                        foreach (int value in (Int32[])data) { byte[] element = new byte[] { (byte)(value & 0xff) }; output.Add(element); }
                                        // The array length must equal the expected element count,
                                        // for example 3 values for m_num_elements 3.
                                        valid_data = (output.Count == property_info.m_num_elements);
                                    }
                                    break;
                                }
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.UNSIGNED_INT:
                                {
                                    if ((data.GetType() == typeof(Int32)) && (property_info.m_num_elements == 1))
                                    {
                                        // Two bytes, high byte first, and anything above 16 bits
                                        // is dropped: 0x12345 gives {0x23, 0x45}.
                                        byte[] element = new byte[] { (byte)(((int)data >> 8) & 0xff), (byte)((int)data & 0xff) };
                                        output.Add(element); valid_data = true;
                                    }
                                    if ((data.GetType() == typeof(Int32[])) && (property_info.m_num_elements > 1))
                                    {
                                        foreach (int value in (Int32[])data) { byte[] element = new byte[] { (byte)((value >> 8) & 0xff), (byte)(value & 0xff) }; output.Add(element); }
                                        valid_data = (output.Count == property_info.m_num_elements);
                                    }
                                    break;
                                }
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.UNSIGNED_LONG:
                                {
                                    if ((data.GetType() == typeof(Int32)) && (property_info.m_num_elements == 1))
                                    {
                                        // Four bytes, most significant first: 0x01020304 gives
                                        // {0x01, 0x02, 0x03, 0x04}.
                                        byte[] element = new byte[] { (byte)(((int)data >> 24) & 0xff), (byte)(((int)data >> 16) & 0xff), (byte)(((int)data >> 8) & 0xff), (byte)((int)data & 0xff) };
                                        output.Add(element); valid_data = true;
                                    }
                                    if ((data.GetType() == typeof(Int32[])) && (property_info.m_num_elements > 1))
                                    {
                                        foreach (int value in (Int32[])data) { byte[] element = new byte[] { (byte)((value >> 24) & 0xff), (byte)((value >> 16) & 0xff), (byte)((value >> 8) & 0xff), (byte)(value & 0xff) }; output.Add(element); }
                                        valid_data = (output.Count == property_info.m_num_elements);
                                    }
                                    break;
                                }
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.BITSET8:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.CHAR_BLOCK:
                            // A byte[] is split into one-byte elements, so {0x41, 0x42} gives {
                            // {0x41}, {0x42} }. It is valid only when the byte count equals
                            // m_num_elements.
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.SHORT_CHAR_BLOCK: if ((data.GetType() == typeof(byte[])) && (property_info.m_num_elements >= 1)) { foreach (byte value in (byte[])data) { byte[] element = new byte[] { value }; output.Add(element); } valid_data = (output.Count == property_info.m_num_elements); } break;
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.CONTROL:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_01:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_02:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_03:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_04:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_05:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_06:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_07:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_08:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_09:
                            case EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.GENERIC_10:
                                {
                                    // For one element the byte[] itself becomes the single
                                    // element, without being copied.
                                    if ((data.GetType() == typeof(byte[])) && (property_info.m_num_elements == 1))
                                    {
                                        byte[] element = (byte[])data;
                                        output.Add(element);
                                        valid_data = true;
                                    }
                                    // For several elements each entry must be a byte[]. Null or
                                    // other entries make the result invalid, but the byte[]
                                    // entries found are still added, so the output can be non-null
                                    // while valid_data is false.
                                    if ((data.GetType() == typeof(object[])) && (property_info.m_num_elements > 1))
                                    {
                                        bool all_valid = true;
                                        foreach (object value in (object[])data)
                                        {
                                            if (value != null)
                                            {
                                                if (value.GetType() == typeof(byte[]))
                                                {
                                                    byte[] element = (byte[])value;
                                                    output.Add(element);
                                                }
                                                else { all_valid = false; }
                                            }
                                            else { all_valid = false; }
                                        }
                                        valid_data = ((all_valid) && (output.Count == property_info.m_num_elements));
                                    }
                                    break;
                                }
                            // Any other data type, UNDEFINED included, leaves valid_data false.
                            default: break;
                        }
                    }
                }
            }
            // An empty result becomes null rather than an empty array.
            if (output.Count == 0) { return null; }
            return output.ToArray();
        }
        /// <summary>
        /// Carries one property read or write into AccessProperty and its result back out in
        /// m_data. AccessProperty reads only m_read_access, m_verify, m_property_info and m_data.
        /// The event, callback, token and m_request_result are left for the caller's own use.
        /// </summary>
        public class cPropertyRequest
        {
            public System.Threading.AutoResetEvent m_wakeup_event;
            public SupportLibrary.Delegates.dVoidMethodObjectArray m_callback;
            public bool m_read_access;
            public bool m_verify;
            public object m_request_token;
            public cPropertyInfo m_property_info;
            public bool m_request_result;
            public object m_data;

            /// <summary>
            /// The private constructor means requests can only be built through the factory
            /// methods, which set the read flag consistently.
            /// </summary>
            private cPropertyRequest() { }
            /// <summary>
            /// Read requests always have m_verify true and m_data null. This overload builds a new
            /// cPropertyInfo from the separate values.
            /// </summary>
            public static cPropertyRequest GetReadRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, int object_index, int property_id, EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType property_data_type, int access_index, int access_num_elements)
            {
                cPropertyRequest request = new cPropertyRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = true;
                request.m_verify = true;
                request.m_property_info = new cPropertyInfo(object_index, property_id, property_data_type, access_index, access_num_elements);
                request.m_data = null;
                return request;
            }
            /// <summary>
            /// Stores the given cPropertyInfo by reference, so changing that object later changes
            /// this request.
            /// </summary>
            public static cPropertyRequest GetReadRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, cPropertyInfo property_info)
            {
                cPropertyRequest request = new cPropertyRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = true;
                request.m_verify = true;
                request.m_property_info = property_info;
                request.m_data = null;
                return request;
            }
            /// <summary>
            /// The data is stored as given and later passed to the wrapper without going through
            /// NormalizePropertyData.
            /// </summary>
            public static cPropertyRequest GetWriteRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, int object_index, int property_id, EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType property_data_type, int access_index, int access_num_elements, bool verify, object data)
            {
                cPropertyRequest request = new cPropertyRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = false;
                request.m_verify = verify;
                request.m_property_info = new cPropertyInfo(object_index, property_id, property_data_type, access_index, access_num_elements);
                request.m_data = data;
                return request;
            }
            public static cPropertyRequest GetWriteRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, cPropertyInfo property_info, bool verify, object data)
            {
                cPropertyRequest request = new cPropertyRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = false;
                request.m_verify = verify;
                request.m_property_info = property_info;
                request.m_data = data;
                return request;
            }
            /// <summary>
            /// A write without data is invalid, while a read may start with null data. Index and
            /// count rules are delegated to cPropertyInfo.IsValid.
            /// </summary>
            public bool IsValid() 
            {
                if (m_property_info == null) {return false;}
                if (!m_property_info.IsValid()){ return false;}
                if ((m_data == null) && (m_read_access == false)){ return false;}
                return true;
            }
        }
        /// <summary>
        /// Addresses a slice of one property: object index, property id, data type, first element
        /// and element count. A value of -1 marks a field as unset, which IsValid rejects.
        /// </summary>
        public class cPropertyInfo
        {
            public int m_object_index = -1;
            public int m_property_id = -1;
            public EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType m_property_type = EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType.UNDEFINED;
            public int m_start_index = -1;
            public int m_num_elements = -1;
            public cPropertyInfo(int object_index, int property_id, EIBAInteropWrapper.cEIBAInteropWrapper.ePropertyDataType property_data_type, int start_index, int num_elements)
            {
                m_object_index = object_index;
                m_property_id = property_id;
                m_property_type = property_data_type;
                m_start_index = start_index;
                m_num_elements = num_elements;
            }
            /// <summary>
            /// Copies every field from the source, and either override replaces the source's count
            /// or start index when it has a value. A null source leaves this instance unchanged.
            /// </summary>
            public void CopyValues(cPropertyInfo property_info, System.Nullable<int> override_num_elements, System.Nullable<int> override_start_index)
            {
                if (property_info != null)
                {
                    m_object_index = property_info.m_object_index;
                    m_property_id = property_info.m_property_id;
                    m_property_type = property_info.m_property_type;
                    m_start_index = override_start_index != null ? override_start_index.Value : property_info.m_start_index;
                    m_num_elements = override_num_elements != null ? override_num_elements.Value : property_info.m_num_elements;
                }
            }
            /// <summary>
            /// The object index, property id and start index must be 0 or more, and the element
            /// count must be at least 1.
            /// </summary>
            public bool IsValid(){ return ((m_object_index > -1) && (m_property_id > -1) && (m_start_index > -1) && (m_num_elements > 0));}
            /// <summary>
            /// Formats as "index [id/type/start/count]"; for example 2, 5, UNSIGNED_INT, 1, 1 gives
            /// "2 [5/UNSIGNED_INT/1/1]".
            /// </summary>
            public override string ToString()
            {
                return (m_object_index.ToString() + " [" + m_property_id.ToString() + "/" + m_property_type.ToString() + "/" + m_start_index.ToString() + "/" + m_num_elements.ToString() + "]");
            }
        }
        /// <summary>
        /// Performs one request under the property lock and returns false on any unmet
        /// precondition. A read stores the normalized element array in request.m_data when its
        /// shape is valid, and null otherwise. A write passes request.m_data and m_verify to the
        /// wrapper unchanged and returns the wrapper's result.
        /// </summary>
        public static bool AccessProperty(cPropertyRequest request)
        {
            lock (m_property_access_lock)
            {
                if ((IsPropertyOpened) && (request != null))
                {
                    // The access object must still report a connection from the wrapper before any
                    // read or write is attempted.
                    if (EIBAInteropWrapper.cEIBAInteropWrapper.GetPropertyAccessClassConnection(m_p_property_access) != null)
                    {
                        if (request.IsValid())
                        {
                            if (request.m_read_access)
                            {
                                object raw = EIBAInteropWrapper.cEIBAInteropWrapper.ReadPropertyAccess(m_p_property_access, request.m_property_info.m_object_index, request.m_property_info.m_property_id, request.m_property_info.m_property_type, request.m_property_info.m_start_index, request.m_property_info.m_num_elements);
                                bool valid_data = false;
                                request.m_data = NormalizePropertyData(request.m_property_info, raw, ref valid_data);
                                if (valid_data) { return true; }
                                // A read with an invalid shape may have produced partial output,
                                // so m_data is reset to null and never holds half-converted data.
                                request.m_data = null;
                            }
                            else
                            {
                                if (EIBAInteropWrapper.cEIBAInteropWrapper.WritePropertyAccess(m_p_property_access, request.m_property_info.m_object_index, request.m_property_info.m_property_id, request.m_property_info.m_property_type, request.m_property_info.m_start_index, request.m_property_info.m_num_elements, request.m_data, request.m_verify))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        //access to group object variables (Group monitor)
        public static bool OpenGroupAccess(bool confirmed)
        {
            // Needs only the connection-less object, not its flag, and returns false if group
            // access already exists. Before creating the object it stops the monitor and discards
            // queued events. The callback is looked up by the name "GroupDataCallback", so
            // renaming that method breaks event delivery.
            if (m_p_active_connection_connection_less != null)
            {
                try
                {
                    if (m_p_group_access == null)
                    {
                        GetAllGroupMonitorElements(true);
                        m_group_callbacks.Clear();
                        // confirmed is passed straight to the wrapper. The wrapper also receives
                        // m_group_callbacks, which CloseGroupAccess later hands back to
                        // RemoveGroupCallbacks.
                        m_p_group_access = EIBAInteropWrapper.cEIBAInteropWrapper.CreateGroupDataClass(confirmed, m_p_active_connection_connection_less, SupportLibrary.Reflection.cReflection.FindMethod("GroupDataCallback", typeof(cFalconAccess)), typeof(cFalconAccess), m_group_callbacks);
                        if (m_p_group_access != null) { m_group_opened = true; return true; }
                    }
                }
                catch (Exception) { CloseGroupAccess(); }
            }
            return false;
        }
        /// <summary>
        /// Under the group lock it clears the flag, stops the monitor and drops pending events,
        /// then removes the callbacks and releases the object. RemoveGroupCallbacks is called even
        /// when no group access object exists. The method always returns true.
        /// </summary>
        public static bool CloseGroupAccess()
        {
            lock (m_group_access_lock)
            {
                m_group_opened = false;
                GetAllGroupMonitorElements(true);
                EIBAInteropWrapper.cEIBAInteropWrapper.RemoveGroupCallbacks(m_p_group_access, m_group_callbacks);
                m_group_callbacks.Clear();
                if (m_p_group_access != null) { try { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_p_group_access); System.GC.Collect(); } catch { } m_p_group_access = null; }
            }
            return true;
        }
        /// <summary>
        /// A group read counts as successful whenever the wrapper returned anything non-null,
        /// whatever its type or length.
        /// </summary>
        private static bool IsValidGroupRead(cGroupInfo group_info, object data)
        {
            if (data != null) { return true; }
            return false;
        }
        /// <summary>
        /// Converts wrapper output to a usable form. A single Int32 becomes a one-element Int32[],
        /// a byte becomes a byte[], and an Int32[] becomes a byte[] of the low bytes, so {0x101, 2}
        /// gives {0x01, 0x02}. Any other type is returned as is.
        /// </summary>
        private static object NormalizeGroupData(cGroupInfo group_info, object data)
        {
            object output = null;
            if (data == null) { output = null; }
            else
            {
                if (data.GetType() == typeof(Int32)) { output = new Int32[] { (Int32)data }; }
                else if (data.GetType() == typeof(byte))
                {
                    output = new byte[] { (byte)data };
                }
                else if (data.GetType() == typeof(Int32[]))
                {
                    Int32[] temp_array = (Int32[])data;
                    byte[] temp = new byte[temp_array.Length];
                    for (int i = 0; i < temp.Length; i++) { try { temp[i] = (byte)(temp_array[i] & 0xff); } catch { temp[i] = 0; } }
                    output = temp;
                }
                else { output = data; }
            }
            return output;
        }
        /// <summary>
        /// Performs one group read or write under the group lock. A read stores the normalized
        /// value in request.m_data, or null when nothing came back. A write passes address,
        /// priority, routing count, the less_than_7bits flag and m_data to the wrapper and returns
        /// its result. m_verify is not passed on.
        /// </summary>
        public static bool AccessGroup(cGroupRequest request)
        {
            lock (m_group_access_lock)
            {
                if ((IsGroupOpened) && (request != null))
                {
                    if (EIBAInteropWrapper.cEIBAInteropWrapper.GetGroupDataClassConnection(m_p_group_access) != null)
                    {
                        if (request.IsValid())
                        {
                            if (request.m_read_access)
                            {
                                object raw = EIBAInteropWrapper.cEIBAInteropWrapper.ReadGroupData(m_p_group_access, request.m_group_info.m_group_address, request.m_group_info.m_priority, request.m_group_info.m_routing_count);
                                request.m_data = NormalizeGroupData(request.m_group_info, raw);
                                if (IsValidGroupRead(request.m_group_info, raw)) { return true; }
                                request.m_data = null;
                            }
                            else
                            {
                                if (EIBAInteropWrapper.cEIBAInteropWrapper.WriteGroupData(m_p_group_access, request.m_group_info.m_group_address, request.m_group_info.m_priority, request.m_group_info.m_routing_count, request.m_group_info.m_less_than_7bits, request.m_data))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Group counterpart of cPropertyRequest, with the same factory and validity pattern.
        /// AccessGroup reads only m_read_access, m_group_info and m_data.
        /// </summary>
        public class cGroupRequest
        {
            public System.Threading.AutoResetEvent m_wakeup_event;
            public SupportLibrary.Delegates.dVoidMethodObjectArray m_callback;
            public bool m_read_access;
            public bool m_verify;
            public object m_request_token;
            public cGroupInfo m_group_info;
            public bool m_request_result;
            public object m_data;

            /// <summary>
            /// As with cPropertyRequest, instances come only from the factory methods.
            /// </summary>
            private cGroupRequest() { }
            /// <summary>
            /// Read requests always have m_verify true and m_data null. This overload builds a new
            /// cGroupInfo from the separate values.
            /// </summary>
            public static cGroupRequest GetReadRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, string group_address, int priority, int routing_count, bool less_than_7bits)
            {
                cGroupRequest request = new cGroupRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = true;
                request.m_verify = true;
                request.m_group_info = new cGroupInfo(group_address, priority, routing_count, less_than_7bits);
                request.m_data = null;
                return request;
            }
            /// <summary>
            /// Stores the given cGroupInfo by reference, so later changes to it also affect this
            /// request.
            /// </summary>
            public static cGroupRequest GetReadRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, cGroupInfo group_info)
            {
                cGroupRequest request = new cGroupRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = true;
                request.m_verify = true;
                request.m_group_info = group_info;
                request.m_data = null;
                return request;
            }
            /// <summary>
            /// The data is stored as given and reaches WriteGroupData unchanged.
            /// </summary>
            public static cGroupRequest GetWriteRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, string group_address, int priority, int routing_count, bool less_than_7bits, bool verify, object data)
            {
                cGroupRequest request = new cGroupRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = false;
                request.m_verify = verify;
                request.m_group_info = new cGroupInfo(group_address, priority, routing_count, less_than_7bits);
                request.m_data = data;
                return request;
            }
            /// <summary>
            /// Same as the write overload above, but the cGroupInfo is shared by reference.
            /// </summary>
            public static cGroupRequest GetWriteRequest(System.Threading.AutoResetEvent wakeup_event, SupportLibrary.Delegates.dVoidMethodObjectArray callback, object request_token, cGroupInfo group_info, bool verify, object data)
            {
                cGroupRequest request = new cGroupRequest();
                request.m_wakeup_event = wakeup_event;
                request.m_callback = callback;
                request.m_request_token = request_token;
                request.m_read_access = false;
                request.m_verify = verify;
                request.m_group_info = group_info;
                request.m_data = data;
                return request;
            }
            /// <summary>
            /// A write without data is invalid. Address, priority and routing count checks are
            /// delegated to cGroupInfo.IsValid.
            /// </summary>
            public bool IsValid()
            {
                if (m_group_info == null) { return false; }
                if (!m_group_info.IsValid()) { return false; }
                if ((m_data == null) && (m_read_access == false)) { return false; }
                return true;
            }
        }
        /// <summary>
        /// Target of a group access: a group address string, priority, routing count and the
        /// less_than_7bits flag used on writes.
        /// </summary>
        public class cGroupInfo
        {
            public string m_group_address = "";
            public int m_priority = -1;
            public int m_routing_count = -1;
            public bool m_less_than_7bits;
            public cGroupInfo(string group_address, int priority, int routing_count, bool less_than_7bits)
            {
                m_group_address = group_address;
                m_priority = priority;
                m_routing_count = routing_count;
                m_less_than_7bits = less_than_7bits;
            }
            /// <summary>
            /// Copies all four fields from the source, and a null source leaves this instance
            /// unchanged.
            /// </summary>
            public void CopyValues(cGroupInfo group_info, System.Nullable<int> override_num_elements, System.Nullable<int> override_start_index)
            {
                if (group_info != null)
                {
                    m_group_address = group_info.m_group_address;
                    m_priority = group_info.m_priority;
                    m_routing_count = group_info.m_routing_count;
                    m_less_than_7bits = group_info.m_less_than_7bits;
                }
            }
            /// <summary>
            /// Requires an address other than "" and a priority and routing count of 0 or more, so
            /// the -1 defaults fail.
            /// </summary>
            public bool IsValid() { return ((m_group_address != "") && (m_priority > -1) && (m_routing_count > -1)); }
            /// <summary>
            /// Formats as "address [priority/routing/flag]".
            /// </summary>
            public override string ToString() { return (m_group_address + " [" + m_priority.ToString() + "/" + m_routing_count.ToString() + "/" + m_less_than_7bits.ToString() + "]"); }
        }
        /// <summary>
        /// One event from the group callback as stored in the monitor queue. The group address is
        /// kept as the integer the wrapper supplied.
        /// </summary>
        public class cGroupMonitorData
        {
            public enum eGroupDataCallbackType {UNKNOWN = -1, IND_READ = 0, IND_RESPONSE = 1, IND_WRITE = 2, CONF_READ = 3, CONF_RESPONSE = 4, CONF_WRITE = 5, STATUS = 6}
            public enum eMessageType { UNKNOWN = -1, UNDEFINED = 0, BCU_RESET_RECEIVED = 1, DUMMY_MESSAGE = 2, REINIT_BCU = 3, LIFE_TIME_INFO = 4, QUEUE_OVERFLOW = 5}
            public eGroupDataCallbackType m_callback_type;
            public int m_group_address;
            public int m_priority;
            public int m_routing_count;
            public bool m_error;
            public object m_data;
            public eMessageType m_msg_type;
            public int m_msg;
            /// <summary>
            /// The raw callback and message codes go through GetEnum with UNKNOWN passed as the
            /// default value.
            /// </summary>
            public cGroupMonitorData(int callback_type, int group_address, bool error, int priority, int routing_count, object data, int msg_type, int msg)
            {
                m_callback_type = SupportLibrary.Enum.cEnum.GetEnum<eGroupDataCallbackType>(callback_type, eGroupDataCallbackType.UNKNOWN);
                m_group_address = group_address;
                m_error = error;
                m_priority = priority;
                m_routing_count = routing_count;
                m_data = data;
                m_msg_type = SupportLibrary.Enum.cEnum.GetEnum<eMessageType>(msg_type, eMessageType.UNKNOWN);
                m_msg = msg;
            }
        }
        /// <summary>
        /// Invoked by the wrapper through the reflected callback. Under the queue lock it enqueues
        /// one cGroupMonitorData, but only while the monitor is on.
        /// </summary>
        private static void GroupDataCallback(int callback_type, int GroupAddress, int RoutingCnt, int prio, bool bError, object Data, int msg_type, int msg_data)
        {
            if (m_group_callback_data_queue != null)
            {
                lock (m_group_callback_data_queue)
                {
                    if (m_group_monitor_on)
                    {
                        m_group_callback_data_queue.Enqueue(new cGroupMonitorData(callback_type, GroupAddress, bError, prio, RoutingCnt, Data, msg_type, msg_data));
                    }
                }
            }
        }
        /// <summary>
        /// Discards any earlier events before enabling, so polling after this sees only new
        /// traffic.
        /// </summary>
        public static void StartGroupMonitor()
        {
            if (m_group_callback_data_queue != null)
            {
                lock (m_group_callback_data_queue)
                {
                    m_group_callback_data_queue.Clear();
                    m_group_monitor_on = true;
                }
            }
        }
        /// <summary>
        /// Stops queuing new events but keeps the ones already queued, so they can still be read
        /// afterwards.
        /// </summary>
        public static void StopGroupMonitor()
        {
            if (m_group_callback_data_queue != null)
            {
                lock (m_group_callback_data_queue)
                {
                    m_group_monitor_on = false;
                }
            }
        }
        /// <summary>
        /// Takes the oldest queued event, or returns null when the queue is empty.
        /// </summary>
        public static cGroupMonitorData GetNextGroupMonitorElement()
        {
            cGroupMonitorData data = null;
            if (m_group_callback_data_queue != null)
            {
                lock (m_group_callback_data_queue)
                {
                    if (m_group_callback_data_queue.Count > 0)
                    {
                        data = m_group_callback_data_queue.Dequeue();
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// Returns every queued event in arrival order and leaves the queue empty. With stop true
        /// the monitor is also switched off inside the same lock, so no event can slip in between.
        /// Open and close of group access call this with true.
        /// </summary>
        public static System.Collections.Generic.List<cGroupMonitorData> GetAllGroupMonitorElements(bool stop)
        {
            System.Collections.Generic.List<cGroupMonitorData> output = new System.Collections.Generic.List<cGroupMonitorData>();
            if (m_group_callback_data_queue != null)
            {
                lock (m_group_callback_data_queue)
                {
                    if (stop) { m_group_monitor_on = false; }
                    while (m_group_callback_data_queue.Count > 0) { output.Add(m_group_callback_data_queue.Dequeue()); }
                }
            }
            return output;
        }

        //network management
        public static bool SearchDevicesInProgrammingMode(ref string[] physical_addresses)
        {
            // Uses the connection-less object to read the individual addresses of devices in
            // programming mode. Each value is formatted as "a.b.c", duplicates are dropped and
            // first-seen order is kept. It returns false when there is no connection-less object,
            // when the read gives null or when anything throws, and physical_addresses is left
            // unchanged in those cases.
            if (m_p_active_connection_connection_less != null)
            {
                try
                {
                    // A new network management object is created on every call.
                    object p_network = EIBAInteropWrapper.cEIBAInteropWrapper.CreateNetworkManagementClass(m_p_active_connection_connection_less);
                    object raw_data = EIBAInteropWrapper.cEIBAInteropWrapper.NetworkManagementClassIndividualAddressRead(p_network);
                    // A null read returns false, so callers can tell it apart from an empty
                    // result, which returns true with an empty array.
                    if (raw_data == null) { return false; }
                    System.Array data = (System.Array)raw_data;
                    uint value;
                    System.Collections.Generic.List<string> found = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Bits 12 to 15 give the first part, bits 8 to 11 the second and bits 0 to
                        // 7 the third: 0x1203 gives "1.2.3". Each element is unboxed as uint, so
                        // an element of another type throws and the method returns false.
                        value = (uint)data.GetValue(i) & 0xF000; value = value >> 12; string pa = value.ToString() + ".";
                        value = (uint)data.GetValue(i) & 0x0F00; value = value >> 8; pa += value.ToString() + ".";
                        value = (uint)data.GetValue(i) & 0xFF; pa += value.ToString();
                        if (!found.Contains(pa)) { found.Add(pa); }
                    }
                    physical_addresses = found.ToArray();
                    return true;
                }
                catch (Exception) { }
            }
            return false;
        }

        //memory access
        public static bool OpenMemoryAccess()
        {
            // Needs only the connection-oriented object and returns false if memory access already
            // exists. If creation throws, CloseMemoryAccess resets the state.
            if (m_p_active_connection != null)
            {
                try
                {
                    if (m_p_memory_access == null)
                    {
                        m_p_memory_access = EIBAInteropWrapper.cEIBAInteropWrapper.CreateMemoryAccessClass(m_p_active_connection);
                        if (m_p_memory_access != null) { m_memory_opened = true; return true; }
                    }
                }
                catch (Exception) { CloseMemoryAccess(); }
            }
            return false;
        }
        /// <summary>
        /// Clears the flag and releases the object. Unlike the property and group close methods it
        /// takes no lock. Always returns true.
        /// </summary>
        public static bool CloseMemoryAccess()
        {
            m_memory_opened = false;
            if (m_p_memory_access != null) { try { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_p_memory_access); System.GC.Collect(); } catch { } m_p_memory_access = null; }
            return true;
        }
        /// <summary>
        /// A memory read is valid only when the raw data is a byte[] of exactly the requested
        /// length.
        /// </summary>
        private static bool IsValidMemoryRead(int num_elements, object data)
        {
            if ((data != null) && (data.GetType() == typeof(byte[])) && (((byte[])data).Length == num_elements)) { return true; }
            return false;
        }
        /// <summary>
        /// Turns wrapper output into bytes where it can. A single Int32 or an Int32[] becomes a
        /// byte[] of low bytes, so 0x1FF gives {0xFF}. A single byte becomes a one-element byte[],
        /// and any other type is returned unchanged.
        /// </summary>
        private static object NormalizeMemoryData(object data)
        {
            object output = null;
            if (data == null) { output = null; }
            else
            {
                if (data.GetType() == typeof(Int32)) { output = new Int32[] { (Int32)data }; }
                else if (data.GetType() == typeof(byte))
                {
                    output = new byte[] { (byte)data };
                }
                else { output = data; }
            }
            if ((output != null) && (output.GetType() == typeof(System.Int32[])))
            {
                Int32[] temp_array = (Int32[])output;
                byte[] temp = new byte[temp_array.Length];
                for (int i = 0; i < temp.Length; i++) { try { temp[i] = (byte)(temp_array[i] & 0xff); } catch { temp[i] = 0; } }
                output = temp;
            }
            return output;
        }
        /// <summary>
        /// Reads fill value with the normalized bytes, and writes pass value to the wrapper
        /// unchanged. number_of_bytes_to_read is used only by reads. Validity is judged on the raw
        /// result, so a raw Int32[] is converted and then discarded because it isn't a byte[]. On
        /// any failed read, value ends up null.
        /// </summary>
        public static bool AccessMemory(bool read, int address, ref object value, int number_of_bytes_to_read)
        {
            if (IsMemoryOpened)
            {
                if (EIBAInteropWrapper.cEIBAInteropWrapper.GetMemoryAccessClassConnection(m_p_memory_access) != null)
                {
                    if (read)
                    {
                        object raw = EIBAInteropWrapper.cEIBAInteropWrapper.ReadMemoryAccess(m_p_memory_access, address, number_of_bytes_to_read);
                        value = NormalizeMemoryData(raw);
                        if (IsValidMemoryRead(number_of_bytes_to_read, raw)) { return true; }
                        value = null;
                    }
                    else
                    {
                        if (EIBAInteropWrapper.cEIBAInteropWrapper.WriteMemoryAccess(m_p_memory_access, address, value)) { return true; }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the reset only while the connection-oriented link is open. Returns false in every
        /// case, so the result cannot show whether a reset was sent.
        /// </summary>
        public static bool ResetDevice() 
        {
            if (IsConnectionOpened) { EIBAInteropWrapper.cEIBAInteropWrapper.ResetDevice(m_p_active_connection); }
            return false;
        }
    }
}
