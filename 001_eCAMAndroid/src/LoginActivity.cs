/*
 * Start screen with three buttons: log in, download configuration data and synchronise. Download
 * and synchronise both go through RunBehindHUD, which listens to the shared SynchHelper's events
 * while the work runs and then shows the returned string. Login checks that usable configuration
 * data exists before it checks the credentials. On success it starts MainBackgroundService and
 * opens the zone screen. Both the download and the synchronise are refused while
 * ViewModel.isSynchronising is set.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using eCAM.Android.Services;
using eCAM.Android.Views;
using eCAM.Core;
using eCAM.Core.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace eCAM.Android
	{
	/// <summary>
	/// The start screen: log in against the downloaded users, load the configuration data from the
	/// trust's services, synchronise, and the count of audits that wait for upload.
	/// </summary>
	[Activity(Label = "Login", MainLauncher = true)]
    public class LoginActivity : ActivityContoller<LoginViewModel>
        {
        EditText txtUserName;
        EditText txtPassword;
        TextView txtSynchStatus;

        /// <summary>
        /// Read from the DataManager singleton on every use, so each call sees the helper held
        /// there at that moment.
        /// </summary>
        SynchHelper Synch => DataManager.Instance.mSynchHelper;

        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Login);

            txtUserName = FindViewById<EditText>(Resource.Id.txtUserName);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            txtSynchStatus = FindViewById<TextView>(Resource.Id.txtSynchStatus);
            FindViewById<Button>(Resource.Id.btnLogin).Click += (sender , e) => Login();
            FindViewById<Button>(Resource.Id.btnLoadData).Click += (sender , e) => LoadConfigurationData();
            FindViewById<Button>(Resource.Id.btnSynch).Click += (sender , e) => Synchronise();

            // A database of an older version is dropped and made again before anything reads it.
            ViewModel.checkDBforUpdates();

            // The background service sends the user here when the session timed out.
            if ( Intent.GetBooleanExtra("InactivityTriger" , false) )
                ShowAlertOk("Your session has ended due to inactivity. Please log in again.");
            }

        protected override void OnResume ()
            {
            base.OnResume();
            // Refreshed on every resume, not only at creation, so coming back from the other
            // screens updates the count.
            txtSynchStatus.Text = ViewModel.getAuditSynchStatus();
            }

        async void Login ()
            {
            string userName = txtUserName.Text;
            string password = txtPassword.Text;
            // Empty fields stop here, before any HUD or data check.
            if ( string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) )
                {
                ShowAlertOk("Please enter your user name and password.");
                return;
                }

            ShowHUD("Logging in, please wait...");
            // Optimised builds need today's download, whose data the cache is then loaded from (their
            // isCacheOK reads the database only); the others need the cached data to be complete,
            // loaded from the database when the app has started again since the download.
            bool dataOk = AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised
                ? await ViewModel.IsInitialDataOk() && await Task.Run(() => Synch.LoadData())
                : await Task.Run(() => Synch.isCacheOK() || Synch.LoadData());
            // && short-circuits: ViewModel.Login runs only when the data check passed, so missing
            // data is reported ahead of wrong credentials.
            bool loggedIn = dataOk && await Task.Run(() => ViewModel.Login(userName , password));
            HideHUD();

            if ( !dataOk )
                {
                ShowAlertOk("No configuration data is available. Please tap 'Load Configuration Data' first.");
                return;
                }
            if ( !loggedIn )
                {
                ShowAlertOk("The user name or password is incorrect.");
                return;
                }

            // Cleared before leaving so the password box is empty when the user comes back here.
            txtPassword.Text = string.Empty;
            ViewModel.setHeaderPathForZone();
            // The background service is started with the Start action before the zone screen
            // opens.
            Intent service = new Intent(this , typeof(MainBackgroundService));
            service.SetAction(MainBackgroundService.Start);
            StartService(service);
            StartActivity(new Intent(this , typeof(ZoneActivity)));
            }

        /// <summary>
        /// Hospital-based builds download one hospital: the user picks it first.
        /// </summary>
        void LoadConfigurationData ()
            {
            // Refused while a synchronisation runs.
            if ( ViewModel.isSynchronising )
                {
                ShowAlertOk("A synchronisation is running, please wait until it has finished.");
                return;
                }
            // Only the HospitalBased build asks for a hospital; every other build downloads
            // straight away.
            if ( AppConfigurations.SynchType != AppConfigurations.eCAMSyncronisation.HospitalBased )
                {
                StartDownload();
                return;
                }

            ShowHUD("Loading hospitals, please wait...");
            // GetHospitals(false) runs on a worker thread; the continuation runs whether it
            // succeeded or failed.
            Task.Run(() => ViewModel.GetHospitals(false)).ContinueWith(prevTask =>
                                                                       {
                                                                           // A faulted task counts as an empty list, so a
                                                                           // failed request and an empty result show the same
                                                                           // message.
                                                                           List<Hospital> hospitals = prevTask.IsFaulted ? new List<Hospital>() : prevTask.Result;
                                                                           RunOnUiThread(() =>
                                                                                           {
                                                                                               HideHUD();
                                                                                               if ( hospitals.Count == 0 )
                                                                                                   ShowAlertOk("No hospitals are available. Please check the connection and try again.");
                                                                                               else
                                                                                                   SelectHospital(hospitals);
                                                                                           });
                                                                       });
            }

        void SelectHospital (List<Hospital> hospitals)
            {
            var view = LayoutInflater.Inflate(Resource.Layout.AlertFragment_2List , null);
            var selectionView = view.FindViewById<ItemSelectionView>(Resource.Id.aletFragment2List_View1);
            // The code of the hospital chosen before, if there is one, is passed along with the
            // hospital list.
            selectionView.SetAdapterItems(selectionView.GetCheckboxItems<Hospital, string>(hospitals , Synch.SelectedHospital?.hospitalCode ?? string.Empty));
            selectionView.SetTitle("Select Hospital");

            var alertDialogBuilder = new global::Android.Support.V7.App.AlertDialog.Builder(this);
            // Not cancellable, so the dialog closes only through its own Cancel or Choose button.
            alertDialogBuilder.SetCancelable(false);
            alertDialogBuilder.SetView(view);
            // Dialog is a member; the button handlers below read it when they are tapped.
            Dialog = alertDialogBuilder.Create();
            selectionView.ButtonCancel.Click += (sender , e) => Dialog.Dismiss();
            selectionView.ButtonChoose.Click += (sender , e) =>
            {
                var item = selectionView.GetSelectedItem();
                // Choose with nothing selected keeps the dialog open and shows a message.
                if ( item == null )
                    {
                    ShowAlertOk("Please select a hospital.");
                    return;
                    }
                Dialog.Dismiss();
                // The chosen hospital is stored on the shared helper before the download starts.
                Synch.SelectedHospital = (Hospital)item.Container;
                StartDownload();
            };
            Dialog.Show();
            }

        /// <summary>
        /// A complete download: the hospital, the wards or the rooms may have changed since the last one.
        /// </summary>
        void StartDownload ()
            {
            RunBehindHUD("Downloading configuration data, please wait..." , () => Synch.StartDownloadData(true));
            }

        void Synchronise ()
            {
            if ( ViewModel.isSynchronising )
                {
                ShowAlertOk("A synchronisation is running, please wait until it has finished.");
                return;
                }
            // Runs the view model's synchronisation; its string result becomes the final alert.
            RunBehindHUD("Synchronising, please wait..." , () => ViewModel.startSynch());
            }

        /// <summary>
        /// Runs the work off the UI thread; the HUD shows the helper's status as it changes, then the result.
        /// </summary>
        void RunBehindHUD (string message , Func<string> work)
            {
            ShowHUD(message);
            // Attached before the work starts and detached in the continuation, which runs on
            // success and on fault alike, so this screen stops getting status updates once the
            // work has ended.
            Synch.IsStatusChanged += Synch_IsStatusChanged;
            Synch.IsLoadingCache += Synch_IsLoadingCache;
            Task.Run(work).ContinueWith(prevTask =>
                                        {
                                            Synch.IsStatusChanged -= Synch_IsStatusChanged;
                                            Synch.IsLoadingCache -= Synch_IsLoadingCache;
                                            // A fault shows the innermost exception's message in
                                            // place of a result string.
                                            string result = prevTask.IsFaulted ? prevTask.Exception.GetBaseException().Message : prevTask.Result;
                                            RunOnUiThread(() =>
                                                            {
                                                                HideHUD();
                                                                // The count is refreshed because the download or
                                                                // synchronise may have changed it.
                                                                txtSynchStatus.Text = ViewModel.getAuditSynchStatus();
                                                                ShowAlertOk(result);
                                                            });
                                        });
            }

        void Synch_IsStatusChanged (object sender , EventArgs e)
            {
            // Replaces the HUD text with the helper's current Status.
            ShowHUD(Synch.Status);
            }

        void Synch_IsLoadingCache (object sender , EventArgs<string> e)
            {
            // The cache-loading event carries its own message in e.Value.
            ShowHUD(e.Value);
            }
        }
    }
