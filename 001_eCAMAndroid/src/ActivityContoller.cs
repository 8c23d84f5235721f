using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using eCAM.Android.Services;
using eCAM.Core;

namespace eCAM.Android
{
    /// <summary>
    /// Base of the app's screens: each owns a view model of type T, made with the screen. The HUD and
    /// alert helpers may be called from worker threads; they run on the UI thread.
    /// </summary>
    public class ActivityContoller<T> : Activity where T : new()
    {
        public const int MENU_SIGNOFF = 1;

        public T ViewModel { get; set; } = new T();

        public Dialog Dialog;
        protected RecyclerView.LayoutManager _layoutManager;
        protected RecyclerView _recyclerView;
        ProgressDialog hud;
        BroadcastReceiver cacheNullReceiver;

        protected Context _Context => this;

        /// <summary>
        /// Finds the screen's list (id recyclerView) and gives it the layout manager set before.
        /// </summary>
        public virtual void getInterfaceViews ()
        {
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            if (_recyclerView != null && _layoutManager != null)
                _recyclerView.SetLayoutManager(_layoutManager);
        }

        public void ShowHUD (string message)
        {
            RunOnUiThread(() =>
            {
                if (IsFinishing || IsDestroyed)
                    return;
                if (hud == null)
                {
                    hud = new ProgressDialog(this);
                    hud.SetCancelable(false);
                }
                hud.SetMessage(message);
                hud.Show();
            });
        }

        public void HideHUD ()
        {
            RunOnUiThread(() => hud?.Dismiss());
        }

        public void ShowAlertOk (string message)
        {
            RunOnUiThread(() =>
            {
                AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(AppConfigurations.ApplicationTitle);
                dialog.SetMessage(message);
                dialog.SetPositiveButton("OK", (sender, args) => { });
                dialog.Create().Show();
            });
        }

        /// <summary>
        /// Yes runs the action; No only closes the alert.
        /// </summary>
        public void ShowAlertYesNoWithCompletionAction (string message, Action action, bool Cancelable)
        {
            RunOnUiThread(() =>
            {
                AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(AppConfigurations.ApplicationTitle);
                dialog.SetMessage(message);
                dialog.SetCancelable(Cancelable);
                dialog.SetPositiveButton("Yes", (sender, args) => action?.Invoke());
                dialog.SetNegativeButton("No", (sender, args) => { });
                dialog.Create().Show();
            });
        }

        /// <summary>
        /// Leaves this screen for the zone screen (the root of the screens after login), closing
        /// every screen above it, and tells the user why.
        /// </summary>
        public void PopToRoot (string message)
        {
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(message))
                    Toast.MakeText(ApplicationContext, message, ToastLength.Long).Show();
                Intent intent = new Intent(this, typeof(ZoneActivity));
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                StartActivity(intent);
                Finish();
            });
        }

        /// <summary>
        /// The login screen ends the session; the screens after it belong to it: they go back to the
        /// login screen when the background service reports the cache rebuilt (CacheNullAction), and
        /// each user interaction on them restarts the service's inactivity timer.
        /// </summary>
        bool IsInSession => !(this is LoginActivity);

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (IsInSession)
            {
                cacheNullReceiver = new ActionReceiver(() =>
                {
                    Intent intent = new Intent(this, typeof(LoginActivity));
                    intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                    StartActivity(intent);
                    Finish();
                });
                RegisterReceiver(cacheNullReceiver, new IntentFilter("CacheNullAction"));
            }
        }

        protected override void OnResume ()
        {
            base.OnResume();
            if (!IsInSession)
                SendServiceAction(MainBackgroundService.Stop);
        }

        public override void OnUserInteraction ()
        {
            base.OnUserInteraction();
            if (IsInSession)
                SendServiceAction(MainBackgroundService.ResetInactivityTimer);
        }

        void SendServiceAction (string action)
        {
            Intent intent = new Intent(this, typeof(MainBackgroundService));
            intent.SetAction(action);
            StartService(intent);
        }

        class ActionReceiver : BroadcastReceiver
        {
            readonly Action received;
            public ActionReceiver (Action received) { this.received = received; }
            public override void OnReceive (Context context, Intent intent) => received();
        }

        protected override void OnDestroy ()
        {
            hud?.Dismiss();
            if (cacheNullReceiver != null)
                UnregisterReceiver(cacheNullReceiver);
            base.OnDestroy();
        }
    }
}
