namespace Renralia.Applications.Synapse {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Hierarchy", Namespace="http://schemas.datacontract.org/2004/07/Renralia.Applications.Synapse")]
    public partial class Hierarchy
    {
        private System.Nullable<bool> AllowAdHock__BackingFieldField;
        
        private string AttachmentFolderk__BackingFieldField;
        
        private int CountDirectChildrenk__BackingFieldField;
        
        private int CountQuestionsk__BackingFieldField;
        
        private int Depthk__BackingFieldField;
        
        private System.Nullable<int> EvidenceFlagk__BackingFieldField;
        
        private bool HierarchyLocationFlagk__BackingFieldField;
        
        private int MaxDepthk__BackingFieldField;
        
        private System.Nullable<int> NotAllNAToValuek__BackingFieldField;
        
        private System.Nullable<bool> OnlyAdminsCanEnterOldDatak__BackingFieldField;
        
        private decimal OptionMaxValuek__BackingFieldField;
        
        private bool QuestionLocationFlagk__BackingFieldField;
        
        private bool ScoreIsValuek__BackingFieldField;
        
        private System.Nullable<bool> UseSectionsk__BackingFieldField;
        
        private bool activek__BackingFieldField;
        
        private bool allElementsPerformedk__BackingFieldField;
        
        private bool archivedk__BackingFieldField;
        
        private string creatorNamek__BackingFieldField;
        
        private bool displaySpecialtyk__BackingFieldField;
        
        private bool displayStaffGroupk__BackingFieldField;
        
        private System.DateTime? endDatek__BackingFieldField;
        
        private bool enforceNotek__BackingFieldField;
        
        private long fkApplicationIdk__BackingFieldField;
        
        private int? fkAttachmentFileTypeIdk__BackingFieldField;
        
        private long fkCreatedByOrganisationk__BackingFieldField;
        
        private long fkDashboardTemplateIdk__BackingFieldField;
        
        private long? fkHierarchyFrequencyk__BackingFieldField;
        
        private long? fkHierarchyTypeIdk__BackingFieldField;
        
        private System.Nullable<System.Guid> fkParentIdk__BackingFieldField;
        
        private bool groupChildrenk__BackingFieldField;
        
        private System.DateTime hierarchyCreationDatek__BackingFieldField;
        
        private string hierarchyNamek__BackingFieldField;
        
        private bool horizontalViewk__BackingFieldField;
        
        private string introductoryNotek__BackingFieldField;
        
        private bool lastLevelk__BackingFieldField;
        
        private int minObservationsk__BackingFieldField;
        
        private int pkEntryPeriodIdk__BackingFieldField;
        
        private System.Guid pkHierarchyIdk__BackingFieldField;
        
        private bool premiumTemplatek__BackingFieldField;
        
        private int sortOrderk__BackingFieldField;
        
        private System.DateTime? startDatek__BackingFieldField;

        [DataMemberAttribute(Name="<AllowAdHoc>k__BackingField", IsRequired=true)]
        public System.Nullable<bool> AllowAdHock__BackingField {
            get {
                return this.AllowAdHock__BackingFieldField;
            }
            set {
                this.AllowAdHock__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<AttachmentFolder>k__BackingField", IsRequired=true)]
        public string AttachmentFolderk__BackingField {
            get {
                return this.AttachmentFolderk__BackingFieldField;
            }
            set {
                this.AttachmentFolderk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<CountDirectChildren>k__BackingField", IsRequired=true)]
        public int CountDirectChildrenk__BackingField {
            get {
                return this.CountDirectChildrenk__BackingFieldField;
            }
            set {
                this.CountDirectChildrenk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<CountQuestions>k__BackingField", IsRequired=true)]
        public int CountQuestionsk__BackingField {
            get {
                return this.CountQuestionsk__BackingFieldField;
            }
            set {
                this.CountQuestionsk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<Depth>k__BackingField", IsRequired=true)]
        public int Depthk__BackingField {
            get {
                return this.Depthk__BackingFieldField;
            }
            set {
                this.Depthk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<EvidenceFlag>k__BackingField", IsRequired=true)]
        public System.Nullable<int> EvidenceFlagk__BackingField {
            get {
                return this.EvidenceFlagk__BackingFieldField;
            }
            set {
                this.EvidenceFlagk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<HierarchyLocationFlag>k__BackingField", IsRequired=true)]
        public bool HierarchyLocationFlagk__BackingField {
            get {
                return this.HierarchyLocationFlagk__BackingFieldField;
            }
            set {
                this.HierarchyLocationFlagk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<MaxDepth>k__BackingField", IsRequired=true)]
        public int MaxDepthk__BackingField {
            get {
                return this.MaxDepthk__BackingFieldField;
            }
            set {
                this.MaxDepthk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<NotAllNAToValue>k__BackingField", IsRequired=true)]
        public System.Nullable<int> NotAllNAToValuek__BackingField {
            get {
                return this.NotAllNAToValuek__BackingFieldField;
            }
            set {
                this.NotAllNAToValuek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<OnlyAdminsCanEnterOldData>k__BackingField", IsRequired=true)]
        public System.Nullable<bool> OnlyAdminsCanEnterOldDatak__BackingField {
            get {
                return this.OnlyAdminsCanEnterOldDatak__BackingFieldField;
            }
            set {
                this.OnlyAdminsCanEnterOldDatak__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<OptionMaxValue>k__BackingField", IsRequired=true)]
        public decimal OptionMaxValuek__BackingField {
            get {
                return this.OptionMaxValuek__BackingFieldField;
            }
            set {
                this.OptionMaxValuek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<QuestionLocationFlag>k__BackingField", IsRequired=true)]
        public bool QuestionLocationFlagk__BackingField {
            get {
                return this.QuestionLocationFlagk__BackingFieldField;
            }
            set {
                this.QuestionLocationFlagk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<ScoreIsValue>k__BackingField", IsRequired=true)]
        public bool ScoreIsValuek__BackingField {
            get {
                return this.ScoreIsValuek__BackingFieldField;
            }
            set {
                this.ScoreIsValuek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<UseSections>k__BackingField", IsRequired=true)]
        public System.Nullable<bool> UseSectionsk__BackingField {
            get {
                return this.UseSectionsk__BackingFieldField;
            }
            set {
                this.UseSectionsk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<active>k__BackingField", IsRequired=true)]
        public bool activek__BackingField {
            get {
                return this.activek__BackingFieldField;
            }
            set {
                this.activek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<allElementsPerformed>k__BackingField", IsRequired=true)]
        public bool allElementsPerformedk__BackingField {
            get {
                return this.allElementsPerformedk__BackingFieldField;
            }
            set {
                this.allElementsPerformedk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<archived>k__BackingField", IsRequired=true)]
        public bool archivedk__BackingField {
            get {
                return this.archivedk__BackingFieldField;
            }
            set {
                this.archivedk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<creatorName>k__BackingField", IsRequired=true)]
        public string creatorNamek__BackingField {
            get {
                return this.creatorNamek__BackingFieldField;
            }
            set {
                this.creatorNamek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<displaySpecialty>k__BackingField", IsRequired=true)]
        public bool displaySpecialtyk__BackingField {
            get {
                return this.displaySpecialtyk__BackingFieldField;
            }
            set {
                this.displaySpecialtyk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<displayStaffGroup>k__BackingField", IsRequired=true)]
        public bool displayStaffGroupk__BackingField {
            get {
                return this.displayStaffGroupk__BackingFieldField;
            }
            set {
                this.displayStaffGroupk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<endDate>k__BackingField", IsRequired=true)]
        public System.DateTime? endDatek__BackingField {
            get {
                return this.endDatek__BackingFieldField;
            }
            set {
                this.endDatek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<enforceNote>k__BackingField", IsRequired=true)]
        public bool enforceNotek__BackingField {
            get {
                return this.enforceNotek__BackingFieldField;
            }
            set {
                this.enforceNotek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkApplicationId>k__BackingField", IsRequired=true)]
        public long fkApplicationIdk__BackingField {
            get {
                return this.fkApplicationIdk__BackingFieldField;
            }
            set {
                this.fkApplicationIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkAttachmentFileTypeId>k__BackingField", IsRequired=true)]
        public int? fkAttachmentFileTypeIdk__BackingField {
            get {
                return this.fkAttachmentFileTypeIdk__BackingFieldField;
            }
            set {
                this.fkAttachmentFileTypeIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkCreatedByOrganisation>k__BackingField", IsRequired=true)]
        public long fkCreatedByOrganisationk__BackingField {
            get {
                return this.fkCreatedByOrganisationk__BackingFieldField;
            }
            set {
                this.fkCreatedByOrganisationk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkDashboardTemplateId>k__BackingField", IsRequired=true)]
        public long fkDashboardTemplateIdk__BackingField {
            get {
                return this.fkDashboardTemplateIdk__BackingFieldField;
            }
            set {
                this.fkDashboardTemplateIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkHierarchyFrequency>k__BackingField", IsRequired=true)]
        public long? fkHierarchyFrequencyk__BackingField {
            get {
                return this.fkHierarchyFrequencyk__BackingFieldField;
            }
            set {
                this.fkHierarchyFrequencyk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkHierarchyTypeId>k__BackingField", IsRequired=true)]
        public long? fkHierarchyTypeIdk__BackingField {
            get {
                return this.fkHierarchyTypeIdk__BackingFieldField;
            }
            set {
                this.fkHierarchyTypeIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<fkParentId>k__BackingField", IsRequired=true)]
        public System.Nullable<System.Guid> fkParentIdk__BackingField {
            get {
                return this.fkParentIdk__BackingFieldField;
            }
            set {
                this.fkParentIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<groupChildren>k__BackingField", IsRequired=true)]
        public bool groupChildrenk__BackingField {
            get {
                return this.groupChildrenk__BackingFieldField;
            }
            set {
                this.groupChildrenk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<hierarchyCreationDate>k__BackingField", IsRequired=true)]
        public System.DateTime hierarchyCreationDatek__BackingField {
            get {
                return this.hierarchyCreationDatek__BackingFieldField;
            }
            set {
                this.hierarchyCreationDatek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<hierarchyName>k__BackingField", IsRequired=true)]
        public string hierarchyNamek__BackingField {
            get {
                return this.hierarchyNamek__BackingFieldField;
            }
            set {
                this.hierarchyNamek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<horizontalView>k__BackingField", IsRequired=true)]
        public bool horizontalViewk__BackingField {
            get {
                return this.horizontalViewk__BackingFieldField;
            }
            set {
                this.horizontalViewk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<introductoryNote>k__BackingField", IsRequired=true)]
        public string introductoryNotek__BackingField {
            get {
                return this.introductoryNotek__BackingFieldField;
            }
            set {
                this.introductoryNotek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<lastLevel>k__BackingField", IsRequired=true)]
        public bool lastLevelk__BackingField {
            get {
                return this.lastLevelk__BackingFieldField;
            }
            set {
                this.lastLevelk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<minObservations>k__BackingField", IsRequired=true)]
        public int minObservationsk__BackingField {
            get {
                return this.minObservationsk__BackingFieldField;
            }
            set {
                this.minObservationsk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<pkEntryPeriodId>k__BackingField", IsRequired=true)]
        public int pkEntryPeriodIdk__BackingField {
            get {
                return this.pkEntryPeriodIdk__BackingFieldField;
            }
            set {
                this.pkEntryPeriodIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<pkHierarchyId>k__BackingField", IsRequired=true)]
        public System.Guid pkHierarchyIdk__BackingField {
            get {
                return this.pkHierarchyIdk__BackingFieldField;
            }
            set {
                this.pkHierarchyIdk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<premiumTemplate>k__BackingField", IsRequired=true)]
        public bool premiumTemplatek__BackingField {
            get {
                return this.premiumTemplatek__BackingFieldField;
            }
            set {
                this.premiumTemplatek__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<sortOrder>k__BackingField", IsRequired=true)]
        public int sortOrderk__BackingField {
            get {
                return this.sortOrderk__BackingFieldField;
            }
            set {
                this.sortOrderk__BackingFieldField = value;
            }
        }
        
        [DataMemberAttribute(Name="<startDate>k__BackingField", IsRequired=true)]
        public System.DateTime? startDatek__BackingField {
            get {
                return this.startDatek__BackingFieldField;
            }
            set {
                this.startDatek__BackingFieldField = value;
            }
        }
    }
}


namespace Renralia.Applications.Synapse {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="LocationStatus", Namespace="http://schemas.datacontract.org/2004/07/Renralia.Applications.Synapse")]
    public partial class LocationStatus
    {
        
        private bool IsCompleteField;
        
        private bool IsSubmitedField;
        
        private System.Nullable<System.DateTime> LastDueDateField;
        
        private System.Nullable<System.DateTime> NextDueDateField;
        
        private System.Nullable<System.DateTime> SubmittedDateField;
        
        private int fkEntryPeriodIdField;
        
        private long pkCompletedLocationIdField;
        
        private System.Guid pkLocationIdField;
        
        private System.Guid pkRootHierarchyIdField;
        
        private int submittedByField;
        
        private System.Nullable<System.DateTime> submittedForDateField;
        
        [DataMemberAttribute()]
        public bool IsComplete {
            get {
                return this.IsCompleteField;
            }
            set {
                this.IsCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsSubmited {
            get {
                return this.IsSubmitedField;
            }
            set {
                this.IsSubmitedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastDueDate {
            get {
                return this.LastDueDateField;
            }
            set {
                this.LastDueDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> NextDueDate {
            get {
                return this.NextDueDateField;
            }
            set {
                this.NextDueDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> SubmittedDate {
            get {
                return this.SubmittedDateField;
            }
            set {
                this.SubmittedDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int fkEntryPeriodId {
            get {
                return this.fkEntryPeriodIdField;
            }
            set {
                this.fkEntryPeriodIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long pkCompletedLocationId {
            get {
                return this.pkCompletedLocationIdField;
            }
            set {
                this.pkCompletedLocationIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid pkLocationId {
            get {
                return this.pkLocationIdField;
            }
            set {
                this.pkLocationIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid pkRootHierarchyId {
            get {
                return this.pkRootHierarchyIdField;
            }
            set {
                this.pkRootHierarchyIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int submittedBy {
            get {
                return this.submittedByField;
            }
            set {
                this.submittedByField = value;
            }
        }
        
        [DataMemberAttribute()]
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
