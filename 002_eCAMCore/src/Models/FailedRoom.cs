/*
 * XML element FailedRoom with a text WardAreaId attribute and a Failed flag read as an XML
 * boolean.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("FailedRoom")]
    public class FailedRoom
    {
        [XmlAttribute("WardAreaId")]
        public string WardAreaId { get; set; }

        [XmlAttribute("Failed")]
        public bool Failed { get; set; }
    }
}
