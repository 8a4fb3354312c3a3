using System;
using System.Reflection;
using System.Reflection.Emit;

namespace SupportLibrary.Reflection
{
    /// <summary>
    /// Late-bound access to types that are known only by name at run time. A null instance means
    /// a static member of the given type; a given type names the declaring type (an interface,
    /// for example) instead of the instance's own type.
    /// </summary>
    public static class cReflection
    {
        public static object CreateInstance(Type type) { return Activator.CreateInstance(type); }

        public static object InvokeMethod(string method_name, object[] args, object instance, Type type = null) { return Invoke(method_name, BindingFlags.InvokeMethod, args, instance, type); }

        public static bool SetProperty(string property_name, object value, object instance, Type type = null)
        {
            Invoke(property_name, BindingFlags.SetProperty, new object[] { value }, instance, type);
            return true;
        }

        public static object GetProperty(string property_name, object instance, Type type = null) { return Invoke(property_name, BindingFlags.GetProperty, null, instance, type); }

        public static T GetProperty<T>(string property_name, object instance, Type type = null) { return (T)GetProperty(property_name, instance, type); }

        public static T GetValue<T>(string field_name, object instance) { return (T)Invoke(field_name, BindingFlags.GetField, null, instance, null); }

        /// <summary>
        /// Finds public and private, static and instance methods.
        /// </summary>
        public static MethodInfo FindMethod(string method_name, Type type) { return type.GetMethod(method_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance); }

        /// <summary>
        /// An empty dynamic method with the signature of the delegate type. Its owner type grants
        /// its code access to the owner's private members.
        /// </summary>
        public static DynamicMethod GetDynamicMethod(string method_name, Type delegate_type, Type owner)
        {
            MethodInfo invoke = delegate_type.GetMethod("Invoke");
            return new DynamicMethod(method_name, invoke.ReturnType, Array.ConvertAll(invoke.GetParameters(), parameter => parameter.ParameterType), owner);
        }

        public static void AddEvent(string event_name, Delegate handler, object instance) { instance.GetType().GetEvent(event_name).AddEventHandler(instance, handler); }

        public static void RemoveEvent(string event_name, Delegate handler, object instance) { instance.GetType().GetEvent(event_name).RemoveEventHandler(instance, handler); }

        private static object Invoke(string member_name, BindingFlags access, object[] args, object instance, Type type)
        {
            BindingFlags flags = access | BindingFlags.Public | ((instance == null) ? BindingFlags.Static : BindingFlags.Instance);
            return (type ?? instance.GetType()).InvokeMember(member_name, flags, null, instance, args);
        }
    }
}
