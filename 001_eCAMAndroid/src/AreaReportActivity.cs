using Android.App;

namespace eCAM.Android
{
    // The screen is written in its own issue; this holds its place for the screens that start it.
    [Activity(Label = "Area Report")]
    public class AreaReportActivity : Activity
    {
    }
}
