// Stand-in of the Android API (Android.App): Activity with its lifecycle, results and options menu,
// Application, Service, the manifest attributes, dialogs (AlertDialog, ProgressDialog),
// notifications and pending intents. The device (Device.cs) drives the lifecycle.
// As on Android 8 and later, notification channels outlive the app's process (they are kept for the
// run, across devices), and StartForeground rejects a notification whose channel has importance None.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Activity : ContextThemeWrapper
    {
        internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
        internal State LifeState = State.New;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCodeValue = Result.Canceled;
        internal Intent ResultData;
        internal readonly List<Action> PendingResults = new List<Action>();
        internal readonly FrameLayout Decor;
        internal readonly Menu OptionsMenu = new Menu();
        internal bool MenuShown;
        string title;

        public Activity()
        {
            Decor = new FrameLayout(this) { Id = global::Android.Resource.Id.Content };
            Decor.OwnerWindow = this;
        }
        /// <summary>
        /// Both arguments are ignored in this stub; in Xamarin.Android this constructor wraps an
        /// existing Java object through its base class.
        /// </summary>
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : this() { }

        public virtual Intent Intent { get; set; }
        public string Title
        {
            get => title ?? GetType().GetCustomAttributes(typeof(ActivityAttribute), true).OfType<ActivityAttribute>().FirstOrDefault()?.Label ?? GetType().Name;
            set => title = value;
        }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed => LifeState == State.Destroyed;
        public Application Application => Device.Application;
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public Window Window => new Window(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        /// <summary>Saves the state of every view that has an id (text of EditTexts, checked state),
        /// as Android's base implementation does.</summary>
        protected virtual void OnSaveInstanceState(Bundle outState)
        {
            var views = new Bundle();
            foreach (var v in Decor.Descendants().Where(v => v.Id > 0 && v.IsSaveEnabled))
            {
                if (v is EditText e) views.PutString(v.Id + ":text", e.Text);
                if (v is CompoundButton c) views.PutBoolean(v.Id + ":checked", c.Checked);
            }
            outState.PutBundle("android:viewHierarchyState", views);
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            var views = savedInstanceState.GetBundle("android:viewHierarchyState");
            if (views == null) return;
            foreach (var v in Decor.Descendants().Where(v => v.Id > 0 && v.IsSaveEnabled))
            {
                if (v is EditText e && views.ContainsKey(v.Id + ":text")) e.Text = views.GetString(v.Id + ":text");
                if (v is CompoundButton c && views.ContainsKey(v.Id + ":checked")) c.Checked = views.GetBoolean(v.Id + ":checked");
            }
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void InvalidateOptionsMenu() => Device.Post(() => Device.RebuildMenu(this));

        public virtual void OnBackPressed() => Finish();
        /// <summary>Called before each touch, key or menu event sent to the activity (not to its dialogs).</summary>
        public virtual void OnUserInteraction() { }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Device.FinishActivity(this);
        }
        public void FinishAffinity() => Device.FinishAll();

        public void SetResult(Result resultCode) { ResultCodeValue = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCodeValue = resultCode; ResultData = data; }

        public virtual void StartActivityForResult(Intent intent, int requestCode) => Device.StartActivity(this, intent, requestCode);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        public virtual void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
        }
        public virtual void SetContentView(View view)
        {
            Decor.RemoveAllViews();
            Decor.AddView(view);
        }

        public virtual View FindViewById(int id) => Decor.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);

        /// <summary>Runs the action at once on the main thread, else posts it there.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Device.IsUiThread) action();
            else Device.Post(action);
        }

        // Called by the device only.
        internal void PerformCreate(Bundle saved) { OnCreate(saved); LifeState = State.Created; }
        internal void PerformStart() { OnStart(); LifeState = State.Started; }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformRestoreInstanceState(Bundle saved) => OnRestoreInstanceState(saved);
        internal void PerformResume()
        {
            foreach (var r in PendingResults.ToList()) { PendingResults.Remove(r); r(); }
            OnResume(); OnPostResume(); LifeState = State.Resumed;
        }
        internal void PerformPause() { OnPause(); LifeState = State.Paused; }
        internal void PerformSaveInstanceState(Bundle b) => OnSaveInstanceState(b);
        internal void PerformStop() { OnStop(); LifeState = State.Stopped; }
        /// <summary>
        /// Every destroy marks the activity as finishing here; on Android IsFinishing stays false
        /// when the system destroys an activity without Finish having been called, as on a
        /// configuration change.
        /// </summary>
        internal void PerformDestroy() { IsFinishing = true; OnDestroy(); LifeState = State.Destroyed; }
        internal void PerformNewIntent(Intent i) => OnNewIntent(i);
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class Application : ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        /// <summary>The application context of the running device.</summary>
        public static Context Context => Android.Device.Require().Application;
    }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : ContextWrapper
    {
        protected Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        internal int? ForegroundId;

        public Application Application => Device.Application;
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
        public virtual void OnTaskRemoved(Intent rootIntent) { }
        public void StopSelf() => Device.StopService(GetType());
        public void StartForeground(int id, Notification notification)
        {
            var channel = notification.ChannelId == null ? null : ((NotificationManager)GetSystemService(Context.NotificationService)).GetNotificationChannel(notification.ChannelId);
            // Only a channel of importance None is rejected here; a notification with no channel
            // id or an unknown channel id passes, while Android 8 and later reject those for a
            // foreground service as well.
            if (channel?.Importance == NotificationImportance.None)
                throw new Java.Lang.RuntimeException("Bad notification for startForeground: invalid channel for service notification: " + notification);
            ForegroundId = id;
            Device.PostNotification(id, notification);
        }
        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && ForegroundId.HasValue) Device.CancelNotification(ForegroundId.Value);
            ForegroundId = null;
        }
    }

    // ---- manifest attributes -------------------------------------------------------------

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool Debuggable { get; set; }
        public bool AllowBackup { get; set; }
        public bool LargeHeap { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string Label { get; set; }
        public int Priority { get; set; }
    }

    // ---- dialogs ------------------------------------------------------------------------

    /// <summary>A window over its activity. The device shows the open dialogs of the top activity,
    /// and commands go to the top-most one.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal bool Cancelable = true;
        internal string TitleText;
        internal string MessageText;
        internal View CustomView;
        internal readonly SortedDictionary<int, (Button button, EventHandler<DialogClickEventArgs> handler)> Buttons
            = new SortedDictionary<int, (Button, EventHandler<DialogClickEventArgs>)>();
        internal string[] Items;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal virtual bool IsProgress => false;

        public Dialog(Context context)
        {
            Context = context;
            if (!Android.Device.Require().IsUiThread)
                throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()");
        }

        public Context Context { get; }
        public bool IsShowing { get; internal set; }
        internal Activity OwnerActivity => Context as Activity;

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;
        /// <summary>
        /// The flag is ignored in this stub; on Android it decides whether a touch outside the
        /// window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public virtual void SetTitle(string title) => TitleText = title;
        public void SetContentView(View view) => CustomView = view;
        public void SetContentView(int layoutResID) => CustomView = LayoutInflater.From(Context).Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => CustomView?.FindViewById<T>(id);

        public virtual void Show()
        {
            if (IsShowing) return;
            Android.Device.Require().ShowDialog(this);
            IsShowing = true;
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Safe from any thread (posted to the main thread), as on Android.</summary>
        public virtual void Dismiss()
        {
            var device = Android.Device.Require();
            if (!device.IsUiThread) { device.Post(Dismiss); return; }
            if (!IsShowing) return;
            IsShowing = false;
            Android.Device.Require().RemoveDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
        /// <summary>
        /// Hide dismisses here, removing the dialog and raising DismissEvent; Android's Hide only
        /// makes the window invisible, so a later Show brings the same dialog back without a
        /// dismiss.
        /// </summary>
        public void Hide() => Dismiss();

        /// <summary>The user pressed a dialog button: the handler runs, then the dialog closes.</summary>
        internal void Press(int which)
        {
            var (button, handler) = Buttons[which];
            handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }
        internal void Choose(int index)
        {
            ItemsHandler?.Invoke(this, new DialogClickEventArgs(index));
            Dismiss();
        }

        internal void SetButtonCore(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var b = new Button(Context) { Text = text };
            b.Click += (s, e) => Press(which);
            Buttons[which] = (b, handler);
        }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    /// <summary>What both AlertDialog builders collect (Android's AlertController.AlertParams).</summary>
    internal sealed class AlertParams
    {
        public string Title, Message;
        public bool Cancelable = true;
        public View View;
        public int ViewLayout;
        public string[] Items;
        public EventHandler<DialogClickEventArgs> ItemsHandler;
        public readonly List<(int which, string text, EventHandler<DialogClickEventArgs> handler)> Buttons
            = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        public void Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.RemoveAll(b => b.which == which);
            Buttons.Add((which, text, handler));
        }

        public void Apply(Dialog d)
        {
            d.TitleText = Title;
            d.MessageText = Message;
            d.Cancelable = Cancelable;
            d.CustomView = View ?? (ViewLayout != 0 ? LayoutInflater.From(d.Context).Inflate(ViewLayout, null) : null);
            d.Items = Items;
            d.ItemsHandler = ItemsHandler;
            foreach (var b in Buttons) d.SetButtonCore(b.which, b.text, b.handler);
        }
    }

    public class AlertDialog : Dialog
    {
        protected internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => MessageText = message;
        public void SetView(View view) => CustomView = view;
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => SetButtonCore(whichButton, text, handler);
        public Button GetButton(int whichButton) => Buttons.TryGetValue(whichButton, out var b) ? b.button : null;

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            protected override AlertDialog NewDialog() => new AlertDialog(Context);
        }
    }

    /// <summary>What both alert dialog builders (Android.App's and AppCompat's) do, for their own dialog type.</summary>
    public abstract class AlertBuilder<TBuilder, TDialog> : Java.Lang.Object where TBuilder : AlertBuilder<TBuilder, TDialog> where TDialog : Dialog
    {
        readonly AlertParams p = new AlertParams();
        protected AlertBuilder(Context context) { Context = context; }
        public Context Context { get; }
        protected abstract TDialog NewDialog();
        TBuilder Self => (TBuilder)this;

        public TBuilder SetTitle(string title) { p.Title = title; return Self; }
        public TBuilder SetTitle(int titleId) { p.Title = Context.GetString(titleId); return Self; }
        public TBuilder SetMessage(string message) { p.Message = message; return Self; }
        public TBuilder SetMessage(int messageId) { p.Message = Context.GetString(messageId); return Self; }
        /// <summary>
        /// The icon id is ignored in this stub; Android's builder shows the icon beside the title.
        /// </summary>
        public TBuilder SetIcon(int iconId) => Self;
        public TBuilder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return Self; }
        public TBuilder SetView(View view) { p.View = view; return Self; }
        public TBuilder SetView(int layoutResId) { p.ViewLayout = layoutResId; return Self; }
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return Self; }
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Button(-1, text, handler); return Self; }
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Button(-2, text, handler); return Self; }
        public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Button(-3, text, handler); return Self; }
        public TBuilder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Context.GetString(textId), handler);
        public TBuilder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(Context.GetString(textId), handler);

        public TDialog Create()
        {
            var d = NewDialog();
            p.Apply(d);
            return d;
        }
        public TDialog Show()
        {
            var d = Create();
            d.Show();
            return d;
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    /// <summary>A modal progress window (spinner and message); the device shows it as "progress".</summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        internal override bool IsProgress => true;
        public bool Indeterminate { get; set; } = true;
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        /// <summary>
        /// The style is ignored in this stub; on Android it chooses between the spinner and a
        /// horizontal progress bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }

        /// <summary>
        /// This overload makes the dialog indeterminate here; Android's three-argument Show passes
        /// false for indeterminate.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, true, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) => Show(context, title, message, indeterminate, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var d = new ProgressDialog(context) { Indeterminate = indeterminate };
            d.SetTitle(title);
            d.SetMessage(message);
            d.SetCancelable(cancelable);
            d.Show();
            return d;
        }
    }

    // ---- notifications --------------------------------------------------------------------

    [Flags] public enum NotificationDefaults { All = -1, Sound = 1, Vibrate = 2, Lights = 4 }
    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }
    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public class Notification : Java.Lang.Object, IParcelable
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";
        public NotificationDefaults Defaults { get; set; }
        public Android.Net.Uri Sound { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public Bundle Extras { get; } = new Bundle();
        public string ChannelId { get; internal set; }
        public int Priority { get; internal set; }
        public string Category { get; internal set; }
        public override string ToString() => $"{Extras.GetString(ExtraTitle)}: {Extras.GetString(ExtraText)}";
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; set; }
        public string Description { get; set; }
        public bool LightsEnabled { get; private set; }
        public bool VibrationEnabled { get; private set; }
        public void EnableLights(bool lights) => LightsEnabled = lights;
        public void EnableVibration(bool vibration) => VibrationEnabled = vibration;
    }

    public class NotificationManager : Java.Lang.Object
    {
        static readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();
        public void CreateNotificationChannel(NotificationChannel channel) { lock (Channels) Channels[channel.Id] = channel; }
        public NotificationChannel GetNotificationChannel(string channelId) { lock (Channels) return Channels.TryGetValue(channelId, out var c) ? c : null; }
        public void Notify(int id, Notification notification) => Android.Device.Require().PostNotification(id, notification);
        public void Cancel(int id) => Android.Device.Require().CancelNotification(id);
        public void CancelAll() => Android.Device.Require().CancelAllNotifications();
    }

    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864 }

    /// <summary>An intent to be sent later on the app's behalf (e.g. when a notification is tapped).</summary>
    public sealed class PendingIntent : Java.Lang.Object, IParcelable
    {
        enum Kind { Activity, Service, Broadcast }
        readonly Kind kind;
        readonly Context context;
        readonly Intent intent;
        PendingIntent(Kind kind, Context context, Intent intent) { this.kind = kind; this.context = context; this.intent = new Intent(intent); }

        /// <summary>
        /// requestCode and flags are ignored in this stub, and each call makes a new pending intent
        /// holding a copy of the intent; Android matches an existing pending intent by its intent
        /// and request code and applies flags such as UpdateCurrent, CancelCurrent or NoCreate, the
        /// last of which can give null.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Activity, context, intent);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Service, context, intent);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Broadcast, context, intent);

        public void Send()
        {
            var i = new Intent(intent);
            switch (kind)
            {
                case Kind.Activity: i.AddFlags(ActivityFlags.NewTask); context.StartActivity(i); break;
                case Kind.Service: context.StartService(i); break;
                default: context.SendBroadcast(i); break;
            }
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resources (android.R).</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
        }
    }
}
