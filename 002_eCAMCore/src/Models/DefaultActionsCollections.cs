/*
 * XML root DefaultActions whose repeated DefaultActions children fill the DefaultActions array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("DefaultActions")]
    public class DefaultActionsCollections
    {
        [XmlElement("DefaultActions")]
        public DefaultAction[] DefaultActions { get; set; }
    }
}
