using System;

namespace SupportLibrary.Version
{
    // Version marks on enum members; nothing reads them at run time.
    [AttributeUsage(AttributeTargets.All)]
    public class VersionAttribute : System.Attribute
    {
        public VersionAttribute(int major, int minor) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SupportVersionAttribute : System.Attribute
    {
        public SupportVersionAttribute(int major, int minor) { }
    }
}
