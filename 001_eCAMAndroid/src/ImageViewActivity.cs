/*
 * Shows one evidence photo at full size from the base64 string in the ImageData extra.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace eCAM.Android
{
    /// <summary>
    /// A photo of the evidence shown large (extra ImageData: the image as base64).
    /// </summary>
    [Activity(Label = "Image")]
    public class ImageViewActivity : Activity
    {
        protected override void OnCreate (Bundle savedInstanceState)
            {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.image_view);

            string imageData = Intent.GetStringExtra("ImageData");
            // A missing or empty extra becomes a zero-length array instead of being decoded, so
            // DecodeByteArray is given zero bytes.
            byte[] bytes = string.IsNullOrEmpty(imageData) ? new byte[0] : global::Android.Util.Base64.Decode(imageData , global::Android.Util.Base64Flags.Default);
            FindViewById<ImageView>(Resource.Id.imgLarge).SetImageBitmap(BitmapFactory.DecodeByteArray(bytes , 0 , bytes.Length));
            }
    }
}
