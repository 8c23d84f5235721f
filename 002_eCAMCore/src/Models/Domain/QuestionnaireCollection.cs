/*
 * Binds a Questionnaire root whose repeated Questionnaire child elements fill the array.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models.Domain
{
    [XmlRoot("Questionnaire")]
    public class QuestionnaireCollection
    {

        [XmlElement("Questionnaire")]
        public Questionnaire[] Questionnaires { get; set; }

    }
}
