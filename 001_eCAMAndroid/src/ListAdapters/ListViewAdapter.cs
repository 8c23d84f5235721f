using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using eCAM.Android.ItemHolders;

namespace eCAM.Android.ListAdapters
{
    /// <summary>
    /// A row of a plain list: Status holds a number as text (see the screens' Status values).
    /// </summary>
    public class ListItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// RecyclerView adapter showing each item's name and, when ShowStatus is set, its status
    /// ("1" Completed, "2" Skipped, "3" Incomplete; "0" shows nothing, any other text as it is).
    /// </summary>
    public class ListViewAdapter : RecyclerView.Adapter
    {
        public List<ListItem> Items;
        public bool ShowStatus;

        public event EventHandler<int> ItemClick;

        public ListViewAdapter(List<ListItem> items, bool showStatus)
        {
            Items = items;
            ShowStatus = showStatus;
        }

        public override int ItemCount => Items.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_cell, parent, false);
            return new ListItem_ViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as ListItem_ViewHolder;
            ListItem item = Items[position];
            viewHolder.NameTextView.Text = item.Name;
            viewHolder.StatusTextView.Text = ShowStatus ? StatusText(item.Status) : string.Empty;
        }

        static string StatusText(string status)
        {
            switch (status)
            {
                case "0": return string.Empty;
                case "1": return "Completed";
                case "2": return "Skipped";
                case "3": return "Incomplete";
                default: return status ?? string.Empty;
            }
        }

        void OnClick(int position)
        {
            if (position >= 0)
                ItemClick?.Invoke(this, position);
        }
    }
}
