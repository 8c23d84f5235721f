/*
 * Long-keyed stored entity for a ward, with a pkWardId XML attribute and the ward's compressed
 * bytes.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Ward")]
    public class WardData : EntityBase<long>
    {
        [XmlAttribute("pkWardId")]
        public string pkWardId { get; set; }

        public byte[] CompressedWardData { get; set; }
    }
}
