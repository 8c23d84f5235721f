/*
 * Same as QuestionsCollection, but read from a Questions root element.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    [XmlRoot("Questions")]
    public class QuestionsCollection2
    {
        [XmlElement("Question")]
        public Question[] Questions { get; set; }
    }
}
