using System.Xml.Serialization;
using Domain = eCAM.Core.Models.Domains.Domain;


namespace eCAM.Core.Models.DomainsCollection
{
    /// <summary>
    /// Root and child elements share the name Domain, mirroring QuestionnaireCollection.
    /// </summary>
    [XmlRoot("Domain")]
    public class DomainsCollection
    {
        [XmlElement("Domain")]
        public Domain[] Domains { get; set; }
    }
}
