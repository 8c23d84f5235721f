/*
 * Long-keyed stored entity that keeps question, version and questionnaire ids as strings, plus the
 * question bytes in CompressedQuestionData.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    public class QuestionData : EntityBase<long>
    {
        public string pkQuestionId { get; set; }

        public string pkVersionId { get; set; }

        public string fkQuestionnaireId { get; set; }

        public byte[] CompressedQuestionData { get; set; }
    }
}
