/*
 * XML root Wards whose Ward children fill the WardList array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Wards")]
    public class WardHierarchyCollection
    {
        [XmlElement("Ward")]
        public Ward[] WardList { get; set; }


    }
}
