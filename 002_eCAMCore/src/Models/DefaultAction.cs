/*
 * XML-mapped default action for a question. Each property maps to the attribute of the same name,
 * and the three id attributes must parse as integers.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    public class DefaultAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public int pkDefaultActionId { get; set; }

        [XmlAttribute("fkQuestionId")]
        public int fkQuestionId { get; set; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }

        [XmlAttribute("actionDescription")]
        public string actionDescription { get; set; }

        [XmlAttribute("fkActionTypeId")]
        public int fkActionTypeId { get; set; }
    }
}
