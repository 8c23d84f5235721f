using System.Xml.Serialization;

namespace eCAM.Core.Models.Domains
{
    /// <summary>
    /// A class to represent the Domain object
    /// that is serialized with XML annotations
    /// </summary>
    public class Domain
    {
        /// <summary>
        /// Attribute names match the source columns exactly, including the pk and fk prefixes.
        /// </summary>
        [XmlAttribute("pkDomainId")]
        public int pkDomainId { get; set; }
        [XmlAttribute("title")]
        public string title { get; set; }
        [XmlAttribute("description")]
        public string description { get; set; }
        [XmlAttribute("fkApplicationId")]
        public int fkApplicationId { get; set; }
        [XmlAttribute("docUrl")]
        public string docUrl { get; set; }
        [XmlAttribute("sortOrder")]
        public int sortOrder { get; set; }
        /// <summary>
        /// Never read from or written to XML; it is set on the device after loading.
        /// </summary>
        [XmlIgnore]
        public int CompletionStatus { get; set; }
    }
}
