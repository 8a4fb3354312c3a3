/*
 * Declares the macro callback delegate: takes one object, returns nothing.
 */
namespace JalreRio.MacroInterface
{
    public delegate void dMacroCallback(object callback_info);
}
