/*
 * Wraps a Falcon COM interop assembly that it loads at run time and uses only through reflection,
 * so the program builds without a reference to it. LoadAssembly must run first: it loads the
 * assembly and caches the Type objects that every other method uses to create instances, check
 * argument types and look up enum values. Any later call returns null or false while the assembly
 * isn't loaded. A connection object is created, given a target address and mode by
 * SetupConnection, opened with the values of a FalconConnection, then handed to the property,
 * group data, network management and memory access wrappers through their Connection property.
 * Group data events are bridged to a single caller-supplied static method by emitted IL stubs.
 */
using System;
using System.Collections.Generic;


using System.Reflection;
using System.Reflection.Emit;


using System.Windows.Forms;

using SupportLibrary;
using SupportLibrary.Reflection;
using SupportLibrary.Enum;

namespace FalconAccess.EIBAInteropWrapper
{
    public static class cEIBAInteropWrapper
    {
        /// <summary>
        /// Loaded interop assembly, or null if LoadAssembly hasn't run or has failed. Every public
        /// entry point that touches the assembly checks it first and returns null or false when it
        /// is null.
        /// </summary>
        private static Assembly m_falcon;

        /// <summary>
        /// Type objects resolved by full name in LoadAssembly. Methods create instances from them
        /// and compare argument types against them; the comparisons use exact equality, so
        /// instances of derived types are rejected.
        /// </summary>
        private static Type m_IConnection;
        private static Type m_ConnectionManagerClass;
        private static Type m_FalconConnection;
        private static Type m_ConnectionObjectFactory;
        private static Type m_DeviceClass;
        private static Type m_PropertyAccessClass;
        private static Type m_NetworkManagementClass;
        private static Type m_MemoryAccessClass;

        /// <summary>
        /// Enum types from the interop assembly, whose values are looked up by member name through
        /// cEnum.
        /// </summary>
        private static Type m_EibPropertyDataType;
        private static Type m_ConnectionMode;
        private static Type m_DeviceOpenError;

        /// <summary>
        /// The two group data classes, plain and confirmed. The group data methods accept an
        /// instance of either.
        /// </summary>
        private static Type m_GroupDataClass;
        private static Type m_ConfirmedGroupDataClass;

        /// <summary>
        /// Delegate types of the seven group data events; CreateGroupDataClass builds one dynamic
        /// method per type and turns it into a delegate of that type.
        /// </summary>
        private static Type m_IConfirmationReadEvent;
        private static Type m_IConfirmationResponseEvent;
        private static Type m_IConfirmationWriteEvent;
        private static Type m_IIndicationReadEvent;
        private static Type m_IIndicationResponseEvent;
        private static Type m_IIndicationWriteEvent;
        private static Type m_IStatusEvent;

        /// <summary>
        /// Enum type for telegram priority, mapped from an int by GetEIBAPriority.
        /// </summary>
        private static Type m_Priority;



        /// <summary>
        /// Local copy of the property data types, so callers need no reference to the interop
        /// assembly; GetEIBAPropertyDataType maps each member to the interop enum value of matching
        /// name.
        /// </summary>
        public enum ePropertyDataType
        {
            BITSET8 = 0,
            CONTROL = 1,
            UNSIGNED_CHAR = 2,
            UNSIGNED_INT = 3,
            UNSIGNED_LONG = 4,
            CHAR_BLOCK = 5,
            SHORT_CHAR_BLOCK = 6,
            GENERIC_01 = 7,
            GENERIC_02 = 8,
            GENERIC_03 = 9,
            GENERIC_04 = 10,
            GENERIC_05 = 11,
            GENERIC_06 = 12,
            GENERIC_07 = 13,
            GENERIC_08 = 14,
            GENERIC_09 = 15,
            GENERIC_10 = 16,
            UNDEFINED = 17,
        }



        #region Misc

        /// <summary>
        /// Loads the interop assembly by partial name and caches the types the other methods need.
        /// Returns false and puts the exception message in error_msg if anything throws; error_msg
        /// is left unchanged on success.
        /// </summary>
        static public bool LoadAssembly(ref string error_msg)
        {
            try
            {
                // EIBA.Interop.Falcon.dll is installed in the gac
                m_falcon = Assembly.LoadWithPartialName("EIBA.Interop.Falcon");

                m_IConnection = m_falcon.GetType("EIBA.Interop.Falcon.IConnection");
                m_ConnectionManagerClass = m_falcon.GetType("EIBA.Interop.Falcon.ConnectionManagerClass");
                m_FalconConnection = m_falcon.GetType("EIBA.Interop.Falcon.FalconConnection");
                m_DeviceClass = m_falcon.GetType("EIBA.Interop.Falcon.DeviceClass");
                m_ConnectionObjectFactory = m_falcon.GetType("EIBA.Interop.Falcon.ConnectionObjectFactory");
                m_PropertyAccessClass = m_falcon.GetType("EIBA.Interop.Falcon.PropertyAccessClass");
                m_NetworkManagementClass = m_falcon.GetType("EIBA.Interop.Falcon.NetworkManagementClass");
                m_MemoryAccessClass = m_falcon.GetType("EIBA.Interop.Falcon.MemoryAccessClass");

                m_EibPropertyDataType = m_falcon.GetType("EIBA.Interop.Falcon.EibPropertyDataType");
                m_ConnectionMode = m_falcon.GetType("EIBA.Interop.Falcon.ConnectionMode");
                m_DeviceOpenError = m_falcon.GetType("EIBA.Interop.Falcon.DeviceOpenError");

                m_GroupDataClass = m_falcon.GetType("EIBA.Interop.Falcon.GroupDataClass");
                m_ConfirmedGroupDataClass = m_falcon.GetType("EIBA.Interop.Falcon.ConfirmedGroupDataClass");

                m_IConfirmationReadEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataConfirmationReadEventHandler");
                m_IConfirmationResponseEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataConfirmationResponseEventHandler");
                m_IConfirmationWriteEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataConfirmationWriteEventHandler");
                m_IIndicationReadEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataIndicationReadEventHandler");
                m_IIndicationResponseEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataIndicationResponseEventHandler");
                m_IIndicationWriteEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_GroupDataIndicationWriteEventHandler");
                m_IStatusEvent = m_falcon.GetType("EIBA.Interop.Falcon.IClientGroupDataEvent_StatusEventHandler");

                m_Priority = m_falcon.GetType("EIBA.Interop.Falcon.Priority");
            }
            catch (Exception exc)
            {
                // Resetting to null makes every other method bail out, even if some types were
                // already cached before the failure.
                m_falcon = null;

                error_msg = exc.Message;
                return false;
            }

            return true;
        }



        /// <summary>
        /// Creates a connection manager and asks it for a connection with an empty string and 1 as
        /// arguments. Returns whatever GetConnection returns, or null when the assembly isn't
        /// loaded or the call throws.
        /// </summary>
        static internal object ShowManager()
        {
            if (m_falcon == null)
                return null;

            object manager_instance,
                connection_object;
            try
            {
                manager_instance = cReflection.CreateInstance(m_ConnectionManagerClass);
                connection_object = cReflection.InvokeMethod("GetConnection", new object[] { "", 1 }, manager_instance);
            }
            catch (Exception) { return null; }

            return connection_object;
        }



        /// <summary>
        /// Collects every connection the manager reports. Reads Count, then calls Item for indexes
        /// 0 to Count - 1 in order.
        /// </summary>
        static internal object[] GetConnectionList()
        {
            if (m_falcon == null)
                return null;

            object manager_instance,
                connection_object;
            int connection_count;
            List<object> list;
            int i;

            try
            {
                manager_instance = cReflection.CreateInstance(m_ConnectionManagerClass);

                connection_count = cReflection.GetProperty<int>("Count", manager_instance);

                list = new List<object>();
                for (i = 0; i < connection_count; i++)
                {
                    connection_object = cReflection.InvokeMethod("Item", new object[] { i }, manager_instance);
                    list.Add(connection_object);
                }
                // An empty result is returned as null rather than an empty array, so callers only
                // need to check for null; a failure part-way through also yields null and discards
                // the items already read.
                if (list.Count > 0)
                {
                    return list.ToArray();
                }

            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Copies the four public values of a FalconConnection into the ref parameters. Returns
        /// false without touching them if the assembly isn't loaded or the instance isn't exactly a
        /// FalconConnection.
        /// </summary>
        static internal bool GetFalconConnectionValues(ref string Name, ref Guid guidEdi, ref string Parameters, ref int fcmfFlags,
            object falcon_connection_instance)
        {
            if (m_falcon == null)
                return false;

            if (falcon_connection_instance == null)
                return false;
            if (falcon_connection_instance.GetType() != m_FalconConnection)
                return false;

            // There is no try block here, so a failing read reaches the caller; OpenConnection
            // calls this inside its own try.
            Name = cReflection.GetValue<string>("Name", falcon_connection_instance);
            guidEdi = cReflection.GetValue<Guid>("guidEdi", falcon_connection_instance);
            Parameters = cReflection.GetValue<string>("Parameters", falcon_connection_instance);
            fcmfFlags = cReflection.GetValue<int>("fcmfFlags", falcon_connection_instance);

            return true;
        }



        /// <summary>
        /// Calls the static CreateLicensedConnectionObject on the factory type (null target, type
        /// passed explicitly) with the license and computer name. Any exception becomes a null
        /// result.
        /// </summary>
        static internal object CreateLicensedConnectionObject(string license, string computername)
        {
            if (m_falcon == null)
                return null;

            object ret_connection_object;
            try
            {
                ret_connection_object = cReflection.InvokeMethod("CreateLicensedConnectionObject", new object[] { license, computername }, null, m_ConnectionObjectFactory);
            }
            catch { return null; }

            return ret_connection_object;
        }
                
        /// <summary>
        /// Sets the target address and connection mode on a connection object through the
        /// IConnection interface type. A null address leaves TargetAddress untouched; the mode is
        /// always set.
        /// </summary>
        static internal bool SetupConnection(string address, bool connection_less,
            object connection_instance)
        {
            if (m_falcon == null)
                return false;
            if (connection_instance == null)
                return false;

            try
            {
                // Starts true and is and-ed with each SetProperty result, so the result is true
                // only if every attempted set succeeded, and the Mode set still runs after a
                // failed address set.
                bool success = true;

                if (address != null)
                {
                    // Normalises the separators to dots, so for example "1 1-5" and "1:1;5" both
                    // become "1.1.5". Other characters are left as they are.
                    address = address.Replace(" ", ".");
                    address = address.Replace("-", ".");
                    address = address.Replace(",", ".");
                    address = address.Replace(";", ".");
                    address = address.Replace(":", ".");
                    // An address made only of separators is not empty after replacing, so only a
                    // string that was empty to begin with skips TargetAddress.
                    if (address != "")
                        success &= cReflection.SetProperty("TargetAddress", address, connection_instance, m_IConnection);
                }

                // true selects the remote connectionless mode, false the remote connection mode;
                // see GetConnectionMode.
                success &= cReflection.SetProperty("Mode", GetConnectionMode(connection_less), connection_instance, m_IConnection);

                return success;
            }
            catch { }

            return false;
        }



        /// <summary>
        /// Opens a connection using the device GUID and parameter string stored in a
        /// FalconConnection. On success writes the connection's FirmwareDescriptor into
        /// mask_version and returns true; mask_version is left unchanged on any failure.
        /// </summary>
        static internal bool OpenConnection(object connection_instance,
            object falcon_connection_instance,
            ref int mask_version)
        {
            if (m_falcon == null)
                return false;
            if (connection_instance == null)
                return false;
            if (falcon_connection_instance == null)
                return false;
            if (falcon_connection_instance.GetType() != m_FalconConnection)
                return false;

            object result;
            string Name;
            Guid guidEdi;
            string Parameters;
            int fcmfFlags;

            try
            {
                result = null;

                // Defaults that are overwritten by GetFalconConnectionValues; they only let the
                // locals be passed by ref.
                Name = "";
                guidEdi = new Guid();
                Parameters = "";
                fcmfFlags = -1;

                if (GetFalconConnectionValues(
                    ref Name,
                    ref guidEdi,
                    ref Parameters,
                    ref fcmfFlags,
                    falcon_connection_instance))
                {
                    // Guid.ToString() gives the hyphenated form without braces, so they are added
                    // here; a GUID prints as "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}". Open2 is
                    // called through the IConnection interface type.
                    result = cReflection.InvokeMethod("Open2", new object[] { "{" + guidEdi.ToString() + "}", Parameters }, connection_instance, m_IConnection);
                    // Open2 returns a DeviceOpenError value; only its no-error member counts as
                    // success.
                    if (IsNoOpenError(result))
                    {
                        mask_version = cReflection.GetProperty<int>("FirmwareDescriptor", connection_instance, m_IConnection);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }



        /// <summary>
        /// Closes a connection by setting its Mode to the closed value (GetConnectionMode(null))
        /// rather than by calling a close method. Returns the SetProperty result, or false on an
        /// exception.
        /// </summary>
        static internal bool CloseConnection(object connection_instance)
        {
            if (m_falcon == null)
                return false;
            if (connection_instance == null)
                return false;

            try
            {
                if (cReflection.SetProperty("Mode", GetConnectionMode(null), connection_instance, m_IConnection))
                    return true;
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Resets the device on the given connection.
        /// </summary>
        static internal bool ResetDevice(object connection_instance)
        {
            if (m_falcon == null)
                return false;
            if (connection_instance == null)
                return false;
            try
            {
                // A short-lived device object is bound to the connection only for the Reset call
                // and unbound afterwards. If Reset throws, the unbind is skipped and false is
                // returned.
                object device_class_instance = cReflection.CreateInstance(m_DeviceClass);
                cReflection.SetProperty("Connection", connection_instance, device_class_instance);
                cReflection.InvokeMethod("Reset", null, device_class_instance);
                cReflection.SetProperty("Connection", null, device_class_instance);
                return true;
            }
            catch { }
            return false;
        }

        #endregion



        #region Enums

        /// <summary>
        /// Maps the local enum to the interop value of the same meaning. Note the interop names use
        /// two prefixes: the first two members map to PDT_ names, the rest to PT_ names.
        /// </summary>
        static internal object GetEIBAPropertyDataType(ePropertyDataType type)
        {
            switch (type)
            {
                case ePropertyDataType.BITSET8: {return cEnum.GetEnum(m_EibPropertyDataType, "PDT_BITSET8"); }
                case ePropertyDataType.CONTROL: { return cEnum.GetEnum(m_EibPropertyDataType, "PDT_CONTROL"); }
                case ePropertyDataType.UNSIGNED_CHAR: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_UNSIGNED_CHAR"); }
                case ePropertyDataType.UNSIGNED_INT: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_UNSIGNED_INT"); }
                case ePropertyDataType.UNSIGNED_LONG: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_UNSIGNED_LONG"); }
                case ePropertyDataType.CHAR_BLOCK: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_CHAR_BLOCK"); }
                case ePropertyDataType.SHORT_CHAR_BLOCK: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_SHORT_CHAR_BLOCK"); }
                case ePropertyDataType.GENERIC_01: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_01"); }
                case ePropertyDataType.GENERIC_02: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_02"); }
                case ePropertyDataType.GENERIC_03: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_03"); }
                case ePropertyDataType.GENERIC_04: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_04"); }
                case ePropertyDataType.GENERIC_05: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_05"); }
                case ePropertyDataType.GENERIC_06: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_06"); }
                case ePropertyDataType.GENERIC_07: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_07"); }
                case ePropertyDataType.GENERIC_08: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_08"); }
                case ePropertyDataType.GENERIC_09: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_09"); }
                case ePropertyDataType.GENERIC_10: { return cEnum.GetEnum(m_EibPropertyDataType, "PT_GENERIC_10"); }
            }

            // UNDEFINED and any value outside the enum, such as a cast from 99, fall through to
            // PT_UNDEFINED.
            return cEnum.GetEnum(m_EibPropertyDataType, "PT_UNDEFINED");
        }



        /// <summary>
        /// Three-way choice on a nullable bool: null gives ConnectionModeClosed, true
        /// ConnectionModeRemoteConnectionless, false ConnectionModeRemoteConnection. Does not check
        /// m_falcon, so it depends on LoadAssembly having set m_ConnectionMode.
        /// </summary>
        static internal object GetConnectionMode(bool? connection_less)
        {
            if (connection_less == null)
                return cEnum.GetEnum(m_ConnectionMode, "ConnectionModeClosed");

            return (bool)connection_less && connection_less != null ?
                            cEnum.GetEnum(m_ConnectionMode, "ConnectionModeRemoteConnectionless") :
                            cEnum.GetEnum(m_ConnectionMode, "ConnectionModeRemoteConnection");
        }



        /// <summary>
        /// Tells whether an Open2 result means success. The result must be exactly the
        /// DeviceOpenError type; its value is then compared by enum member name, so the check does
        /// not depend on the numeric value of that member.
        /// </summary>
        static internal bool IsNoOpenError(object open_result)
        {
            if (m_falcon == null)
                return false;
            if (open_result == null)
                return false;
            if (open_result.GetType() != m_DeviceOpenError)
                return false;

            try
            {
                string str = open_result.ToString();
                return str == "DeviceOpenErrorNoError";
            }
            catch { }

            return false;
        }

        #endregion



        #region Property Access

        /// <summary>
        /// Creates a property access object bound to a connection. MaxRetries is set before
        /// Connection; any failure in either step returns null.
        /// </summary>
        static internal object CreatePropertyAccessClass(int max_retries, object connection_instance)
        {
            if (m_falcon == null)
                return null;
            if (connection_instance == null)
                return null;

            try
            {
                object property_access_class_instance = cReflection.CreateInstance(m_PropertyAccessClass);
                cReflection.SetProperty("MaxRetries", max_retries, property_access_class_instance);
                cReflection.SetProperty("Connection", connection_instance, property_access_class_instance);

                return property_access_class_instance;
            }
            catch { }

            return null;
        }



        /// <summary>
        /// Returns the connection a property access object is bound to, or null if the argument
        /// isn't exactly a PropertyAccessClass or the read throws.
        /// </summary>
        static internal object GetPropertyAccessClassConnection(object property_access_class_instance)
        {
            if (m_falcon == null)
                return null;
            if (property_access_class_instance == null)
                return null;
            if (property_access_class_instance.GetType() != m_PropertyAccessClass)
                return null;

            try { return cReflection.GetProperty("Connection", property_access_class_instance); }
            catch { }

            return null;
        }



        /// <summary>
        /// Reads num_elements elements starting at start_index from property property_id of
        /// interface object object_index. The local data type is converted to the interop enum
        /// before the call; the Read result is returned as it is, or null on an exception.
        /// </summary>
        static internal object ReadPropertyAccess(object property_access_class_instance,
            int object_index, int property_id, ePropertyDataType property_data_type, int start_index, int num_elements)
        {
            if (m_falcon == null)
                return null;
            if (property_access_class_instance == null)
                return null;
            if (property_access_class_instance.GetType() != m_PropertyAccessClass)
                return null;

            object ret_result;
            try
            {
                ret_result = cReflection.InvokeMethod("Read", new object[] { object_index, property_id, GetEIBAPropertyDataType(property_data_type), start_index, num_elements }, property_access_class_instance);
            }
            catch (Exception) { return null; }

            return ret_result;
        }



        /// <summary>
        /// Writes data to a property with the same addressing as ReadPropertyAccess; verify is
        /// passed through to the interop Write.
        /// </summary>
        static internal bool WritePropertyAccess(object property_access_class_instance,
            int object_index, int property_id, ePropertyDataType property_data_type, int start_index, int num_elements, object data, bool verify)
        {
            if (m_falcon == null)
                return false;
            if (property_access_class_instance == null)
                return false;
            if (property_access_class_instance.GetType() != m_PropertyAccessClass)
                return false;

            bool ret_value;
            try
            {
                cReflection.InvokeMethod("Write", new object[] { object_index, property_id, GetEIBAPropertyDataType(property_data_type), start_index, num_elements, data, verify }, property_access_class_instance);
                // Write's return value is not inspected; true only means the call did not throw.
                ret_value = true;
            }
            catch (System.Runtime.InteropServices.COMException) { return false; }
            catch (Exception) { return false; }

            return ret_value;
        }

        #endregion



        #region Groupdata

        /// <summary>
        /// Maps 0 to 3 to system, high, alarm and low priority in that order. Any other value, for
        /// example -1 or 7, yields PriorityDefault.
        /// </summary>
        static internal object GetEIBAPriority(int priority)
        {
            switch (priority)
            {
                case 0: { return cEnum.GetEnum(m_Priority, "PrioritySystem"); }
                case 1: { return cEnum.GetEnum(m_Priority, "PriorityHigh"); }
                case 2: { return cEnum.GetEnum(m_Priority, "PriorityAlarm"); }
                case 3: { return cEnum.GetEnum(m_Priority, "PriorityLow"); }
            }
            return cEnum.GetEnum(m_Priority, "PriorityDefault");
        }



        /// <summary>
        /// Fills a dynamic method with IL that forwards one group data event to callback. Every
        /// case pushes eight values and calls callback with OpCodes.Call and no instance, so
        /// callback is expected to be a static method whose eight parameters match these pushes.
        /// The first value is always callback_type, so one callback can tell the seven events
        /// apart. callback_type follows CreateGroupDataClass: 0 to 2 are indication read, response
        /// and write, 3 to 5 confirmation read, response and write, 6 status.
        /// </summary>
        static void SetEmitCode(int callback_type, DynamicMethod callback_wrapper, MethodInfo callback)
        {
            ILGenerator generator = callback_wrapper.GetILGenerator();

            // here we do some sort of preprocessing of the parameters in order to ease the
            // fault handler invocation
            switch (callback_type)
            {
                // Indication events carry four arguments. The fifth slot, which holds the priority
                // for confirmations, gets 0 here, so the data object still lands in the sixth slot
                // for every group event.
                case 0:
                case 1:
                case 2:
                    {
                        // emit "Group address" processing code
                        generator.Emit(OpCodes.Ldc_I4, callback_type);  // push the callback type
                        generator.Emit(OpCodes.Ldarg_S, (byte)0);        // push the receiver
                        generator.Emit(OpCodes.Ldarg_S, (byte)1);        // push the sourceAddress object
                        generator.Emit(OpCodes.Ldarg_S, (byte)2);        // push the destinationAddress object
                        generator.Emit(OpCodes.Conv_I4);                        // convert to Int32
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push 0 flag
                        generator.Emit(OpCodes.Ldarg_S, (byte)3);        // push the data object
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push 0 flag (one, more)
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push 0 flag (status: uint)

                        // emit the call to the callback method
                        generator.Emit(OpCodes.Call, callback);

                        // emit the return bytecode
                        generator.Emit(OpCodes.Ret);
                        break;
                    }
                // Confirmation events carry five arguments; argument 3 fills the fifth slot that
                // indications fill with 0. The last two slots are 0 as for indications.
                case 3:
                case 4:
                case 5:
                    {
                        // emit "Group address" processing code
                        generator.Emit(OpCodes.Ldc_I4, callback_type);  // push the callback type
                        generator.Emit(OpCodes.Ldarg_S, (byte)0);        // push the receiver
                        generator.Emit(OpCodes.Ldarg_S, (byte)1);        // push the sourceAddress object
                        generator.Emit(OpCodes.Ldarg_S, (byte)2);        // push the destinationAddress object
                        generator.Emit(OpCodes.Conv_I4);                        // convert to Int32
                        generator.Emit(OpCodes.Ldarg_S, (byte)3);        // push the Priority object
                        generator.Emit(OpCodes.Ldarg_S, (byte)4);        // push the data object
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push 0 flag (one, more)
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push 0 flag (status: uint)

                        // emit the call to the callback method
                        generator.Emit(OpCodes.Call, callback);

                        // emit the return bytecode
                        generator.Emit(OpCodes.Ret);
                        break;
                    }
                // The status event carries two arguments. Slots two to five get 0 and the data
                // slot gets null, and the error number and message take the last two slots, which
                // are 0 in the group cases. A callback can therefore read the error from those
                // slots only when the first argument is 6.
                case 6:
                    {
                        // emit "Status event" processing code
                        generator.Emit(OpCodes.Ldc_I4, callback_type);  // push the callback type
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push empty GroupAddress object
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push empty GroupAddress object
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push empty GroupAddress object
                        generator.Emit(OpCodes.Ldc_I4, 0);               // push empty GroupAddress object
                        generator.Emit(OpCodes.Ldnull);                 // push empty GroupAddress object
                        generator.Emit(OpCodes.Ldarg_S, (byte)0);        // push the error nr.
                        generator.Emit(OpCodes.Conv_I4);                        // convert to Int32
                        generator.Emit(OpCodes.Ldarg_S, (byte)1);        // push the error msg.
                        // emit the call to the callback method
                        generator.Emit(OpCodes.Call, callback);

                        // emit the return bytecode
                        generator.Emit(OpCodes.Ret);
                        break;
                    }
            }
        }



        /// <summary>
        /// Creates a confirmed or plain group data object. When callback is non-null it attaches
        /// seven emitted handlers that forward every event to that one method, then binds the
        /// object to the connection. Shows a message box and returns null if any step throws.
        /// </summary>
        static internal object CreateGroupDataClass(bool confirmed,
            object connection_instance,
            MethodInfo callback, Type owner, List<Delegate> dynamic_callbacks)
        {
            if (m_falcon == null)
                return null;
            if (connection_instance == null)
                return null;

            try
            {
                // confirmed only selects which class is instantiated; the same seven handlers are
                // attached either way.
                object group_device_instance = null;
                if (confirmed)
                    group_device_instance = cReflection.CreateInstance(m_ConfirmedGroupDataClass);
                else
                    group_device_instance = cReflection.CreateInstance(m_GroupDataClass);

                // Without a callback no events are attached and dynamic_callbacks stays untouched.
                if (callback != null)
                {
                    // Each block builds a dynamic method with the event's delegate signature,
                    // owned by the owner type, fills it with SetEmitCode, turns it into a delegate
                    // and adds it to the named event.
                    DynamicMethod wrapper_gdird = cReflection.GetDynamicMethod("gdird", m_IIndicationReadEvent, owner);
                    SetEmitCode(0, wrapper_gdird, callback);
                    Delegate indication_read = wrapper_gdird.CreateDelegate(m_IIndicationReadEvent);
                    cReflection.AddEvent("GroupDataIndicationRead", indication_read, group_device_instance);
                    // Delegates are appended in the fixed order indication read, response, write,
                    // confirmation read, response, write, status; RemoveGroupCallbacks relies on
                    // these indexes 0 to 6. A null list means the handlers can't be detached later
                    // through this class.
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(indication_read);

                    DynamicMethod wrapper_gdirsp = cReflection.GetDynamicMethod("gdirsp", m_IIndicationResponseEvent, owner);
                    SetEmitCode(1, wrapper_gdirsp, callback);
                    Delegate indication_response = wrapper_gdirsp.CreateDelegate(m_IIndicationResponseEvent);
                    cReflection.AddEvent("GroupDataIndicationResponse", indication_response, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(indication_response);

                    DynamicMethod wrapper_gdiwrt = cReflection.GetDynamicMethod("gdiwrt", m_IIndicationWriteEvent, owner);
                    SetEmitCode(2, wrapper_gdiwrt, callback);
                    Delegate indication_write = wrapper_gdiwrt.CreateDelegate(m_IIndicationWriteEvent);
                    cReflection.AddEvent("GroupDataIndicationWrite", indication_write, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(indication_write);

                    DynamicMethod wrapper_gdcrd = cReflection.GetDynamicMethod("gdcrd", m_IConfirmationReadEvent, owner);
                    SetEmitCode(3, wrapper_gdcrd, callback);
                    Delegate confirmation_read = wrapper_gdcrd.CreateDelegate(m_IConfirmationReadEvent);
                    cReflection.AddEvent("GroupDataConfirmationRead", confirmation_read, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(confirmation_read);

                    DynamicMethod wrapper_gdcrsp = cReflection.GetDynamicMethod("gdcrsp", m_IConfirmationResponseEvent, owner);
                    SetEmitCode(4, wrapper_gdcrsp, callback);
                    Delegate confirmation_response = wrapper_gdcrsp.CreateDelegate(m_IConfirmationResponseEvent);
                    cReflection.AddEvent("GroupDataConfirmationResponse", confirmation_response, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(confirmation_response);

                    DynamicMethod wrapper_gdcwrt = cReflection.GetDynamicMethod("gdcwrt", m_IConfirmationWriteEvent, owner);
                    SetEmitCode(5, wrapper_gdcwrt, callback);
                    Delegate confirmation_write = wrapper_gdcwrt.CreateDelegate(m_IConfirmationWriteEvent);
                    cReflection.AddEvent("GroupDataConfirmationWrite", confirmation_write, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(confirmation_write);

                    DynamicMethod wrapper_gds = cReflection.GetDynamicMethod("gds", m_IStatusEvent, owner);
                    SetEmitCode(6, wrapper_gds, callback);
                    Delegate status = wrapper_gds.CreateDelegate(m_IStatusEvent);
                    cReflection.AddEvent("Status", status, group_device_instance);
                    if (dynamic_callbacks != null)
                        dynamic_callbacks.Add(status);
                }

                // The connection is assigned after the handlers are attached.
                cReflection.SetProperty("Connection", connection_instance, group_device_instance);

                return group_device_instance;
            }
            catch
            {
                MessageBox.Show("Error");
            }

            return null;
        }



        /// <summary>
        /// Detaches the seven handlers that CreateGroupDataClass stored in dynamic_callbacks.
        /// Returns false for a null list or an argument that isn't one of the two group data
        /// classes.
        /// </summary>
        static internal bool RemoveGroupCallbacks(object group_access_class_instance,
            List<Delegate> dynamic_callbacks)
        {
            if (m_falcon == null)
                return false;
            if (group_access_class_instance == null)
                return false;
            if (group_access_class_instance.GetType() != m_GroupDataClass && group_access_class_instance.GetType() != m_ConfirmedGroupDataClass)
                return false;

            if (dynamic_callbacks != null)
            {
                try
                {
                    // Indexes must match the order in which CreateGroupDataClass appended the
                    // delegates. A list with fewer than seven items throws, the catch ends the
                    // removals at that point, and true is still returned. The list itself is not
                    // cleared.
                    cReflection.RemoveEvent("GroupDataIndicationRead", dynamic_callbacks[0], group_access_class_instance);
                    cReflection.RemoveEvent("GroupDataIndicationResponse", dynamic_callbacks[1], group_access_class_instance);
                    cReflection.RemoveEvent("GroupDataIndicationWrite", dynamic_callbacks[2], group_access_class_instance);
                    cReflection.RemoveEvent("GroupDataConfirmationRead", dynamic_callbacks[3], group_access_class_instance);
                    cReflection.RemoveEvent("GroupDataConfirmationResponse", dynamic_callbacks[4], group_access_class_instance);
                    cReflection.RemoveEvent("GroupDataConfirmationWrite", dynamic_callbacks[5], group_access_class_instance);
                    cReflection.RemoveEvent("Status", dynamic_callbacks[6], group_access_class_instance);
                }
                catch { }

                return true;
            }
            return false;
        }



        /// <summary>
        /// Returns the connection bound to a plain or confirmed group data object, or null on a
        /// type mismatch or exception.
        /// </summary>
        static internal object GetGroupDataClassConnection(object group_access_class_instance)
        {
            if (m_falcon == null)
                return null;
            if (group_access_class_instance == null)
                return null;
            if (group_access_class_instance.GetType() != m_GroupDataClass && group_access_class_instance.GetType() != m_ConfirmedGroupDataClass)
                return null;

            try { return cReflection.GetProperty("Connection", group_access_class_instance); }
            catch { }

            return null;
        }



        /// <summary>
        /// Reads a group address synchronously through ReadSync with the mapped priority and the
        /// given routing count. Returns the result as it is, or null on an exception.
        /// </summary>
        static internal object ReadGroupData(object group_access_class_instance, string group_address, int priority, int routing_count)
        {
            if (m_falcon == null)
                return null;
            if (group_access_class_instance == null)
                return null;
            if (group_access_class_instance.GetType() != m_GroupDataClass && group_access_class_instance.GetType() != m_ConfirmedGroupDataClass)
                return null;

            object ret_result;
            try
            {
                ret_result = cReflection.InvokeMethod("ReadSync", new object[] { group_address, GetEIBAPriority(priority), routing_count }, group_access_class_instance);
            }
            catch (Exception) { return null; }

            return ret_result;
        }



        /// <summary>
        /// Writes data to a group address. Byte and int values and arrays are first turned into
        /// text, any other type is passed unchanged, and less_than_7bits is passed through to the
        /// interop Write.
        /// </summary>
        static internal bool WriteGroupData(object group_access_class_instance, string group_address, int priority, int routing_count, bool less_than_7bits, object data)
        {
            if (m_falcon == null)
                return false;
            if (group_access_class_instance == null)
                return false;
            if (group_access_class_instance.GetType() != m_GroupDataClass && group_access_class_instance.GetType() != m_ConfirmedGroupDataClass)
                return false;

            try
            {
                // Arrays become decimal values separated by single spaces, for example new byte[]
                // { 1, 200 } gives "1 200" and an empty array gives "". A null data makes GetType
                // throw, which the catch turns into false.
                if (data.GetType() == typeof(byte[]))
                {
                    string txt = "";

                    foreach (byte value in (byte[])data)
                        txt += value.ToString() + " ";

                    data = txt.Trim();
                }
                else if (data.GetType() == typeof(byte))
                {
                    string txt = "";
                    txt += (byte)data;
                    data = txt;
                }
                else if (data.GetType() == typeof(int[]))
                {
                    string txt = "";

                    foreach (int value in (int[])data)
                        txt += value.ToString() + " ";

                    data = txt.Trim();
                }
                else if (data.GetType() == typeof(int))
                {
                    string txt = "";
                    txt += (int)data;
                    data = txt;
                }

                cReflection.InvokeMethod("Write", new object[] { group_address, GetEIBAPriority(priority), routing_count, less_than_7bits, data }, group_access_class_instance);

                // As with the property write, true only means the interop call did not throw.
                return true;
            }
            catch (System.Runtime.InteropServices.COMException) { return false; }
            catch (Exception) { return false; }
        }

        #endregion



        #region Network Management

        /// <summary>
        /// Creates a network management object bound to the connection, or null on failure.
        /// </summary>
        static internal object CreateNetworkManagementClass(object connection_instance)
        {
            if (m_falcon == null)
                return null;
            if (connection_instance == null)
                return null;

            try
            {
                object network_management_class_instance = cReflection.CreateInstance(m_NetworkManagementClass);
                cReflection.SetProperty("Connection", connection_instance, network_management_class_instance);

                return network_management_class_instance;
            }
            catch { }

            return null;
        }



        /// <summary>
        /// Calls IndividualAddressRead with no arguments and returns its result as it is, or null
        /// if the argument isn't exactly a NetworkManagementClass or the call throws.
        /// </summary>
        static internal object NetworkManagementClassIndividualAddressRead(object network_management_class_instance)
        {
            if (m_falcon == null)
                return null;
            if (network_management_class_instance == null)
                return null;
            if (network_management_class_instance.GetType() != m_NetworkManagementClass)
                return null;

            try
            {
                return cReflection.InvokeMethod("IndividualAddressRead", null, network_management_class_instance);
            }
            catch (Exception) { }

            return null;
        }

        #endregion



        #region Memory Access

        /// <summary>
        /// Creates a memory access object bound to the connection, or null on failure.
        /// </summary>
        static internal object CreateMemoryAccessClass(object connection_instance)
        {
            if (m_falcon == null)
                return null;
            if (connection_instance == null)
                return null;

            try
            {
                object memory_access_class_instance = cReflection.CreateInstance(m_MemoryAccessClass);
                cReflection.SetProperty("Connection", connection_instance, memory_access_class_instance);

                return memory_access_class_instance;
            }
            catch { }

            return null;
        }



        /// <summary>
        /// Returns the connection bound to a memory access object, or null on a type mismatch or
        /// exception.
        /// </summary>
        static internal object GetMemoryAccessClassConnection(object memory_access_class_instance)
        {
            if (m_falcon == null)
                return null;
            if (memory_access_class_instance == null)
                return null;
            if (memory_access_class_instance.GetType() != m_MemoryAccessClass)
                return null;

            try { return cReflection.GetProperty("Connection", memory_access_class_instance); }
            catch { }

            return null;
        }



        /// <summary>
        /// Reads number_of_bytes_to_read bytes starting at address and returns the interop result
        /// as it is, or null on an exception.
        /// </summary>
        static internal object ReadMemoryAccess(object memory_access_class_instance, int address , int number_of_bytes_to_read)
        {
            if (m_falcon == null)
                return null;
            if (memory_access_class_instance == null)
                return null;
            if (memory_access_class_instance.GetType() != m_MemoryAccessClass)
                return null;

            object ret_result;
            try
            {
                // The interop Read takes the count first and the address second, the reverse of
                // this method's own parameter order.
                ret_result = cReflection.InvokeMethod("Read", new object[] { number_of_bytes_to_read, address }, memory_access_class_instance);
            }
            catch (Exception) { return null; }

            return ret_result;
        }



        /// <summary>
        /// Writes value at address; the third argument is always passed as false. True only means
        /// the interop call did not throw.
        /// </summary>
        static internal bool WriteMemoryAccess(object memory_access_class_instance,int address, object value)
        {
            if (m_falcon == null)
                return false;
            if (memory_access_class_instance == null)
                return false;
            if (memory_access_class_instance.GetType() != m_MemoryAccessClass)
                return false;

            bool ret_value;
            try
            {
                cReflection.InvokeMethod("Write", new object[] { address, value, false }, memory_access_class_instance);
                ret_value = true;
            }
            catch (System.Runtime.InteropServices.COMException) { return false; }
            catch (Exception) { return false; }

            return ret_value;
        }

        #endregion
    }
}
