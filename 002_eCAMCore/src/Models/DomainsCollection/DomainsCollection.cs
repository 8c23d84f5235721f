/*
 * Binds a Domain root whose repeated Domain children fill Domains; the alias selects
 * Domains.Domain.
 */
using System.Xml.Serialization;


namespace eCAM.Core.Models.DomainsCollection
{
    using Domain = eCAM.Core.Models.Domains.Domain;

    [XmlRoot("Domain")]
    public class DomainsCollection
    {
        [XmlElement("Domain")]
        public Domain[] Domains { get; set; }
    }
}
