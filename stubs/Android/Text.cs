// Stand-in of the Android API (Android.Text, Android.Text.Style, Android.Util, Android.Webkit):
// spannable strings and spans, input types, text-change arguments, Base64, Log, the attribute set
// that layout inflation hands to view constructors, and WebView (which keeps the HTML it is given).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Text
{
    public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }

    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        NumberVariationPassword = 16, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        TextFlagCapSentences = 16384, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288,
    }

    /// <summary>Text with spans (style objects over ranges).</summary>
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;
        readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableString(string source) { text = source ?? ""; }
        public SpannableString(Java.Lang.ICharSequence source) : this(source?.ToString()) { }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // An out-of-range span throws .NET's IndexOutOfRangeException; Android throws Java's
            // IndexOutOfBoundsException.
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            // Setting the same span object again adds a second entry here; Android moves the
            // existing span to the new range.
            spans.Add((what, start, end, flags));
        }
        public void RemoveSpan(Java.Lang.Object what) => spans.RemoveAll(s => s.what == what);
        /// <summary>
        /// For a span that was never set, the default tuple gives 0 for both start and end; Android
        /// returns -1.
        /// </summary>
        public int GetSpanStart(Java.Lang.Object what) => spans.FirstOrDefault(s => s.what == what).start;
        public int GetSpanEnd(Java.Lang.Object what) => spans.FirstOrDefault(s => s.what == what).end;

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text;
        public IEnumerator<char> GetEnumerator() => text.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => text.GetEnumerator();
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(string text) { Editable = text; }
        /// <summary>The text after the change.</summary>
        public string Editable { get; }
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object { }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public ForegroundColorSpan(int color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }

    public class BackgroundColorSpan : CharacterStyle
    {
        public BackgroundColorSpan(Color color) { BackgroundColor = color; }
        public int BackgroundColor { get; }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
        bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue);
        int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue);
        int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue);
        string IdAttribute { get; }
        string PositionDescription { get; }
    }

    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    [Flags]
    public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8, NoClose = 16 }

    /// <summary>android.util.Base64: Default wraps lines at 76 characters and ends with a newline;
    /// decoding skips whitespace and throws IllegalArgumentException("bad base-64") on bad input.</summary>
    public static class Base64
    {
        public static byte[] Decode(string str, Base64Flags flags) => Decode(Encoding.ASCII.GetBytes(str ?? ""), flags);
        public static byte[] Decode(byte[] input, Base64Flags flags)
        {
            var sb = new StringBuilder(input.Length);
            foreach (byte b in input)
            {
                char c = (char)b;
                if (char.IsWhiteSpace(c)) continue;
                if ((flags & Base64Flags.UrlSafe) != 0) c = c == '-' ? '+' : c == '_' ? '/' : c;
                sb.Append(c);
            }
            while (sb.Length % 4 != 0) sb.Append('=');
            try { return Convert.FromBase64String(sb.ToString()); }
            catch (FormatException) { throw new Java.Lang.IllegalArgumentException("bad base-64"); }
        }

        public static string EncodeToString(byte[] input, Base64Flags flags) => Encoding.ASCII.GetString(Encode(input, flags));
        public static byte[] Encode(byte[] input, Base64Flags flags)
        {
            string s = Convert.ToBase64String(input);
            if ((flags & Base64Flags.NoPadding) != 0) s = s.TrimEnd('=');
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('+', '-').Replace('/', '_');
            if ((flags & Base64Flags.NoWrap) == 0 && s.Length > 0)
            {
                string nl = (flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n";
                var sb = new StringBuilder();
                for (int i = 0; i < s.Length; i += 76) sb.Append(s, i, Math.Min(76, s.Length - i)).Append(nl);
                s = sb.ToString();
            }
            return Encoding.ASCII.GetBytes(s);
        }
    }

    public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7 }

    /// <summary>Writes to the device's log (Device.Logcat), and to stderr on the console device.</summary>
    public static class Log
    {
        public static int Verbose(string tag, string msg) => WriteLine(LogPriority.Verbose, tag, msg);
        public static int Debug(string tag, string msg) => WriteLine(LogPriority.Debug, tag, msg);
        public static int Info(string tag, string msg) => WriteLine(LogPriority.Info, tag, msg);
        public static int Warn(string tag, string msg) => WriteLine(LogPriority.Warn, tag, msg);
        public static int Error(string tag, string msg) => WriteLine(LogPriority.Error, tag, msg);
        public static int Wtf(string tag, string msg) => WriteLine(LogPriority.Assert, tag, msg);
        public static int WriteLine(LogPriority priority, string tag, string msg)
        {
            string line = $"{"  VDIWEA"[(int)priority]}/{tag}: {msg}";
            var device = Android.Device.Current;
            if (device != null) device.AddLog(line);
            else Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        /// <summary>
        /// All settings are only stored; no script runs and no zoom or viewport changes, whatever
        /// they hold.
        /// </summary>
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public string DefaultTextEncodingName { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    /// <summary>Keeps the HTML it is given; the device prints it as text.</summary>
    public class WebView : ViewGroup
    {
        WebViewClient client;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        /// <summary>Stand-in only: the HTML now shown (Android has no getter for it).</summary>
        public string ContentHtml { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public void LoadData(string data, string mimeType, string encoding)
        {
            if (encoding != null && encoding.Equals("base64", StringComparison.OrdinalIgnoreCase))
                data = Encoding.UTF8.GetString(Convert.FromBase64String(data));
            Show(data, "data:" + mimeType);
        }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Show(data, baseUrl ?? "about:blank");
        public void LoadUrl(string url)
        {
            if (url.StartsWith("file://")) Show(File.ReadAllText(new Uri(url).LocalPath), url);
            else Show(null, url);
        }
        /// <summary>
        /// This shows the stored HTML again rather than reading the URL anew, so changes to a
        /// loaded file are not picked up.
        /// </summary>
        public void Reload() => Show(ContentHtml, Url);

        void Show(string html, string url)
        {
            CheckThread();
            ContentHtml = html;
            Url = url;
            var c = client;
            if (c != null) Post(() => c.OnPageFinished(this, url));
        }
    }
}
