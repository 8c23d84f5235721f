/*
 * A LinearLayout that inflates a header, a vertical RecyclerView and cancel/done buttons, then
 * lists CheckBox_ListItem through a CheckBoxItemAdapter or a subclass. Callers either pass plain
 * items, which fill the view's own adapter, or pass a ready-made adapter. Either way the view
 * subscribes to that adapter's ItemClick and, when OneClickSelect is set, re-raises it as its own
 * ItemClick. A null or empty list falls back to one disabled "Items not available" row.
 * GetCheckboxItems builds list items from IItemSecection objects keyed by Int64, Guid or string,
 * marking the one that matches a given id.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using eCAM.Android.ListViewAdapters;
using eCAM.Core;
using eCAM.Core.Abstract;
using eCAM.Core.Models;
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Android.Views
{
    /// <summary>
    /// Register gives the Java-side class name by which layouts refer to this view; all three
    /// constructors, one for each way Android creates views, run Initialize.
    /// </summary>
    [Register("com.renralia.ecam.android.domestic_monitoring.ItemSelectionView")]
    public class ItemSelectionView : LinearLayout
    {
        public Button ButtonCancel;
        public Button ButtonChoose;

        private RecyclerView _recyclerView;
        private RecyclerView.LayoutManager _layoutManager;

        /// <summary>
        /// The adapter filled by SetAdapterItems(list) and SetupDefaultAdapter; the overload that
        /// takes an adapter attaches that adapter without storing it here.
        /// </summary>
        private CheckBoxItemAdapter _Adapter { get; set; }
        /// <summary>
        /// When false, taps still move the selection inside the adapter but are not forwarded; the
        /// choice is then read through GetSelectedItem.
        /// </summary>
        public bool OneClickSelect;


        public bool UseItemIcon;

        TextView HeaderTitle;
        LinearLayout SelectionButtonsFrame;

        public ItemSelectionView(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public ItemSelectionView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public ItemSelectionView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize (global::Android.Content.Context ctx)
        {
            // Inflating with this view as root adds the layout as its children, so it must happen
            // before the FindViewById lookups below.
            View.Inflate(Context, Resource.Layout.ItemSelectionLayout, this);

            _recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            ButtonCancel = FindViewById<Button>(Resource.Id.btnCancel);
            ButtonChoose = FindViewById<Button>(Resource.Id.btnDone);
            HeaderTitle = FindViewById<TextView>(Resource.Id.textHeader1);
            SelectionButtonsFrame = FindViewById<LinearLayout>(Resource.Id.llSelectionButtons);
            SetTitle(string.Empty);

            _layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
           
            if (_recyclerView != null)
            {
                _recyclerView.SetLayoutManager(_layoutManager);
            }
            _Adapter = new CheckBoxItemAdapter();

            // A new view shows the placeholder row at once, so the list is never blank before real
            // items arrive.
            SetupDefaultAdapter();
        }

        void SetupDefaultAdapter()
        {
            List<CheckBox_ListItem> items = new List<CheckBox_ListItem>();
            // Disabled makes the adapter ignore taps on this row, so it never becomes selected and
            // never raises ItemClick.
            items.Add(new CheckBox_ListItem() { Title = "Items not available", Disabled = true });

            _Adapter.SetItems(items);
            // The handler is removed before it is added, so calling this again on the same adapter
            // still raises ItemClick once per click.
            _Adapter.ItemClick -= Adapter_ItemClick;
            _Adapter.ItemClick += Adapter_ItemClick;
            _recyclerView.SetAdapter(_Adapter);
        }

        /// <summary>
        /// Only swaps the stored adapter; it is attached, with new items, when
        /// SetAdapterItems(list) or SetupDefaultAdapter next runs.
        /// </summary>
        public void SetCustomAdapter(CheckBoxItemAdapter CustomAdapter)
        {
            _Adapter = CustomAdapter;
        }

        void Adapter_ItemClick(object sender, int e)
        {
            if (OneClickSelect)
            {
                if (ItemClick != null)
                    ItemClick(this, e);
            }
        }
        public event System.EventHandler<int> ItemClick;

        public void SetTitle (string Title)
        {
            HeaderTitle.Text = Title;
        }

        public void HideSelectionButtons (bool Hide)
        {
            if (Hide)
            {
                this.SelectionButtonsFrame.Visibility = ViewStates.Gone;
            }
            else
            {
                this.SelectionButtonsFrame.Visibility = ViewStates.Visible;
            }
        }

        public void SetAdapterItems (List<CheckBox_ListItem> items)
        {
            // A null or empty list puts the placeholder row into the stored adapter, replacing any
            // items it held.
            if (items == null || !items.Any())
            {
                SetupDefaultAdapter();
                return;
            }

            _Adapter.SetItems(items);
            // Removing the handler before adding it keeps one subscription however many times
            // items are set on the same adapter.
            _Adapter.ItemClick -= Adapter_ItemClick;
            _Adapter.ItemClick += Adapter_ItemClick;
            _recyclerView.SetAdapter(_Adapter);
        }

        /// <summary>
        /// The given adapter is attached with whatever items it already holds; _Adapter is left as
        /// it was, so a later SetAdapterItems(list) switches back to it.
        /// </summary>
        public void SetAdapterItems(CheckBoxItemAdapter _adapter)
        {
            _adapter.ItemClick -= Adapter_ItemClick;
            _adapter.ItemClick += Adapter_ItemClick;
            _recyclerView.SetAdapter(_adapter);          
        }

        public List<CheckBox_ListItem> GetAdapterItems()
        {
            // Reads from whichever adapter is attached, which may be one passed to the overload
            // above rather than _Adapter.
            if (_recyclerView.GetAdapter() != null)
            {
                return (_recyclerView.GetAdapter() as CheckBoxItemAdapter).Items;
            }
            else
            {
                return new List<CheckBox_ListItem>();
            }

        }


        public CheckBox_ListItem GetSelectedItem()
        {
            // SingleOrDefault returns null when nothing is selected and throws if several items
            // are; adapter taps keep it to one, but lists built elsewhere with several Selected
            // items would throw.
            return GetAdapterItems().SingleOrDefault(x => x.Selected == true);
        }



        /// <summary>
        /// Only Int64, Guid and string keys (and nullable Int64 and Guid) produce items; a null id
        /// selects none. Any other key type, and any exception in the conversion, gives back an
        /// empty list.
        /// </summary>
        public List<CheckBox_ListItem> GetCheckboxItems<T, Tkey>(List<T> lstItems, Tkey SelectedItemId)
            where T : class, IItemSecection<Tkey> , new()
        {
            var Items = new List<CheckBox_ListItem>();

            try
            {
                // The `is` tests catch non-null Int64 and Guid values; the typeof tests catch
                // nullable key types and string, including a null id. Example: Tkey = Guid? with a
                // null id fails `is Guid` but matches typeof, so a null Guid? is passed and no row
                // is selected.
                if (SelectedItemId is Int64 || typeof(Tkey) == typeof(Int64?))
                {
                    var selectedId = (Int64?)(object)SelectedItemId;
                    Items = this.GetCheckboxsFromListView<T, Tkey>(lstItems, selectedId);
                }

                if (SelectedItemId is Guid || typeof(Tkey) == typeof(Guid?))
                {
                    var selectedId = (Guid?)(object)SelectedItemId;
                    Items = this.GetCheckboxsFromListView<T, Tkey>(lstItems, selectedId);
                }

                if (SelectedItemId is string || typeof(Tkey) == typeof(string))
                {
                    var selectedId = (string)(object)SelectedItemId;
                    Items = this.GetCheckboxsFromListView<T, Tkey>(lstItems, selectedId);
                }
            }
            catch (Exception)
            {
            }
            // Items is reassigned only after a builder returns, so an exception leaves it empty.
            // For example, two items sharing the selected id make SingleOrDefault throw.
            return Items;
            
        }


        List<CheckBox_ListItem> GetCheckboxsFromListView<T, Tkey>(List<T> lstItems, String SelectedItemId)
            where T : class, IItemSecection<Tkey>, new()
        {
            List<CheckBox_ListItem> Items = new List<CheckBox_ListItem>();
            if (lstItems == null || !lstItems.Any())
                return Items;

            // A null id skips the search, so no row is selected; more than one item with this id
            // makes SingleOrDefault throw.
            var SelectedItem = SelectedItemId != null
                ? lstItems.SingleOrDefault(x => (String)(object)x.Id == SelectedItemId)
                : null; 

            // Every item becomes a row in input order, titled from CheckItemName, with the item
            // itself kept in Container so callers can get it back from the selection.
            foreach (IItemSecection<Tkey> Item in lstItems)
            {
                var checkItem = new CheckBox_ListItem()
                {
                    Title = Item.CheckItemName,
                    pkItemId = (String)(object)Item.Id,
                    Container = Item
                };
                // Matching is by id value rather than by reference; the single match found above
                // means only one row is marked.
                if (SelectedItem != null && (String)(object)SelectedItem.Id == (String)(object)Item.Id)
                    checkItem.Selected = true;
                Items.Add(checkItem);
            }
            return Items;

        }

        List<CheckBox_ListItem> GetCheckboxsFromListView<T, Tkey>(List<T> lstItems, Guid? SelectedItemId)
            where T : class, IItemSecection<Tkey>, new()
        {
            List<CheckBox_ListItem> Items = new List<CheckBox_ListItem>();
            if (lstItems == null || !lstItems.Any())
                return Items;

            // The casts unbox Id as a Guid, which works for Guid keys and for Guid? keys that have
            // a value.
            var SelectedItem = SelectedItemId != null
                ? lstItems.SingleOrDefault(x => (Guid)(object)x.Id == (Guid)SelectedItemId)
                : null; 

            foreach (IItemSecection<Tkey> Item in lstItems)
            {
                var checkItem = new CheckBox_ListItem()
                {
                    Title = Item.CheckItemName,
                    pkItemId = (Guid)(object)Item.Id,
                    Container = Item
                };
                if (SelectedItem != null && (Guid)(object)SelectedItem.Id == (Guid)(object)Item.Id)
                    checkItem.Selected = true;
                Items.Add(checkItem);
            }
            return Items;

        }

        List<CheckBox_ListItem> GetCheckboxsFromListView<T, Tkey>(List<T> lstItems, Int64? SelectedItemId)
            where T : class, IItemSecection<Tkey>, new()
        {
            List<CheckBox_ListItem> Items = new List<CheckBox_ListItem>();
            if (lstItems == null || !lstItems.Any())
                return Items;

            // Convert.ToInt64 turns a boxed Id into a long (a null Id gives 0), so Id 7 matches
            // SelectedItemId 7 whether the key is Int64 or Int64?.
            var SelectedItem = SelectedItemId != null
                ? lstItems.SingleOrDefault(x => Convert.ToInt64(x.Id) == SelectedItemId)
                : null; 

            foreach (IItemSecection<Tkey> Item in lstItems)
            {
                var checkItem = new CheckBox_ListItem()
                {
                    Title = Item.CheckItemName,
                    pkItemId = Convert.ToInt64(Item.Id),
                    Container = Item
                };
                if (SelectedItem != null && Convert.ToInt64(SelectedItem.Id) == Convert.ToInt64(Item.Id))
                    checkItem.Selected = true;
                Items.Add(checkItem);
            }
            return Items;

        }

    }
}
