/*
 * Keeps the app running in the background as a sticky foreground service that reacts to intent
 * actions. A Start intent logs the start, takes a Wi-Fi lock and a partial wake lock, posts an
 * ongoing notification that opens ZoneActivity, and arms an inactivity timer. ResetInactivityTimer
 * re-arms that timer, and its callback opens the login screen. Stop disposes the timer, releases
 * both locks and drops the notification, and OnDestroy repeats that cleanup. The locks and the
 * timer live in fields that all of these paths share.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;

using static eCAM.Core.AppConfigurations;

namespace eCAM.Android.Services
{
    [Service]
    [IntentFilter(new String[] { Start, Stop, ResetInactivityTimer, CacheNullAction })]
    public class MainBackgroundService : Service
    {
        public const string Start = "com.renralia.ecam.android.domestic_monitoring.Start";
        public const string Stop = "com.renralia.ecam.android.domestic_monitoring.Stop";
        public const string ResetInactivityTimer = "com.renralia.ecam.android.domestic_monitoring.ResetInactivityTimer";
        public const string CacheNullAction = "com.renralia.ecam.android.domestic_monitoring.CacheNullAction";

        const int NotificationId = 149515;
        // Static, so the notification channel is created at most once per process, even when a new
        // service instance is created.
        static bool ChannelCreated = false;

        private Core.PCLTimer _inactivityTimer;

        IBinder binder;
        WifiManager wifiManager;
        WifiManager.WifiLock wifiLock;
        PowerManager.WakeLock wakeLock;
        

        public override void OnCreate()
        {
            base.OnCreate();
            // Kept in a field because AquireWifiLock needs it to create the Wi-Fi lock.
            wifiManager = (WifiManager)GetSystemService(WifiService);
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            base.OnTaskRemoved(rootIntent);
            // Ends the service along with the app's task, and OnDestroy then runs the cleanup.
            StopSelf();
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // After the system restarts a sticky service it may deliver a null intent. With no
            // action there is nothing to do, and returning Sticky keeps the restart behaviour.
            if (intent == null || intent.Action == null)
            { 
                return StartCommandResult.Sticky;
            }

            switch (intent.Action)
            {
                case Start:
                    StartService();

                    break;
                case Stop:
                    StopService();
                    break;

                case ResetInactivityTimer:
                    ResetTimer();
                    break;
                
                case CacheNullAction:
                    InvokeCacheNullAction();
                   
                    break;

                default:
                    break;
            }
            // Unknown actions are ignored, and every path asks the system to recreate the service
            // if it is killed.
            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            // A destroyed service (stopped, or swiped away from recents) leaves no inactivity
            // callback and no lock behind.
            _inactivityTimer?.Dispose();
            ReleaseWifiLock();
            ReleaseWakeLock();
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            // A new binder wrapping this service is created on every bind and stored in the field.
            binder = new MainBackgroundServiceBinder(this);
            return binder;
        }

        private void StartService()
        {
            Console.WriteLine("Service Started");
            Core.DataManager.Instance.saveErrorLog("Service Started");
            AquireWifiLock();
            AquireWakeLock();
            InitService();
            //Resettng Inactivity timer; a second Start replaces the pending one
            ResetTimer();
        }

        private void ResetTimer()
        {
            // Disposing the old timer first leaves one pending inactivity callback for this
            // service. The new timer gets InvokeTimerCallBack and the configured
            // SessionTimeoutInSeconds.
            if (_inactivityTimer != null)
                _inactivityTimer.Dispose();

            _inactivityTimer = new Core.PCLTimer(InvokeTimerCallBack, SessionTimeoutInSeconds);
        }

        private void StopService()
        {
            Console.WriteLine("Service Stoped");
            Core.DataManager.Instance.saveErrorLog("Service Stoped");

            if (_inactivityTimer != null)
                _inactivityTimer.Dispose();

            ReleaseWifiLock();
            ReleaseWakeLock();
            // Passing true removes the notification as the service leaves the foreground. This
            // call does not stop the service itself.
            StopForeground(true);
        }

        public void InvokeTimerCallBack()
        {
            System.Console.WriteLine("Inactivity Called");
            Core.DataManager.Instance.saveErrorLog("Inactivity Called");
            
            Intent intent = new Intent(this, typeof(LoginActivity));
            // A service has no activity task of its own, so NewTask is needed to start an activity
            // from it. ClearTop removes any activities above an existing LoginActivity.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            // LoginActivity receives InactivityTriger set to true with this launch.
            intent.PutExtra("InactivityTriger", true);
            StartActivity(intent);
        }

        private void InvokeCacheNullAction()
        {
            // The action is the bare string "CacheNullAction", not the prefixed constant that this
            // service listens for. Receivers must register for the bare string.
            SendBroadcast(new Intent("CacheNullAction"));
        }

        #region Notification
        private void InitService()
        {
            var notificationMsg = ApplicationTitle + " running";
            // Sound and vibration are off for this ongoing notification.
            StartForeground<ZoneActivity>(notificationMsg, false);
        }

        private void StartForeground<T>(string NotificationCatpion, bool EnableSoundAndVibration)
        {
            string Channel_ID = "com.renralia.ecam.android.domestic_monitoring";
            string Channel_Name = "DMT_Notification_Channel";

            var intent = new Intent(ApplicationContext, typeof(T));
            // Request code 0 with UpdateCurrent makes repeated calls reuse one PendingIntent and
            // refresh it.
            var pendingIntent = PendingIntent.GetActivity(ApplicationContext, 0, intent, PendingIntentFlags.UpdateCurrent);

            var builder = new NotificationCompat.Builder(this)
                    .SetContentTitle(ApplicationTitle)
                    .SetContentText(NotificationCatpion)        //Content text
                    .SetPriority((int)NotificationPriority.Max)     //to prevent minimization
                    .SetCategory("service")
                    .SetSmallIcon(Resource.Drawable.icon_notification)     //notification small icon
                    .SetAutoCancel(false)
                    .SetContentIntent(pendingIntent)
                    .SetChannelId(Channel_ID);

            var largeIconBitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon_notification);
            builder.SetLargeIcon(largeIconBitmap);


            var notification = builder.Build();

            var notificationManager = GetSystemService(NotificationService) as NotificationManager;
            // On Android O and later the first call creates the channel. Because the sound and
            // vibration block is an else, it runs only when channel creation is skipped.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O && !ChannelCreated)
            {
                NotificationChannel notificationChannel = new NotificationChannel(Channel_ID, Channel_Name, NotificationImportance.Low);
                notificationChannel.EnableLights(true);
                notificationChannel.EnableVibration(true);
                notificationManager.CreateNotificationChannel(notificationChannel);

                ChannelCreated = true;
            }
            else
            if (EnableSoundAndVibration)
            {
                notification.Defaults |= NotificationDefaults.Vibrate;
                notification.Sound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            }

            // A later Start posts the notification again under the same id, so it replaces the
            // existing one.
            StartForeground(64, notification);

        }
        #endregion

        #region WakeLock and WifiLock
        private void AquireWakeLock()
        {
            PowerManager powerManager = (PowerManager)GetSystemService(Context.PowerService);
            // A partial wake lock keeps the CPU running with the screen off. A second Start
            // releases the first one before it is replaced.
            ReleaseWakeLock();
            wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, "PartialWakeLockTag");
            wakeLock.Acquire();
        }

        private void ReleaseWakeLock()
        {
            if (wakeLock == null)
                return;

            wakeLock.Release();
            // Nulling the field makes a second release, such as Stop followed by OnDestroy, return
            // early.
            wakeLock = null;
        }

        private void AquireWifiLock()
        {
            // The Wi-Fi lock object is reused across starts. It is reference counted, so a second
            // Start acquires it only when it is not held, and one Release in Stop frees it.
            if (wifiLock == null)
                wifiLock = wifiManager.CreateWifiLock(WifiMode.Full, "talmelia_wifi_lock");

            if (!wifiLock.IsHeld)
                wifiLock.Acquire();
        }

        private void ReleaseWifiLock()
        {
            if (wifiLock == null)
                return;

            wifiLock.Release();
            // Nulled so that later releases return early. The next Start after a release creates a
            // new lock object.
            wifiLock = null;
        }


       
    }
    #endregion

}
