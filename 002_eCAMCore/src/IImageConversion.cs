using System;

namespace eCAM.Core
{
    /// <summary>
    /// Despite its name, this method returns a String, not a byte array.
    /// </summary>
    public interface IImageConversion
    {
        String ToByteArray(String imagePath);
    }
}
