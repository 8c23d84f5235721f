/*
 * Reads the report parameters from the intent extras, then builds the report as HTML on a
 * background thread and loads it into a WebView. A saved report comes from the compressed mReport
 * extra. The ward's areas come from the WardAreas extra, or else from the stored ward. When no
 * saved report exists, the scores are computed by SignOffActivity's helpers. Each audited area
 * contributes either a "skipped" line or the view model's title string, which needs the view
 * model's AuditType, SlotId and curWardArea set first. Sign Off forwards every extra to
 * SignOffActivity, and a Result.Ok from that screen ends this one with Result.Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using eCAM.Core;
using eCAM.Core.Helpers;

namespace eCAM.Android
{
    /// <summary>
    /// A ward's report: who signed it off, the sign-off names, the scores and each audited room's
    /// answers (the room report of AreaReportViewModel). Read-only for a signed-off ward (mReport);
    /// in preview mode it is built from the audited rooms, and Sign Off goes on to the sign-off
    /// screen: once the ward is signed off, the preview returns Result.Ok to the areas screen.
    /// </summary>
    [Activity(Label = "Ward Report")]
    public class WardReportActivity : ActivityContoller<AreaReportViewModel>
    {
        /// <summary>
        /// This request code is matched in OnActivityResult to recognise the sign-off screen's
        /// answer.
        /// </summary>
        const int SIGN_OFF_REQUEST_CODE = 1;

        WardReportParams mParams;

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WardReportView);

            // A missing curDueDate extra reads as 0 ticks, which new DateTime turns into
            // DateTime.MinValue. A missing SlotId reads as 0.
            mParams = new WardReportParams
            {
                ReadOnly = Intent.GetBooleanExtra("ReadOnly", false),
                curDueDate = new DateTime(Intent.GetLongExtra("curDueDate", 0)),
                curWardID = Intent.GetStringExtra("curWardID"),
                AuditType = Intent.GetStringExtra("AuditType"),
                SlotId = Intent.GetIntExtra("SlotId", 0),
                currentWardName = Intent.GetStringExtra("currentWardName"),
            };
            // Preview mode sets both the title prefix and whether Sign Off is visible.
            bool previewMode = Intent.GetBooleanExtra("PreviewMode", false);
            byte[] report_Compressed = Intent.GetByteArrayExtra("mReport");
            byte[] wardAreas_Compressed = Intent.GetByteArrayExtra("WardAreas");
            Title = (previewMode ? "Preview " : "Report ") + mParams.currentWardName;

            Button signOff = FindViewById<Button>(Resource.Id.btnReportSignOff);
            signOff.Visibility = previewMode ? ViewStates.Visible : ViewStates.Gone;
            signOff.Click += (sender, e) =>
            {
                Intent intent = new Intent(_Context, typeof(SignOffActivity));
                // All of this screen's extras are copied, so the sign-off screen gets the same
                // ward ID, audit type, slot and preview data under the same keys.
                intent.PutExtras(Intent.Extras);
                StartActivityForResult(intent, SIGN_OFF_REQUEST_CODE);
            };

            ShowHUD("Loading Ward report, please wait....");
            // Decompressing, deserializing, the database reads and building the HTML all run off
            // the UI thread.
            Task.Run(() =>
            {
                string html;
                try
                {
                    // Without an mReport extra, mParams.mReport stays null, and ReportHtml treats
                    // that as a preview.
                    if (report_Compressed != null)
                        mParams.mReport = JsonSerializerHelper.DeserializeObject<WardReport>(ViewModel.DecompressByteArray(report_Compressed));
                    // If the ward is not found in the store, WardAreas ends up null, and
                    // ReportHtml then iterates an empty list.
                    mParams.WardAreas = wardAreas_Compressed != null
                        ? JsonSerializerHelper.DeserializeObject<List<WardArea>>(ViewModel.DecompressByteArray(wardAreas_Compressed))
                        : DataManager.Instance.getWardByID(mParams.curWardID)?.WardArea?.ToList();
                    html = ReportHtml();
                }
                catch (Exception ex)
                {
                    // Any failure is reported and written to the error log, and the page shows a
                    // short message instead. The UI callback still runs, so the HUD is hidden
                    // either way.
                    DataManager.Instance.ReportInsights(ex);
                    DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);
                    html = "<p>The report could not be built.</p>";
                }
                RunOnUiThread(() =>
                {
                    // The page is loaded as UTF-8 HTML text with no base URL.
                    FindViewById<WebView>(Resource.Id.webWardReport).LoadDataWithBaseURL(null, html, "text/html", "UTF-8", null);
                    HideHUD();
                });
            });
        }

        /// <summary>Only a completed sign-off started from the preview closes it, with Result.Ok.</summary>
        protected override void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Any other result, such as a cancelled sign-off, leaves the preview open.
            if (requestCode == SIGN_OFF_REQUEST_CODE && resultCode == Result.Ok)
            {
                SetResult(Result.Ok);
                Finish();
            }
        }

        string ReportHtml ()
        {
            WardReport report = mParams.mReport;
            // Every value that comes from data is HTML-encoded; only the fixed labels go in as
            // written.
            StringBuilder html = new StringBuilder($"<h2>{WebUtility.HtmlEncode(mParams.currentWardName)}</h2>\n");
            if (report != null)
            {
                html.Append($"<p>Signed off by {WebUtility.HtmlEncode(report.AuditorName)} ({WebUtility.HtmlEncode(report.Role)}) on {report.AuditDate} {report.AuditTime}</p>\n");
                // NameLabels and NameIndex run in parallel: label i names the entry at
                // SignOffParams[NameIndex[i]]. A null SignOffParams or an index past its end gives
                // null, and null or empty names are left out.
                for (int i = 0; i < SignOffActivity.NameLabels.Length; i++)
                {
                    string name = report.SignOffParams?.ElementAtOrDefault(SignOffActivity.NameIndex[i]);
                    if (!string.IsNullOrEmpty(name))
                        html.Append($"<p>{SignOffActivity.NameLabels[i]}: {WebUtility.HtmlEncode(name)}</p>\n");
                }
                if (!string.IsNullOrEmpty(report.GeneralComments))
                    html.Append($"<p>Comments: {WebUtility.HtmlEncode(report.GeneralComments)}</p>\n");
            }
            else
            {
                html.Append("<p>Preview: not signed off yet</p>\n");
            }
            // A saved report's scores are used when present. A preview computes them from the
            // ward, audit type and slot.
            double[] scores = report?.Scores ?? SignOffActivity.WardScores(mParams.curWardID, mParams.AuditType, mParams.SlotId);
            // Encoding leaves the newlines in ScoresText alone, so they can then be replaced by
            // <br/>. For example, two score lines come out as "a<br/>b".
            html.Append("<p>" + WebUtility.HtmlEncode(SignOffActivity.ScoresText(scores)).Replace("\n", "<br/>") + "</p>\n");

            // Each audited room as its room report shows it; skipped rooms with their reason.
            ViewModel.AuditType = mParams.AuditType;
            // getTitlesString reads these values, so they must be set before the loop.
            ViewModel.SlotId = mParams.SlotId;
            foreach (WardArea area in mParams.WardAreas ?? new List<WardArea>())
            {
                // Areas with no audited record for this audit type and slot are left out of the
                // report.
                AreaAudited room = DataManager.Instance.getAuditedAreaForWardAreaID(area.pkWardAreaId, mParams.AuditType, mParams.SlotId);
                if (room == null)
                    continue;
                if (room.bSkiped)
                {
                    html.Append($"<p>{WebUtility.HtmlEncode(area.areaName + " " + area.roomCode)}: skipped ({WebUtility.HtmlEncode(room.SkippedReason)})</p>\n");
                    continue;
                }
                // curWardArea is set for each area just before getTitlesString builds that area's
                // part of the report.
                ViewModel.curWardArea = area;
                html.Append(ViewModel.getTitlesString()).Append("\n");
            }
            return html.ToString();
        }
    }
}
