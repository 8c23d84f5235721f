namespace Renralia.WCF.Synapse.VM {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Answer", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Answer : object {
        
        private InfectionControl_Action[] actionsField;
        
        private string answerField;
        
        private InfectionControl_Attachment[] attachmentsField;
        
        private string commentsField;
        
        private System.Nullable<decimal> conformsField;
        
        private System.Guid fkHierarchyIdField;
        
        private long fkObservationIdField;
        
        private System.Nullable<int> fkObservationPersonIdField;
        
        private System.Nullable<long> fkOptionIdField;
        
        private System.Guid fkQuestionIdField;
        
        private int fkSubmittedByField;
        
        private int fkVersionIdField;
        
        private long pkAnswerIdField;
        
        private long pkCompletedLocationIdField;
        
        private System.DateTime submittedDateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InfectionControl_Action[] actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InfectionControl_Attachment[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> conforms {
            get {
                return this.conformsField;
            }
            set {
                this.conformsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkObservationId {
            get {
                return this.fkObservationIdField;
            }
            set {
                this.fkObservationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> fkObservationPersonId {
            get {
                return this.fkObservationPersonIdField;
            }
            set {
                this.fkObservationPersonIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> fkOptionId {
            get {
                return this.fkOptionIdField;
            }
            set {
                this.fkOptionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkQuestionId {
            get {
                return this.fkQuestionIdField;
            }
            set {
                this.fkQuestionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkSubmittedBy {
            get {
                return this.fkSubmittedByField;
            }
            set {
                this.fkSubmittedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkVersionId {
            get {
                return this.fkVersionIdField;
            }
            set {
                this.fkVersionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkAnswerId {
            get {
                return this.pkAnswerIdField;
            }
            set {
                this.pkAnswerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkCompletedLocationId {
            get {
                return this.pkCompletedLocationIdField;
            }
            set {
                this.pkCompletedLocationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime submittedDate {
            get {
                return this.submittedDateField;
            }
            set {
                this.submittedDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Action", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Action : object {
        
        private InfectionControl_Attachment[] attachmentsField;
        
        private System.DateTime createdField;
        
        private long createdByField;
        
        private bool deletedField;
        
        private string descriptionField;
        
        private System.DateTime dueDateField;
        
        private int fkActionTypeIdField;
        
        private long fkApplicationIdField;
        
        private long fkDefaultActionIdField;
        
        private long fkDueFrequencyIdField;
        
        private System.Guid fkHierarchyIdField;
        
        private System.Guid fkLocationIdField;
        
        private System.Guid fkQuestionIdField;
        
        private long fkResponsiblePersonIdField;
        
        private long pkActionIdField;
        
        private string titleField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InfectionControl_Attachment[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkActionTypeId {
            get {
                return this.fkActionTypeIdField;
            }
            set {
                this.fkActionTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkApplicationId {
            get {
                return this.fkApplicationIdField;
            }
            set {
                this.fkApplicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkDefaultActionId {
            get {
                return this.fkDefaultActionIdField;
            }
            set {
                this.fkDefaultActionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkDueFrequencyId {
            get {
                return this.fkDueFrequencyIdField;
            }
            set {
                this.fkDueFrequencyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkQuestionId {
            get {
                return this.fkQuestionIdField;
            }
            set {
                this.fkQuestionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkResponsiblePersonId {
            get {
                return this.fkResponsiblePersonIdField;
            }
            set {
                this.fkResponsiblePersonIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkActionId {
            get {
                return this.pkActionIdField;
            }
            set {
                this.pkActionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Attachment", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Attachment : object {
        
        private System.DateTime DateAttachedField;
        
        private string ExtensionField;
        
        private byte[] FileBlobField;
        
        private long fkApplicationIdField;
        
        private long fkAttachedByField;
        
        private int fkAttachmentFileTypeIdField;
        
        private int fkAttachmentTypeIdField;
        
        private System.Guid fkLocationIdField;
        
        private System.Guid fkQuestionIdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateAttached {
            get {
                return this.DateAttachedField;
            }
            set {
                this.DateAttachedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extension {
            get {
                return this.ExtensionField;
            }
            set {
                this.ExtensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileBlob {
            get {
                return this.FileBlobField;
            }
            set {
                this.FileBlobField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkApplicationId {
            get {
                return this.fkApplicationIdField;
            }
            set {
                this.fkApplicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkAttachedBy {
            get {
                return this.fkAttachedByField;
            }
            set {
                this.fkAttachedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkAttachmentFileTypeId {
            get {
                return this.fkAttachmentFileTypeIdField;
            }
            set {
                this.fkAttachmentFileTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkAttachmentTypeId {
            get {
                return this.fkAttachmentTypeIdField;
            }
            set {
                this.fkAttachmentTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkQuestionId {
            get {
                return this.fkQuestionIdField;
            }
            set {
                this.fkQuestionIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnResult", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class ReturnResult : object {
        
        private bool AlreadyExistsField;
        
        private int LastLineField;
        
        private int ResultEntryPeriodIdField;
        
        private string ResultInfoField;
        
        private string ResultMsgField;
        
        private bool ResultOKField;
        
        private System.Guid ResultRootHierarchyIdField;
        
        private System.Guid ResultfkLocationIdField;
        
        private System.DateTime ResultsubmittedDateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlreadyExists {
            get {
                return this.AlreadyExistsField;
            }
            set {
                this.AlreadyExistsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastLine {
            get {
                return this.LastLineField;
            }
            set {
                this.LastLineField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultEntryPeriodId {
            get {
                return this.ResultEntryPeriodIdField;
            }
            set {
                this.ResultEntryPeriodIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultInfo {
            get {
                return this.ResultInfoField;
            }
            set {
                this.ResultInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultMsg {
            get {
                return this.ResultMsgField;
            }
            set {
                this.ResultMsgField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResultOK {
            get {
                return this.ResultOKField;
            }
            set {
                this.ResultOKField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResultRootHierarchyId {
            get {
                return this.ResultRootHierarchyIdField;
            }
            set {
                this.ResultRootHierarchyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResultfkLocationId {
            get {
                return this.ResultfkLocationIdField;
            }
            set {
                this.ResultfkLocationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ResultsubmittedDate {
            get {
                return this.ResultsubmittedDateField;
            }
            set {
                this.ResultsubmittedDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_CompletedLocation", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_CompletedLocation : object {
        
        private InfectionControl_Answer[] answersField;
        
        private int fkEntryPeriodIdField;
        
        private System.Guid fkLocationIdField;
        
        private bool fullAuditField;
        
        private System.Guid rootHierarchyIdField;
        
        private System.Nullable<System.DateTime> scheduleDateField;
        
        private int submittedByField;
        
        private System.DateTime submittedDateField;
        
        private System.Nullable<System.DateTime> submittedForDateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InfectionControl_Answer[] answers {
            get {
                return this.answersField;
            }
            set {
                this.answersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkEntryPeriodId {
            get {
                return this.fkEntryPeriodIdField;
            }
            set {
                this.fkEntryPeriodIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fullAudit {
            get {
                return this.fullAuditField;
            }
            set {
                this.fullAuditField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid rootHierarchyId {
            get {
                return this.rootHierarchyIdField;
            }
            set {
                this.rootHierarchyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> scheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int submittedBy {
            get {
                return this.submittedByField;
            }
            set {
                this.submittedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime submittedDate {
            get {
                return this.submittedDateField;
            }
            set {
                this.submittedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> submittedForDate {
            get {
                return this.submittedForDateField;
            }
            set {
                this.submittedForDateField = value;
            }
        }
    }
}
