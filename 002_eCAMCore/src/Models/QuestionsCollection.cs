/*
 * XML root Question whose repeated Question children fill the Questions array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Question")]
    public class QuestionsCollection
    {
        [XmlElement("Question")]
        public Question[] Questions { get; set; }
    }
}
