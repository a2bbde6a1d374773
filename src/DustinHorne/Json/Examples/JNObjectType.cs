/*
 * Two-value enum telling a base-class object from a subclass object.
 */
namespace DustinHorne.Json.Examples
{
    public enum JNObjectType
    {
        BaseClass = 0,
        SubClass = 1,
    }
}
