/*
 * Holds a byte payload together with an integer version number.
 */
namespace eCAM.Core
{
    public class RawData
    {
        public RawData()
        {
            
        }
        public byte[] Data { get; set; }
        public int VersionNumber { get; set; }
    }
}
