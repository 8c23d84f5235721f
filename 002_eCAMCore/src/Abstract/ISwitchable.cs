/*
 * Contract for objects that take an untyped state object and apply it.
 */
namespace eCAM.Core.Abstract
{
    public  interface ISwitchable
    {
        void UtilizeState(object state);
    }
}
