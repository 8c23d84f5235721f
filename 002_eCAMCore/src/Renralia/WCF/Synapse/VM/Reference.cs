namespace Renralia.WCF.Synapse.VM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_ColorThresholds", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_ColorThresholds {
        
        private decimal AmberField;
        
        private System.Nullable<int> AmberActionField;
        
        private System.Nullable<decimal> GoldField;
        
        private System.Nullable<int> GoldActionField;
        
        private decimal GreenField;
        
        private System.Nullable<int> GreenActionField;
        
        private decimal RedField;
        
        private System.Nullable<int> RedActionField;
        
        private System.Guid fkHierarchyIdField;
        
        private long pkColorIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amber {
            get {
                return this.AmberField;
            }
            set {
                this.AmberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AmberAction {
            get {
                return this.AmberActionField;
            }
            set {
                this.AmberActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Gold {
            get {
                return this.GoldField;
            }
            set {
                this.GoldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GoldAction {
            get {
                return this.GoldActionField;
            }
            set {
                this.GoldActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Green {
            get {
                return this.GreenField;
            }
            set {
                this.GreenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GreenAction {
            get {
                return this.GreenActionField;
            }
            set {
                this.GreenActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Red {
            get {
                return this.RedField;
            }
            set {
                this.RedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RedAction {
            get {
                return this.RedActionField;
            }
            set {
                this.RedActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkColorID {
            get {
                return this.pkColorIDField;
            }
            set {
                this.pkColorIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_QuestionType", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_QuestionType {
        
        private System.Guid pkQuestionTypeIdField;
        
        private string typeDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid pkQuestionTypeId {
            get {
                return this.pkQuestionTypeIdField;
            }
            set {
                this.pkQuestionTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_ObservationPerson", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_ObservationPerson {
        
        private bool activeField;
        
        private string observationPersonField;
        
        private int pkObservationPersonIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string observationPerson {
            get {
                return this.observationPersonField;
            }
            set {
                this.observationPersonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int pkObservationPersonId {
            get {
                return this.pkObservationPersonIdField;
            }
            set {
                this.pkObservationPersonIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Field", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Field {
        
        private bool ActiveField;
        
        private string CodeField;
        
        private string FieldDescriptionField;
        
        private string FieldNameField;
        
        private System.Guid FkFieldTypeIdField;
        
        private System.Guid PkFieldIdField;
        
        private int SortOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldDescription {
            get {
                return this.FieldDescriptionField;
            }
            set {
                this.FieldDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                this.FieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FkFieldTypeId {
            get {
                return this.FkFieldTypeIdField;
            }
            set {
                this.FkFieldTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PkFieldId {
            get {
                return this.PkFieldIdField;
            }
            set {
                this.PkFieldIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                this.SortOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_FieldValue", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_FieldValue {
        
        private System.DateTime DateValueField;
        
        private System.Guid FkFieldIdField;
        
        private System.Guid FkHierarchyIdField;
        
        private System.Guid FkLocationIdField;
        
        private decimal NumberValueField;
        
        private System.Guid PkFieldValueIdField;
        
        private string TextValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateValue {
            get {
                return this.DateValueField;
            }
            set {
                this.DateValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FkFieldId {
            get {
                return this.FkFieldIdField;
            }
            set {
                this.FkFieldIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FkHierarchyId {
            get {
                return this.FkHierarchyIdField;
            }
            set {
                this.FkHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FkLocationId {
            get {
                return this.FkLocationIdField;
            }
            set {
                this.FkLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NumberValue {
            get {
                return this.NumberValueField;
            }
            set {
                this.NumberValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PkFieldValueId {
            get {
                return this.PkFieldValueIdField;
            }
            set {
                this.PkFieldValueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextValue {
            get {
                return this.TextValueField;
            }
            set {
                this.TextValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_EntryPeriod", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_EntryPeriod {
        
        private System.Nullable<bool> AdHocField;
        
        private System.DateTime endDateField;
        
        private System.Guid fkHierarchyIdField;
        
        private System.Nullable<int> fkReportingPeriodIdField;
        
        private int pkEntryPeriodIdField;
        
        private System.DateTime startDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AdHoc {
            get {
                return this.AdHocField;
            }
            set {
                this.AdHocField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> fkReportingPeriodId {
            get {
                return this.fkReportingPeriodIdField;
            }
            set {
                this.fkReportingPeriodIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int pkEntryPeriodId {
            get {
                return this.pkEntryPeriodIdField;
            }
            set {
                this.pkEntryPeriodIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Frequency", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Frequency {
        
        private System.Nullable<long> fkApplicationIdField;
        
        private string frequencyField;
        
        private int lengthField;
        
        private long pkFrequencyIdField;
        
        private int unitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> fkApplicationId {
            get {
                return this.fkApplicationIdField;
            }
            set {
                this.fkApplicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkFrequencyId {
            get {
                return this.pkFrequencyIdField;
            }
            set {
                this.pkFrequencyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_UserLoginInfo", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_UserLoginInfo {
        
        private string FirstNameField;
        
        private bool IsApprovedField;
        
        private bool IsLockedOutField;
        
        private string LastNameField;
        
        private string PasswordField;
        
        private string PasswordSaltField;
        
        private System.Guid RoleIdField;
        
        private string RoleNameField;
        
        private System.Guid RootHierarchyIdField;
        
        private string TitleField;
        
        private System.Guid UserIdField;
        
        private string UserNameField;
        
        private string hierarchyNameField;
        
        private long pkUserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsApproved {
            get {
                return this.IsApprovedField;
            }
            set {
                this.IsApprovedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLockedOut {
            get {
                return this.IsLockedOutField;
            }
            set {
                this.IsLockedOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordSalt {
            get {
                return this.PasswordSaltField;
            }
            set {
                this.PasswordSaltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RoleId {
            get {
                return this.RoleIdField;
            }
            set {
                this.RoleIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleName {
            get {
                return this.RoleNameField;
            }
            set {
                this.RoleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RootHierarchyId {
            get {
                return this.RootHierarchyIdField;
            }
            set {
                this.RootHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hierarchyName {
            get {
                return this.hierarchyNameField;
            }
            set {
                this.hierarchyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkUserId {
            get {
                return this.pkUserIdField;
            }
            set {
                this.pkUserIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_DemoUserRegistration", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_DemoUserRegistration {
        
        private string Messagek__BackingFieldField;
        
        private bool Registeredk__BackingFieldField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Message>k__BackingField", IsRequired=true)]
        public string Messagek__BackingField {
            get {
                return this.Messagek__BackingFieldField;
            }
            set {
                this.Messagek__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Registered>k__BackingField", IsRequired=true)]
        public bool Registeredk__BackingField {
            get {
                return this.Registeredk__BackingFieldField;
            }
            set {
                this.Registeredk__BackingFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_Location", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_Location {
        
        private bool ArchivedField;
        
        private string ObjectNameField;
        
        private System.Guid fkLocationParentField;
        
        private string fkObjectCodeField;
        
        private string objectTableNameField;
        
        private System.Guid pkLocationIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Archived {
            get {
                return this.ArchivedField;
            }
            set {
                this.ArchivedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                this.ObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationParent {
            get {
                return this.fkLocationParentField;
            }
            set {
                this.fkLocationParentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fkObjectCode {
            get {
                return this.fkObjectCodeField;
            }
            set {
                this.fkObjectCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string objectTableName {
            get {
                return this.objectTableNameField;
            }
            set {
                this.objectTableNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid pkLocationId {
            get {
                return this.pkLocationIdField;
            }
            set {
                this.pkLocationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_UserLocation", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_UserLocation {
        
        private System.Guid fkHierarchyIdField;
        
        private System.Guid fkLocationIdField;
        
        private int fkUserIdField;
        
        private int pkUserLocationIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fkUserId {
            get {
                return this.fkUserIdField;
            }
            set {
                this.fkUserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int pkUserLocationId {
            get {
                return this.pkUserLocationIdField;
            }
            set {
                this.pkUserLocationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_HierarchyLocation", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_HierarchyLocation {
        
        private System.Guid fkHierarchyIdField;
        
        private System.Guid fkLocationIdField;
        
        private long pkHierarchyLocationIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkHierarchyId {
            get {
                return this.fkHierarchyIdField;
            }
            set {
                this.fkHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkHierarchyLocationId {
            get {
                return this.pkHierarchyLocationIdField;
            }
            set {
                this.pkHierarchyLocationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_QuestionLocation", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_QuestionLocation {
        
        private bool activeField;
        
        private System.Guid fkLocationIdField;
        
        private System.Guid fkQuestionIdField;
        
        private int likelihoodField;
        
        private long pkAreaLocationField;
        
        private int severityField;
        
        private int weightingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkQuestionId {
            get {
                return this.fkQuestionIdField;
            }
            set {
                this.fkQuestionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int likelihood {
            get {
                return this.likelihoodField;
            }
            set {
                this.likelihoodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long pkAreaLocation {
            get {
                return this.pkAreaLocationField;
            }
            set {
                this.pkAreaLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int weighting {
            get {
                return this.weightingField;
            }
            set {
                this.weightingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_LocUserRole", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_LocUserRole {
        
        private string FirstNameField;
        
        private string FullRoleNameField;
        
        private string LastNameField;
        
        private string LocationNameField;
        
        private long ResponsibleUserIdField;
        
        private string RoleNameField;
        
        private System.Guid RootHierarchyIdField;
        
        private string RootHierarchyNameField;
        
        private long fkApplicationIdField;
        
        private System.Guid pkLocationIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullRoleName {
            get {
                return this.FullRoleNameField;
            }
            set {
                this.FullRoleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationName {
            get {
                return this.LocationNameField;
            }
            set {
                this.LocationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ResponsibleUserId {
            get {
                return this.ResponsibleUserIdField;
            }
            set {
                this.ResponsibleUserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleName {
            get {
                return this.RoleNameField;
            }
            set {
                this.RoleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RootHierarchyId {
            get {
                return this.RootHierarchyIdField;
            }
            set {
                this.RootHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootHierarchyName {
            get {
                return this.RootHierarchyNameField;
            }
            set {
                this.RootHierarchyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fkApplicationId {
            get {
                return this.fkApplicationIdField;
            }
            set {
                this.fkApplicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid pkLocationId {
            get {
                return this.pkLocationIdField;
            }
            set {
                this.pkLocationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionControl_UploadData", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse.VM")]
    public class InfectionControl_UploadData {
        
        private System.Nullable<bool> adHocField;
        
        private Renralia.WCF.Synapse.VM.InfectionControl_Answer[] answersField;
        
        private int entryPeriodIdField;
        
        private System.Guid fkLocationIdField;
        
        private bool fullAuditField;
        
        private long observationIdField;
        
        private string observationNotesField;
        
        private int observationPersonIdField;
        
        private int observationSpecialtyIdField;
        
        private System.Guid rootHierarchyIdField;
        
        private System.Nullable<System.DateTime> scheduleDateField;
        
        private int submittedByField;
        
        private System.DateTime submittedDateField;
        
        private System.Nullable<System.DateTime> submittedForDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> adHoc {
            get {
                return this.adHocField;
            }
            set {
                this.adHocField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Renralia.WCF.Synapse.VM.InfectionControl_Answer[] answers {
            get {
                return this.answersField;
            }
            set {
                this.answersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int entryPeriodId {
            get {
                return this.entryPeriodIdField;
            }
            set {
                this.entryPeriodIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid fkLocationId {
            get {
                return this.fkLocationIdField;
            }
            set {
                this.fkLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fullAudit {
            get {
                return this.fullAuditField;
            }
            set {
                this.fullAuditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long observationId {
            get {
                return this.observationIdField;
            }
            set {
                this.observationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string observationNotes {
            get {
                return this.observationNotesField;
            }
            set {
                this.observationNotesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int observationPersonId {
            get {
                return this.observationPersonIdField;
            }
            set {
                this.observationPersonIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int observationSpecialtyId {
            get {
                return this.observationSpecialtyIdField;
            }
            set {
                this.observationSpecialtyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid rootHierarchyId {
            get {
                return this.rootHierarchyIdField;
            }
            set {
                this.rootHierarchyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> scheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int submittedBy {
            get {
                return this.submittedByField;
            }
            set {
                this.submittedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime submittedDate {
            get {
                return this.submittedDateField;
            }
            set {
                this.submittedDateField = value;
            }
        }
        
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
