using System;
using System.IO;

using eCAM.Core;

namespace eCAM.Android.Platform
{
    /// <summary>
    /// Reads a stored image (a signature .jpg in the app's files folder) as base64 text for upload.
    /// </summary>
    public class ImageConversion : IImageConversion
    {
        /// <summary>
        /// A relative path is taken from the app's files folder; a missing file gives "", as a
        /// missing name does for the callers.
        /// </summary>
        public String ToBase64String(String imagePath)
        {
            string path = Path.Combine(GenericMethods.FilesDir, imagePath);
            if (!File.Exists(path))
            {
                return String.Empty;
            }
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}
