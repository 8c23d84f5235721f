/*
 * Maps a Hospitals XML root whose repeated Hospital elements fill the array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Hospitals")]
    public class HospitalListCollection
    {
        [XmlElement("Hospital")]
        public Hospital[] Hospitals { get; set; }
    }
}
