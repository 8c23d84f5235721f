/*
 * XML root UserWards; its repeated Profile elements fill the Profile array.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRootAttribute("UserWards")]
    public class UserWardCollection
    {
        [XmlElement("Profile")]
        public Profile[] Profile { get; set; }
    }
}
