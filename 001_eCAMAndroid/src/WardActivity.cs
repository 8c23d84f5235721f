/*
 * Shows the wards of one hospital as a single list split into titled sections, and opens the areas
 * screen for the ward that is tapped. OnCreate unpacks the hospital from the intent into the view
 * model. OnResume then rebuilds the list on a background thread: it sets up the view model's
 * paths, gathers the ward groups, and flattens them into one row list with a title row before each
 * group that has wards. That flattened list and the adapter are swapped in together on the UI
 * thread, so a tapped position indexes the same row the adapter shows.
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
	/// The wards of the hospital chosen on the hospital screen, in the view model's groups (due this
	/// week, available, re-audits, validations), each under a title row; a tap on a ward opens its
	/// rooms on the areas screen.
	/// </summary>
	[Activity(Label = "Wards")]
    public class WardActivity : ActivityContoller<WardViewModel>
        {
        /// <summary>
        /// A new adapter is created on each load, so the field holds only the latest one.
        /// </summary>
        ListViewAdapter listAdapter;
        TextView txtHeaderPath;
        /// <summary>
        /// Parallel to the adapter's rows; the group titles are info elements.
        /// </summary>
        List<WardsAuditDataType> rows = new List<WardsAuditDataType>();

        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HierarchyView);
            txtHeaderPath = FindViewById<TextView>(Resource.Id.txtHeaderPath);
            // The shared hierarchy layout has a periods line, which this screen hides.
            FindViewById<TextView>(Resource.Id.txtPeriods).Visibility = ViewStates.Gone;

            // SetupData takes the compressed hospital bytes. When it returns false, the screen
            // goes back to the root with a message and skips the list setup. OnResume only loads
            // when currentHospital is set.
            if ( !ViewModel.SetupData(Intent.GetByteArrayExtra("currentHospital")) )
                {
                PopToRoot("Ops something went wrong, please contact support.");
                return;
                }

            // A vertical, non-reversed layout manager is assigned before the base class's
            // getInterfaceViews is called.
            _layoutManager = new LinearLayoutManager(this , LinearLayoutManager.Vertical , false);
            getInterfaceViews();
            }

        /// <summary>
        /// Loaded on every return, so that a ward signed off on the areas screen shows completed.
        /// </summary>
        protected override void OnResume ()
            {
            base.OnResume();
            if ( ViewModel.currentHospital != null )
                LoadWards();
            }

        void LoadWards ()
            {
            // The HUD is shown here on the UI thread and hidden in the UI callback once the new
            // adapter is in place.
            ShowHUD("Loading Wards");
            Task.Run(() =>
                        {
                            // The header and drill-down paths are set before getWards, inside the
                            // task. HeaderPathText later reads the header parts back from the
                            // cache.
                            ViewModel.setHeaderPath();
                            ViewModel.setDrillDownPath();
                            ViewModel.getWards();
                            // The order of this list is the order of the sections on screen: due
                            // this week, available, re-audits, then the two optional groups.
                            var groups = new List<KeyValuePair<string , List<WardsAuditDataType>>>
                                {
                                new KeyValuePair<string, List<WardsAuditDataType>>("Due this week" , ViewModel.DueThisWeek) ,
                                new KeyValuePair<string, List<WardsAuditDataType>>("Available" , ViewModel.NotDueButAvailable) ,
                                new KeyValuePair<string, List<WardsAuditDataType>>("Re-audits" , ViewModel.ReAuditDue) ,
                                };
                            // The non-scheduled section is added only when the build's flags do
                            // not include HideNonScheduled.
                            if ( !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNonScheduled) )
                                groups.Add(new KeyValuePair<string, List<WardsAuditDataType>>("Non-scheduled" , ViewModel.NonScheduled));
                            // Validation audits are for users with the validation role only.
                            if ( ViewModel.getValidationRoles() )
                                groups.Add(new KeyValuePair<string, List<WardsAuditDataType>>("Validations" , ViewModel.Validation));

                            var loadedRows = new List<WardsAuditDataType>();
                            // Groups with no wards get no title row. For example, a hospital with
                            // only two available wards yields three rows: the "Available" title,
                            // then the two wards.
                            foreach ( var group in groups.Where(x => x.Value.Any()) )
                                {
                                // A title row has DateTime.MinValue as its date and a null ward.
                                // It is flagged isInfoElement so that OnItemRowClick ignores taps
                                // on it.
                                loadedRows.Add(new WardsAuditDataType(DateTime.MinValue , false , group.Key , null , null) { isInfoElement = true });
                                loadedRows.AddRange(group.Value);
                                }
                            RunOnUiThread(() =>
                                            {
                                                // rows is replaced on the UI thread in the same
                                                // callback that builds the adapter, so the click
                                                // handler indexes the list that matches what is
                                                // displayed.
                                                rows = loadedRows;
                                                txtHeaderPath.Text = ZoneActivity.HeaderPathText();
                                                // Title rows have no ward, so their Id is null
                                                // through the ?. operator. Status is "1" for a
                                                // completed ward and "0" otherwise.
                                                listAdapter = new ListViewAdapter(rows.Select(x => new ListItem()
                                                                                                 {
                                                                                                 Id = x.Ward?.pkWardId ,
                                                                                                 Name = x.AuditTitle ,
                                                                                                 Status = x.WardCompleted ? "1" : "0"
                                                                                                 }).ToList() , true);
                                                // Each new adapter gets its own click subscription.
                                                listAdapter.ItemClick += OnItemRowClick;
                                                _recyclerView.SetAdapter(listAdapter);
                                                HideHUD();
                                                // The list is empty only when every group is empty,
                                                // because each non-empty group adds at least two
                                                // rows.
                                                if ( rows.Count == 0 )
                                                    ShowAlertOk("No wards are available for auditing in this hospital.");
                                            });
                        });
            }

        private void OnItemRowClick (object sender , int e)
            {
            // e is the adapter position, which is also the index into rows.
            WardsAuditDataType item = rows[e];
            if ( item.isInfoElement )
                return;
            Intent intent = new Intent(_Context , typeof(AreasViewActivity));
            // The ward travels as compressed JSON. The due date goes as ticks, so the receiver can
            // rebuild it with new DateTime(ticks).
            intent.PutExtra("currentWard" , ViewModel.CompressByteArray(JsonSerializerHelper.SerializeObject(item.Ward)));
            intent.PutExtra("dueDate" , item.DueDate.Ticks);
            intent.PutExtra("AuditType" , item.AuditType);
            StartActivity(intent);
            }
        }
    }
