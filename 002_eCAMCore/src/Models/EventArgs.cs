/*
 * Event arguments that carry one typed value, set only when constructed.
 */
namespace eCAM.Core.Models
{
    public class EventArgs<T> : System.EventArgs
    {
        public T Value { get; private set; }

        public EventArgs(T value)
        {
            Value = value;
        }
    }
}
