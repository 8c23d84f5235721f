/*
 * Each question's answer is a RoomQuestionnaireParams in cells, the same list object as
 * DataManager.Instance.mCache.mCellsData, so it survives recreation. One screen switches between
 * the question list and a single question by visibility, with curQuestion -1 meaning the list.
 * Per-team members are reached by reflection on names built from TeamNames, so every team name has
 * to match its property names exactly. Photos are taken through the camera app into a cache file,
 * stored as ImageEvidence, and their ids are kept in the answer's image list for that team. Store
 * and SaveForLater save on a worker thread and end in Close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using eCAM.Android.ListAdapters;
using eCAM.Android.ListViewAdapters;
using eCAM.Core;
using eCAM.Core.Helpers;
using eCAM.Core.Models;
using eCAM.Core.Models.Evidence;
using static eCAM.Core.Localisation;

namespace eCAM.Android
{
    /// <summary>
    /// Audits one room: a row per question; a tapped question shows its teams (those the build's
    /// flags and the question allow), each passed or failed; a failed team offers its default
    /// actions to tick, comments and photo evidence. Save, Skip (with a reason) and, where the
    /// build allows, Save for later store the room and tell the areas screen through
    /// mCache.newRoomAudited.
    /// </summary>
    [Activity(Label = "Questionnaire")]
    public class RoomQuestionnaireActivity : ActivityContoller<RoomQuestionnaireViewModel>
    {
        /// <summary>
        /// Identifies the camera's result in OnActivityResult.
        /// </summary>
        const int CAPTURE_REQUEST_CODE = 5307;

        /// <summary>
        /// The teams in action type order (type id = index + 1); each names the members of
        /// RoomQuestionnaireParams: b{team}Expanted (failed), m{team}Data, str{team}Comments,
        /// img{team}, Not{team}.
        /// </summary>
        static readonly string[] TeamNames = { "Facilities", "Estates", "Nursing", "Environmental", "Porters", "Beds" };

        /// <summary>
        /// Same list object as mCache.mCellsData; the list adapter's rows are rebuilt from it.
        /// </summary>
        List<RoomQuestionnaireParams> cells;
        ListViewAdapter listAdapter;
        /// <summary>
        /// -1 while the list is shown, otherwise the index in cells of the open question; kept in
        /// the saved instance state.
        /// </summary>
        int curQuestion = -1;
        /// <summary>
        /// captureQuestion, captureTeam and capturePath record which question and team a photo is
        /// for and where the camera writes it. All three are saved because the activity can be
        /// recreated while the camera app is in front.
        /// </summary>
        int captureQuestion;
        string captureTeam;
        string capturePath;

        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RoomQuestionnaire);

            // A rejected extra or a missing ward area sends the user back before any other extra
            // is read.
            if ( !ViewModel.SetupData(Intent.GetByteArrayExtra("curWardArea")) || ViewModel.curWardArea == null )
                {
                PopToRoot("Ops something went wrong, please contact support.");
                return;
                }
            // The due date arrives as ticks; a missing extra gives 0 ticks, DateTime.MinValue.
            ViewModel.dueDate = new DateTime(Intent.GetLongExtra("dueDate" , 0));
            ViewModel.curWardID = Intent.GetStringExtra("curWardID");
            ViewModel.AuditType = Intent.GetStringExtra("AuditType");
            ViewModel.SlotId = Intent.GetIntExtra("SlotId" , 0);
            ViewModel.curAreaIndex = Intent.GetIntExtra("RowIndex" , 0);
            ViewModel.IsAuditSavedNoSubmited = Intent.GetBooleanExtra("IsAuditSavedNoSubmited" , false);
            Title = ViewModel.curWardArea.roomCode + " - " + ViewModel.curWardArea.areaName;

            // On recreation the answers are those kept in the cache; a resumed audit loads its draft.
            if ( savedInstanceState != null )
                {
                // After recreation the answers are the objects still in the cache, together with
                // the open question and the pending capture.
                cells = DataManager.Instance.mCache.mCellsData;
                curQuestion = savedInstanceState.GetInt("curQuestion" , -1);
                captureQuestion = savedInstanceState.GetInt("captureQuestion");
                captureTeam = savedInstanceState.GetString("captureTeam");
                capturePath = savedInstanceState.GetString("capturePath");
                }
            else if ( ViewModel.IsAuditSavedNoSubmited )
                {
                cells = ViewModel.LoadCellDataFromIncompleteAudit();
                }
            // Any path that leaves no answers, an empty draft or an empty cache included, falls
            // back to fresh answers from the questionnaire, each with the current time as its
            // start time.
            if ( cells == null || cells.Count == 0 )
                {
                cells = ViewModel.GetQuestionnaireValues().Select(q => new RoomQuestionnaireParams(q) { auditStartTime = DateTime.Now }).ToList();
                }
            // The chosen list is written back so the cache and this screen share one list.
            DataManager.Instance.mCache.mCellsData = cells;

            _layoutManager = new LinearLayoutManager(this);
            getInterfaceViews();
            // Starts empty; ShowList fills it from cells.
            listAdapter = new ListViewAdapter(new List<ListItem>() , true);
            listAdapter.ItemClick += (sender , e) => ShowQuestion(e);
            _recyclerView.SetAdapter(listAdapter);

            FindViewById<Button>(Resource.Id.btnQuestionDone).Click += (sender , e) => ShowList();
            FindViewById<Button>(Resource.Id.btnSaveRoom).Click += (sender , e) => Save();
            FindViewById<Button>(Resource.Id.btnSkipRoom).Click += (sender , e) => Skip();
            Button btnSaveLater = FindViewById<Button>(Resource.Id.btnSaveLater);
            // The save-for-later button appears only when the build enables it.
            btnSaveLater.Visibility = AppConfigurations.EnableSaveAuditForLater ? ViewStates.Visible : ViewStates.Gone;
            btnSaveLater.Click += (sender , e) => SaveForLater();
            CheckBox chkActionsCompleted = FindViewById<CheckBox>(Resource.Id.chkActionsCompleted);
            // One checkbox serves every question and writes only to the open one, never while the
            // list is shown. ShowQuestion sets Checked after curQuestion is assigned, so this
            // handler fires with the value just read and writes back the same value.
            chkActionsCompleted.CheckedChange += (sender , e) => { if ( curQuestion >= 0 ) cells[curQuestion].IsActionsCompleted = e.IsChecked; };

            // Reopens the question that was open before recreation, otherwise shows the list.
            if ( curQuestion >= 0 )
                ShowQuestion(curQuestion);
            else
                ShowList();
            }

        protected override void OnSaveInstanceState (Bundle outState)
            {
            // Stored so OnCreate can restore the open question and a capture still in progress.
            outState.PutInt("curQuestion" , curQuestion);
            outState.PutInt("captureQuestion" , captureQuestion);
            outState.PutString("captureTeam" , captureTeam);
            outState.PutString("capturePath" , capturePath);
            base.OnSaveInstanceState(outState);
            }

        /// <summary>
        /// Back from a question returns to the list; back from the list leaves the room unsaved.
        /// </summary>
        public override void OnBackPressed ()
            {
            // From a question, back only returns to the list.
            if ( curQuestion >= 0 )
                {
                ShowList();
                return;
                }
            ShowAlertYesNoWithCompletionAction("Leave this room without saving?" , () => Finish() , true);
            }

        #region Questions

        /// <summary>
        /// Reads a public property by its name; a name that matches no property makes the call
        /// throw, so TeamNames and the member names have to agree.
        /// </summary>
        static object Get (RoomQuestionnaireParams q , string member) => typeof(RoomQuestionnaireParams).GetProperty(member).GetValue(q);

        /// <summary>
        /// The b{team}Expanted property must be a bool for the cast to succeed.
        /// </summary>
        static bool Failed (RoomQuestionnaireParams q , string team) => (bool)Get(q , "b" + team + "Expanted");

        static ActionsCheckBoxes Actions (RoomQuestionnaireParams q , string team) => (ActionsCheckBoxes)Get(q , "m" + team + "Data");

        /// <summary>
        /// The key is built from the team name, e.g. Nursing gives "localisation_Nursing_key".
        /// </summary>
        static string TeamTitle (string team) => LocalisationStrings["localisation_" + team + "_key"];

        /// <summary>
        /// The teams a question is answered for: those the build's flags gave actions data
        /// (RoomQuestionnaireParams), less the question's Not flags and the teams the build hides.
        /// </summary>
        public static IEnumerable<string> TeamsOf (RoomQuestionnaireParams q)
            {
            // Both flags are read on each call, so a change in DBConstants.AppFlags shows the next
            // time this runs.
            bool nursingOnly = DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly);
            bool hideNursing = DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNurcingRectifigations);
            // A team is kept when its actions object is not null and its Not value, which must be
            // an int, is 0. Nursing is then dropped only by the hide flag, every other team only
            // by the nursing-only flag. Example: with only NursingRectificationsOnly set, a
            // question with Nursing and Estates data and both Not values 0 yields Nursing alone.
            return TeamNames.Where(team => Actions(q , team) != null && (int)Get(q , "Not" + team) == 0
                                           && (team == "Nursing" ? !hideNursing : !nursingOnly));
            }

        /// <summary>
        /// Estates keeps a comment per action; the team's comment goes to its first ticked action.
        /// </summary>
        static string GetComment (RoomQuestionnaireParams q , string team)
            {
            // The first non-empty entry of the per-action list counts as the team's comment; a
            // null list gives an empty string.
            if ( team == "Estates" )
                return q.strEstatesComments?.FirstOrDefault(c => !string.IsNullOrEmpty(c)) ?? "";
            return (string)Get(q , "str" + team + "Comments") ?? "";
            }

        static void SetComment (RoomQuestionnaireParams q , string team , string text)
            {
            if ( team != "Estates" )
                {
                typeof(RoomQuestionnaireParams).GetProperty("str" + team + "Comments").SetValue(q , text);
                return;
                }
            // Example: ticks [false, true, true] give ix 1 and comments ["", text, ""]. With
            // nothing ticked IndexOf gives -1, which Max turns into 0, so the text goes to the
            // first action. The list is rebuilt with one entry per checkbox, so earlier comments
            // on other actions are cleared.
            List<bool> ticked = q.mEstatesData.btnCheckBoxes;
            int ix = Math.Max(0 , ticked.IndexOf(true));
            q.strEstatesComments = ticked.Select((t , i) => i == ix ? text : "").ToList();
            }

        static List<string> Images (RoomQuestionnaireParams q , string team)
            {
            // A missing list is created and stored on the answer, so the caller's Add lands in the
            // answer itself.
            var images = (List<string>)Get(q , "img" + team);
            if ( images == null )
                {
                images = new List<string>();
                typeof(RoomQuestionnaireParams).GetProperty("img" + team).SetValue(q , images);
                }
            return images;
            }

        static string StatusOf (RoomQuestionnaireParams q)
            {
            // Disabled questions and questions with no teams left read as not applicable, matching
            // what ShowQuestion refuses to open.
            if ( !q.bEnabledCell || !TeamsOf(q).Any() )
                return "Not applicable";
            // The failed teams' localised titles, in TeamNames order, e.g. "Fail: Estates,
            // Porters"; with none failed the result is "Pass".
            var failed = TeamsOf(q).Where(team => Failed(q , team)).Select(TeamTitle).ToList();
            return failed.Any() ? "Fail: " + string.Join(", " , failed) : "Pass";
            }

        void ShowList ()
            {
            curQuestion = -1;
            // The rows are rebuilt from cells each time, so statuses reflect the answers just
            // edited; the row Id is the index into cells.
            listAdapter.Items = cells.Select((q , i) => new ListItem() { Id = i.ToString() , Name = q.strTitle , Status = StatusOf(q) }).ToList();
            listAdapter.NotifyDataSetChanged();
            _recyclerView.Visibility = ViewStates.Visible;
            FindViewById(Resource.Id.llRoomButtons).Visibility = ViewStates.Visible;
            FindViewById(Resource.Id.llQuestion).Visibility = ViewStates.Gone;
            }

        void ShowQuestion (int index)
            {
            RoomQuestionnaireParams q = cells[index];
            // A tap on a not-applicable row is ignored and curQuestion keeps its value.
            if ( !q.bEnabledCell || !TeamsOf(q).Any() )
                return;
            curQuestion = index;
            FindViewById<TextView>(Resource.Id.txtQuestion).Text = q.strTitle;
            LinearLayout llTeams = FindViewById<LinearLayout>(Resource.Id.llTeams);
            // The team views are rebuilt from scratch on each showing, and handlers from an
            // earlier showing go with their views.
            llTeams.RemoveAllViews();
            foreach ( string team in TeamsOf(q) )
                llTeams.AddView(TeamView(q , team));
            CheckBox chkActionsCompleted = FindViewById<CheckBox>(Resource.Id.chkActionsCompleted);
            chkActionsCompleted.Checked = q.IsActionsCompleted;
            // Shown when either actions-completed flag is set in the build.
            chkActionsCompleted.Visibility = DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton)
                                             || DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.ShowNurcingActionsCompletedButton)
                ? ViewStates.Visible
                : ViewStates.Gone;
            _recyclerView.Visibility = ViewStates.Gone;
            FindViewById(Resource.Id.llRoomButtons).Visibility = ViewStates.Gone;
            FindViewById(Resource.Id.llQuestion).Visibility = ViewStates.Visible;
            }

        View TeamView (RoomQuestionnaireParams q , string team)
            {
            View view = LayoutInflater.Inflate(Resource.Layout.question_team_cell , null);
            View llTeamFailed = view.FindViewById(Resource.Id.llTeamFailed);
            CheckBox chkFail = view.FindViewById<CheckBox>(Resource.Id.chkTeamFail);
            chkFail.Text = TeamTitle(team) + ": Fail";
            // Checked is restored before the handler is attached, so restoring the saved value
            // writes nothing back.
            chkFail.Checked = Failed(q , team);
            llTeamFailed.Visibility = chkFail.Checked ? ViewStates.Visible : ViewStates.Gone;
            chkFail.CheckedChange += (sender , e) =>
            {
                // Unchecking hides the failure panel but keeps the team's ticks, comments and
                // photos on the answer.
                typeof(RoomQuestionnaireParams).GetProperty("b" + team + "Expanted").SetValue(q , e.IsChecked);
                llTeamFailed.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
            };

            ActionsCheckBoxes actions = Actions(q , team);
            LinearLayout llActions = view.FindViewById<LinearLayout>(Resource.Id.llActions);
            for ( int i = 0 ; i < actions.CheckBoxesNames.Count ; i++ )
                {
                // ix copies i so each handler keeps its own index instead of the loop variable's
                // final value.
                int ix = i;
                // CheckBoxesNames and btnCheckBoxes are indexed together, so they need the same
                // length.
                CheckBox chkAction = new CheckBox(this) { Text = actions.CheckBoxesNames[i] , Checked = actions.btnCheckBoxes[i] };
                chkAction.CheckedChange += (sender , e) => actions.btnCheckBoxes[ix] = e.IsChecked;
                llActions.AddView(chkAction);
                }

            EditText txtComments = view.FindViewById<EditText>(Resource.Id.txtTeamComments);
            txtComments.Hint = TeamTitle(team) + " comments";
            txtComments.Text = GetComment(q , team);
            // Every text change writes through SetComment; for Estates that rebuilds the
            // per-action comment list each time.
            txtComments.AfterTextChanged += (sender , e) => SetComment(q , team , txtComments.Text);

            // The first row is the capture button and the rest are the team's stored images; an id
            // whose evidence is no longer found is left out of the view but stays in the answer.
            var items = new List<CheckBox_ListItem>() { new CheckBox_ListItem() { Title = "Capture Image" } };
            foreach ( string id in Images(q , team) )
                {
                ImageEvidence image = DataManager.Instance.GetImageEvidence(Guid.Parse(id));
                if ( image != null )
                    items.Add(new CheckBox_ListItem() { pkItemId = image.Id , Container = image });
                }
            // Type id = index + 1, e.g. Porters is at index 4, giving 5; QuestionIndex is the
            // question ShowQuestion has just made current.
            var adapter = new EvidenceImageAdapter(items , this) { CategoryId = Array.IndexOf(TeamNames , team) + 1 , QuestionIndex = curQuestion };
            adapter.CaptureClick += (sender , e) => TakePhoto(team);
            RecyclerView recyclerEvidence = view.FindViewById<RecyclerView>(Resource.Id.recyclerEvidence);
            recyclerEvidence.SetLayoutManager(new LinearLayoutManager(this));
            recyclerEvidence.SetAdapter(adapter);
            return view;
            }

        #endregion

        #region Evidence

        void TakePhoto (string team)
            {
            // Question and team are recorded because the result arrives later in OnActivityResult,
            // possibly in a recreated activity.
            captureQuestion = curQuestion;
            captureTeam = team;
            // Every capture reuses one file name in the cache folder; OnActivityResult deletes the
            // file after reading it.
            var file = new Java.IO.File(CacheDir , "evidence.jpg");
            capturePath = file.AbsolutePath;
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            intent.PutExtra(MediaStore.ExtraOutput , global::Android.Net.Uri.FromFile(file));
            StartActivityForResult(intent , CAPTURE_REQUEST_CODE);
            }

        /// <summary>
        /// The photo, turned upright by its EXIF orientation, is stored as an ImageEvidence of the
        /// question and team it was taken for, and named in the team's images of the answer.
        /// </summary>
        protected override void OnActivityResult (int requestCode , [GeneratedEnum] Result resultCode , Intent data)
            {
            base.OnActivityResult(requestCode , resultCode , data);
            // Other request codes, a cancelled camera, or a lost path or file end here with
            // nothing changed.
            if ( requestCode != CAPTURE_REQUEST_CODE || resultCode != Result.Ok || capturePath == null || !File.Exists(capturePath) )
                return;

            string imageData = ReadPhoto(capturePath);
            // The temporary file is deleted whether decoding worked or not.
            File.Delete(capturePath);
            if ( imageData == null )
                {
                ShowAlertOk("The photo could not be read, please try again.");
                return;
                }
            RoomQuestionnaireParams q = cells[captureQuestion];
            // int.Parse throws when the ward, area or question id is not numeric.
            var image = new ImageEvidence()
                            {
                            Id = Guid.NewGuid() ,
                            Data = imageData ,
                            CapturedDate = DateTime.Now ,
                            SlotId = ViewModel.SlotId ,
                            WardId = int.Parse(ViewModel.curWardID) ,
                            AreaId = int.Parse(ViewModel.curWardArea.pkWardAreaId) ,
                            QuestionId = int.Parse(q.QuestionID) ,
                            QuestionType = Array.IndexOf(TeamNames , captureTeam) + 1
                            };
            // The image's file name is its Guid plus ".jpg".
            image.ImageName = image.Id + ".jpg";
            ViewModel.SaveEvidenceImage(image);
            // Images creates the team's list on the answer when it is missing.
            Images(q , captureTeam).Add(image.Id.ToString());
            // Redrawn so the new photo appears under its team; this also makes the photo's
            // question the open one.
            ShowQuestion(captureQuestion);
            }

        static string ReadPhoto (string path)
            {
            // Gives null for a file the decoder cannot read, which the caller reports.
            Bitmap bitmap = BitmapFactory.DecodeFile(path);
            if ( bitmap == null )
                return null;
            int rotation = 0;
            try
                {
                // The file is opened a second time because the decoded bitmap has no EXIF data.
                using ( Stream stream = File.OpenRead(path) )
                    rotation = ImageProcessingHelper.RotationNeeded90Degree(stream);
                }
            catch ( Exception )
                {
                // no EXIF data: the photo is kept as it is
                }
            if ( rotation != 0 )
                {
                Matrix matrix = new Matrix();
                matrix.PostRotate(rotation);
                // The matrix makes a rotated copy, and filtering smooths it.
                bitmap = Bitmap.CreateBitmap(bitmap , 0 , 0 , bitmap.Width , bitmap.Height , matrix , true);
                }
            using ( var stream = new MemoryStream() )
                {
                // Re-encoded as JPEG at quality 80 whatever the camera wrote, then turned into
                // base64 for ImageEvidence.Data.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg , 80 , stream);
                return Convert.ToBase64String(stream.ToArray());
                }
            }

        /// <summary>
        /// Called by the evidence list after it removed the image's row.
        /// </summary>
        public void DiscardImage (Guid imageId)
            {
            // The id is removed from every team list of every question, then the evidence record
            // is deleted.
            if ( cells != null )
                foreach ( RoomQuestionnaireParams q in cells )
                    foreach ( string team in TeamNames )
                        ((List<string>)Get(q , "img" + team))?.Remove(imageId.ToString());
            ViewModel.DeleteEvidenceWithId(imageId);
            }

        #endregion

        #region Save, skip, save for later

        void Save ()
            {
            // Finds the first enabled question with a failed visible team that has actions to
            // choose from but none ticked; a failed team with no actions at all does not block
            // saving.
            RoomQuestionnaireParams missing = cells.FirstOrDefault(q => q.bEnabledCell && TeamsOf(q).Any(team => Failed(q , team)
                                                                       && Actions(q , team).btnCheckBoxes.Count > 0
                                                                       && !Actions(q , team).btnCheckBoxes.Contains(true)));
            // Photos go with a ticked action in the upload, so a failed team needs one.
            if ( missing != null )
                {
                ShowAlertOk($"Please tick at least one action for each failed team:\n\n{missing.strTitle}");
                return;
                }
            // Every answer gets the same end time, taken when Save runs.
            cells.ForEach(q => q.auditEndTime = DateTime.Now);
            // the Estates comment moves to the first action ticked last
            cells.Where(q => q.mEstatesData != null).ToList().ForEach(q => SetComment(q , "Estates" , GetComment(q , "Estates")));
            // The prepared answers are written to the cache before the save starts.
            DataManager.Instance.mCache.mCellsData = cells;
            // Not skipped and no reason; null is passed as the answer list, where Skip passes an
            // empty list.
            Store(false , null , null);
            }

        void Skip ()
            {
            EditText txtReason = new EditText(this) { Hint = "Reason for skipping" };
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);
            dialog.SetTitle(AppConfigurations.ApplicationTitle);
            dialog.SetMessage($"Skip this {LocalisationStrings[Localisation.localisation_Area_key]}?");
            dialog.SetView(txtReason);
            dialog.SetPositiveButton("Skip" , (sender , args) =>
            {
                // A blank reason shows a message, and since the dialog has already closed the user
                // starts Skip again. Otherwise each list's ids are copied with ToList before
                // DiscardImage runs, because DiscardImage removes ids from those same lists.
                if ( string.IsNullOrWhiteSpace(txtReason.Text) )
                    {
                    ShowAlertOk("Please enter the reason for skipping.");
                    return;
                    }
                // The answers given so far are dropped, their photos with them.
                foreach ( RoomQuestionnaireParams q in cells )
                    foreach ( string team in TeamNames )
                        ((List<string>)Get(q , "img" + team))?.ToList().ForEach(id => DiscardImage(Guid.Parse(id)));
                // The trimmed reason is stored together with an empty answer list.
                Store(true , txtReason.Text.Trim() , new List<RoomQuestionnaireParams>());
            });
            dialog.SetNegativeButton("Cancel" , (sender , args) => { });
            dialog.Create().Show();
            }

        void Store (bool skipped , string reason , List<RoomQuestionnaireParams> cellsData)
            {
            ShowHUD("Saving, please wait...");
            // The save runs off the UI thread, and Close is marshalled back onto it.
            Task.Run(() =>
                        {
                            // The ward, slot, area, due date and audit type all come from the
                            // extras read in OnCreate.
                            bool saved = DataManager.Instance.SaveCurentQuestionarie(ViewModel.curWardID , ViewModel.DomainId , ViewModel.SlotId ,
                                                                                       ViewModel.curWardArea.pkWardAreaId , skipped , null , reason ,
                                                                                       ViewModel.dueDate , ViewModel.curWardArea.areaName ,
                                                                                       ViewModel.AuditType , null , cellsData);
                            RunOnUiThread(() => Close(saved , skipped , false));
                        });
            }

        void SaveForLater ()
            {
            // The cache gets the current answers before SaveAuditIncomplete is called.
            DataManager.Instance.mCache.mCellsData = cells;
            ShowHUD("Saving, please wait...");
            Task.Run(() =>
                        {
                            bool saved = ViewModel.SaveAuditIncomplete();
                            RunOnUiThread(() => Close(saved , false , true));
                        });
            }

        /// <summary>
        /// The areas screen shows the room's new status from newRoomAudited when it resumes.
        /// </summary>
        void Close (bool saved , bool skipped , bool incomplete)
            {
            HideHUD();
            // On failure the screen stays open with the answers intact, so the user can try again.
            if ( !saved )
                {
                ShowAlertOk("Ops, the audit could not be saved, please try again.");
                return;
                }
            // Only a successful save sets newRoomAudited, flagged as skipped or incomplete where
            // that applies; Save passes both as false.
            DataManager.Instance.mCache.newRoomAudited = new AreaAudited()
                                                            {
                                                            WardAreaID = ViewModel.curWardArea.pkWardAreaId ,
                                                            WardID = ViewModel.curWardID ,
                                                            SlotId = ViewModel.SlotId ,
                                                            AuditType = ViewModel.AuditType ,
                                                            bSkiped = skipped ,
                                                            IsIncomplete = incomplete
                                                            };
            // Closes the room once the save succeeded.
            Finish();
            }

        #endregion
    }
}
