/*
 * Holds one area's question settings read from XML attributes, plus a nested Question element.
 * Dispose nulls each field and disposes the nested Question before dropping it.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    public class AreaQuestion : System.IDisposable
    {
        /// <summary>
        /// Filled from the XML attribute hospitalCode, not from an attribute named after the
        /// property.
        /// </summary>
        [XmlAttribute("hospitalCode")]
        public string pkAreaQuestionId { get; set; }

        [XmlAttribute("severity")]
        public string severity { get; set; }

        [XmlAttribute("likelihood")]
        public string likelihood { get; set; }

        [XmlAttribute("active")]
        public string active { get; set; }
        
        [XmlElement("Question")]

        public Question Question { get; set; }
        public void Dispose()
        {
            this.pkAreaQuestionId = null;
            this.severity = null;
            this.likelihood = null;
            this.active = null;
            if (this.Question != null)
            {
                this.Question.Dispose();
            }
            this.Question = null;
        }
    }
}
