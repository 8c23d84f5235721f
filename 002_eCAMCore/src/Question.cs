/*
 * Models a question and its default actions as read from XML attributes. Question is also an
 * SQLite entity through EntityBase<long>. The Ignore attribute keeps the Action array out of the
 * table, and ActionJSON is a plain string property that is stored with the row. Dispose nulls the
 * string fields and disposes each ActionModel before releasing the array.
 */
using SQLite;
using System;
using System.Xml.Serialization;

namespace eCAM.Core
{
    public class Question : EntityBase<long>  , System.IDisposable
    {
        /// <summary>
        /// With an array, XmlElement reads each repeated Action element into one entry.
        /// </summary>
        [XmlElement("Action")]
        [Ignore]
        public ActionModel[] Action { get; set; }
        public string ActionJSON { get; set; }

        [XmlAttribute("pkQuestionId")]
        public string pkQuestionId { get; set; }

        [XmlAttribute("pkVersionId")]
        public string pkVersionId { get; set; }

        /// <summary>
        /// The XML attribute Question fills uQuestion.
        /// </summary>
        [XmlAttribute("Question")]
        public string uQuestion { get; set; }

        [XmlAttribute("notEstates")]
        public string notEstates { get; set; }

        [XmlAttribute("notDomestic")]
        public string notDomestic { get; set; }

        [XmlAttribute("notNursing")]
        public string notNursing { get; set; }

        [XmlAttribute("notEnvironmental")]
        public string notEnvironmental { get; set; }   

        [XmlAttribute("notPorters")]
        public string notPorters { get; set; }

        [XmlAttribute("notBeds")]
        public string notBeds { get; set; }
        
        [XmlAttribute("fkQuestionnaireId")]
        public string fkQuestionnaireId { get; set; }
        public void Dispose()
        {
            this.fkQuestionnaireId = null;
            this.notEnvironmental = null;
            this.notNursing = null;
            this.notDomestic = null;
            this.notEstates = null;
            this.notPorters = null;
            this.notBeds = null;
            this.uQuestion = null;
            this.pkVersionId = null;
            this.pkQuestionId = null;
            this.ActionJSON = null;
            // Each element is disposed in turn, so the array must not hold null entries.
            if (this.Action != null)
            {
                foreach (var action in this.Action)
                {
                    action.Dispose();
                }
                this.Action = null;
            }

        }
    }

    public class ActionModel : System.IDisposable
    {

        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }

        [XmlAttribute("ActionTitle")]
        public string ActionTitle { get; set; }

        [XmlAttribute("dueIn")]
        public string dueIn { get; set; }

        [XmlAttribute("fkActionTypeId")]
        public string fkActionTypeId { get; set; }
        /// <summary>
        /// Nulls the four strings; the class holds nothing else to release.
        /// </summary>
        public void Dispose()
        {
            this.pkDefaultActionId = null;
            this.ActionTitle = null;
            this.dueIn = null;
            this.fkActionTypeId = null;
        }
    }
}
