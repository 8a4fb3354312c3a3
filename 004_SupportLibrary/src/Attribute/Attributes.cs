/*
 * Attribute types that tag any code element with text, a type or a min and max; the constructors
 * keep none of their arguments and expose no properties.
 */
using System;

namespace SupportLibrary.Attribute
{
    // Descriptive attributes on enum members; nothing reads them at run time.
    [AttributeUsage(AttributeTargets.All)]
    public class InfoAttribute : System.Attribute
    {
        public InfoAttribute(string info) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ClassAttribute : System.Attribute
    {
        public ClassAttribute(Type type) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class TypeAttribute : System.Attribute
    {
        public TypeAttribute(Type type) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class RangeAttribute : System.Attribute
    {
        /// <summary>
        /// The bounds are strings, so one attribute can mark a range of any type, and nothing
        /// checks that min is below max.
        /// </summary>
        public RangeAttribute(string min, string max) { }
    }
}
