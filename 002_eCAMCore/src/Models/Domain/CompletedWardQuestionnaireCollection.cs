/*
 * Binds a CompletedWardQuestionnaire root whose repeated dbo.CompletedWardQuestionnaire child
 * elements fill the array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models.Domain
{
    [XmlRoot("CompletedWardQuestionnaire")]
    public class CompletedWardQuestionnaireCollection
    {
        [XmlElement("dbo.CompletedWardQuestionnaire")]
        public CompletedWardQuestionnaire[] CompletedWardQuestionnaire { get; set; }
    }
}
