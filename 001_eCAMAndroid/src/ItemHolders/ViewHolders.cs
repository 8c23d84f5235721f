/*
 * Row holders for the RecyclerView lists. Each one looks up its row's views once, when it is
 * created, and hooks the whole row's Click to the listener its adapter passes in. AdapterPosition
 * is read when the row is tapped, not when it is bound, so a row that has moved reports its
 * present index. During a removal it can be negative, a case ListViewAdapter's OnClick drops.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace eCAM.Android.ItemHolders
{
    /// <summary>
    /// Each holder passes a tap on its row to the adapter's listener with the row's current position.
    /// </summary>
    public class CheckList_ViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Looked up from txtName and imgIcon; FindViewById gives null when the inflated layout
        /// lacks that id.
        /// </summary>
        public TextView NameTextView { get; private set; }
        public ImageView IconImageView { get; private set; }

        public CheckList_ViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.txtName);
            IconImageView = itemView.FindViewById<ImageView>(Resource.Id.imgIcon);
            // The lambda keeps the listener, so every tap goes to the adapter that created this
            // holder.
            itemView.Click += (sender, e) => listener(AdapterPosition);
        }
    }

    /// <summary>
    /// Keeps no views of its own; only the row tap is wired.
    /// </summary>
    public class EvidenceCapture_ViewHolder : RecyclerView.ViewHolder
    {
        public EvidenceCapture_ViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            itemView.Click += (sender, e) => listener(AdapterPosition);
        }
    }

    /// <summary>
    /// The delete and view-large views are exposed so the adapter can wire them; this holder wires
    /// only the whole-row tap.
    /// </summary>
    public class EvicenceImage_ViewHolder : RecyclerView.ViewHolder
    {
        public TextView CapturedDateTextView { get; private set; }
        public ImageView ThumbnailImageView { get; private set; }
        public TextView ViewLargeImageTextView { get; private set; }
        public ImageView DeleteImageView { get; private set; }

        public EvicenceImage_ViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            CapturedDateTextView = itemView.FindViewById<TextView>(Resource.Id.txtCapturedDate);
            ThumbnailImageView = itemView.FindViewById<ImageView>(Resource.Id.imgThumbnail);
            ViewLargeImageTextView = itemView.FindViewById<TextView>(Resource.Id.txtViewLarge);
            DeleteImageView = itemView.FindViewById<ImageView>(Resource.Id.imgDelete);
            itemView.Click += (sender, e) => listener(AdapterPosition);
        }
    }

    public class ListItem_ViewHolder : RecyclerView.ViewHolder
    {
        public TextView NameTextView { get; private set; }
        public TextView StatusTextView { get; private set; }

        /// <summary>
        /// ListViewAdapter creates these holders and sets both texts in OnBindViewHolder.
        /// </summary>
        public ListItem_ViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.txtItemName);
            StatusTextView = itemView.FindViewById<TextView>(Resource.Id.txtItemStatus);
            itemView.Click += (sender, e) => listener(AdapterPosition);
        }
    }
}
