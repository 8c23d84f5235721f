// Stand-in for ExifLib's ExifReader: only the call the core makes (ReadJpeg(Stream).Orientation),
// read for real through the MetadataExtractor package.
using System.IO;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace ExifLib
{
    public enum ExifOrientation : ushort
    {
        TopLeft = 1, TopRight = 2, BottomRight = 3, BottomLeft = 4,
        LeftTop = 5, RightTop = 6, RightBottom = 7, LeftBottom = 8
    }

    public class ExifReader
    {
        public ExifOrientation Orientation { get; private set; }

        public static ExifReader ReadJpeg(Stream stream)
        {
            var ifd0 = ImageMetadataReader.ReadMetadata(stream).OfType<ExifIfd0Directory>().FirstOrDefault();
            int value;
            var orientation = ifd0 != null && ifd0.TryGetInt32(ExifDirectoryBase.TagOrientation, out value) ? value : 1;
            return new ExifReader { Orientation = (ExifOrientation)orientation };
        }
    }
}
