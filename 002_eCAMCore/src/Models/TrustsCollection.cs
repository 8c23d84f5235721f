/*
 * XML root Trusts whose Trust children fill the public Trusts field.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Trusts")]
    public class TrustsCollection
    {
        [XmlElement("Trust")]
        public Trust[] Trusts;
    }
}
