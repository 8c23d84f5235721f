/*
 * Stores an incomplete audit of a ward area as a SQLite row. Its text primary key is built from
 * slot, ward area, ward, domain and audit type, and the row also holds a questionnaire-parameter
 * string.
 */
using SQLite;

namespace eCAM.Core.Models
{
    public class AreaAuditedIncomplete
    {
        private string id;
        private int slotId;
        private int wardAreaID;
        private int wardID;
        private int domainId;
        private string auditType;
        private string questionnaireParamsJSON;

        /// <summary>
        /// The getter rebuilds the key from the five fields on every read, so changing any of them
        /// changes Id.
        /// </summary>
        [PrimaryKey]
        public string Id
        {
            get
            {
                return this.CompositeKey();
            }
            set
            {
                this.id = CompositeKey(value);
            }
        }

        /// <summary>
        /// pkSlotId
        /// </summary>
        [Indexed(Name = "SlotIdWardAreaIDWardIDDomainIdAuditTypeIdx", Order = 1, Unique = true)]
        public int SlotId
        {
            get { return slotId; }
            set { slotId = value; }
        }

        /// <summary>
        /// pkWardAreaId
        /// </summary>
        [Indexed(Name = "SlotIdWardAreaIDWardIDDomainIdAuditTypeIdx", Order = 2, Unique = true)]
        public int WardAreaID
        {
            get { return wardAreaID; }
            set { wardAreaID = value; }
        }

        /// <summary>
        /// The five Indexed attributes share one name, so they form a single unique index in Order
        /// 1 to 5, and a second row with the same five values cannot be inserted.
        /// </summary>
        [Indexed(Name = "SlotIdWardAreaIDWardIDDomainIdAuditTypeIdx", Order = 3, Unique = true)]
        public int WardID
        {
            get { return wardID; }
            set { wardID = value; }
        }

        [Indexed(Name = "SlotIdWardAreaIDWardIDDomainIdAuditTypeIdx", Order = 4, Unique = true)]
        public int DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        [Indexed(Name = "SlotIdWardAreaIDWardIDDomainIdAuditTypeIdx", Order = 5, Unique = true)]
        public string AuditType
        {
            get { return auditType; }
            set { auditType = value; }
        }        

        public string QuestionnaireParamsJSON
        {
            get
            {
                return questionnaireParamsJSON;
            }
            set
            {
                questionnaireParamsJSON = value;
            }
        }

        /// <summary>
        /// Joins the five fields as Name:value pairs separated by newlines, and a null AuditType
        /// leaves its value empty. E.g. SlotId 3, WardAreaID 7, WardID 2, DomainId 1 and AuditType
        /// "A" give "SlotId:3\nWardAreaID:7\nWardID:2\nDomainId:1\nAuditType:A".
        /// </summary>
        private string CompositeKey(string NewValue = null)
        {
            return string.Format("SlotId:{0}\nWardAreaID:{1}\nWardID:{2}\nDomainId:{3}\nAuditType:{4}", SlotId, WardAreaID, WardID, DomainId, AuditType);
        }
    }
}
