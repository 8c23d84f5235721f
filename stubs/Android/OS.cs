// Stand-in of the Android API (Android.OS): Bundle, binders, PowerManager wake locks, Build and a
// Handler that posts to the device's main thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public interface IParcelable { }

    /// <summary>Typed key/value map. A getter returns the default when the key is missing or holds
    /// another type, as Android does.</summary>
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }

        internal void Set(string key, object value) { lock (map) map[key] = value; }
        internal object Raw(string key) { lock (map) return map.TryGetValue(key, out var v) ? v : null; }
        T Get<T>(string key, T def)
        {
            lock (map)
                return map.TryGetValue(key, out var v) && v is T t ? t : def;
        }

        public void PutString(string key, string value) => Set(key, value);
        public void PutInt(string key, int value) => Set(key, value);
        public void PutLong(string key, long value) => Set(key, value);
        public void PutBoolean(string key, bool value) => Set(key, value);
        public void PutDouble(string key, double value) => Set(key, value);
        public void PutFloat(string key, float value) => Set(key, value);
        public void PutByteArray(string key, byte[] value) => Set(key, value);
        public void PutStringArray(string key, string[] value) => Set(key, value);
        public void PutStringArrayList(string key, IList<string> value) => Set(key, value == null ? null : new List<string>(value));
        public void PutIntArray(string key, int[] value) => Set(key, value);
        public void PutBundle(string key, Bundle value) => Set(key, value);
        public void PutParcelable(string key, IParcelable value) => Set(key, value);

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public float GetFloat(string key) => Get(key, 0f);
        public float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public byte[] GetByteArray(string key) => Get<byte[]>(key, null);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public IList<string> GetStringArrayList(string key) => Get<List<string>>(key, null);
        public int[] GetIntArray(string key) => Get<int[]>(key, null);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public Java.Lang.Object GetParcelable(string key) => Get<IParcelable>(key, null) as Java.Lang.Object;

        public bool ContainsKey(string key) { lock (map) return map.ContainsKey(key); }
        public void Remove(string key) { lock (map) map.Remove(key); }
        public void Clear() { lock (map) map.Clear(); }
        public bool IsEmpty { get { lock (map) return map.Count == 0; } }
        public int Size() { lock (map) return map.Count; }
        public ICollection<string> KeySet() { lock (map) return map.Keys.ToList(); }
        public void PutAll(Bundle bundle)
        {
            foreach (var k in bundle.KeySet()) Set(k, bundle.Raw(k));
        }

        /// <summary>What parcelling gives: a copy that shares no arrays or lists with this one.</summary>
        internal Bundle DeepCopy()
        {
            var b = new Bundle();
            foreach (var k in KeySet())
            {
                object v = Raw(k);
                if (v is Array a) v = a.Clone();
                else if (v is List<string> l) v = new List<string>(l);
                else if (v is Bundle inner) v = inner.DeepCopy();
                b.Set(k, v);
            }
            return b;
        }

        public override string ToString() => "Bundle[" + string.Join(", ", KeySet()) + "]";
    }

    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
    }

    public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24, O = 26, OMr1 = 27, P = 28, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in device reports Android 9 (API 28).</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
        /// <summary>
        /// Both values are fixed strings in this stub; on a device they come from its build
        /// properties.
        /// </summary>
        public static string Manufacturer => "stand-in";
        public static string Model => "Android.Device";
    }

    [Flags]
    public enum WakeLockFlags { Partial = 1, ScreenDim = 6, ScreenBright = 10, Full = 26, AcquireCausesWakeup = 268435456, OnAfterRelease = 536870912 }

    public class PowerManager : Java.Lang.Object
    {
        /// <summary>
        /// The level and flags are ignored, so AcquireCausesWakeup and the screen levels have no
        /// effect; a lock here only counts Acquire and Release and keeps nothing awake.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public class WakeLock : ReferenceCountedLock
        {
            internal WakeLock(string tag) : base("WakeLock", tag) { }
        }
    }

    /// <summary>Stand-in base of the wake and wifi locks: reference counted, Release more often than
    /// Acquire throws, as on Android.</summary>
    public abstract class ReferenceCountedLock : Java.Lang.Object
    {
        readonly string kind;
        int count;
        protected ReferenceCountedLock(string kind, string tag) { this.kind = kind; Tag = tag; }
        public string Tag { get; }
        public bool IsHeld { get { lock (this) return count > 0; } }
        public void Acquire() { lock (this) count++; }
        public void Release()
        {
            lock (this)
            {
                if (count == 0) throw new Java.Lang.RuntimeException(kind + " under-locked " + Tag);
                count--;
            }
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        internal Looper() { }
        /// <summary>
        /// Each read makes a new Looper, so a reference comparison such as MyLooper() == MainLooper
        /// is false even on the main thread; on Android the main looper is one object.
        /// </summary>
        public static Looper MainLooper => new Looper();
        public static Looper MyLooper() => Android.Device.Current != null && Android.Device.Current.IsUiThread ? MainLooper : null;
    }

    /// <summary>Posts to the device's main thread (the only looper here).</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        public bool Post(Action action) { Android.Device.Require().Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis)
        {
            var device = Android.Device.Require();
            // System.Threading.Timer takes -1 as "never", so a delay of -1 never runs the action,
            // and a smaller one throws ArgumentOutOfRangeException; Android runs a negative delay
            // as soon as it can.
            var timer = new System.Threading.Timer(_ => device.Post(action), null, delayMillis, System.Threading.Timeout.Infinite);
            device.KeepAlive(timer);
            return true;
        }
    }
}
