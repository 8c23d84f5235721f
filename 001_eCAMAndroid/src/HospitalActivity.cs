/*
 * Lists the hospitals of one zone with a status column and opens the ward screen for the tapped
 * hospital. OnCreate hands three byte-array extras to the view model and leaves through PopToRoot
 * when they are rejected; otherwise it loads the list through LoadHospitals. LoadHospitals fills
 * the view model's paths and hospital rows on a worker thread, then sets the header texts and a
 * new adapter on the UI thread. A tapped row's position is used directly as an index into
 * ViewModel.mHospitalHierarchy, so the rows and that list must be in the same order.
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
using System.Collections.Generic;
using System.Threading.Tasks;

namespace eCAM.Android
	{
	/// <summary>
	/// The hospitals of the zone chosen on the zone screen with their pending counts; a tap opens the
	/// hospital's wards.
	/// </summary>
	[Activity(Label = "Hospitals")]
    public class HospitalActivity : ActivityContoller<HospitalViewModel>
        {
        /// <summary>
        /// Item id of the only menu entry; OnOptionsItemSelected compares the selected id against
        /// it.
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

            // SetupData judges the three extras together; on false the return keeps the layout
            // manager, views and loading from being set up.
            if ( !ViewModel.SetupData(Intent.GetByteArrayExtra("mZones") ,
                                      Intent.GetByteArrayExtra("curDates") ,
                                      Intent.GetByteArrayExtra("currentZone")) )
                {
                PopToRoot("Ops something went wrong, please contact support.");
                return;
                }

            // Assigned before getInterfaceViews is called, the same order the questionnaire screen
            // keeps.
            _layoutManager = new LinearLayoutManager(this , LinearLayoutManager.Vertical , false);
            getInterfaceViews();
            LoadHospitals();
            }

        void LoadHospitals ()
            {
            ShowHUD("Loading Hospitals");
            // The view model work runs off the UI thread; only the RunOnUiThread part touches
            // views, and the HUD stays up until the adapter is in place.
            Task.Run(() =>
                        {
                            ViewModel.setHeaderPath();
                            ViewModel.setDrillDownPath();
                            // With no current zone, null is passed as the hierarchy id.
                            List<object> rows = ViewModel.getHospitals(ViewModel.currentZone?.hierarchyId);
                            RunOnUiThread(() =>
                                            {
                                                txtHeaderPath.Text = ZoneActivity.HeaderPathText();
                                                txtPeriods.Text = ZoneActivity.PeriodsText(ViewModel.curDates);
                                                // Each load makes a new adapter with the status
                                                // column on, replacing the one from an earlier load.
                                                listAdapter = new ListViewAdapter(ZoneActivity.CountRows(rows) , true);
                                                listAdapter.ItemClick += OnItemRowClick;
                                                _recyclerView.SetAdapter(listAdapter);
                                                HideHUD();
                                                // The empty-zone message comes after the HUD is
                                                // hidden, and the empty adapter is still set.
                                                if ( rows.Count == 0 )
                                                    ShowAlertOk("No hospitals are available in this zone for your user.");
                                            });
                        });
            }

        private void OnItemRowClick (object sender , int e)
            {
            Intent intent = new Intent(_Context , typeof(WardActivity));
            // e is the adapter position; that hospital is serialised to JSON and compressed into
            // the currentHospital extra.
            intent.PutExtra("currentHospital" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(ViewModel.mHospitalHierarchy[e])));
            StartActivity(intent);
            }

        public override bool OnCreateOptionsMenu (IMenu menu)
            {
            // IfRoom puts the entry on the action bar when there is space, otherwise in the
            // overflow menu.
            menu.Add(0 , MENU_SYNCHRONISE , 0 , "Synchronise").SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
            }

        public override bool OnOptionsItemSelected (IMenuItem item)
            {
            // LoadHospitals is passed to the shared ZoneActivity.Synchronise routine as its last
            // argument.
            if ( item.ItemId == MENU_SYNCHRONISE )
                ZoneActivity.Synchronise(this , ViewModel.isSynchronising , ViewModel.startSynch , LoadHospitals);
            // true is returned for every item, including ones not handled here.
            return true;
            }
        }
    }
