// Stand-in of the Android API (Xamarin's Android.Support.V7.Widget, Android.Support.V7.App,
// Android.Support.V4.App, Android.Support.V4.Content): RecyclerView with adapters, view holders and
// layout managers; the AppCompat AlertDialog; NotificationCompat; ContextCompat and FileProvider.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    /// <summary>A list. Its rows are laid out in a layout pass the device runs on the main thread
    /// (after SetAdapter / Notify*): it asks the adapter for the count and view types, makes view
    /// holders as needed, binds new or changed positions and shows the holders' item views as its
    /// children. Without a layout manager it shows nothing, as on Android.</summary>
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        Adapter adapter;
        LayoutManager layoutManager;
        internal readonly List<ViewHolder> Rows = new List<ViewHolder>();
        readonly HashSet<int> dirty = new HashSet<int>();
        bool allDirty, scheduled;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsComputingLayout { get; private set; }
        public bool HasFixedSize { get; set; }

        public Adapter GetAdapter() => adapter;
        public virtual void SetAdapter(Adapter newAdapter)
        {
            CheckThread();
            adapter?.Observers.Remove(this);
            adapter = newAdapter;
            adapter?.Observers.Add(this);
            foreach (var h in Rows) h.Position = NoPosition;
            Rows.Clear();
            base.RemoveAllViews();
            Changed(-1);
        }
        public LayoutManager GetLayoutManager() => layoutManager;
        public virtual void SetLayoutManager(LayoutManager layout) { layoutManager = layout; Changed(-1); }
        public void SetHasFixedSize(bool hasFixedSize) => HasFixedSize = hasFixedSize;
        /// <summary>
        /// Both scroll calls have empty bodies here; on Android they move the list so that the
        /// position comes into view.
        /// </summary>
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
            => Rows.FirstOrDefault(h => h != null && h.Position == position);

        // ---- called by the adapter's Notify* methods --------------------------------------------

        internal void Changed(int position)
        {
            if (position < 0) allDirty = true; else dirty.Add(position);
            Schedule();
        }
        internal void Inserted(int position, int count)
        {
            position = Math.Min(position, Rows.Count);
            for (int i = 0; i < count; i++) Rows.Insert(position, null);
            Shift(position, count);
        }
        internal void Removed(int position, int count)
        {
            for (int i = 0; i < count && position < Rows.Count; i++)
            {
                var h = Rows[position];
                if (h != null) { h.Position = NoPosition; base.RemoveView(h.ItemView); }
                Rows.RemoveAt(position);
            }
            Shift(position, -count);
        }
        void Shift(int from, int by)
        {
            var moved = dirty.Where(d => d >= from).ToList();
            foreach (var d in moved) dirty.Remove(d);
            foreach (var d in moved) if (d + by >= from) dirty.Add(d + by);
            for (int i = 0; i < Rows.Count; i++) if (Rows[i] != null) Rows[i].Position = i;
            Schedule();
        }
        void Schedule()
        {
            var device = Device.Current;
            if (device == null || scheduled) return;
            scheduled = true;
            device.Post(LayoutPass);
        }

        /// <summary>Lays the rows out now (the device calls it; also before it prints or taps a row).</summary>
        internal void LayoutPass()
        {
            scheduled = false;
            if (adapter == null || layoutManager == null) return;
            IsComputingLayout = true;
            try
            {
                int count = adapter.ItemCount;
                while (Rows.Count > count) { var h = Rows[Rows.Count - 1]; if (h != null) h.Position = NoPosition; Rows.RemoveAt(Rows.Count - 1); }
                while (Rows.Count < count) Rows.Add(null);
                // Every position gets a holder and an item view on each pass. Android creates them
                // only for rows on screen and reuses holders, whereas here a holder whose view
                // type changed is simply dropped.
                for (int pos = 0; pos < count; pos++)
                {
                    int type = adapter.GetItemViewType(pos);
                    var h = Rows[pos];
                    bool bind = allDirty || dirty.Contains(pos);
                    if (h != null && h.ItemViewType != type) { h.Position = NoPosition; h = null; }
                    if (h == null)
                    {
                        h = adapter.OnCreateViewHolder(this, type);
                        if (h == null) throw new Java.Lang.IllegalStateException("OnCreateViewHolder returned null");
                        h.ItemViewType = type;
                        Rows[pos] = h;
                        bind = true;
                    }
                    h.Position = pos;
                    if (bind) adapter.OnBindViewHolder(h, pos);
                }
                foreach (var c in Children.ToList()) c.Parent = null;
                Children.Clear();
                foreach (var h in Rows) base.AddView(h.ItemView, -1);
            }
            finally
            {
                IsComputingLayout = false;
                allDirty = false;
                dirty.Clear();
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoPosition;
            public bool HasStableIds { get; set; }

            public void NotifyDataSetChanged() { foreach (var r in Observers.ToList()) r.Changed(-1); }
            public void NotifyItemChanged(int position) { foreach (var r in Observers.ToList()) r.Changed(position); }
            public void NotifyItemRangeChanged(int positionStart, int itemCount) { for (int i = 0; i < itemCount; i++) NotifyItemChanged(positionStart + i); }
            public void NotifyItemInserted(int position) { foreach (var r in Observers.ToList()) r.Inserted(position, 1); }
            public void NotifyItemRangeInserted(int positionStart, int itemCount) { foreach (var r in Observers.ToList()) r.Inserted(positionStart, itemCount); }
            public void NotifyItemRemoved(int position) { foreach (var r in Observers.ToList()) r.Removed(position, 1); }
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) { foreach (var r in Observers.ToList()) r.Removed(positionStart, itemCount); }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");
            }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal int Position = NoPosition;
            public View ItemView { get; }
            public int AdapterPosition => Position;
            public int LayoutPosition => Position;
            public int ItemViewType { get; internal set; }
            public bool IsRecyclable { get; set; } = true;
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemDecoration : Java.Lang.Object { }
        /// <summary>
        /// The decoration is ignored; Android draws it, for example the divider lines, around the
        /// rows.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor) { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        /// <summary>
        /// Orientation and ReverseLayout are only stored. The layout pass never reads them, so rows
        /// show in adapter order whatever is set, and the same holds for GridLayoutManager's
        /// SpanCount.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public int SpanCount { get; set; }
    }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public DividerItemDecoration(Context context, int orientation) { }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity { }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
    }

    /// <summary>The AppCompat alert dialog: same behaviour as Android.App.AlertDialog.</summary>
    public class AlertDialog : AppCompatDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => MessageText = message;
        public void SetView(View view) => CustomView = view;
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => SetButtonCore(whichButton, text, handler);
        public Android.Widget.Button GetButton(int whichButton) => Buttons.TryGetValue(whichButton, out var b) ? b.button : null;

        public class Builder : Android.App.AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            protected override AlertDialog NewDialog() => new AlertDialog(Context);
        }
    }
}

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public const string CategoryService = "service";
        public const int PriorityMax = 2;
        public const int PriorityHigh = 1;
        public const int PriorityDefault = 0;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }

            public Builder SetContentTitle(string title) { n.Extras.PutString(Notification.ExtraTitle, title); return this; }
            public Builder SetContentText(string text) { n.Extras.PutString(Notification.ExtraText, text); return this; }
            public Builder SetPriority(int pri) { n.Priority = pri; return this; }
            public Builder SetCategory(string category) { n.Category = category; return this; }
            /// <summary>
            /// The icon, auto-cancel and ongoing setters ignore their arguments here; on Android
            /// they set the notification's icons and flags.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetOngoing(bool ongoing) => this;
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetDefaults(int defaults) { n.Defaults = (NotificationDefaults)defaults; return this; }
            /// <summary>
            /// Every call returns the same Notification, so later setter calls still change a
            /// notification that was already built; Android's build() makes a new one each time.
            /// </summary>
            public Notification Build() => n;
        }
    }

    public static class ActivityCompat
    {
        /// <summary>Every permission is granted on this device; the answer comes at once.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) { }
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>Every permission is granted on this device.</summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
        /// <summary>
        /// This gives black for any id; Android resolves the color resource of the id, under the
        /// context's theme.
        /// </summary>
        public static Color GetColor(Context context, int id) => Color.Black;
    }

    public class FileProvider : ContentProvider
    {
        /// <summary>A content:// URI that names the file's path (this device resolves it back to the file).</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => Android.Net.Uri.Parse("content://" + authority + new System.Uri(file.AbsolutePath).AbsolutePath);
    }

    public abstract class ContentProvider : Java.Lang.Object { }
}
