using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using eCAM.Core;
using static eCAM.Core.Localisation;

namespace eCAM.Android
{
    /// <summary>
    /// Signs a ward off: the auditor's name and role, the sign-off names the build asks for (each with
    /// a signature taken with the camera), comments, and the ward's scores from its audited rooms,
    /// saved as the ward's report. The areas screen closes when it resumes.
    /// </summary>
    [Activity(Label = "Sign Off")]
    public class SignOffActivity : ActivityContoller<BaseViewModel>
    {
        /// <summary>
        /// The sign-off names in the order of the report's signatures (service, cleaning, management,
        /// peer, public) and the place of each in the WardReport's sign-off list.
        /// </summary>
        internal static readonly string[] NameLabels = { "Service user", "Cleaning service provider", "Management representative", "Peer review", "Public involvement" };
        internal static readonly int[] NameIndex = { 4, 5, 6, 10, 11 };
        static readonly int[] NameIds = { Resource.Id.txtServiceUserName, Resource.Id.txtCleaningServiceProv, Resource.Id.txtManagmentRepresentative, Resource.Id.txtPeerReview, Resource.Id.txtPublicInvolvment };
        static readonly int[] SignatureIds = { Resource.Id.btnSignService, Resource.Id.btnSignCleaning, Resource.Id.btnSignMgmnt, Resource.Id.btnSignPeer, Resource.Id.btnSignPublic };

        SignOffParams mParams;
        /// <summary>Base names of the signatures taken (files "name.jpg" in the app's files folder), "" for none.</summary>
        string[] signatures = { "", "", "", "", "" };

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SignOffView);

            mParams = new SignOffParams
            {
                mWardID = Intent.GetStringExtra("curWardID"),
                mDueDate = new DateTime(Intent.GetLongExtra("curDueDate", 0)),
                AuditType = Intent.GetStringExtra("AuditType"),
                currentWardName = Intent.GetStringExtra("currentWardName"),
                SlotId = Intent.GetIntExtra("SlotId", 0),
                WardTypeID = Intent.GetStringExtra("WardTypeID"),
                mSectionID = Intent.GetStringExtra("mSectionID"),
                QuestionnaireId = Intent.GetStringExtra("QuestionnaireId"),
            };
            signatures = savedInstanceState?.GetStringArray("signatures") ?? signatures;
            Title = "Sign Off " + mParams.currentWardName;

            Profile user = DataManager.Instance.mCache.mUser?.Membership?.Profile;
            if (savedInstanceState == null && user != null)
                FindViewById<EditText>(Resource.Id.txtAuditorName).Text = (user.FirstName + " " + user.LastName).Trim();

            // The names and signatures are asked for in builds with a sign-off of their own.
            FindViewById(Resource.Id.llSignOffNames).Visibility = DBConstants.AppFlags.Any(x => x.ToString().EndsWith("SignOff"))
                ? ViewStates.Visible : ViewStates.Gone;
            for (int i = 0; i < NameIds.Length; i++)
            {
                int index = i;
                FindViewById<EditText>(NameIds[i]).Hint = NameLabels[i];
                Button sign = FindViewById<Button>(SignatureIds[i]);
                if (!string.IsNullOrEmpty(signatures[i])) sign.Text = "Signed";
                sign.Click += (sender, e) => TakeSignature(index);
            }
            FindViewById<Button>(Resource.Id.btnSignOff).Click += (sender, e) => SignOff();

            double[] scores = WardScores(mParams.mWardID, mParams.AuditType, mParams.SlotId);
            FindViewById<TextView>(Resource.Id.txtSignOffScores).Text = ScoresText(scores);
        }

        protected override void OnSaveInstanceState (Bundle outState)
        {
            outState.PutStringArray("signatures", signatures);
            base.OnSaveInstanceState(outState);
        }

        string SignatureName (int index) => $"signature_{mParams.mWardID}_{mParams.AuditType}_{mParams.SlotId}_{index}";

        /// <summary>
        /// The camera writes the signature to the app's files folder, where the upload reads it from;
        /// the request code is the signature's index.
        /// </summary>
        void TakeSignature (int index)
        {
            Java.IO.File file = new Java.IO.File(FilesDir, SignatureName(index) + ".jpg");
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            intent.PutExtra(MediaStore.ExtraOutput, global::Android.Net.Uri.FromFile(file));
            StartActivityForResult(intent, index);
        }

        protected override void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok && requestCode >= 0 && requestCode < signatures.Length)
            {
                signatures[requestCode] = SignatureName(requestCode);
                FindViewById<Button>(SignatureIds[requestCode]).Text = "Signed";
            }
        }

        void SignOff ()
        {
            string auditor = FindViewById<EditText>(Resource.Id.txtAuditorName).Text?.Trim();
            string role = FindViewById<EditText>(Resource.Id.txtRole).Text?.Trim();
            if (string.IsNullOrEmpty(auditor) || string.IsNullOrEmpty(role))
            {
                ShowAlertOk("Enter the auditor's name and role to sign off.");
                return;
            }
            DateTime now = DateTime.Now;
            string date = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string time = now.ToString("HH:mm", CultureInfo.InvariantCulture);
            // The sign-off list holds the auditor, role, date and time first, the names at their
            // places and the general comments at 9.
            List<string> signOff = Enumerable.Repeat(string.Empty, 12).ToList();
            signOff[0] = auditor;
            signOff[1] = role;
            signOff[2] = date;
            signOff[3] = time;
            for (int i = 0; i < NameIds.Length; i++)
                signOff[NameIndex[i]] = FindViewById<EditText>(NameIds[i]).Text?.Trim() ?? string.Empty;
            signOff[9] = FindViewById<EditText>(Resource.Id.txtGeneralComments).Text?.Trim() ?? string.Empty;
            string userId = DataManager.Instance.mCache.mUser?.Membership?.Profile?.pkUserID;

            ShowHUD("Signing off, please wait....");
            Task.Run(() =>
            {
                // Started from the report preview, the ward's type, section and questionnaire come from the ward itself.
                if (mParams.WardTypeID == null)
                {
                    Ward ward = DataManager.Instance.getWardByID(mParams.mWardID);
                    mParams.WardTypeID = ward?.fkWardTypeId;
                    mParams.mSectionID = ward?.fkSectionId;
                    mParams.QuestionnaireId = ward?.WardArea?.FirstOrDefault()?.AreaQuestion?.FirstOrDefault()?.Question?.fkQuestionnaireId;
                }
                WardReport report = new WardReport(signatures.ToList(), auditor, date, time, role,
                                                   WardScores(mParams.mWardID, mParams.AuditType, mParams.SlotId), signOff,
                                                   mParams.mWardID, mParams.mSectionID, mParams.WardTypeID, mParams.AuditType,
                                                   mParams.QuestionnaireId, userId, "true", null, mParams.SlotId);
                bool saved = DataManager.Instance.SaveCurrentWardReport(mParams.mWardID, mParams.AuditType, mParams.SlotId, report);
                RunOnUiThread(() =>
                {
                    HideHUD();
                    if (!saved)
                    {
                        ShowAlertOk("The sign off could not be saved, please try again.");
                        return;
                    }
                    // The areas screen closes when it resumes; it clears both flags.
                    DataManager.Instance.mCache.newWardAudited = true;
                    DataManager.Instance.mCache.newWardSignedOff = true;
                    SetResult(Result.Ok);
                    Finish();
                });
            });
        }

        /// <summary>
        /// The ward's scores summed over its audited rooms, in the order of AreaAudited.getAreaScores:
        /// total then actual for facilities, estates, nursing, environmental, porters and beds.
        /// </summary>
        internal static double[] WardScores (string wardId, string auditType, int slotId)
        {
            double[] sums = new double[12];
            foreach (AreaAudited room in DataManager.Instance.getAuditedRoomsForWardID(wardId, auditType, slotId))
            {
                string[] s = new string[12];
                room.getAreaScores(out s[0], out s[1], out s[2], out s[3], out s[4], out s[5],
                                   out s[6], out s[7], out s[8], out s[9], out s[10], out s[11]);
                for (int i = 0; i < sums.Length; i++)
                    sums[i] += double.Parse(s[i]);
            }
            return sums;
        }

        /// <summary>One line a team that has a score, e.g. "Facilities: 40/50 (80%)".</summary>
        internal static string ScoresText (double[] scores)
        {
            string[] teams = { localisation_Facilities_key, localisation_Estates_key, localisation_Nursing_key,
                               localisation_Environmental_key, localisation_Porters_key, localisation_Beds_key };
            List<string> lines = new List<string>();
            for (int i = 0; scores != null && i < teams.Length && 2 * i + 1 < scores.Length; i++)
            {
                if (scores[2 * i] > 0)
                    lines.Add($"{LocalisationStrings[teams[i]]}: {scores[2 * i + 1]}/{scores[2 * i]} ({100 * scores[2 * i + 1] / scores[2 * i]:0.#}%)");
            }
            return lines.Any() ? string.Join("\n", lines) : "No scores";
        }
    }
}
