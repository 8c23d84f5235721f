/*
 * Turns the single-select adapter into an evidence photo list: the first row is a capture cell and
 * the remaining rows show stored images. Image rows decode the Base64 data of the ImageEvidence in
 * each item's Container into a thumbnail, and wire up delete and view-large buttons. Those click
 * handlers find their row through the holder stored in the button's Tag and its current
 * AdapterPosition. Delete removes the item and asks the hosting RoomQuestionnaireActivity to
 * discard the image by its Guid. Only the capture cell at position 0 raises CaptureClick, and only
 * when the capture mode allows another image.
 */
using System;
using System.Collections.Generic;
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

namespace eCAM.Android.ListViewAdapters
{
public class EvidenceImageAdapter : CheckBoxItemAdapter
    {
        public int CategoryId { get; set; }
        public int QuestionIndex { get; set; }
        /// <summary>
        /// The hosting activity, used to start the full-size image view, to discard images and to
        /// show alerts.
        /// </summary>
        public Activity Controller { get; set; }
        public EvidenceImageAdapter(List<CheckBox_ListItem> items, Activity Controller) : base(items)
        {
            this.Controller = Controller;
        }
        public EvidenceImageAdapter(Activity Controller)
        {
            this.Controller = Controller;
        }
        public override int ItemCount
        {
            get
            {
                return Items.Count;
            }
        }

        /// <summary>
        /// Position 0 is always the capture cell (type 0) and every other position is an image cell
        /// (type 1), so Items[0] is taken up by the capture entry.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
                return 0;

            else
                return 1;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case 0:
                    View capture = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.capture_image_cell, parent, false);

                    return new EvidenceCapture_ViewHolder(capture, OnClick);
                case 1:
                    View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.verify_image_cell, parent, false);

                    return new EvicenceImage_ViewHolder(itemView, OnClick);
                default:
                    View defaultview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.capture_image_cell, parent, false);

                    return new EvidenceCapture_ViewHolder(defaultview, OnClick);
            }            
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case 0:
                    ConfigureViewCapture(holder as EvidenceCapture_ViewHolder);
                    break;
                case 1:
                    ConfigureViewImage(holder as EvicenceImage_ViewHolder, position);
                    break;

            }
        }

        void ConfigureViewImage(EvicenceImage_ViewHolder ViewHolder, int position)
        {
            
            CheckBox_ListItem checkItem = Items[position];
            ImageEvidence imageEvidence = checkItem.Container as ImageEvidence;
            ViewHolder.CapturedDateTextView.Text = String.Format("Date Captured:\n{0}", imageEvidence.CapturedDate.ToString("dd MMMM yyyy HH:mm"));
            if (imageEvidence != null && !String.IsNullOrEmpty(imageEvidence.Data))
            {
                Bitmap thumbnail = Base64ToBitmap(imageEvidence.Data);
                ViewHolder.ThumbnailImageView.SetImageBitmap(thumbnail);
                ViewHolder.ThumbnailImageView.Visibility = ViewStates.Visible;
                ViewHolder.ViewLargeImageTextView.Visibility = ViewStates.Visible;
            }
            else
            {
                // A recycled holder hidden here is shown again above when it is rebound to an image.
                ViewHolder.ThumbnailImageView.Visibility = ViewStates.Invisible;
                ViewHolder.ViewLargeImageTextView.Visibility = ViewStates.Invisible;
            }

            // The Tag carries the holder so the shared click handlers can tell which row was
            // tapped. They read AdapterPosition at click time, so it reflects removals made since
            // binding.
            ViewHolder.DeleteImageView.Tag = ViewHolder;
            ViewHolder.ViewLargeImageTextView.Tag = ViewHolder;
            // Detaching before attaching keeps one subscription per recycled holder; otherwise
            // each rebind would add another handler, and one tap would delete or open the image
            // several times.
            ViewHolder.DeleteImageView.Click -= DeleteImageView_Click;
            ViewHolder.DeleteImageView.Click += DeleteImageView_Click;
            ViewHolder.ViewLargeImageTextView.Click -= ViewLargeImageTextView_Click;
            ViewHolder.ViewLargeImageTextView.Click += ViewLargeImageTextView_Click;



        }

        void ViewLargeImageTextView_Click(object sender, EventArgs e)
        {
            var view = sender as TextView;
            var ViewHolder = view.Tag as EvicenceImage_ViewHolder;

            int position = ViewHolder.AdapterPosition;
            var checkItem = Items[position];

            ImageEvidence imageEvidence = checkItem.Container as ImageEvidence;
            if (imageEvidence != null && !String.IsNullOrEmpty(imageEvidence.Data))
            {
                Intent imageIntent = new Intent(Controller, typeof(ImageViewActivity));
                imageIntent.PutExtra("ImageData", imageEvidence.Data);
                Controller.StartActivity(imageIntent);
            }
        }


        void DeleteImageView_Click(object sender, EventArgs e)
        {
            var view = sender as ImageView;
            var ViewHolder = view.Tag as EvicenceImage_ViewHolder;

            int position = ViewHolder.AdapterPosition;
            var checkItem = Items[position];
            // The cast expects pkItemId to hold a boxed Guid for image rows.
            Guid imageId = (Guid)checkItem.pkItemId;

            // The type is compared exactly, so deletion happens only when the host is exactly
            // RoomQuestionnaireActivity; with any other host the tap does nothing.
            if (Controller.GetType() == typeof(RoomQuestionnaireActivity))
            {
                // The item is removed from Items before NotifyItemRemoved, so ItemCount already
                // matches when the RecyclerView updates.
                Items.RemoveAt(position);
                RoomQuestionnaireActivity questionnaire = Controller as RoomQuestionnaireActivity;
                questionnaire.DiscardImage(imageId);
                NotifyItemRemoved(position);
            }

        }

        void ConfigureViewCapture(EvidenceCapture_ViewHolder ViewHolder)
        {
        }

        /// <summary>
        /// Decodes the stored text with the default Base64 flags and builds a bitmap from all of
        /// the resulting bytes.
        /// </summary>
        public Bitmap Base64ToBitmap(string base64String)
        {
            // DecodeByteArray returns null for bytes it cannot decode, which leaves the thumbnail
            // empty.
            byte[] base64bytes = global::Android.Util.Base64.Decode(base64String, global::Android.Util.Base64Flags.Default);
            return BitmapFactory.DecodeByteArray(base64bytes, 0, base64bytes.Length);
            
        }

        public event EventHandler<int> CaptureClick;
        /// <summary>
        /// Replaces the base selection behaviour: taps on image rows (position &gt; 0) change
        /// nothing. Example: with Items = [capture, photo], Count is 2, so in Single mode a tap on
        /// capture shows the alert instead of raising CaptureClick.
        /// </summary>
        internal override void OnClick(int position)
        {
            if (position > 0)
                return;

            // Count > 1 means the capture entry plus at least one photo, so Single mode blocks
            // a second capture.
            if (AppConfigurations.EvidenceCaptureType == AppConfigurations.eCAMEvidenceCapture.Single && Items.Count > 1)
            {
                (Controller as RoomQuestionnaireActivity).ShowAlertOk("Only one evidence per rectification group is alowed.");
                return;
            }

            // The position passed to CaptureClick is always 0 here, since other positions returned
            // earlier.
            if (CaptureClick != null)
            {
                 CaptureClick(this, position);
            }

        }
    }
}
