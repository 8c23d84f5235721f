// Stand-in of an Android device: runs the app's assembly (its [Application] class, activities,
// services, broadcasts) on a main thread with a message queue, and shows the screen as text.
//
// Console use (one command per line on stdin; the screen is printed after each):
//   mono Android.Device.exe [--app PATH/eCAMAndroid.dll] [--activity CLASS] [--extra NAME=[TYPE:]VALUE]...
//                           [--env NAME=VALUE]... [--timeout MS]
//     --app       the app assembly (default: eCAMAndroid.dll beside this exe, else the app project's
//                 bin/Debug/net48 found from here upwards)
//     --activity  start this activity (full or short class name) instead of the MainLauncher one
//     --extra     an intent extra for it; TYPE is string (default), int, long, bool or double
//     --env       set an environment variable before the app starts (the app reads its settings so)
//   Commands:
//     tap <id-or-text>         tap a view (by id name, else by its text) or a dialog button
//     type <field> <text>      put text into an edit text: the longest leading words that name one (its
//                              id name, else its hint or text) are the field, the rest is the text
//     row <N> [id-or-text]     tap row N (0-based) of the first list shown, or a view inside that row
//     menu <title>             choose an options-menu item
//     dialog <button-or-item>  press a button (or choose a list item) of the open dialog
//     back                     the back key (closes a cancelable dialog, the camera, or the activity)
//     rotate                   turn the device: the activity is recreated with its saved state
//     photo <file>             answer the open camera with that image file
//     notification [N]         tap notification N (default 0): sends its content intent
//     wait [ms]                let the app run until it is idle (or for ms milliseconds)
//     screen                   print the screen again
//     quit                     stop (end of input does the same)
//
// In-process use (tests): create `new Android.Device(typeof(SomeActivity).Assembly)` on the test's
// thread (it becomes the main thread), call Start(...), then Tap/Type/Row/Menu/DialogButton/Back/
// Rotate/Photo; each runs the app until idle and returns Screen(). RunUntilIdle/WaitFor/WaitForText
// pump the main queue. Dispose it at the end. One device runs at a time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android
{
    public sealed class Device : IDisposable
    {
        /// <summary>The app's files folder (Context.FilesDir); tests point it at a folder of their own.</summary>
        public static string FilesPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        static volatile Device current, last;

        /// <summary>The running device, or null.</summary>
        public static Device Current => current;
        /// <summary>The running device (or the last one, which ignores what it is sent after Dispose).</summary>
        public static Device Require() => current ?? last
            ?? throw new InvalidOperationException("No Android.Device is running: create one first (new Android.Device(appAssembly)).");

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly int uiThread;
        readonly UiContext uiContext;
        readonly List<Activity> stack = new List<Activity>();
        readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly SortedDictionary<int, Notification> notifications = new SortedDictionary<int, Notification>();
        readonly List<string> toasts = new List<string>();
        readonly List<object> keepAlive = new List<object>();
        readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        Dictionary<string, Type> viewTypes;
        CameraRequest camera;
        int startId, toastMark, crashMark;
        bool disposed;

        sealed class CameraRequest { public Activity Caller; public int RequestCode; public string OutputPath; }

        /// <summary>Loads the app assembly from a file and starts its process (see the other constructor).</summary>
        public Device(string appAssemblyPath) : this(LoadApp(appAssemblyPath)) { }

        /// <summary>Starts the app's process on this thread (the device's main thread): reads its
        /// resources (Resource class; Resources/ beside the assembly unless resourceDir is given),
        /// makes its [Application] class (or a plain Application) and calls OnCreate.</summary>
        public Device(Assembly app, string resourceDir = null)
        {
            current?.Dispose();
            current = last = this;
            uiThread = Thread.CurrentThread.ManagedThreadId;
            uiContext = new UiContext(this);
            App = app;
            PackageName = app.GetName().Name.ToLowerInvariant();
            Resources = new Resources(app, resourceDir ?? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(app.Location), "Resources"));
            PackageManager = new PackageManager(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(app.Location), "AndroidManifest.xml"));
            var appType = AppTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.IsDefined(typeof(ApplicationAttribute), false));
            Application = appType != null ? (Application)Create(appType) : new Application();
            Run(() => Application.OnCreate());
        }

        static Assembly LoadApp(string path)
        {
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var name = new AssemblyName(e.Name).Name;
                if (name == typeof(Device).Assembly.GetName().Name) return typeof(Device).Assembly;
                var file = System.IO.Path.Combine(dir, name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            return Assembly.LoadFrom(path);
        }

        public Assembly App { get; }
        public Resources Resources { get; }
        public Application Application { get; }
        public string PackageName { get; }
        internal PackageManager PackageManager { get; }

        /// <summary>A UI callback that throws ends the app on Android; here it is recorded in
        /// Crashes and (when true, the default) rethrown to the caller as AppCrashException.</summary>
        public bool ThrowOnCrash { get; set; } = true;
        /// <summary>RunUntilIdle's default limit.</summary>
        public int IdleTimeoutMs { get; set; } = 30000;
        /// <summary>How long the queue must stay empty to count as idle.</summary>
        public int QuietMs { get; set; } = 300;
        public List<Exception> Crashes { get; } = new List<Exception>();
        public List<string> Logcat { get; } = new List<string>();
        /// <summary>Also write log lines to stderr (the console device does).</summary>
        public bool EchoLog { get; set; }

        public bool IsUiThread => Thread.CurrentThread.ManagedThreadId == uiThread;
        public Activity CurrentActivity => stack.LastOrDefault();
        public IReadOnlyList<Activity> Activities => stack.ToList();
        public Dialog CurrentDialog => TopDialog;
        public IReadOnlyList<string> Toasts { get { lock (toasts) return toasts.ToList(); } }
        public IReadOnlyDictionary<int, Notification> Notifications { get { lock (notifications) return new Dictionary<int, Notification>(notifications); } }
        public IReadOnlyList<Service> Services { get { lock (services) return services.Values.ToList(); } }
        public bool CameraOpen => camera != null;

        // ---- the main thread ------------------------------------------------------------------

        /// <summary>Queues work for the main thread (any thread may call it).</summary>
        public void Post(Action action)
        {
            if (disposed) return;
            try { queue.Add(action); } catch (InvalidOperationException) { }
        }

        internal void KeepAlive(object o) { lock (keepAlive) keepAlive.Add(o); }

        void CheckCaller()
        {
            if (!IsUiThread) throw new InvalidOperationException("Drive the device from the thread that created it (its main thread).");
        }

        /// <summary>Runs UI work with the main thread's SynchronizationContext (so awaits come back
        /// here); an exception is a crash of the app.</summary>
        void Run(Action action)
        {
            var prev = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(uiContext);
            try { action(); }
            catch (Exception e) when (!(e is AppCrashException))
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Crashes.Add(e);
                AddLog("E/AndroidRuntime: FATAL EXCEPTION: main\n" + e);
                if (ThrowOnCrash) throw new AppCrashException(e);
            }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        bool Busy => TopDialog?.IsProgress == true;

        /// <summary>Runs the main queue until it has stayed empty for QuietMs with no progress
        /// window showing; false when timeoutMs (default IdleTimeoutMs) passed first.</summary>
        public bool RunUntilIdle(int timeoutMs = -1)
        {
            CheckCaller();
            if (timeoutMs < 0) timeoutMs = IdleTimeoutMs;
            var sw = Stopwatch.StartNew();
            long lastWork = 0;
            while (true)
            {
                if (queue.TryTake(out var action, 10)) { Run(action); lastWork = sw.ElapsedMilliseconds; continue; }
                if (sw.ElapsedMilliseconds - lastWork >= QuietMs && !Busy) return true;
                if (sw.ElapsedMilliseconds >= timeoutMs) return false;
            }
        }

        /// <summary>Runs the main queue until the condition (checked on the main thread) holds.</summary>
        public bool WaitFor(Func<bool> condition, int timeoutMs = -1)
        {
            CheckCaller();
            if (timeoutMs < 0) timeoutMs = IdleTimeoutMs;
            var sw = Stopwatch.StartNew();
            while (true)
            {
                bool ok = false;
                Run(() => ok = condition());
                if (ok) return true;
                if (sw.ElapsedMilliseconds >= timeoutMs) return false;
                if (queue.TryTake(out var action, 20)) Run(action);
            }
        }

        /// <summary>Runs the app until the screen shows the text; then until idle.</summary>
        public bool WaitForText(string text, int timeoutMs = -1)
        {
            bool found = WaitFor(() => Screen().Contains(text), timeoutMs);
            if (found) RunUntilIdle();
            return found;
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly Device device;
            public UiContext(Device device) { this.device = device; }
            public override void Post(SendOrPostCallback d, object state) => device.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (device.IsUiThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    device.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }
            public override SynchronizationContext CreateCopy() => this;
        }

        // ---- the app's types --------------------------------------------------------------------

        IEnumerable<Type> AppTypes()
        {
            try { return App.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        static object Create(Type type)
        {
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (ctor != null) return ctor.Invoke(null);
            ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                                       new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            if (ctor != null) return ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer });
            throw new Java.Lang.RuntimeException("Unable to instantiate " + type.FullName + ": no usable constructor");
        }

        internal Type FindActivityForAction(string action)
            => action == null ? null : AppTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                   && t.GetCustomAttributes(typeof(IntentFilterAttribute), false).OfType<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));

        Type FindActivity(string name)
        {
            var types = AppTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            return types.FirstOrDefault(t => t.FullName == name) ?? types.FirstOrDefault(t => t.Name == name)
                ?? throw new DeviceCommandException($"no activity {name} in {App.GetName().Name}");
        }

        static ActivityAttribute ActivityInfo(Type t) => t.GetCustomAttributes(typeof(ActivityAttribute), true).OfType<ActivityAttribute>().FirstOrDefault();

        internal Type ViewType(string elementName)
        {
            if (viewTypes == null)
            {
                var map = new Dictionary<string, Type>();
                foreach (var t in typeof(View).Assembly.GetTypes().Concat(AppTypes()).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    map[(t.Namespace + "." + t.Name).ToLowerInvariant()] = t;
                    var reg = t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                    if (reg != null) map[reg.Name.Replace('/', '.').Replace('$', '.').ToLowerInvariant()] = t;
                }
                map["androidx.recyclerview.widget.recyclerview"] = typeof(RecyclerView);
                viewTypes = map;
            }
            string key = elementName.ToLowerInvariant();
            if (viewTypes.TryGetValue(key, out var type)) return type;
            if (!key.Contains("."))
                foreach (var ns in new[] { "android.widget.", "android.view.", "android.webkit." })
                    if (viewTypes.TryGetValue(ns + key, out type)) return type;
            return null;
        }

        // ---- activities -------------------------------------------------------------------------

        Activity Top => stack.LastOrDefault();

        /// <summary>Starts the app's MainLauncher activity, or the named one with these extras, as the
        /// launcher would; runs until idle and returns the screen.</summary>
        public string Start(string activity = null, Bundle extras = null)
        {
            CheckCaller();
            Type type = activity != null ? FindActivity(activity)
                : AppTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && ActivityInfo(t)?.MainLauncher == true)
                  ?? throw new DeviceCommandException("the app has no activity with MainLauncher = true");
            var intent = new Intent(Application, type).AddFlags(ActivityFlags.NewTask);
            if (activity == null) intent.SetAction("android.intent.action.MAIN");
            if (extras != null) intent.PutExtras(extras);
            return Start(intent);
        }

        /// <summary>Starts an activity from outside the app (as `am start` does).</summary>
        public string Start(Intent intent) => Do(() => Application.StartActivity(intent));

        internal void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            Type type = intent.Component?.Type;
            if (type == null && intent.Component != null)
                type = AppTypes().FirstOrDefault(t => t.FullName == intent.Component.ClassName);
            if (type == null)
            {
                // An image-capture intent with no component opens this device's own camera state,
                // which Photo or Back answers later. On Android, the camera activity of another
                // app handles this intent.
                if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
                {
                    var copy = new Intent(intent);
                    Post(() => OpenCamera(caller, requestCode, copy));
                    return;
                }
                // Implicit intents are matched only against the app's own activities, by the
                // actions in their [IntentFilter] attributes, and the first match wins. On Android
                // the system matches them across every installed app and may let the user choose
                // among several.
                type = FindActivityForAction(intent.Action) ?? throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            if (caller == null && (intent.Flags & ActivityFlags.NewTask) == 0)
                throw new Android.Util.AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag. Is this really what you want?");
            var launch = new Intent(intent);
            Post(() => Launch(type, launch, caller, requestCode));
        }

        void Launch(Type type, Intent intent, Activity caller, int requestCode)
        {
            var flags = intent.Flags;
            var info = ActivityInfo(type);
            bool singleTop = (flags & ActivityFlags.SingleTop) != 0 || info?.LaunchMode == LaunchMode.SingleTop;
            if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0)
            {
                foreach (var a in stack.AsEnumerable().Reverse().ToList()) Remove(a, false);
            }
            else if ((flags & ActivityFlags.ClearTop) != 0)
            {
                int i = stack.FindLastIndex(a => a.GetType() == type);
                if (i >= 0)
                {
                    var existing = stack[i];
                    foreach (var a in stack.Skip(i + 1).Reverse().ToList()) Remove(a, false);
                    if (singleTop) { existing.PerformNewIntent(intent); ResumeTop(); return; }
                    Remove(existing, false);
                }
            }
            else if (singleTop && Top?.GetType() == type)
            {
                Top.PerformNewIntent(intent);
                ResumeTop();
                return;
            }

            var prev = Top;
            if (prev != null && prev.LifeState == Activity.State.Resumed) prev.PerformPause();
            var activity = (Activity)Create(type);
            activity.Intent = intent;
            activity.ResultTo = requestCode >= 0 ? caller : null;
            activity.RequestCode = requestCode;
            stack.Add(activity);
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                activity.PerformStart();
                activity.PerformResume();
                RebuildMenu(activity);
            }
            if (prev != null && stack.Contains(prev) && prev.LifeState == Activity.State.Paused)
            {
                // The bundle saved here is thrown away. Android keeps it so the activity can be
                // recreated from it if the process is killed while the activity is in the
                // background.
                prev.PerformSaveInstanceState(new Bundle());
                prev.PerformStop();
                if (ActivityInfo(prev.GetType())?.NoHistory == true) Remove(prev, false);
            }
            else if (prev != null && !stack.Contains(prev)) ResumeTop();
        }

        internal void FinishActivity(Activity a) => Post(() => Remove(a, true));
        internal void FinishAll() => Post(() => { foreach (var a in stack.AsEnumerable().Reverse().ToList()) Remove(a, false); });

        /// <summary>Takes an activity off the stack: pause, result to its caller, resume the one
        /// below (when it was on top), stop, destroy; its dialogs go with it.</summary>
        void Remove(Activity a, bool resumeNext)
        {
            int i = stack.IndexOf(a);
            if (i < 0) return;
            bool wasTop = i == stack.Count - 1;
            if (a.LifeState == Activity.State.Resumed) a.PerformPause();
            stack.RemoveAt(i);
            var to = a.ResultTo;
            if (to != null && a.RequestCode >= 0 && stack.Contains(to))
            {
                int rc = a.RequestCode; var code = a.ResultCodeValue; var data = a.ResultData;
                to.PendingResults.Add(() => to.PerformActivityResult(rc, code, data));
            }
            if (wasTop && resumeNext) ResumeTop();
            if (a.LifeState != Activity.State.Stopped) a.PerformStop();
            a.PerformDestroy();
            // Dialogs still open are dropped quietly: they are not dismissed and nothing is
            // logged. Android logs a leaked-window error when an activity is destroyed while one
            // of its dialogs is showing.
            foreach (var d in dialogs.Where(d => d.OwnerActivity == a).ToList()) { d.IsShowing = false; dialogs.Remove(d); }
        }

        void ResumeTop()
        {
            var top = Top;
            if (top == null || camera != null) return;
            if (top.LifeState == Activity.State.Stopped) { top.PerformRestart(); top.PerformStart(); }
            if (top.LifeState != Activity.State.Resumed)
            {
                top.PerformResume();
                if (!top.MenuShown) RebuildMenu(top);
            }
        }

        internal void RebuildMenu(Activity a)
        {
            if (a.IsDestroyed) return;
            a.OptionsMenu.Clear();
            a.MenuShown = a.OnCreateOptionsMenu(a.OptionsMenu) && a.OnPrepareOptionsMenu(a.OptionsMenu);
        }

        /// <summary>Rotation: the top activity is saved, destroyed and made anew from the saved state
        /// (unless its [Activity] handles orientation changes itself).</summary>
        void Recreate(Activity a)
        {
            // Only the Orientation flag is checked here, and when it is set no callback runs at
            // all. On Android, an activity that lists Orientation but not ScreenSize is still
            // recreated on rotation. An activity that does handle the change gets
            // OnConfigurationChanged.
            if ((ActivityInfo(a.GetType())?.ConfigurationChanges & ConfigChanges.Orientation) != 0) return;
            var state = new Bundle();
            bool wasResumed = a.LifeState == Activity.State.Resumed;
            if (wasResumed) a.PerformPause();
            a.PerformSaveInstanceState(state);
            if (a.LifeState != Activity.State.Stopped) a.PerformStop();
            a.PerformDestroy();
            foreach (var d in dialogs.Where(d => d.OwnerActivity == a).ToList()) { d.IsShowing = false; dialogs.Remove(d); }

            var b = (Activity)Create(a.GetType());
            b.Intent = a.Intent;
            b.ResultTo = a.ResultTo;
            b.RequestCode = a.RequestCode;
            b.PendingResults.AddRange(a.PendingResults);
            stack[stack.IndexOf(a)] = b;
            foreach (var x in stack.Where(x => x.ResultTo == a)) x.ResultTo = b;
            if (camera?.Caller == a) camera.Caller = b;
            var saved = state.DeepCopy();
            b.PerformCreate(saved);
            if (b.IsFinishing) return;
            b.PerformStart();
            b.PerformRestoreInstanceState(saved);
            if (wasResumed) { b.PerformResume(); RebuildMenu(b); }
        }

        void OpenCamera(Activity caller, int requestCode, Intent intent)
        {
            camera = new CameraRequest
            {
                Caller = caller,
                RequestCode = requestCode,
                OutputPath = (intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri)?.Path
            };
            if (caller != null && caller.LifeState == Activity.State.Resumed)
            {
                caller.PerformPause();
                caller.PerformSaveInstanceState(new Bundle());
                caller.PerformStop();
            }
        }

        void CloseCamera(Result result, Intent data)
        {
            var c = camera;
            camera = null;
            if (c.Caller != null && c.RequestCode >= 0 && stack.Contains(c.Caller))
                c.Caller.PendingResults.Add(() => c.Caller.PerformActivityResult(c.RequestCode, result, data));
            ResumeTop();
        }

        // ---- services and broadcasts -------------------------------------------------------------

        internal ComponentName StartService(Context from, Intent intent)
        {
            var type = intent.Component?.Type;
            if (type == null)
                throw new Java.Lang.IllegalArgumentException("Service Intent must be explicit: " + intent);
            if (!typeof(Service).IsAssignableFrom(type))
                throw new Java.Lang.IllegalArgumentException(type.FullName + " is not a Service");
            var copy = new Intent(intent);
            Post(() =>
            {
                Service s;
                bool created = false;
                lock (services)
                    if (!services.TryGetValue(type, out s)) { s = (Service)Create(type); services[type] = s; created = true; }
                if (created) s.OnCreate();
                // The start id comes from one counter shared by all services, and the flags
                // argument is always 0. On Android, each service numbers its own start requests,
                // starting from 1.
                s.OnStartCommand(copy, 0, Interlocked.Increment(ref startId));
            });
            return new ComponentName(type);
        }

        internal bool StopService(Intent intent) => intent.Component?.Type != null && StopService(intent.Component.Type);

        internal bool StopService(Type type)
        {
            bool running;
            lock (services) running = services.ContainsKey(type);
            Post(() =>
            {
                Service s;
                lock (services)
                {
                    if (!services.TryGetValue(type, out s)) return;
                    services.Remove(type);
                }
                s.OnDestroy();
                if (s.ForegroundId.HasValue) CancelNotification(s.ForegroundId.Value);
            });
            return running;
        }

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add((context, receiver, filter));
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
        }

        /// <summary>Delivers on the main thread to the registered receivers whose filter has the
        /// action, and to the app's [BroadcastReceiver] classes whose [IntentFilter] names it.</summary>
        internal void SendBroadcast(Intent intent)
        {
            var copy = new Intent(intent);
            Post(() =>
            {
                List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> targets;
                lock (receivers) targets = receivers.Where(r => copy.Action != null && r.filter.HasAction(copy.Action)).ToList();
                foreach (var t in targets) t.receiver.OnReceive(t.context, copy);
                foreach (var t in AppTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.IsDefined(typeof(BroadcastReceiverAttribute), false)))
                    if (copy.Component?.Type == t || (copy.Action != null && t.GetCustomAttributes(typeof(IntentFilterAttribute), false)
                            .OfType<IntentFilterAttribute>().Any(f => f.Actions.Contains(copy.Action))))
                        ((BroadcastReceiver)Create(t)).OnReceive(Application, copy);
            });
        }

        internal Java.Lang.Object GetSystemService(Context context, string name)
        {
            if (name == Context.LayoutInflaterService) return LayoutInflater.From(context);
            lock (systemServices)
            {
                if (systemServices.TryGetValue(name, out var s)) return s;
                switch (name)
                {
                    case Context.WifiService: s = new Android.Net.Wifi.WifiManager(); break;
                    case Context.PowerService: s = new PowerManager(); break;
                    case Context.NotificationService: s = new NotificationManager(); break;
                    case Context.ConnectivityService: s = new Android.Net.ConnectivityManager(); break;
                    case Context.InputMethodService: s = new Android.Views.InputMethods.InputMethodManager(); break;
                    // Any other service name gives null in this stub. Android also returns
                    // managers for many other names, such as Context.AlarmService or
                    // Context.LocationService.
                    default: return null;
                }
                return systemServices[name] = s;
            }
        }

        // ---- windows, notifications, toasts, log ---------------------------------------------------

        internal void ShowDialog(Dialog d)
        {
            var owner = d.OwnerActivity;
            if (owner == null)
                throw new WindowManagerBadTokenException("Unable to add window -- token null is not valid; is your activity running?");
            if (owner.IsDestroyed || !stack.Contains(owner))
                throw new WindowManagerBadTokenException("Unable to add window -- token android.os.BinderProxy is not valid; is your activity running?");
            dialogs.Add(d);
            if (d.CustomView != null && d.CustomView.Parent == null) d.CustomView.OwnerWindow = d;
        }

        internal void RemoveDialog(Dialog d) => dialogs.Remove(d);

        Dialog TopDialog => dialogs.LastOrDefault(d => d.OwnerActivity == Top && camera == null);

        internal void PostNotification(int id, Notification n) { lock (notifications) notifications[id] = n; }
        internal void CancelNotification(int id) { lock (notifications) notifications.Remove(id); }
        internal void CancelAllNotifications() { lock (notifications) notifications.Clear(); }
        internal void AddToast(string text) { lock (toasts) toasts.Add(text); }

        internal void AddLog(string line)
        {
            lock (Logcat) Logcat.Add(line);
            if (EchoLog) Console.Error.WriteLine(line);
        }

        // ---- commands ------------------------------------------------------------------------------

        /// <summary>Runs one console command line and returns the screen.</summary>
        public string Execute(string line)
        {
            line = line.Trim();
            int sp = line.IndexOf(' ');
            string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToLowerInvariant();
            string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "tap": return Tap(rest);
                case "type":
                    {
                        var words = rest.Split(' ');
                        int n = words.Length;
                        while (n > 1 && TextField(string.Join(" ", words, 0, n)) == null) n--;
                        return Type(string.Join(" ", words, 0, n), string.Join(" ", words.Skip(n)));
                    }
                case "row":
                    {
                        var parts = rest.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 0 || !int.TryParse(parts[0], out int n)) throw new DeviceCommandException("usage: row <N> [id-or-text]");
                        return Row(n, parts.Length > 1 ? parts[1] : null);
                    }
                case "menu": return Menu(rest);
                case "dialog": return DialogButton(rest);
                case "back": return Back();
                case "rotate": return Rotate();
                case "photo": return Photo(rest);
                case "notification": return TapNotification(rest == "" ? 0 : int.Parse(rest));
                case "wait":
                    if (rest == "") RunUntilIdle(); else WaitFor(() => false, int.Parse(rest));
                    return Screen();
                case "screen": return Screen();
                default: throw new DeviceCommandException($"unknown command '{cmd}' (tap, type, row, menu, dialog, back, rotate, photo, notification, wait, screen, quit)");
            }
        }

        /// <summary>Does a user action on the main thread, then runs the app until idle and returns the screen.</summary>
        string Do(Action action)
        {
            CheckCaller();
            lock (toasts) toastMark = toasts.Count;
            crashMark = Crashes.Count;
            Run(action);
            RunUntilIdle();
            return Screen();
        }

        void NotBusy()
        {
            if (Busy) throw new DeviceCommandException($"the screen is busy (progress: {TopDialog.MessageText})");
        }

        /// <summary>Taps a view of the top window (the open dialog, else the activity) found by id
        /// name, else by its text; in a dialog also its buttons by text.</summary>
        public string Tap(string target)
        {
            CheckCaller();
            NotBusy();
            LayoutAll();
            var d = TopDialog;
            View v = d != null ? FindIn(d.CustomView, target) ?? d.Buttons.Values.Select(b => (View)b.button).FirstOrDefault(b => Same(((Button)b).Text, target))
                               : FindIn(Top?.Decor, target);
            if (v == null) throw new DeviceCommandException($"nothing to tap called '{target}' on this screen");
            if (!v.Enabled) throw new DeviceCommandException($"'{target}' is disabled");
            return Do(() => { if (d == null) Top?.OnUserInteraction(); v.PerformClick(); });
        }

        /// <summary>Puts text into an edit text (found by id name, else by hint or current text).</summary>
        public string Type(string target, string text)
        {
            CheckCaller();
            NotBusy();
            var d = TopDialog;
            var e = TextField(target) ?? throw new DeviceCommandException($"no text field '{target}' on this screen");
            if (!e.Enabled) throw new DeviceCommandException($"'{target}' is disabled");
            return Do(() => { if (d == null) Top?.OnUserInteraction(); e.Text = text; });
        }

        /// <summary>The edit text of the top window named by its id name, else by its hint or current text.</summary>
        EditText TextField(string name)
        {
            var d = TopDialog;
            var root = d != null ? d.CustomView : Top?.Decor;
            return Visible(root).OfType<EditText>().FirstOrDefault(x => Same(IdName(x), name))
                   ?? Visible(root).OfType<EditText>().FirstOrDefault(x => Same(x.Hint, name) || Same(x.Text, name));
        }

        /// <summary>Taps row n (0-based) of the first list in the top window, or the view in that row
        /// found by id name or text.</summary>
        public string Row(int n, string target = null)
        {
            CheckCaller();
            NotBusy();
            LayoutAll();
            var d = TopDialog;
            var list = Visible(d != null ? d.CustomView : Top?.Decor).OfType<RecyclerView>().FirstOrDefault()
                ?? throw new DeviceCommandException("no list on this screen");
            if (n < 0 || n >= list.Rows.Count) throw new DeviceCommandException($"the list has {list.Rows.Count} rows (0..{list.Rows.Count - 1})");
            var row = list.Rows[n].ItemView;
            View v = target == null ? row : FindIn(row, target) ?? throw new DeviceCommandException($"row {n} has nothing called '{target}'");
            if (!v.Enabled) throw new DeviceCommandException($"row {n} is disabled");
            return Do(() => { if (d == null) Top?.OnUserInteraction(); v.PerformClick(); });
        }

        /// <summary>Chooses an options-menu item of the current activity by its title.</summary>
        public string Menu(string title)
        {
            CheckCaller();
            NotBusy();
            var a = Top ?? throw new DeviceCommandException("no activity");
            if (TopDialog != null) throw new DeviceCommandException("a dialog is open");
            var item = a.MenuShown ? a.OptionsMenu.Items.FirstOrDefault(i => i.IsVisible && Same(i.Title, title)) : null;
            if (item == null) throw new DeviceCommandException($"no menu item '{title}'");
            if (!item.IsEnabled) throw new DeviceCommandException($"menu item '{title}' is disabled");
            return Do(() => { a.OnUserInteraction(); a.OnOptionsItemSelected(item); });
        }

        /// <summary>Presses a button (by its text) or chooses a list item of the open dialog.</summary>
        public string DialogButton(string text)
        {
            CheckCaller();
            var d = TopDialog ?? throw new DeviceCommandException("no dialog is open");
            NotBusy();
            foreach (var kv in d.Buttons)
                if (Same(kv.Value.button.Text, text))
                {
                    if (!kv.Value.button.Enabled) throw new DeviceCommandException($"'{text}' is disabled");
                    int which = kv.Key;
                    return Do(() => d.Press(which));
                }
            int index = d.Items == null ? -1 : Array.FindIndex(d.Items, i => Same(i, text));
            if (index >= 0) return Do(() => d.Choose(index));
            throw new DeviceCommandException($"the dialog has no button '{text}'");
        }

        /// <summary>The back key: closes the camera (cancelled), else a cancelable dialog, else
        /// calls the activity's OnBackPressed.</summary>
        public string Back()
        {
            CheckCaller();
            if (camera != null) return Do(() => CloseCamera(Result.Canceled, null));
            var d = TopDialog;
            if (d != null) return Do(() => { if (d.Cancelable) d.Cancel(); });
            var a = Top ?? throw new DeviceCommandException("no activity");
            return Do(() => { a.OnUserInteraction(); a.OnBackPressed(); });
        }

        /// <summary>Turns the device: the top activity is recreated with its saved state.</summary>
        public string Rotate()
        {
            CheckCaller();
            var a = Top ?? throw new DeviceCommandException("no activity");
            return Do(() => Recreate(a));
        }

        /// <summary>Answers the open camera with the image file (copied to the requested output
        /// file; without one the result's "data" extra holds the bitmap).</summary>
        public string Photo(string file)
        {
            CheckCaller();
            if (camera == null) throw new DeviceCommandException("the camera is not open");
            file = file.Trim().Trim('"');
            if (!File.Exists(file)) throw new DeviceCommandException($"no file {file}");
            var bitmap = BitmapFactory.DecodeFile(file) ?? throw new DeviceCommandException($"{file} is not an image");
            var c = camera;
            var data = new Intent();
            return Do(() =>
            {
                // Without an output path, the whole decoded image goes into the "data" extra. A
                // real camera app puts only a small thumbnail there.
                if (c.OutputPath != null)
                {
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(c.OutputPath));
                    File.Copy(file, c.OutputPath, true);
                }
                else data.PutExtra("data", bitmap);
                CloseCamera(Result.Ok, data);
            });
        }

        /// <summary>Taps notification n (in id order): sends its content intent.</summary>
        public string TapNotification(int n = 0)
        {
            CheckCaller();
            Notification note;
            lock (notifications) note = notifications.Values.ElementAtOrDefault(n);
            if (note == null) throw new DeviceCommandException($"no notification {n}");
            if (note.ContentIntent == null) throw new DeviceCommandException("the notification opens nothing (no content intent)");
            return Do(() => note.ContentIntent.Send());
        }

        /// <summary>A view of the top window by its id name (null when none shows).</summary>
        public T FindView<T>(string idName) where T : View
        {
            var d = TopDialog;
            return Visible(d != null ? d.CustomView : Top?.Decor).OfType<T>().FirstOrDefault(v => IdName(v) == idName);
        }

        static bool Same(string a, string b) => a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        string IdName(View v) => v.Id > 0 ? Resources.NameOf(v.Id) : null;

        static IEnumerable<View> Visible(View root)
        {
            if (root == null || root.Visibility != ViewStates.Visible) yield break;
            yield return root;
            if (root is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var v in Visible(c)) yield return v;
        }

        View FindIn(View root, string target)
        {
            var views = Visible(root).ToList();
            return views.FirstOrDefault(v => Same(IdName(v), target))
                ?? views.OfType<TextView>().FirstOrDefault(v => Same(v.Text, target)) as View
                ?? views.OfType<ImageView>().FirstOrDefault(v => Same(v.Drawable?.Describe() ?? v.Background?.Describe(), target));
        }

        void LayoutAll()
        {
            var roots = new List<View> { Top?.Decor };
            roots.AddRange(dialogs.Where(d => d.OwnerActivity == Top).Select(d => d.CustomView));
            Run(() =>
            {
                foreach (var r in roots)
                    for (int pass = 0; pass < 3; pass++)   // rows may hold lists of their own
                        foreach (var rv in Visible(r).OfType<RecyclerView>().ToList()) rv.LayoutPass();
            });
        }

        // ---- the screen as text --------------------------------------------------------------------

        /// <summary>The current screen: activity and title, visible views ([id] and text), list rows
        /// (#N), menu, open dialogs, camera, notifications, toasts and crashes since the last action.</summary>
        public string Screen()
        {
            CheckCaller();
            LayoutAll();
            var sb = new StringBuilder();
            var top = Top;
            if (top == null) sb.AppendLine("== (no activity: the app is closed) ==");
            else
            {
                sb.AppendLine($"== {top.GetType().Name} \"{top.Title}\" ==");
                Render(top.Decor, sb, "");
                if (top.MenuShown && top.OptionsMenu.HasVisibleItems)
                    sb.AppendLine("menu: " + string.Join(" | ", top.OptionsMenu.Items.Where(i => i.IsVisible).Select(i => i.Title + (i.IsEnabled ? "" : " (disabled)"))));
                foreach (var d in dialogs.Where(d => d.OwnerActivity == top).ToList()) RenderDialog(d, sb);
            }
            if (camera != null) sb.AppendLine("== camera: waiting for a photo (photo <file>, or back) ==");
            lock (notifications)
                foreach (var n in notifications) sb.AppendLine($"notification {n.Key}: {n.Value}");
            lock (toasts)
                foreach (var t in toasts.Skip(toastMark)) sb.AppendLine("toast: " + t);
            foreach (var e in Crashes.Skip(crashMark)) sb.AppendLine($"!! the app crashed: {e.GetType().FullName}: {e.Message}");
            return sb.ToString();
        }

        void RenderDialog(Dialog d, StringBuilder sb)
        {
            if (d.IsProgress) { sb.AppendLine($"-- progress: {d.MessageText} --"); return; }
            sb.AppendLine(d.TitleText != null ? $"-- dialog \"{d.TitleText}\" --" : "-- dialog --");
            if (!string.IsNullOrEmpty(d.MessageText))
                foreach (var l in d.MessageText.Split('\n')) sb.AppendLine("  " + l.TrimEnd('\r'));
            if (d.Items != null)
                sb.AppendLine("  items: " + string.Join(" | ", d.Items));
            if (d.CustomView != null) Render(d.CustomView, sb, "  ");
            if (d.Buttons.Count > 0)
                sb.AppendLine("  buttons: " + string.Join(" ", d.Buttons.OrderBy(b => b.Key == -2 ? 0 : b.Key == -3 ? 1 : 2)
                    .Select(b => "[" + b.Value.button.Text + (b.Value.button.Enabled ? "" : " (disabled)") + "]")));
        }

        void Render(View v, StringBuilder sb, string indent)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            string id = IdName(v) is string n ? $"[{n}] " : "";
            switch (v)
            {
                case RecyclerView rv:
                    if (rv.GetLayoutManager() == null) { sb.AppendLine($"{indent}{id}list (no layout manager: shows nothing)"); return; }
                    sb.AppendLine($"{indent}{id}list, {rv.Rows.Count} rows:");
                    for (int i = 0; i < rv.Rows.Count; i++)
                        if (rv.Rows[i] != null && rv.Rows[i].ItemView.Visibility == ViewStates.Visible)
                            sb.AppendLine($"{indent}  #{i} {RowText(rv.Rows[i].ItemView)}");
                    return;
                case WebView web:
                    sb.AppendLine($"{indent}{id}web page:");
                    foreach (var line in HtmlToText(web.ContentHtml)) sb.AppendLine(indent + "  " + line);
                    return;
                case ViewGroup g:
                    foreach (var c in g.Children.ToList()) Render(c, sb, indent);
                    return;
                case TextView t:
                    sb.AppendLine(indent + id + Describe(t).Replace("\n", "\n" + indent + "    "));
                    return;
                case ImageView iv:
                    if (id != "" || iv.Drawable != null || iv.Background != null) sb.AppendLine($"{indent}{id}<{DescribeImage(iv)}>{Flags(iv)}");
                    return;
                default:
                    if (id != "") sb.AppendLine($"{indent}{id}({v.GetType().Name}){Flags(v)}");
                    return;
            }
        }

        static string Flags(View v) => (v.Enabled ? "" : " (disabled)") + (v.Alpha < 1f ? " (faded)" : "");

        static string DescribeImage(ImageView iv) => iv.Drawable?.Describe() ?? iv.Background?.Describe() ?? "no image";

        static string Describe(TextView t)
        {
            bool password = (t.InputType & Android.Text.InputTypes.TextVariationPassword) != 0
                            || (t.InputType & Android.Text.InputTypes.NumberVariationPassword) != 0;
            string text = password ? new string('*', t.Text.Length) : t.Text;
            string s;
            switch (t)
            {
                case EditText e:
                    s = $"(edit) \"{text}\"" + (t.Text.Length == 0 && t.Hint != null ? $" hint \"{t.Hint}\"" : "")
                        + (e.Error != null ? $" error \"{e.Error}\"" : "");
                    break;
                case CompoundButton c: s = (c.Checked ? "[x] " : "[ ] ") + $"\"{text}\""; break;
                case Button _: s = $"(button) \"{text}\""; break;
                default: s = $"\"{text}\""; break;
            }
            return s + Flags(t);
        }

        string RowText(View row)
        {
            var parts = new List<string>();
            foreach (var v in Visible(row))
            {
                string id = v.HasClickHandler && v != row && IdName(v) is string n ? $"[{n}] " : "";
                switch (v)
                {
                    case CompoundButton c: parts.Add(id + (c.Checked ? "[x] " : "[ ] ") + c.Text.Replace("\n", " ") + Flags(c)); break;
                    case TextView t: if (t.Text.Length > 0 || id != "") parts.Add(id + t.Text.Replace("\n", " ") + Flags(t)); break;
                    case ImageView iv: if (iv.Drawable != null || iv.Background != null || id != "") parts.Add($"{id}<{DescribeImage(iv)}>{Flags(iv)}"); break;
                }
            }
            return string.Join(" | ", parts) + (row.Enabled ? "" : " (disabled)");
        }

        /// <summary>The text of an HTML page, a line per block or table row (cells split by " | ").</summary>
        internal static IEnumerable<string> HtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html)) return new[] { "(empty)" };
            string s = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"</t[dh]>", " | ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|h[1-6]|li|table|ul|ol|caption)>|<(p|div|tr|table|h[1-6]|li)[\s>]", m => "\n" + (m.Value.StartsWith("</") || m.Value.StartsWith("<br") ? "" : m.Value), RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            s = WebUtility.HtmlDecode(s);
            return s.Split('\n').Select(l => Regex.Replace(l, @"[ \u00a0]+", " ").Trim().TrimEnd('|').Trim()).Where(l => l.Length > 0).ToList();
        }

        // ---- the end ---------------------------------------------------------------------------------

        /// <summary>Ends the app's process: activities destroyed, services stopped, timers dropped.</summary>
        public void Dispose()
        {
            if (disposed) return;
            try
            {
                if (IsUiThread)
                {
                    bool throwOnCrash = ThrowOnCrash;
                    ThrowOnCrash = false;
                    // Every activity here is destroyed and every service gets OnDestroy. When
                    // Android kills an app's process, none of these callbacks run.
                    foreach (var a in stack.AsEnumerable().Reverse().ToList()) Run(() => Remove(a, false));
                    List<Service> running;
                    lock (services) { running = services.Values.ToList(); services.Clear(); }
                    foreach (var s in running) Run(() => s.OnDestroy());
                    ThrowOnCrash = throwOnCrash;
                }
            }
            finally
            {
                disposed = true;
                dialogs.Clear();
                lock (keepAlive) { foreach (var k in keepAlive.OfType<IDisposable>()) k.Dispose(); keepAlive.Clear(); }
                if (current == this) current = null;
            }
        }

        // ---- the console device ------------------------------------------------------------------------

        static int Main(string[] args)
        {
            string appPath = null, activity = null;
            var extras = new Bundle();
            int timeout = -1;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i], value = i + 1 < args.Length ? args[i + 1] : null;
                switch (a)
                {
                    case "--app": appPath = value; i++; break;
                    case "--activity": activity = value; i++; break;
                    case "--timeout": timeout = int.Parse(value); i++; break;
                    case "--env":
                        {
                            int eq = value.IndexOf('=');
                            Environment.SetEnvironmentVariable(value.Substring(0, eq), value.Substring(eq + 1));
                            i++;
                            break;
                        }
                    case "--extra": PutExtra(extras, value); i++; break;
                    default:
                        if (a.EndsWith(".dll") && appPath == null) { appPath = a; break; }
                        Console.Error.WriteLine("usage: Android.Device.exe [--app PATH] [--activity CLASS] [--extra NAME=[TYPE:]VALUE]... [--env NAME=VALUE]... [--timeout MS]");
                        return 2;
                }
            }
            appPath = appPath ?? FindApp();
            if (appPath == null || !File.Exists(appPath))
            {
                Console.Error.WriteLine("no app assembly: give --app PATH/eCAMAndroid.dll");
                return 2;
            }

            Device device;
            try
            {
                device = new Device(appPath) { ThrowOnCrash = false, EchoLog = true };
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("the app did not start: " + e);
                return 1;
            }
            if (timeout > 0) device.IdleTimeoutMs = timeout;
            using (device)
            {
                Print(() => device.Start(activity, extras.IsEmpty ? null : extras), device);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    Console.WriteLine("> " + line);
                    if (line == "quit" || line == "exit") break;
                    Print(() => device.Execute(line), device);
                }
            }
            return 0;
        }

        static void Print(Func<string> action, Device device)
        {
            try { Console.Write(action()); }
            catch (DeviceCommandException e) { Console.WriteLine("error: " + e.Message); Console.Write(device.Screen()); }
            Console.WriteLine();
            Console.Out.Flush();
        }

        static void PutExtra(Bundle extras, string spec)
        {
            int eq = spec.IndexOf('=');
            string name = spec.Substring(0, eq), value = spec.Substring(eq + 1), type = "string";
            int colon = value.IndexOf(':');
            if (colon > 0 && new[] { "string", "int", "long", "bool", "double" }.Contains(value.Substring(0, colon)))
            {
                type = value.Substring(0, colon);
                value = value.Substring(colon + 1);
            }
            switch (type)
            {
                case "int": extras.PutInt(name, int.Parse(value, CultureInfo.InvariantCulture)); break;
                case "long": extras.PutLong(name, long.Parse(value, CultureInfo.InvariantCulture)); break;
                case "bool": extras.PutBoolean(name, bool.Parse(value)); break;
                case "double": extras.PutDouble(name, double.Parse(value, CultureInfo.InvariantCulture)); break;
                default: extras.PutString(name, value); break;
            }
        }

        /// <summary>eCAMAndroid.dll beside this exe, else the app project's build output found from
        /// this exe's folder or the working folder upwards.</summary>
        static string FindApp()
        {
            string here = System.IO.Path.GetDirectoryName(typeof(Device).Assembly.Location);
            string beside = System.IO.Path.Combine(here, "eCAMAndroid.dll");
            if (File.Exists(beside)) return beside;
            foreach (var start in new[] { here, Environment.CurrentDirectory })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string candidate = System.IO.Path.Combine(dir.FullName, "001_eCAMAndroid", "bin", "Debug", "net48", "eCAMAndroid.dll");
                    if (File.Exists(candidate)) return candidate;
                }
            return null;
        }
    }

    /// <summary>A command the device cannot carry out (no such view, dialog, row...).</summary>
    public class DeviceCommandException : Exception
    {
        public DeviceCommandException(string message) : base(message) { }
    }

    /// <summary>The app threw on its main thread (on Android the app would close).</summary>
    public class AppCrashException : Exception
    {
        public AppCrashException(Exception inner) : base("the app crashed: " + inner.GetType().FullName + ": " + inner.Message, inner) { }
    }
}
