/*
 * Shows a list of CheckBox_ListItem in a RecyclerView as single-select rows. Each row shows the
 * title, dims disabled items, and shows either the item's own icon or a selection marker. A tap on
 * an enabled row clears Selected on every item and sets it on the tapped one. It then redraws the
 * list and raises ItemClick with that position. Items must be set, by the constructor or SetItems,
 * before the RecyclerView asks for ItemCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using eCAM.Android.Abstract;
using eCAM.Android.ItemHolders;
using eCAM.Core.Models;
using Android.Support.V7.Widget;
using eCAM.Core.Models.Evidence;
using eCAM.Core;
using Android.Text.Style;
using Android.Text;

namespace eCAM.Android.ListViewAdapters
{
    public class CheckBoxItemAdapter : RecyclerView.Adapter, ICheckBoxItemAdapter
    {
        /// <summary>
        /// The list is held by reference, and OnClick writes Selected flags into these objects, so
        /// any caller sharing the list sees the current selection.
        /// </summary>
        public List<CheckBox_ListItem> Items;
        public int ActionsCategory;

        /// <summary>
        /// This marker background is used only for selected rows that have no icon of their own.
        /// </summary>
        public int IMG_SELECTED = Resource.Drawable.SelectionBam;
        public CheckBoxItemAdapter() { }

        public CheckBoxItemAdapter(List<CheckBox_ListItem> items)
        {
            Items = items;
        }

        public virtual void SetItems(List<CheckBox_ListItem> items)
        {
            this.Items = items;
        }

        public override int ItemCount
        {
            get
            {
                return Items.Count;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.country_item_cell, parent, false);

            // The holder is given OnClick as its callback, so a subclass that overrides OnClick
            // changes click handling for every row.
            return new CheckList_ViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var ViewHolder = holder as CheckList_ViewHolder;

            CheckBox_ListItem item = Items[position];

            ViewHolder.NameTextView.Text = item.Title;
            bool hasIcon = item.Icon != null;
            // Disabled rows are drawn at half opacity, and OnClick also ignores them.
            ViewHolder.NameTextView.Alpha = item.Disabled ? .5f : 1;


            if (!hasIcon)
            {
                if (item.Selected)
                {
                    ViewHolder.IconImageView.SetBackgroundResource(IMG_SELECTED);
                }
                else
                {
                    // Clearing the background matters because holders are recycled: a row last
                    // bound as selected would otherwise keep the marker.
                    ViewHolder.IconImageView.Background = null;
                }

            }
            else
            {
                int iconResourceId = 0;
                // Icon holds a drawable resource id as text; if it does not parse, iconResourceId stays 0
                // and the background is cleared rather than throwing.
                Int32.TryParse(item.Icon, out iconResourceId);
                ViewHolder.IconImageView.SetBackgroundResource(iconResourceId);
            }


            // When a suffix is set, it is appended after the title with a leading space and
            // coloured over its whole length.
            if (!String.IsNullOrEmpty(item.PostStringDescription_Spannable))
            {
                global::Android.Graphics.Color noteColour = global::Android.Graphics.Color.ParseColor(item.PostStringDescription_Color);
                var note = new global::Android.Text.SpannableString(" "+item.PostStringDescription_Spannable);
                note.SetSpan(new ForegroundColorSpan(noteColour), 0, note.Length(), SpanTypes.ExclusiveExclusive);
                ViewHolder.NameTextView.Append(note);
            }
        }

        public event EventHandler<int> ItemClick;
        internal virtual void OnClick(int position)
        {
            if (this.Items[position].Disabled)
            {
                return;
            }

            // Clearing every item first keeps at most one item Selected, which lets
            // GetSelectedItem in ItemSelectionView use SingleOrDefault.
            this.Items.ForEach(x => { x.Selected = false; });

            this.Items[position].Selected = true;
            // The whole list is refreshed because the previously selected row's position is not
            // tracked.
            NotifyDataSetChanged();

            {
                if (ItemClick != null)
                    ItemClick(this, position);
            }

        }



    }
}
