/*
 * Shared callback signatures; cUpdateLimiter uses dVoidMethod as its parameterless update callback
 * type.
 */
namespace SupportLibrary.Delegates
{
    public delegate object dObjectMethodObject(object o);
    public delegate void dVoidMethod();
    public delegate void dVoidMethodObject(object o);
    public delegate void dVoidMethodObjectArray(object[] o);
}
