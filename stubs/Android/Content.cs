// Stand-in of the Android API (Android.Content, Android.Content.PM, Android.Content.Res): Context,
// Intent with typed extras and flags, ComponentName, broadcast receivers and intent filters,
// dialog click arguments, and the app's resources (read from its Resource class and layout files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    /// <summary>The app's view of the device. Every call is carried out by the running
    /// <see cref="Android.Device"/>.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string WifiService = "wifi";
        public const string PowerService = "power";
        public const string NotificationService = "notification";
        public const string LayoutInflaterService = "layout_inflater";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";

        protected Context() { }
        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal Device Device => Device.Require();

        public virtual void StartActivity(Intent intent) => Device.StartActivity(this, intent, -1);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual ComponentName StartService(Intent service) => Device.StartService(this, service);
        /// <summary>
        /// Same as StartService in this stub; on Android the started service must call
        /// StartForeground within a few seconds or the system stops the app, which nothing here
        /// checks.
        /// </summary>
        public virtual ComponentName StartForegroundService(Intent service) => Device.StartService(this, service);
        public virtual bool StopService(Intent name) => Device.StopService(name);
        public virtual void SendBroadcast(Intent intent) => Device.SendBroadcast(intent);
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Device.RegisterReceiver(this, receiver, filter);
            // Always null here; Android returns the latest sticky broadcast that matches the
            // filter, if there is one.
            return null;
        }
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Device.UnregisterReceiver(receiver);
        public virtual Java.Lang.Object GetSystemService(string name) => Device.GetSystemService(this, name);

        public virtual Context ApplicationContext => Device.Application;
        public virtual Resources Resources => Device.Resources;
        public virtual string PackageName => Device.PackageName;
        public virtual PackageManager PackageManager => Device.PackageManager;
        /// <summary>As on Xamarin, Environment.SpecialFolder.Personal unless the device sets Device.FilesPath.</summary>
        public virtual Java.IO.File FilesDir => Dir(Android.Device.FilesPath);
        public virtual Java.IO.File CacheDir => Dir(Path.Combine(Android.Device.FilesPath, ".cache"));
        public virtual Java.IO.File GetExternalFilesDir(string type)
            => Dir(Path.Combine(Android.Device.FilesPath, "external", type ?? ""));
        public string GetString(int resId) => Resources.GetString(resId);

        static Java.IO.File Dir(string path)
        {
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        /// <summary>
        /// The base context is ignored in this stub; Android's ContextWrapper hands every call to
        /// it, while here each call goes to the running device.
        /// </summary>
        public ContextWrapper(Context @base) { }
        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        GrantWriteUriPermission = 2,
        ClearTask = 32768,
        NoAnimation = 65536,
        ReorderToFront = 131072,
        ClearTop = 67108864,
        NewTask = 268435456,
        SingleTop = 536870912,
        NoHistory = 1073741824,
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        internal ComponentName(Type type) : this(Device.Current?.PackageName ?? "app", type.FullName) { Type = type; }
        internal Type Type { get; }
        public string PackageName { get; }
        public string ClassName { get; }
        public string ShortClassName => ClassName.Substring(ClassName.LastIndexOf('.') + 1);
        public override string ToString() => PackageName + "/" + ClassName;
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    /// <summary>An intent: target (class or action), flags, data and typed extras.</summary>
    public class Intent : Java.Lang.Object, IParcelable
    {
        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(type); }
        public Intent(Intent o)
        {
            // Categories are not carried over here, unlike Android's copy constructor, which
            // copies them along with action, data, flags, component and extras.
            Action = o.Action; Data = o.Data; Flags = o.Flags; Component = o.Component;
            if (o.extras != null) extras = o.extras.DeepCopy();
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(type); return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }

        Bundle X => extras ?? (extras = new Bundle());
        public Intent PutExtra(string name, string value) { X.PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { X.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { X.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { X.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { X.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, float value) { X.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, byte[] value) { X.PutByteArray(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { X.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, int[] value) { X.PutIntArray(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { X.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { X.PutParcelable(name, value); return this; }
        public Intent PutStringArrayListExtra(string name, IList<string> value) { X.PutStringArrayList(name, value); return this; }
        public Intent PutExtras(Bundle extras) { X.PutAll(extras); return this; }
        public Intent RemoveExtra(string name) { extras?.Remove(name); return this; }
        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public bool HasExtras => extras != null && !extras.IsEmpty;
        /// <summary>A copy of the extras, or null when there are none.</summary>
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public string GetStringExtra(string name) => extras?.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble(name, defaultValue);
        public float GetFloatExtra(string name, float defaultValue) => extras == null ? defaultValue : extras.GetFloat(name, defaultValue);
        public byte[] GetByteArrayExtra(string name) => extras?.GetByteArray(name);
        public string[] GetStringArrayExtra(string name) => extras?.GetStringArray(name);
        public int[] GetIntArrayExtra(string name) => extras?.GetIntArray(name);
        public IList<string> GetStringArrayListExtra(string name) => extras?.GetStringArrayList(name);
        public Bundle GetBundleExtra(string name) => extras?.GetBundle(name);
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.GetParcelable(name);

        /// <summary>The activity that would handle this intent: its class, an app activity whose
        /// [IntentFilter] names the action, or the device's camera; null when none.</summary>
        public ComponentName ResolveActivity(PackageManager pm)
        {
            if (Component != null) return Component;
            // The package manager argument is not used; Android asks it to resolve the intent,
            // while here the running device decides and with no device the result is null.
            var d = Device.Current;
            if (d == null) return null;
            if (Action == Android.Provider.MediaStore.ActionImageCapture) return new ComponentName("android.camera", "Camera");
            var t = d.FindActivityForAction(Action);
            return t == null ? null : new ComponentName(t);
        }

        public override string ToString()
            => "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Component != null ? "cmp=" + Component + " " : "")
               + (Flags != 0 ? "flg=" + Flags + " " : "") + (HasExtras ? "(has extras) " : "") + "}";
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }
        public void AddAction(string action) { if (!actions.Contains(action)) actions.Add(action); }
        /// <summary>
        /// The category is not stored in this stub; Android keeps it, and an intent matches the
        /// filter only if each of its categories is in the filter.
        /// </summary>
        public void AddCategory(string category) { }
        public bool HasAction(string action) => actions.Contains(action);
        public int CountActions() => actions.Count;
        public string GetAction(int index) => actions[index];
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, FullSensor = 10, Locked = 14 }

    [Flags]
    public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, LayoutDirection = 8192, FontScale = 1073741824 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCamera = "android.hardware.camera";
        readonly string manifest;

        internal PackageManager(string manifest) { this.manifest = manifest; }

        /// <summary>The stand-in device has a camera (answered by the `photo` command).</summary>
        public bool HasSystemFeature(string name) => name == FeatureCamera || name == "android.hardware.camera.any";

        /// <summary>The app's package as its manifest (AndroidManifest.xml beside the app assembly) declares it.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // packageName and flags are ignored, so any name yields the app's own version name;
            // Android throws NameNotFoundException for a package that is not installed.
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return new PackageInfo { VersionName = (string)XDocument.Load(manifest).Root.Attribute(android + "versionName") };
        }
    }

    /// <summary>What GetPackageInfo should add to the package's details; the app asks for none.</summary>
    [Flags]
    public enum PackageInfoFlags { }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources: ids and names from its Resource class (named by the assembly's
    /// [ResourceDesigner] attribute), layouts and drawables from the Resources folder beside the
    /// app assembly, strings from Resources/values/*.xml.</summary>
    public class Resources : Java.Lang.Object
    {
        readonly Dictionary<int, (string type, string name)> byId = new Dictionary<int, (string, string)>();
        readonly Dictionary<string, int> byName = new Dictionary<string, int>(StringComparer.Ordinal);
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        int generated = 0x7F7F0000;

        internal Resources(Assembly app, string resourceDir)
        {
            ResourceDir = resourceDir;
            var attr = app?.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            Type res = attr != null ? app.GetType(attr.FullName) : app?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            if (res != null)
                foreach (var nested in res.GetNestedTypes())
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int id = (int)f.GetValue(null);
                        string type = nested.Name.ToLowerInvariant();
                        byName[type + "/" + f.Name] = id;
                        if (byId.ContainsKey(id) && byId[id] != (type, f.Name))
                            Console.Error.WriteLine($"warning: resource id {id} is both {byId[id].Item1}/{byId[id].Item2} and {type}/{f.Name}");
                        else byId[id] = (type, f.Name);
                    }
            string values = resourceDir == null ? null : Path.Combine(resourceDir, "values");
            if (values != null && Directory.Exists(values))
                foreach (var file in Directory.GetFiles(values, "*.xml"))
                    foreach (var s in XDocument.Load(file).Root.Elements("string"))
                        strings[(string)s.Attribute("name")] = s.Value;
        }

        internal string ResourceDir { get; }

        public string GetResourceEntryName(int resid)
            => byId.TryGetValue(resid, out var e) ? e.name : throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));
        public string GetResourceTypeName(int resid)
            => byId.TryGetValue(resid, out var e) ? e.type : throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));
        /// <summary>
        /// defPackage is ignored and name must be a bare entry name; Android also accepts a fully
        /// qualified "package:type/entry" name with defType and defPackage left null.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
            => byName.TryGetValue(defType + "/" + name, out var id) ? id : 0;
        public string GetString(int id)
        {
            var name = GetResourceEntryName(id);
            return strings.TryGetValue(name, out var s) ? s : throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        internal string NameOf(int id) => byId.TryGetValue(id, out var e) ? e.name : null;

        /// <summary>"@+id/x", "@id/x", "@layout/x", "@drawable/x" to the id; an id the Resource class
        /// lacks gets a fresh one (as aapt would give it).</summary>
        internal int Resolve(string reference)
        {
            string r = reference.TrimStart('@').Replace("+", "");
            int slash = r.IndexOf('/');
            if (slash < 0) return 0;
            string type = r.Substring(0, slash), name = r.Substring(slash + 1);
            if (byName.TryGetValue(type + "/" + name, out var id)) return id;
            lock (byName)
            {
                if (byName.TryGetValue(type + "/" + name, out id)) return id;
                id = ++generated;
                byName[type + "/" + name] = id;
                byId[id] = (type, name);
                return id;
            }
        }

        internal string ResolveString(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return strings.TryGetValue(value.Substring(8), out var s) ? s : value;
            return value;
        }

        /// <summary>The file of a layout or drawable resource (name matched without case, as
        /// Xamarin lower-cases resource file names).</summary>
        internal string FindFile(int id, string folderPrefix)
        {
            if (ResourceDir == null || !byId.TryGetValue(id, out var e)) return null;
            foreach (var dir in Directory.GetDirectories(ResourceDir).Where(d => Path.GetFileName(d).StartsWith(folderPrefix, StringComparison.OrdinalIgnoreCase)))
                foreach (var f in Directory.GetFiles(dir))
                    if (string.Equals(Path.GetFileNameWithoutExtension(f), e.name, StringComparison.OrdinalIgnoreCase))
                        return f;
            return null;
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
