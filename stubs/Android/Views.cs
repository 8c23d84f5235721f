// Stand-in of the Android API (Android.Views): View and ViewGroup, the layout inflater that builds
// views from the app's Resources/layout XML, the options menu, Window and the soft keyboard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    /// <summary>
    /// Imitates Android's view tree: each view keeps its parent and a group keeps its child list,
    /// and the root view's OwnerWindow ties the tree to an Activity or Dialog, which decides
    /// attachment and the UI-thread checks. The inflater finds layout XML files through the
    /// Device's resources and caches each parsed file by its path.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterHorizontal = 1, CenterVertical = 16, Center = 17, Start = 8388611, End = 8388613 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 16, AdjustPan = 32 }

    public interface IViewParent { }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>Thrown when a view shown on screen is touched from a thread other than the main one.</summary>
    public static class ViewRootImpl
    {
        public class CalledFromWrongThreadException : Java.Lang.RuntimeException
        {
            public CalledFromWrongThreadException() : base("Only the original thread that created a view hierarchy can touch its views.") { }
        }
    }

    public class View : Java.Lang.Object
    {
        ViewStates visibility;
        internal object OwnerWindow;          // set on a window's root view: an Activity or a Dialog
        internal int BackgroundResource;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public IViewParent Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public float Alpha { get; set; } = 1f;
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Focusable { get; set; } = true;
        public bool IsSaveEnabled { get; set; } = true;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Each read while attached returns a new Binder, unlike Android, where the window's token
        /// is one object kept for the life of the window.
        /// </summary>
        public IBinder WindowToken => IsAttachedToWindow ? new Android.OS.Binder() : null;

        public ViewStates Visibility
        {
            get => visibility;
            set { CheckThread(); visibility = value; }
        }

        public Drawable Background
        {
            get => background;
            set { CheckThread(); background = value; BackgroundResource = 0; }
        }
        Drawable background;

        public void SetBackgroundResource(int resid)
        {
            CheckThread();
            background = resid == 0 ? null : new Drawable { ResourceId = resid };
            BackgroundResource = resid;
        }
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        /// <summary>True while the view is in a shown window (a live activity or an open dialog).</summary>
        public bool IsAttachedToWindow
        {
            get
            {
                View v = this;
                while (v.Parent is View p) v = p;
                return v.OwnerWindow is Android.App.Activity a ? a.LifeState != Android.App.Activity.State.Destroyed && a.LifeState != Android.App.Activity.State.New
                     : v.OwnerWindow is Android.App.Dialog d && d.IsShowing;
            }
        }

        /// <summary>Views on screen may only be changed on the main thread, as on Android.</summary>
        protected internal void CheckThread()
        {
            var device = Device.Current;
            if (device != null && !device.IsUiThread && IsAttachedToWindow)
                throw new ViewRootImpl.CalledFromWrongThreadException();
        }

        /// <summary>
        /// Adding a Click handler leaves Clickable unchanged here, unlike Android, where setting a
        /// click listener makes the view clickable.
        /// </summary>
        public event EventHandler Click;
        internal bool HasClickHandler => Click != null;

        /// <summary>A tap: raises Click (a disabled view ignores taps).</summary>
        public virtual bool PerformClick()
        {
            // A disabled view returns false without raising Click, unlike Android's performClick,
            // which calls the listener whatever the enabled state.
            if (!Enabled) return false;
            var handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        public View FindViewById(int id)
        {
            // A view that still has the default Id of -1 matches a search for -1, unlike Android,
            // whose findViewById returns null for NO_ID.
            if (Id == id) return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children)
                {
                    var found = c.FindViewById(id);
                    if (found != null) return found;
                }
            return null;
        }

        /// <summary>As Xamarin: null when no view has the id, InvalidCastException when it is of another type.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            var v = FindViewById(id);
            return v == null ? null : (T)v;
        }

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public bool Post(Action action) { Device.Require().Post(action); return true; }
        public virtual void Invalidate() { }
        public virtual void RequestLayout() { }
        public bool RequestFocus() => Focusable;

        /// <summary>This view and everything below it.</summary>
        internal IEnumerable<View> Descendants()
        {
            yield return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var d in c.Descendants())
                        yield return d;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;
        public int IndexOfChild(View child) => Children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child, -1); }
        public virtual void AddView(View child, int index)
        {
            CheckThread();
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            // An index past the end appends here, unlike Android, which throws
            // IndexOutOfBoundsException for it.
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
            child.Parent = this;
        }
        public virtual void RemoveView(View view)
        {
            CheckThread();
            if (Children.Remove(view)) view.Parent = null;
        }
        public virtual void RemoveViewAt(int index) => RemoveView(Children[index]);
        public virtual void RemoveAllViews()
        {
            CheckThread();
            foreach (var c in Children) c.Parent = null;
            Children.Clear();
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The margins are dropped here; Android stores them on the params.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class Window : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        internal Window(Android.App.Activity activity) { this.activity = activity; }
        public View DecorView => activity.Decor;
        /// <summary>
        /// The soft input mode and window flags are ignored here, while Android applies them to the
        /// window.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetTitle(string title) => activity.Title = title;
    }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, Secure = 8192 }

    // ---- options menu ----------------------------------------------------------------------

    [Flags]
    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

    public interface IMenu
    {
        IMenuItem Add(string title);
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        void RemoveItem(int id);
        void Clear();
        int Size();
        bool HasVisibleItems { get; }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsEnabled { get; }
        bool IsVisible { get; }
        bool IsChecked { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetChecked(bool @checked);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        int seq;

        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem Add(int titleRes) => Add(0, 0, 0, titleRes);
        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) => Add(groupId, itemId, order, Device.Require().Resources.GetString(titleRes));
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(groupId, itemId, order, title, seq++);
            Items.Add(item);
            Items.Sort((a, b) => a.Order != b.Order ? a.Order.CompareTo(b.Order) : a.Seq.CompareTo(b.Seq));
            return item;
        }
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => Items[index];
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public void Clear() => Items.Clear();
        public int Size() => Items.Count;
        public bool HasVisibleItems => Items.Any(i => i.IsVisible);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal readonly int Seq;
        internal string Title;
        bool checkable;
        public MenuItem(int groupId, int itemId, int order, string title, int seq) { GroupId = groupId; ItemId = itemId; Order = order; Title = title; Seq = seq; }
        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title);
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        /// <summary>
        /// The icon and the show-as-action choice are not kept here, unlike Android's menu item.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetCheckable(bool c) { checkable = c; return this; }
        public IMenuItem SetChecked(bool c) { if (checkable) IsChecked = c; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) { }
    }

    // ---- layout inflation -------------------------------------------------------------------

    /// <summary>Builds views from the app's layout XML: the element name picks the class
    /// (android.widget/view/webkit classes by short name, support classes and the app's own
    /// [Register]ed views by full Java name), the view is made through its (Context, IAttributeSet)
    /// constructor, then the common android: attributes are applied and the children added.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, XDocument> cache = new Dictionary<string, XDocument>();

        LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var res = Device.Require().Resources;
            var path = res.FindFile(resource, "layout")
                ?? throw new Android.Content.Res.Resources.NotFoundException(
                    $"layout {res.NameOf(resource) ?? "#0x" + resource.ToString("x")} not found under {res.ResourceDir}/layout");
            XDocument doc;
            lock (cache)
                if (!cache.TryGetValue(path, out doc)) cache[path] = doc = XDocument.Load(path);
            var top = doc.Root;
            if (top.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(top, root);
                return root;
            }
            var view = Create(top);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            // With a root and attachToRoot false, the view gets no LayoutParameters here, unlike
            // Android, which gives it layout params made by that root.
            return view;
        }

        View Create(XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                int layout = Device.Require().Resources.Resolve((string)e.Attribute("layout"));
                // An included layout whose top element is merge throws here, because Inflate gets
                // no root, unlike Android, which adds that layout's children to the include's
                // parent.
                var included = Inflate(layout, null, false);
                Apply(included, e);
                return included;
            }
            var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            var type = Device.Require().ViewType(name)
                ?? throw new InflateException($"Binary XML: Error inflating class {name}");
            var attrs = new XmlAttributeSet(e);
            View view;
            var ctor2 = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                view = ctor2 != null ? (View)ctor2.Invoke(new object[] { Context, attrs })
                                     : (View)Activator.CreateInstance(type, Context);
            }
            catch (TargetInvocationException ex)
            {
                throw new InflateException($"Binary XML: Error inflating class {name}: {ex.InnerException.Message}", ex.InnerException);
            }
            Apply(view, e);
            if (view is ViewGroup g) AddChildren(e, g);
            return view;
        }

        void AddChildren(XElement e, ViewGroup parent)
        {
            foreach (var child in e.Elements())
            {
                if (child.Name.LocalName == "requestFocus") continue;
                if (child.Name.LocalName == "merge") { AddChildren(child, parent); continue; }
                parent.AddView(Create(child));
            }
        }

        static void Apply(View view, XElement e)
        {
            var res = Device.Require().Resources;
            // Only the android: attributes listed below are applied; layout_ attributes and all
            // others are ignored, unlike Android.
            foreach (var a in e.Attributes().Where(a => a.Name.NamespaceName == AndroidNs))
            {
                string v = a.Value;
                switch (a.Name.LocalName)
                {
                    case "id": view.Id = res.Resolve(v); break;
                    case "text": if (view is TextView t) t.Text = res.ResolveString(v); break;
                    case "hint": if (view is TextView h) h.Hint = res.ResolveString(v); break;
                    case "visibility": view.Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible; break;
                    case "enabled": view.Enabled = v != "false"; break;
                    case "clickable": view.Clickable = v == "true"; break;
                    case "alpha": view.Alpha = float.Parse(v, CultureInfo.InvariantCulture); break;
                    case "tag": view.Tag = new Java.Lang.String(v); break;
                    case "checked": if (view is CompoundButton c) c.Checked = v == "true"; break;
                    case "orientation": if (view is LinearLayout l) l.Orientation = v == "vertical" ? Orientation.Vertical : Orientation.Horizontal; break;
                    case "src": if (view is ImageView i && v.StartsWith("@")) i.SetImageResource(res.Resolve(v)); break;
                    case "background":
                        if (v.StartsWith("@drawable/") || v.StartsWith("@mipmap/")) view.SetBackgroundResource(res.Resolve(v));
                        else if (v.StartsWith("#")) view.SetBackgroundColor(Color.ParseColor(v));
                        break;
                    case "inputType":
                        if (view is TextView it)
                            it.InputType = v.Contains("textPassword") ? Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword
                                         : v.Contains("numberPassword") ? Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberVariationPassword
                                         : v.Contains("number") ? Android.Text.InputTypes.ClassNumber
                                         : Android.Text.InputTypes.ClassText;
                        break;
                }
            }
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XAttribute[] attrs;
            public XmlAttributeSet(XElement e) { attrs = e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray(); }
            public int AttributeCount => attrs.Length;
            public string GetAttributeName(int index) => attrs[index].Name.LocalName;
            public string GetAttributeValue(int index) => attrs[index].Value;
            public string GetAttributeValue(string namespaceURI, string name)
                => attrs.FirstOrDefault(a => a.Name.LocalName == name && (namespaceURI == null || a.Name.NamespaceName == namespaceURI))?.Value;
            public bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue)
                => bool.TryParse(GetAttributeValue(namespaceURI, attribute), out var b) ? b : defaultValue;
            public int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue)
                => int.TryParse(GetAttributeValue(namespaceURI, attribute), out var i) ? i : defaultValue;
            public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue)
            {
                var v = GetAttributeValue(namespaceURI, attribute);
                return v != null && v.StartsWith("@") ? Device.Require().Resources.Resolve(v) : defaultValue;
            }
            public string IdAttribute => GetAttributeValue(AndroidNs, "id");
            public string PositionDescription => "layout XML";
        }
    }

    public class WindowManagerBadTokenException : Java.Lang.RuntimeException
    {
        public WindowManagerBadTokenException(string message) : base(message) { }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
        /// <summary>
        /// The inner exception's text is appended to the message and is not kept as the cause,
        /// unlike Android's InflateException(String, Throwable).
        /// </summary>
        public InflateException(string message, System.Exception inner) : base(message + (inner == null ? "" : "\n" + inner)) { }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }

    /// <summary>The device has no on-screen keyboard; these calls only answer.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
        public bool ShowSoftInput(View view, ShowFlags flags) => view != null && view.IsAttachedToWindow;
    }
}
