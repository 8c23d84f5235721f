using System;
using System.Xml.Serialization;

namespace eCAM.Core.Models.Domain
{
    /// <summary>
    /// A class to represent the completed ward questionnaire object
    /// that is serialized with XML annotations
    /// </summary>
    public class CompletedWardQuestionnaire
    {
        /// <summary>
        /// Every field is read from an XML attribute, not a child element, so attribute names must
        /// match exactly.
        /// </summary>
        [XmlAttribute("fkEntryPeriodID")]
        public int fkEntryPeriodID { get; set; }
        [XmlAttribute("fkwardId")]
        public int fkwardId { get; set; }
        [XmlAttribute("fkQuestionnaireid")]
        public int fkQuestionnaireid { get; set; }
        [XmlAttribute("fkSubmittedBy")]
        public int fkSubmittedBy { get; set; }
        /// <summary>
        /// Parsed by XmlSerializer, so the attribute must hold an XML date-time format.
        /// </summary>
        [XmlAttribute("submittedDate")]
        public DateTime submittedDate { get; set; }
        [XmlAttribute("auditTypeId")]
        public int auditTypeId { get; set; }





    }

}
