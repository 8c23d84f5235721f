/*
 * Reads the audited room from the intent into the view model and titles the screen with its room
 * code and area name. It then builds the report HTML on a worker thread and shows it in a WebView.
 * A room that fails to load sends the user back to the zone screen, and a missing audit closes the
 * screen with a toast.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using eCAM.Core;

namespace eCAM.Android
{
    /// <summary>
    /// The report of an audited room: the HTML of AreaReportViewModel.getTitlesString.
    /// </summary>
    [Activity(Label = "Area Report")]
    public class AreaReportActivity : ActivityContoller<AreaReportViewModel>
    {
        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AreaReport);

            // PopToRoot only posts its work to the UI thread, so the return is what stops the
            // lines below from reading a null curWardArea.
            if ( !ViewModel.SetupData(Intent.GetByteArrayExtra("curWardArea")) || ViewModel.curWardArea == null )
                {
                PopToRoot("Ops something went wrong, please contact support.");
                return;
                }
            // The extra holds ticks; when it is absent, 0 gives DateTime.MinValue.
            ViewModel.dueDate = new DateTime(Intent.GetLongExtra("curDueDate" , 0));
            ViewModel.AuditType = Intent.GetStringExtra("AuditType");
            ViewModel.SlotId = Intent.GetIntExtra("SlotId" , 0);
            ViewModel.curAreaIndex = Intent.GetIntExtra("RowIndex" , 0);
            ViewModel.IsAndroid = true;
            Title = ViewModel.curWardArea.roomCode + " - " + ViewModel.curWardArea.areaName;

            WebView webReport = FindViewById<WebView>(Resource.Id.webReport);
            ShowHUD("Loading report, please wait...");
            // getTitlesString runs off the UI thread, and its result is handed back because the
            // HUD, Toast and WebView must be used there.
            Task.Run(() =>
                        {
                            string html = ViewModel.getTitlesString();
                            RunOnUiThread(() =>
                                            {
                                                HideHUD();
                                                // "{ERROR}": no audit of this room is stored
                                                if ( html == "{ERROR}" )
                                                    {
                                                    Toast.MakeText(this , "No audit of this room was found." , ToastLength.Long).Show();
                                                    Finish();
                                                    return;
                                                    }
                                                webReport.LoadDataWithBaseURL(null , html , "text/html" , "UTF-8" , null);
                                            });
                        });
            }
    }
}
