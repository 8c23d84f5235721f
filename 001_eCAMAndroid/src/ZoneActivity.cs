/*
 * Shows the zones the user can see, with their pending counts, in a list headed by the header path
 * and the period labels. Tapping a zone hands all zones, the column dates and the tapped zone,
 * each as compressed JSON, to the hospital screen. The static helpers here are shared with the
 * ward and hospital screens: the header path text, the periods text, the count rows, and a
 * synchronise flow that runs the view model's function behind the HUD and then reloads the list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using eCAM.Android.ListAdapters;
using eCAM.Core;
using eCAM.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace eCAM.Android
	{
	/// <summary>
	/// The first screen after login (and what the background service's notification opens): the
	/// zones the user may see with their pending counts; a tap opens the zone's hospitals.
	/// </summary>
	[Activity(Label = "Zones")]
    public class ZoneActivity : ActivityContoller<ZoneViewModel>
        {
        /// <summary>
        /// The menu item ID that OnOptionsItemSelected checks.
        /// </summary>
        public const int MENU_SYNCHRONISE = 1;

        ListViewAdapter listAdapter;
        TextView txtHeaderPath;
        TextView txtPeriods;

        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HierarchyView);
            txtHeaderPath = FindViewById<TextView>(Resource.Id.txtHeaderPath);
            txtPeriods = FindViewById<TextView>(Resource.Id.txtPeriods);

            _layoutManager = new LinearLayoutManager(this , LinearLayoutManager.Vertical , false);
            getInterfaceViews();
            // Zones load once at creation. After that they reload only through the reload callback
            // that Synchronise is given.
            LoadZones();
            }

        void LoadZones ()
            {
            ShowHUD("Loading Zones");
            Task.Run(() =>
                        {
                            // The paths are set before the dates and zones are fetched, all inside
                            // the task.
                            ViewModel.setHeaderPath();
                            ViewModel.setDrillDownPath();
                            List<string> dates = ViewModel.getColumnDates();
                            // Each row is expected to be a List<string>, as CountRows casts it.
                            List<object> rows = ViewModel.getZones();
                            RunOnUiThread(() =>
                                            {
                                                txtHeaderPath.Text = HeaderPathText();
                                                txtPeriods.Text = PeriodsText(dates);
                                                listAdapter = new ListViewAdapter(CountRows(rows) , true);
                                                listAdapter.ItemClick += OnItemRowClick;
                                                _recyclerView.SetAdapter(listAdapter);
                                                HideHUD();
                                                if ( rows.Count == 0 )
                                                    ShowAlertOk("No zones are available for your user. Try to 'Load Configuration Data' from the login screen and try again.");
                                            });
                        });
            }

        private void OnItemRowClick (object sender , int e)
            {
            // The row position is used as the index into mZones, so getZones must return rows in
            // mZones order.
            Zone zone = ViewModel.mZones[e];
            Intent intent = new Intent(_Context , typeof(HospitalActivity));
            intent.PutExtra("mZones" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(ViewModel.mZones)));
            // A null curDates is sent as an empty list, so the hospital screen still receives a
            // JSON list.
            intent.PutExtra("curDates" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(ViewModel.curDates ?? new List<string>())));
            intent.PutExtra("currentZone" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(zone)));
            StartActivity(intent);
            }

        public override bool OnCreateOptionsMenu (IMenu menu)
            {
            // Group 0, order 0; the item is shown in the action bar when there is room.
            menu.Add(0 , MENU_SYNCHRONISE , 0 , "Synchronise").SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
            }

        public override bool OnOptionsItemSelected (IMenuItem item)
            {
            if ( item.ItemId == MENU_SYNCHRONISE )
                Synchronise(this , ViewModel.isSynchronising , ViewModel.startSynch , LoadZones);
            // Returns true for any item, not only Synchronise.
            return true;
            }

        /// <summary>
        /// The zone and hospital screens' "Synchronise": the upload and download run off the UI thread
        /// behind the HUD, then the result is shown and the list loaded again.
        /// </summary>
        internal static void Synchronise<T> (ActivityContoller<T> screen , bool isSynchronising , Func<string> startSynch , Action reload) where T : new()
            {
            // isSynchronising is the value passed in at the time of the tap. A running
            // synchronisation only produces an alert.
            if ( isSynchronising )
                {
                screen.ShowAlertOk("A synchronisation is running, please wait until it has finished.");
                return;
                }
            screen.ShowHUD("Synchronising, please wait...");
            // startSynch runs on the thread pool. When it faults, the base exception's message is
            // shown; otherwise its returned string is shown. Only the reload is posted to the UI
            // thread.
            Task.Run(startSynch).ContinueWith(prevTask =>
                                              {
                                                  string result = prevTask.IsFaulted ? prevTask.Exception.GetBaseException().Message : prevTask.Result;
                                                  screen.HideHUD();
                                                  screen.ShowAlertOk(result);
                                                  screen.RunOnUiThread(reload);
                                              });
            }

        /// <summary>
        /// The header path the view models set: user | board | zone | hospital | ward.
        /// </summary>
        internal static string HeaderPathText ()
            {
            // Empty parts are skipped. For example, parts "user", "", "zone" give "user | zone".
            return string.Join(" | " , DataManager.Instance.mCache.headerParams.Where(x => !string.IsNullOrEmpty(x)));
            }

        /// <summary>
        /// Date i is labelled Periods[i], so PeriodsText and CountRows take at most five dated
        /// values.
        /// </summary>
        static readonly string[] Periods = { "Week" , "Month" , "Quarter" , "Half-year" , "Year" };

        internal static string PeriodsText (List<string> dates)
            {
            if ( dates == null )
                return string.Empty;
            // For example, dates "1/1" and "1/2" give "Week: 1/1\nMonth: 1/2". A null list gives
            // an empty string.
            return string.Join("\n" , dates.Select((x , i) => Periods[i] + ": " + x));
            }

        /// <summary>
        /// Rows of the zone and hospital view models: (name, re-audits, week, month, quarter, half-year,
        /// year); the re-audit count is left out where the build hides re-audits.
        /// </summary>
        internal static List<ListItem> CountRows (List<object> rows)
            {
            // The re-audit count is shown unless the build's flags include HideReaudits.
            bool showReaudits = !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideReaudits);
            // Each row is laid out as: row[0] the name, row[1] the re-audits, then the period
            // counts. For example, ["North","3","1","2","4","5","6"] gives "Week 1, Month 2,
            // Quarter 4, Half-year 5, Year 6, Re-audits 3".
            return rows.Cast<List<string>>().Select(row => new ListItem()
                                                              {
                                                              Name = row[0] ,
                                                              Status = string.Join(", " , row.Skip(2).Select((x , i) => Periods[i] + " " + x))
                                                                       + (showReaudits ? ", Re-audits " + row[1] : string.Empty)
                                                              }).ToList();
            }
        }
    }
