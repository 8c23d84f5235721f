namespace eCAM.Core.Helpers
{
  using ExifLib;
  using System.IO;

  public class ImageProcessingHelper
  {
    /// <summary>
    /// Reads the JPEG's EXIF orientation and returns degrees to rotate: 90 for RightTop, 180 for
    /// BottomRight, 270 for LeftBottom, otherwise 0.
    /// </summary>
    public static int RotationNeeded90Degree(System.IO.Stream TheStream)
    {
      var reader = ExifReader.ReadJpeg(TheStream);
      var orientation = reader.Orientation;
      var Rotation = 0;
      switch (orientation)
      {
        case ExifOrientation.BottomRight:
          Rotation = 180;
          break;
        case ExifOrientation.LeftBottom:
          Rotation = 270;
          break;
        case ExifOrientation.TopLeft:
          Rotation = 0;
          break;
        case ExifOrientation.RightTop:
          Rotation = 90;
          break;
        default:
          Rotation = 0;
          break;
      }
      return Rotation;
    }
  }
}
