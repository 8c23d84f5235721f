/*
 * Shows the rooms (areas) of one ward for an audit as a list, lets the user open each room's
 * questionnaire, report or skip reason, and starts the sign-off for the whole ward. OnCreate reads
 * the ward, audit type and due date from the Intent into the view model, then LoadRooms fetches
 * the areas on a background task and builds the list adapter; after a recreation,
 * ReloadSavedInstanceData_Async first restores the compressed JSON that OnSaveInstanceState wrote.
 * Two static tasks, LoadingRoomTSK and RestoringDataTSK, coordinate this: LoadRooms waits for the
 * restore, and ReloadAdapter attaches the adapter and hides the HUD only once neither task is
 * running. OnResume picks up results left in DataManager.Instance.mCache, updating one row or
 * closing the screen. Sign-off checks conditions, warns about partially audited rooms, and opens
 * the sign-off screen, a mode choice, or the existing ward report.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using eCAM.Android.ListAdapters;
using eCAM.Android.Views;
using eCAM.Core;
using eCAM.Core.Helpers;
using static eCAM.Core.Localisation;
using eCAM.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace eCAM.Android
	{
	/// <summary>
	/// The Activity attribute has the build list this class in the Android manifest, with the label
	/// as its title.
	/// </summary>
	[Activity(Label = "AreasViewActivity")]
    public class AreasViewActivity : ActivityContoller<AreaViewModel>
        {
        /// <summary>
        /// Request code that ShowWardReportActivity passes to StartActivityForResult;
        /// OnActivityResult finishes this screen only when a result arrives under this code with
        /// Result.Ok.
        /// </summary>
        const int WARD_REPORT_REQUEST_CODE = 365658986;
        /// <summary>
        /// ID of the Sign Off menu item added in OnCreateOptionsMenu; OnOptionsItemSelected sends
        /// this ID to SignOff and every other ID to OnBackPressed.
        /// </summary>
        new public const int MENU_SIGNOFF = 365658986;

        #region Properties

        #region Table Data

        /// <summary>
        /// Built by LoadRooms from the view model's area data and attached by ReloadAdapter;
        /// OnResume treats null as no rooms loaded yet, and OnBackPressed sets it back to null.
        /// </summary>
        ListViewAdapter listAdapter;

        #endregion
        #region Service data

        /// <summary>
        /// Both task fields are static, so they are shared by every instance of this activity and
        /// outlive a recreation; OnBackPressed sets them to null. RestoringDataTSK holds the task
        /// returned by ContinueWith, so it finishes only after the deserialising step has run.
        /// </summary>
        static Task RestoringDataTSK;
        /// <summary>
        /// Set by LoadRooms to the task that waits for the restore, fetches the areas and builds
        /// the adapter.
        /// </summary>
        static Task LoadingRoomTSK;

        /// <summary>
        /// Only TaskStatus.Running counts: a null field, a task still waiting to run, or one that
        /// has finished, faulted or been cancelled all read as not running.
        /// </summary>
        bool IsLoadingRoomTSKRunning => LoadingRoomTSK != null && LoadingRoomTSK.Status == TaskStatus.Running;

        /// <summary>
        /// Same test for the restore task; the polling loops in this class sleep 500 ms at a time
        /// until these turn false.
        /// </summary>
        bool IsRestoringDataTSKRunning => RestoringDataTSK != null && RestoringDataTSK.Status == TaskStatus.Running;

        #endregion

        #endregion

        /// <summary>
        /// Saves the view model as compressed JSON so a recreated activity can rebuild its state;
        /// ViewModel.CompressByteArray takes the JSON string, and OnCreate turns the bytes back
        /// into that string with ViewModel.DecompressByteArray.
        /// </summary>
        protected override void OnSaveInstanceState (Bundle outState)
            {
            // The area list is written only when it has at least one entry; a null or empty list
            // leaves the "mWardArea" key out, and OnCreate then gets null from GetByteArray and
            // skips it.
            if ( ViewModel.mWardArea != null && ViewModel.mWardArea.Count > 0 )
                {
                string wardAreaJson = JsonSerializerHelper.SerializeObject(ViewModel.mWardArea);
                byte[] wardAreaCompressed = ViewModel.CompressByteArray(wardAreaJson);
                if ( !string.IsNullOrEmpty(wardAreaJson) && wardAreaCompressed != new byte[0] )
                    outState.PutByteArray("mWardArea" , wardAreaCompressed);
                }

            // Table data is saved only when it has titles, the same count that LoadRooms checks
            // before it reports missing room data.
            if ( ViewModel.tableData != null &&
                 ViewModel.tableData.lstTitle != null &&
                 ViewModel.tableData.lstTitle.Count > 0 )
                {
                string tableDataJson = JsonSerializerHelper.SerializeObject(ViewModel.tableData);
                byte[] tableDataCompressed = ViewModel.CompressByteArray(tableDataJson);
                if ( !string.IsNullOrEmpty(tableDataJson) && tableDataCompressed != new byte[0] )
                    outState.PutByteArray("tableData" , tableDataCompressed);
                }


            if ( ViewModel.AuditType != null )
                outState.PutString("AuditType" , ViewModel.AuditType);

            // dueDate is a value type, so it is saved every time as JSON and read back with
            // DeserializeObject<DateTime>, unlike OnCreate, which reads ticks from the Intent.
            outState.PutString("dueDate" , JsonSerializerHelper.SerializeObject(ViewModel.dueDate));


            if ( ViewModel.currentWard != null )
                outState.PutString("currentWard" , JsonSerializerHelper.SerializeObject(ViewModel.currentWard));

            if ( ViewModel.WardTypeID != null )
                outState.PutString("WardTypeID" , ViewModel.WardTypeID);

            // A SlotId of 0 or less is not saved; GetInt then returns 0 on restore, which
            // ReloadSavedInstanceData_Async also skips, leaving ViewModel.SlotId as it is.
            if ( ViewModel.SlotId > 0 )
                outState.PutInt("SlotId" , ViewModel.SlotId);



            base.OnSaveInstanceState(outState);
            }

        /// <summary>
        /// Runs on first start and on recreation: Intent extras and SetupData rebuild the ward
        /// first, saved state is restored on a background task, and LoadRooms then fetches the
        /// rooms again.
        /// </summary>
        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AreasView);

            // Get passed variables
            Int64 dueDate = Intent.GetLongExtra("dueDate" , 0);
            string AuditType = Intent.GetStringExtra("AuditType");
            // The Intent carries the due date as DateTime ticks, as the PutExtra calls with
            // dueDate.Ticks in this class send it; a missing extra gives 0 ticks, which is
            // DateTime.MinValue.
            ViewModel.dueDate = new DateTime(dueDate);
            if ( !string.IsNullOrEmpty(AuditType) )
                ViewModel.AuditType = AuditType;


            // SetupData gets the compressed ward bytes from the Intent; when it reports failure
            // the screen pops back to the root, and return stops OnCreate before any views or
            // tasks are set up.
            if ( !ViewModel.SetupData(Intent.GetByteArrayExtra("currentWard")) )
                {
                PopToRoot("Ops something went wrong, please contact support.");
                return;
                }

            _layoutManager = new LinearLayoutManager(this,
                                                     LinearLayoutManager.Vertical ,
                                                     false);
            getInterfaceViews();

            // The HUD stays up until ReloadAdapter's polling task, or an error path, hides it.
            ShowHUD($"Loading {LocalisationStrings[Localisation.localisation_Area_key]}s");

            if ( savedInstanceState != null )
                {


                string mWardArea = null;
                string tableData = null;
                string savedAuditType = null;
                string currentWard = null;
                string savedDueDate = null;
                int SlotId = 0;

                // The large lists are read from the bundle only when no room load is running; if
                // one is, mWardArea and tableData stay null and the restore leaves the view
                // model's lists to that load.
                if ( !IsLoadingRoomTSKRunning )
                    {
                    byte[] mWardArea_Compressed = savedInstanceState.GetByteArray("mWardArea");
                    if ( mWardArea_Compressed != null )
                        {
                        mWardArea = ViewModel.DecompressByteArray(mWardArea_Compressed);
                        }
                    byte[] tableData_Compressed = savedInstanceState.GetByteArray("tableData");
                    if ( tableData_Compressed != null )
                        {
                        tableData = ViewModel.DecompressByteArray(tableData_Compressed);
                        }

                    }

                // The small values are read in every case; missing keys give null strings and a
                // SlotId of 0, which the restore skips.
                savedAuditType = savedInstanceState.GetString("AuditType");
                currentWard = savedInstanceState.GetString("currentWard");
                savedDueDate = savedInstanceState.GetString("dueDate");
                SlotId = savedInstanceState.GetInt("SlotId");


                // Not awaited: OnCreate carries on to LoadRooms at once, and LoadRooms waits on
                // RestoringDataTSK before it fetches.
                ReloadSavedInstanceData_Async(mWardArea ,
                                              tableData ,
                                              savedAuditType ,
                                              currentWard ,
                                              savedDueDate ,
                                              SlotId);
                }
            // listAdapter is an instance field, so on a new activity instance it is always null here.
            // LoadRooms therefore runs on both first creation and recreation.
            if ( listAdapter == null )
                {
                LoadRooms();
                }
            }
        /// <summary>
        /// Copies each non-empty saved value into the view model on a thread-pool task, then from a
        /// continuation starts a task that waits until RestoringDataTSK is no longer running and
        /// calls ReloadAdapter if the RecyclerView exists.
        /// </summary>
        private void ReloadSavedInstanceData_Async (string mWardArea ,
                                                    string tableData ,
                                                    string AuditType ,
                                                    string currentWard ,
                                                    string dueDate ,
                                                    int SlotId)
            {
            RestoringDataTSK = Task.Run(() =>
                                            {
                                                // If LoadRooms has already started its task, its HUD
                                                // is already showing, so no second one is requested
                                                // here.
                                                if ( !IsLoadingRoomTSKRunning )
                                                    ShowHUD($"Loading {LocalisationStrings[Localisation.localisation_Area_key]}s");

                                                if ( !string.IsNullOrEmpty(mWardArea) )
                                                    {
                                                    ViewModel.mWardArea = JsonSerializerHelper.DeserializeObject<List<WardArea>>(mWardArea);
                                                    }
                                                if ( !string.IsNullOrEmpty(tableData) )
                                                    {
                                                    ViewModel.tableData = JsonSerializerHelper.DeserializeObject<AreasTableData>(tableData);
                                                    }
                                                if ( !string.IsNullOrEmpty(AuditType) )
                                                    {
                                                    ViewModel.AuditType = AuditType;
                                                    }
                                                if ( !string.IsNullOrEmpty(currentWard) )
                                                    {
                                                    ViewModel.currentWard = JsonSerializerHelper.DeserializeObject<Ward>(currentWard);
                                                    }
                                                if ( !string.IsNullOrEmpty(dueDate) )
                                                    {
                                                    // Matches the JSON written for dueDate in
                                                    // OnSaveInstanceState.
                                                    ViewModel.dueDate = JsonSerializerHelper.DeserializeObject<DateTime>(dueDate);
                                                    }
                                                if ( SlotId > 0 )
                                                    ViewModel.SlotId = SlotId;


                                            }).ContinueWith((prevTask) =>
                                                            {
                                                                // ContinueWith is given no condition, so this runs
                                                                // after the restore body whether it finished or
                                                                // threw.
                                                                Task.Run(() =>
                                                                            {
                                                                                // Polls every 500 ms; RestoringDataTSK is the
                                                                                // continuation that starts this task, so the loop
                                                                                // ends once that continuation has returned.
                                                                                while ( IsRestoringDataTSKRunning )
                                                                                    {
                                                                                    Thread.Sleep(500);
                                                                                    }
                                                                                // ReloadAdapter dereferences _recyclerView, so a
                                                                                // null view skips it.
                                                                                if ( _recyclerView != null )
                                                                                    {
                                                                                    ReloadAdapter();
                                                                                    }
                                                                            });
                                                            });
            }

        /// <summary>
        /// This attaches listAdapter to the RecyclerView at most once and hides the HUD afterwards. It
        /// returns early while either background task is running, and the callers poll until both
        /// are done.
        /// </summary>
        private void ReloadAdapter ()
            {
            if ( IsLoadingRoomTSKRunning ||
                 IsRestoringDataTSKRunning )
                return;

            RunOnUiThread(() =>
                            {
                                // Attaches only when no adapter is set yet, so later calls change
                                // nothing here; a null listAdapter, as after getAreas returned
                                // null, leaves the view empty.
                                if ( _recyclerView.GetAdapter() == null && listAdapter != null )
                                    {
                                    _recyclerView.SetAdapter(listAdapter);
                                    listAdapter.NotifyDataSetChanged();
                                    }
                            });
            // Hides the HUD only after the RecyclerView has finished its layout pass and neither
            // task is running, checked every 500 ms off the UI thread.
            Task.Run(() =>
                        {
                            while ( _recyclerView.IsComputingLayout ||
                                    IsLoadingRoomTSKRunning ||
                                    IsRestoringDataTSKRunning )
                                {
                                Thread.Sleep(500);
                                }
                            HideHUD();
                        });
            }

        /// <summary>
        /// Reads results left in DataManager.Instance.mCache each time the user comes back to this
        /// screen.
        /// </summary>
        protected override void OnResume ()
            {
            base.OnResume();
            // The sign-off screen sets newWardAudited; the resume that sees it clears it and closes this screen.
            if ( DataManager.Instance.mCache.newWardAudited )
                {
                DataManager.Instance.mCache.newWardAudited = false;
                OnBackPressed();
                return;
                }
            // No adapter yet: while a load is in progress (isBusy or the room task running) the
            // method just returns and that load attaches the adapter later; otherwise there is
            // nothing to show and the screen closes.
            if ( listAdapter == null )
                {
                if ( !ViewModel.isBusy && !IsLoadingRoomTSKRunning )
                    {
                    OnBackPressed();
                    }
                return;
                }

            // Describes the one room whose audit just ended, so only that row is updated instead
            // of reloading the whole list.
            AreaAudited newRoomAudited = DataManager.Instance.mCache.newRoomAudited;

            if ( newRoomAudited != null )
                {
                ShowHUD($"Loading {LocalisationStrings[Localisation.localisation_Area_key]}s");

                ViewModel.isBusy = true;
                // Cleared at once so a later resume does not apply the same result twice.
                DataManager.Instance.mCache.newRoomAudited = null;

                ListItem room = null;
                try
                    {
                    // SingleOrDefault throws when two rows share the ID; that case is logged and
                    // the whole list is reloaded with LoadRooms instead.
                    room = listAdapter.Items.SingleOrDefault(x => x.Id == newRoomAudited.WardAreaID);

                    }
                catch ( Exception ex )
                    {
                    DataManager.Instance.saveErrorLog(ex.Message + "\n\n" + ex.StackTrace);
                    DataManager.Instance.ReportInsights(ex);
                    LoadRooms();
                    return;
                    }
                // The row's position is needed for NotifyItemChanged, which redraws only that row.
                int roomIndex = listAdapter.Items.IndexOf(room);
                // Skipped wins over incomplete when both flags are set, and with neither the room
                // counts as completed; for example bSkiped false and IsIncomplete true gives the
                // status string "3".
                if ( newRoomAudited.bSkiped )
                    {
                    room.Status = ((int)Status.Skipped).ToString();
                    }
                else if ( newRoomAudited.IsIncomplete )
                    {
                    room.Status = ((int)Status.Incomplete).ToString();
                    }
                else
                    {
                    room.Status = ((int)Status.Completed).ToString();
                    }
                // SignOff counts the view model's statuses: they follow the row.
                ViewModel.tableData.lstStatus[ViewModel.tableData.lstWardAreasId.IndexOf(room.Id)] = int.Parse(room.Status);
                // The row redraw and the reset of isBusy and the HUD happen together on the UI
                // thread.
                RunOnUiThread(() =>
                                {
                                    listAdapter.NotifyItemChanged(roomIndex);
                                    ViewModel.isBusy = false;
                                    HideHUD();
                                });
                }



            }
        /// <summary>
        /// Adds one Sign Off item, shown in the action bar when there is room.
        /// </summary>
        public override bool OnCreateOptionsMenu (IMenu menu)
            {
            menu.Add(0 , MENU_SIGNOFF , 0 , "Sign Off")
                .SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
            }
        /// <summary>
        /// Every item other than Sign Off, including the toolbar's home button when shown, closes
        /// the screen; true is returned in both cases to mark the selection handled.
        /// </summary>
        public override bool OnOptionsItemSelected (IMenuItem item)
            {
            switch ( item.ItemId )
                {
                case MENU_SIGNOFF:

                    SignOff();

                    break;
                default:
                    OnBackPressed();
                    break;
                }




            return true;
            }


        /// <summary>
        /// Does not call base.OnBackPressed: it drops the adapter, clears both static tasks so a
        /// new instance starts with neither marked running, resets the signed-off flag in the
        /// cache, and finishes the activity.
        /// </summary>
        public override void OnBackPressed ()
            {
            listAdapter = null;

            RestoringDataTSK = null;
            LoadingRoomTSK = null;
            DataManager.Instance.mCache.newWardSignedOff = false;
            Finish();
            }


        /// <summary>
        /// Turns the parallel lists of AreasTableData into rows: the index of each ID picks the
        /// title and status at the same position, so lstTitle and lstStatus must be at least as
        /// long as lstWardAreasId.
        /// </summary>
        List<ListItem> AreasTableData_To_ListItem (AreasTableData data)
            {
            List<ListItem> retList = new List<ListItem>();
            foreach ( var item in data.lstWardAreasId )
                {

                // IndexOf gives the first match, so a repeated ID reuses the first row's data;
                // with IDs 7, 9, 7 the indexes are 0, 1, 0 and the third row copies the first.
                int ix = data.lstWardAreasId.IndexOf(item);

                retList.Add(new ListItem()
                                {
                                Name = data.lstTitle.ElementAt(ix) ,
                                Status = data.lstStatus.ElementAt(ix).ToString() ,
                                Id = data.lstWardAreasId.ElementAt(ix)
                                });
                }
            return retList;

            }
        /// <summary>
        /// Fetches the rooms on LoadingRoomTSK, builds a new adapter on the UI thread and then
        /// hands over to ReloadAdapter; isBusy stays true until the adapter exists or the empty
        /// case is handled, and OnResume reads it.
        /// </summary>
        void LoadRooms ()
            {
            ShowHUD($"Loading {LocalisationStrings[Localisation.localisation_Area_key]}s");

            ViewModel.isBusy = true;

            LoadingRoomTSK = Task.Run(() =>
                                        {
                                            // After a recreation the saved lists are restored first, so
                                            // that the load below is not mixed with them.
                                            RestoringDataTSK?.Wait();
                                            // getAreas runs off the UI thread; a null result is
                                            // shown as missing ward or area data, and that dialog
                                            // closes the screen.
                                            var areasData = ViewModel.getAreas();
                                            RunOnUiThread(() =>
                                                            {

                                                                if ( areasData == null )
                                                                    {
                                                                    showErrorNoWards();
                                                                    HideHUD();
                                                                    ViewModel.isBusy = false;
                                                                    return;
                                                                    }
                                                                if ( listAdapter != null )
                                                                    {
                                                                    // The old adapter's handler is removed before it is
                                                                    // replaced, so the old adapter no longer holds this
                                                                    // activity's method.
                                                                    listAdapter.ItemClick -= OnItemRowClick;
                                                                    }
                                                                listAdapter = new ListViewAdapter(AreasTableData_To_ListItem(areasData) , true);
                                                                // Any room result still waiting in the cache is
                                                                // dropped, since the list has just been rebuilt and
                                                                // OnResume would otherwise apply it on top.
                                                                DataManager.Instance.mCache.newRoomAudited = null;
                                                                listAdapter.ItemClick += OnItemRowClick;
                                                                ViewModel.isBusy = false;
                                                                // This reads ViewModel.tableData rather than
                                                                // areasData, so the check assumes getAreas has
                                                                // filled tableData.
                                                                if ( ViewModel.tableData.lstTitle.Count <= 0 )
                                                                    {
                                                                    // An empty room list shows its own message, whose OK
                                                                    // button closes the screen.
                                                                    showRoomErrorNoData();
                                                                    }
                                                            });

                                            // Started from inside LoadingRoomTSK, so this loop
                                            // waits for that task's body to return before calling
                                            // ReloadAdapter.
                                            Task.Run(() =>
                                                        {
                                                            while ( IsLoadingRoomTSKRunning )
                                                                {
                                                                Thread.Sleep(500);
                                                                }
                                                            ReloadAdapter();
                                                        });
                                        });
            }
        /// <summary>
        /// Entry point of the Sign Off menu item: ViewModel.checkConditions returns false, with a
        /// message to show, when sign-off is not allowed yet.
        /// </summary>
        void SignOff ()
            {
            string Msg = string.Empty;
            bool success = ViewModel.checkConditions(out Msg);
            if ( !success )
                {
                showAlert(Msg);
                return;
                }

            // An Incomplete room is a partially audited one. When save-for-later is off, the count
            // is always 0 and no warning is shown.
            int incompleteRoomCount = AppConfigurations.EnableSaveAuditForLater
                ? ViewModel.tableData.lstStatus.Where(x => x == (int)Status.Incomplete).Count()
                : 0;
            // With 1 incomplete room the text reads "There is 1 room that was partially audited";
            // with 3 it reads "There are 3 rooms that were partially audited".
            if ( incompleteRoomCount > 0 )
                {
                string roomWord = incompleteRoomCount > 1
                    ? "rooms"
                    : "room";
                string isAre = incompleteRoomCount > 1
                    ? "are"
                    : "is";
                string wasWere = incompleteRoomCount > 1
                    ? "were"
                    : "was";

                string messageSignOff =
                    $@"Are you sure you want to sign off the audit now?

There {isAre} {incompleteRoomCount} {roomWord} that {wasWere} partially audited and will not be included in this audit.";
                // PrepareForSignOff runs only if the user confirms; its returned task is not
                // awaited.
                Action act = () => PrepareForSignOff();
                ShowAlertYesNoWithCompletionAction(messageSignOff , act , false);
                return;
                }
            PrepareForSignOff();

            }
        /// <summary>
        /// On a background task, checks whether a ward report already exists for this ward, audit
        /// type and slot; if so it opens that report read-only, otherwise the sign-off screen,
        /// passing compressed copies of the area list and of the report or ward. Returns false on
        /// failure.
        /// </summary>
        private async Task<bool> PrepareForSignOff ()
            {
            ShowHUD("Loading Please wait....");

            int SlotId = 0;
            WardReport curReport = null;
            byte[] WardAreas_Compressed = new byte[0];
            byte[] curReport_Compressed = new byte[0];
            byte[] curWard_Compressed = new byte[0];
            Ward curWard = null;
            bool success = true;
            await Task.Factory.StartNew(() =>
                                        {
                                            try
                                                {
                                                // This slot comes from the ward's EntrySlot and is
                                                // used only for the report lookup, while the screens
                                                // opened below get ViewModel.SlotId; int.Parse
                                                // throws on a non-numeric value, which the outer
                                                // catch turns into a failure.
                                                SlotId = int.Parse(ViewModel.currentWard.EntrySlot.pkDMTFrequencyWardsId);

                                                curReport = DataManager.Instance
                                                    .getWardReportByIDandAuditType(ViewModel.currentWard.pkWardId ,
                                                                                    ViewModel.AuditType ,
                                                                                    SlotId);
                                                // The area list is compressed in both cases, for the
                                                // Intent of whichever screen is opened.
                                                WardAreas_Compressed = ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(ViewModel.mWardArea));
                                                if ( curReport != null )
                                                    {
                                                    curReport_Compressed = ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(curReport));
                                                    }
                                                else
                                                    {
                                                    // No report yet: the ward itself is passed on, and
                                                    // its stored record supplies WardTypeID when the
                                                    // view model does not have one.
                                                    curWard_Compressed = ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(ViewModel.currentWard));
                                                    curWard = DataManager.Instance.getWardByID(ViewModel.currentWard.pkWardId);
                                                    try
                                                        {
                                                        if ( String.IsNullOrEmpty(ViewModel.WardTypeID) )
                                                            {
                                                            if ( curWard != null )
                                                                {
                                                                ViewModel.WardTypeID = curWard.fkWardTypeId;
                                                                }
                                                            else
                                                                {
                                                                // A missing ward record ends the task with success
                                                                // false; return leaves only the lambda.
                                                                ShowAlertOk("Ops.. something when wrong");
                                                                success = false;
                                                                return;
                                                                }

                                                            }
                                                        }
                                                    catch ( Exception e )
                                                        {
                                                        // An error in this block is reported, but success
                                                        // stays true, so sign-off goes on.
                                                        DataManager.Instance.ReportInsights(e);
                                                        }
                                                    }
                                                }
                                            catch ( Exception )
                                                {

                                                // Any other error, such as a failed lookup or
                                                // serialisation, makes the method show an alert and
                                                // return false below.
                                                success = false;
                                                }
                                        });

            if ( !success )
                {

                ShowAlertOk("Ops, something went wrong...");
                HideHUD();
                return false;
                }
            // The next screen is started on the UI thread; an error there, such as an empty area
            // list when reading the questionnaire ID, is written to the console and shown as an
            // alert.
            RunOnUiThread(() =>
                            {
                                try
                                    {
                                    if ( curReport == null )
                                        {
                                        OpenSignOffViewController(WardAreas_Compressed ,
                                                                  curWard_Compressed ,
                                                                  curWard);
                                        }
                                    else
                                        {
                                        openWardsReportViewController(curReport ,
                                                                      WardAreas_Compressed ,
                                                                      curReport_Compressed);
                                        }
                                    }
                                catch ( Exception e )
                                    {
                                    Console.WriteLine(e);
                                    ShowAlertOk("Ops, something went wrong...");
                                    }
                            });
            // The HUD is hidden as soon as the launch is posted, without waiting for it to run.
            HideHUD();
            return true;
            }
        /// <summary>
        /// When the AllowSignOffReportPreview flag is set and ShouldSignOff is false, the user is first asked to choose
        /// a full sign-off or a preview. Passing true skips that choice and goes straight to
        /// SignOffActivity.
        /// </summary>
        void OpenSignOffViewController (byte[] WardAreas_Compressed ,
                                         byte[] curWard_Compressed ,
                                         Ward curWard ,
                                         bool ShouldSignOff = false)
            {
            if ( !ShouldSignOff )
                {
                if ( DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.AllowSignOffReportPreview) )
                    {
                    SelectSignOffMode(WardAreas_Compressed , curWard_Compressed , curWard);
                    return;
                    }
                }
            // Extras for SignOffActivity; the due date travels as ticks, as it does into this
            // screen.
            Intent intent = new Intent(_Context , typeof(SignOffActivity));
            intent.PutExtra("curDueDate" , ViewModel.dueDate.Ticks);
            intent.PutExtra("curWardID" , ViewModel.currentWard.pkWardId);
            intent.PutExtra("WardAreas" , WardAreas_Compressed);
            intent.PutExtra("currentWard" , curWard_Compressed);
            intent.PutExtra("AuditType" , ViewModel.AuditType);
            intent.PutExtra("currentWardName" , ViewModel.currentWard.wardName);
            intent.PutExtra("SlotId" , ViewModel.SlotId);
            intent.PutExtra("WardTypeID" , ViewModel.WardTypeID);
            intent.PutExtra("mSectionID" , ViewModel.currentWard.fkSectionId);
            // The questionnaire ID is taken from the first question of the first area, so
            // mWardArea and that area's AreaQuestion list must both be non-empty.
            intent.PutExtra("QuestionnaireId" , ViewModel.mWardArea[0].AreaQuestion[0].Question.fkQuestionnaireId);
            
            StartActivity(intent);
            }
        /// <summary>
        /// Opens the existing ward report read-only, with the report and the area list as
        /// compressed JSON.
        /// </summary>
        void openWardsReportViewController (WardReport curReport ,
                                             byte[] WardAreas_Compressed ,
                                             byte[] Report_Compressed)
            {
            curReport.SlotId = ViewModel.SlotId;
            Intent intent = new Intent(_Context , typeof(WardReportActivity));
            intent.PutExtra("ReadOnly" , true);

            intent.PutExtra("curDueDate" , ViewModel.dueDate.Ticks);
            intent.PutExtra("curWardID" , ViewModel.currentWard.pkWardId);
            intent.PutExtra("WardAreas" , WardAreas_Compressed);
            intent.PutExtra("mReport" , Report_Compressed);
            intent.PutExtra("AuditType" , ViewModel.AuditType);
            intent.PutExtra("currentWardName" , ViewModel.currentWard.wardName);
            intent.PutExtra("SlotId" , ViewModel.SlotId);
            StartActivity(intent);
            }

        /// <summary>
        /// e is the tapped row's position in listAdapter.Items, and the row's status string picks
        /// the action; a row with NULL or an unknown number does nothing.
        /// </summary>
        private void OnItemRowClick (object sender , int e)
            {
            ListItem item = listAdapter.Items.ElementAt(e);
            Status status = (Status)int.Parse(item.Status);
            switch ( status )
                {
                case Status.Completed:
                    showReport(item , e);
                    break;
                case Status.Skipped:
                    showSkippedAlert(item , e);
                    break;
                case Status.NotAudited:
                    auditRoom(item , e);
                    break;

                // An incomplete room reopens its questionnaire with IsAuditSavedNoSubmited set to
                // true, while a not-audited one opens with false.
                case Status.Incomplete:
                    auditRoom(item , e , true);
                    break;
                default:
                    break;
                }
            }

        /// <summary>
        /// Also hides the HUD and clears isBusy, since the room-loading path calls it while both
        /// are still set; OK closes the screen through OnBackPressed.
        /// </summary>
        public void showErrorNoWards ()
            {
            HideHUD();
            ViewModel.isBusy = false;
            AlertDialog.Builder dialog = new AlertDialog.Builder(_Context);
            dialog.SetTitle(AppConfigurations.ApplicationTitle);
            dialog.SetMessage(($@"{LocalisationStrings[Localisation.localisation_Ward_key]}/{LocalisationStrings[Localisation.localisation_Area_key]} data missing or not available for auditing.

Try to 'Load Configuration Data' from the login screen and try again.
If the issue still exist , contact your IT administrator for help"));
            dialog.SetPositiveButton("OK" , (senderAlert , args) =>
            {
                OnBackPressed();
            });
            Dialog dia = dialog.Create();
            dia.Show();
            }
        /// <summary>
        /// Same dialog as showErrorNoWards with only the ward term in the text; it leaves the HUD
        /// and isBusy to its caller.
        /// </summary>
        void showRoomErrorNoData ()
            {
            AlertDialog.Builder dialog = new AlertDialog.Builder(_Context);
            dialog.SetTitle(AppConfigurations.ApplicationTitle);
            dialog.SetMessage(($@"{LocalisationStrings[Localisation.localisation_Ward_key]} data missing or not available for auditing.

Try to 'Load Configuration Data' from the login screen and try again.
If the issue still exist , contact your IT administrator for help"));
            dialog.SetPositiveButton("OK" , (senderAlert , args) =>
            {
                OnBackPressed();
            });
            Dialog dia = dialog.Create();
            dia.Show();
            }

        /// <summary>
        /// Shown instead of the sign-off screen when report preview is allowed: a non-cancelable
        /// dialog lists Complete (ID 0) and Preview (ID 1), and the chosen ID decides what opens.
        /// </summary>
        private void SelectSignOffMode (byte[] WardAreas_Compressed , byte[] curWard_Compressed , Ward curWard)
            {
            var view = LayoutInflater.Inflate(Resource.Layout.AlertFragment_2List , null);
            var selectionView = view.FindViewById<ItemSelectionView>(Resource.Id.aletFragment2List_View1);

            // If the layout lacks the selection view, nothing opens and the user stays on this
            // screen.
            if ( selectionView == null )
                {
                return;
                }

            var signOffModes = new List<CheckBox_ListItem>();
            signOffModes.Add(new CheckBox_ListItem() { Title = "Complete" , pkItemId = 0 });
            signOffModes.Add(new CheckBox_ListItem() { Title = "Preview" , pkItemId = 1 });


            selectionView.SetAdapterItems(signOffModes);
            selectionView.SetTitle("Select Sign Off type");

            var alertDialogBuilder = new global::Android.Support.V7.App.AlertDialog.Builder(this);
            alertDialogBuilder.SetCancelable(false);
            alertDialogBuilder.SetView(view);
            // Kept in the Dialog property so both button handlers dismiss this same dialog.
            Dialog = alertDialogBuilder.Create();
            selectionView.ButtonCancel.Click += (sender , e) =>
            {
                Dialog.Dismiss();
            };

            selectionView.ButtonChoose.Click += (sender , e) =>
            {
                var item = selectionView.GetSelectedItem();
                switch ( Convert.ToInt32(item.pkItemId) )
                    {
                    case 0:
                        // Passing true skips the preview check, so this goes straight to
                        // SignOffActivity instead of showing this choice again.
                        OpenSignOffViewController(WardAreas_Compressed , curWard_Compressed , curWard , true);
                        break;
                    case 1:
                        // Preview opens the ward report for a result, which OnActivityResult
                        // handles.
                        ShowWardReportActivity();
                        break;
                    default:
                        break;
                    }


                Dialog.Dismiss();
            };
            Dialog.Show();

            }

        /// <summary>
        /// The preview report returning Result.Ok closes this screen as well; any other request
        /// code or result is ignored.
        /// </summary>
        protected override void OnActivityResult (int requestCode , [GeneratedEnum] Result resultCode , Intent data)
            {
            base.OnActivityResult(requestCode , resultCode , data);

            if ( requestCode == WARD_REPORT_REQUEST_CODE & resultCode == Result.Ok )
                {
                Finish();
                }
            }

        /// <summary>
        /// Opens the ward report in preview mode under WARD_REPORT_REQUEST_CODE; the slot is parsed
        /// from the ward's EntrySlot on a pool thread, and the Intent is built back on the UI
        /// thread.
        /// </summary>
        void ShowWardReportActivity ()
            {
            ShowHUD("Loading Ward report, please wait....");

            ThreadPool.QueueUserWorkItem(o =>
                                            {
                                                var ward = ViewModel.currentWard;
                                                int SlotId = int.Parse(ward.EntrySlot.pkDMTFrequencyWardsId);

                                                RunOnUiThread(() =>
                                                                {
                                                                    HideHUD();
                                                                    Intent intent = new Intent(_Context , typeof(WardReportActivity));

                                                                    intent.PutExtra("ReadOnly" , true);
                                                                    intent.PutExtra("curDueDate" , ViewModel.dueDate.Ticks);
                                                                    intent.PutExtra("curWardID" , ward.pkWardId);
                                                                    intent.PutExtra("AuditType" , ViewModel.AuditType);
                                                                    intent.PutExtra("currentWardName" , ward.wardName);
                                                                    intent.PutExtra("SlotId" , SlotId);
                                                                    intent.PutExtra("PreviewMode" , true);

                                                                    StartActivityForResult(intent , WARD_REPORT_REQUEST_CODE);
                                                                });
                                            });
            }

        /// <summary>
        /// Finds the tapped room's area, fills in its questions when sync is Optimised, compresses
        /// it and opens RoomQuestionnaireActivity; returns false, with an alert, when loading
        /// fails.
        /// </summary>
        private async Task<bool> auditRoom (ListItem model , int index , bool IsAuditSavedNoSubmited = false)
            {

            ShowHUD("Loading data, please wait...");
            byte[] CompressedAreaData = new byte[0];

            try
                {
                // StartNew with an async lambda returns a task of a task; Unwrap makes the await
                // wait for the inner work, including LoadAreaWithQuestionData, and lets its
                // exceptions reach the catch below.
                await Task.Factory.StartNew(async () =>
                                            {
                                                // If the row's ID has no matching ward area, area is
                                                // null and the null is serialised as it is. Duplicate
                                                // IDs make SingleOrDefault throw.
                                                var area = ViewModel.mWardArea.Where(X => X.pkWardAreaId == model.Id).SingleOrDefault();
                                                // With Optimised synchronisation the questions are
                                                // loaded per area on demand; otherwise the area from
                                                // mWardArea is sent as it is.
                                                if ( AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised )
                                                    {
                                                    area = await ViewModel.LoadAreaWithQuestionData(area).ConfigureAwait(false);
                                                    }


                                                CompressedAreaData = ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(area));
                                            }).Unwrap();
                }
            catch ( Exception )
                {
                // A failed load leaves the questionnaire closed, with the HUD hidden and a message.
                HideHUD();
                ShowAlertOk("Ops, something went wrong...");
                return false;
                }
            // The Intent is built on the UI thread; RowIndex passes on the tapped row's position,
            // and IsAuditSavedNoSubmited marks a resumed, partly saved audit.
            RunOnUiThread(() =>
                            {
                                Intent intent = new Intent(_Context , typeof(RoomQuestionnaireActivity));

                                intent.PutExtra("curWardArea" , CompressedAreaData);
                                intent.PutExtra("dueDate" , ViewModel.dueDate.Ticks);
                                intent.PutExtra("curWardID" , ViewModel.currentWard.pkWardId);
                                intent.PutExtra("AuditType" , ViewModel.AuditType);
                                intent.PutExtra("SlotId" , ViewModel.SlotId);
                                intent.PutExtra("RowIndex" , index);
                                intent.PutExtra("IsAuditSavedNoSubmited" , IsAuditSavedNoSubmited);

                                StartActivity(intent);

                                HideHUD();
                            });
            return true;
            }

        /// <summary>
        /// Opens the read-only report of a completed room, compressing the area whose ID matches
        /// the row; unlike auditRoom this runs on the calling UI thread.
        /// </summary>
        void showReport (ListItem model , int index)
            {
            var curRoom = ViewModel.mWardArea.Where(X => X.pkWardAreaId == model.Id).SingleOrDefault();

            Intent intent = new Intent(_Context , typeof(AreaReportActivity));

            intent.PutExtra("curWardArea" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(curRoom)));
            intent.PutExtra("curDueDate" , ViewModel.dueDate.Ticks);
            intent.PutExtra("curWardID" , ViewModel.currentWard.pkWardId);
            intent.PutExtra("AuditType" , ViewModel.AuditType);
            intent.PutExtra("SlotId" , ViewModel.SlotId);
            intent.PutExtra("RowIndex" , index);

            StartActivity(intent);
            }

        /// <summary>
        /// Shows why a room was skipped; Audit opens its questionnaire as a new audit, with
        /// IsAuditSavedNoSubmited false, and Cancel just closes the dialog.
        /// </summary>
        void showSkippedAlert (ListItem model , int index)
            {
            var curRoom = ViewModel.mWardArea.Where(X => X.pkWardAreaId == model.Id).SingleOrDefault();

            // curRoom is dereferenced here, so the row's ID must match one ward area.
            string skippedReason = ViewModel.getSkippedReason(curRoom.pkWardAreaId);
            AlertDialog.Builder dialog = new AlertDialog.Builder(_Context);
            dialog.SetTitle(AppConfigurations.ApplicationTitle);
            dialog.SetMessage($"{LocalisationStrings[Localisation.localisation_Area_key]} skipped. Reason for skipping:\n\n{skippedReason}");
            dialog.SetPositiveButton("Audit" , (senderAlert , args) =>
            {
                auditRoom(model , index);
            });
            dialog.SetNegativeButton("Cancel" , (senderAlert , args) =>
            {

            });
            Dialog dia = dialog.Create();
            dia.Show();
            }

        /// <summary>
        /// Plain OK dialog that SignOff uses for the message from checkConditions.
        /// </summary>
        void showAlert (string msg)
            {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);
            dialog.SetTitle(AppConfigurations.ApplicationTitle);
            dialog.SetMessage(msg);
            dialog.SetPositiveButton("OK" , (senderAlert , args) =>
            {

            });
            Dialog dia = dialog.Create();
            dia.Show();
            }

        /// <summary>
        /// These numbers are stored as strings in ListItem.Status and as integers in lstStatus.
        /// Skipped is 2 and Incomplete is 3, the numbers AreaViewModel gives each room.
        /// </summary>
        private enum Status
            {
            NotAudited = 0,
            Completed = 1,
            Skipped,
            Incomplete,
            /// <summary>
            /// NULL has no case in OnItemRowClick, so a row with this status ignores taps.
            /// </summary>
            NULL = -1
            }

        }
    }
