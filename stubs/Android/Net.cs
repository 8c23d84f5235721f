// Stand-in of the Android API (Android.Net, Android.Net.Wifi, Android.Media, Android.Provider):
// Uri, the Wi-Fi manager with its locks, connectivity, the default ringtone and MediaStore's camera
// action.
using System;

namespace Android.Net
{
    /// <summary>An immutable URI (file://, content:// or any other scheme).</summary>
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;
        /// <summary>The path part; for file:// and this device's content:// file URIs, the file's path.</summary>
        public string Path
        {
            get
            {
                if (System.Uri.TryCreate(text, UriKind.Absolute, out var u))
                    return Scheme == "file" ? u.LocalPath : System.Uri.UnescapeDataString(u.AbsolutePath);
                return text;
            }
        }
        public override string ToString() => text;
        public override bool Equals(object obj) => obj is Uri u && u.text == text;
        public override int GetHashCode() => text.GetHashCode();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
        public bool IsConnectedOrConnecting => true;
        public bool IsAvailable => true;
    }

    /// <summary>The device is always on line (its services are reached over the machine's network).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Net.Wifi
{
    public enum WifiMode { Full = 1, ScanOnly = 2, FullHighPerf = 3 }

    public class WifiManager : Java.Lang.Object
    {
        public bool IsWifiEnabled => true;

        public WifiLock CreateWifiLock(WifiMode lockType, string tag) => new WifiLock(tag);

        public class WifiLock : Android.OS.ReferenceCountedLock
        {
            internal WifiLock(string tag) : base("WifiLock", tag) { }
        }
    }
}

namespace Android.Media
{
    [Flags] public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

    public class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
            => Android.Net.Uri.Parse(type == RingtoneType.Notification ? "content://settings/system/notification_sound"
                                     : type == RingtoneType.Alarm ? "content://settings/system/alarm_alert"
                                     : "content://settings/system/ringtone");
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        /// <summary>Starting this for a result opens the device's camera; the `photo FILE` command
        /// answers it (copying FILE to the ExtraOutput URI when one is given).</summary>
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
