/*
 * Holds one settable SignOffParams value and has no logic of its own.
 */
namespace eCAM.Core
{
    public class ActivityParams
    {
        public ActivityParams()
        {
        }

		public SignOffParams mSignOffParams { get; set; }
    }
}
