using System;

namespace eCAM.Core
{
    /// <summary>
    /// ToBase64String returns the image file's bytes as base64 text.
    /// </summary>
    public interface IImageConversion
    {
        String ToBase64String(String imagePath);
    }
}
