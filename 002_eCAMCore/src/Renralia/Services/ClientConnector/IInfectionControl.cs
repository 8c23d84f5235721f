using Renralia.WCF.Synapse;

namespace Renralia.Services.ClientConnector {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IInfectionControl")]
public interface IInfectionControl {
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetHierarchiesAndTree", ReplyAction="http://tempuri.org/IInfectionControl/GetHierarchiesAndTreeResponse")]
    System.IAsyncResult BeginGetHierarchiesAndTree(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.Applications.Synapse.Hierarchy[] EndGetHierarchiesAndTree(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetQuestions", ReplyAction="http://tempuri.org/IInfectionControl/GetQuestionsResponse")]
    System.IAsyncResult BeginGetQuestions(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Question[] EndGetQuestions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetOptions", ReplyAction="http://tempuri.org/IInfectionControl/GetOptionsResponse")]
    System.IAsyncResult BeginGetOptions(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Option[] EndGetOptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/RegisterUser", ReplyAction="http://tempuri.org/IInfectionControl/RegisterUserResponse")]
    System.IAsyncResult BeginRegisterUser(string FirstName, string LastName, string email, string username, string password, DemoType demoType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration EndRegisterUser(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetQuestionMappings", ReplyAction="http://tempuri.org/IInfectionControl/GetQuestionMappingsResponse")]
    System.IAsyncResult BeginGetQuestionMappings(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[] EndGetQuestionMappings(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetDefaultActions", ReplyAction="http://tempuri.org/IInfectionControl/GetDefaultActionsResponse")]
    System.IAsyncResult BeginGetDefaultActions(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[] EndGetDefaultActions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetColorThresholds", ReplyAction="http://tempuri.org/IInfectionControl/GetColorThresholdsResponse")]
    System.IAsyncResult BeginGetColorThresholds(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[] EndGetColorThresholds(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetQuestionTypes", ReplyAction="http://tempuri.org/IInfectionControl/GetQuestionTypesResponse")]
    System.IAsyncResult BeginGetQuestionTypes(System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[] EndGetQuestionTypes(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetObservationPersons", ReplyAction="http://tempuri.org/IInfectionControl/GetObservationPersonsResponse")]
    System.IAsyncResult BeginGetObservationPersons(System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[] EndGetObservationPersons(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetFields", ReplyAction="http://tempuri.org/IInfectionControl/GetFieldsResponse")]
    System.IAsyncResult BeginGetFields(System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Field[] EndGetFields(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetFieldValues", ReplyAction="http://tempuri.org/IInfectionControl/GetFieldValuesResponse")]
    System.IAsyncResult BeginGetFieldValues(System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[] EndGetFieldValues(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetEntryPeriods", ReplyAction="http://tempuri.org/IInfectionControl/GetEntryPeriodsResponse")]
    System.IAsyncResult BeginGetEntryPeriods(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, bool includeFuturePeriods, bool includeAdHoc, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[] EndGetEntryPeriods(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetFrequencies", ReplyAction="http://tempuri.org/IInfectionControl/GetFrequenciesResponse")]
    System.IAsyncResult BeginGetFrequencies(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Frequency[] EndGetFrequencies(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetLoginInfo", ReplyAction="http://tempuri.org/IInfectionControl/GetLoginInfoResponse")]
    System.IAsyncResult BeginGetLoginInfo(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[] EndGetLoginInfo(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetLocations", ReplyAction="http://tempuri.org/IInfectionControl/GetLocationsResponse")]
    System.IAsyncResult BeginGetLocations(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, LocationType upTolocType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Location[] EndGetLocations(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetUserLocations", ReplyAction="http://tempuri.org/IInfectionControl/GetUserLocationsResponse")]
    System.IAsyncResult BeginGetUserLocations(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[] EndGetUserLocations(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetHierarchyLocations", ReplyAction="http://tempuri.org/IInfectionControl/GetHierarchyLocationsResponse")]
    System.IAsyncResult BeginGetHierarchyLocations(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[] EndGetHierarchyLocations(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetQuestionLocations", ReplyAction="http://tempuri.org/IInfectionControl/GetQuestionLocationsResponse")]
    System.IAsyncResult BeginGetQuestionLocations(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[] EndGetQuestionLocations(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetAllLocationUsersForRole", ReplyAction="http://tempuri.org/IInfectionControl/GetAllLocationUsersForRoleResponse")]
    System.IAsyncResult BeginGetAllLocationUsersForRole(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, string roleName, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[] EndGetAllLocationUsersForRole(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetLocactionStatus", ReplyAction="http://tempuri.org/IInfectionControl/GetLocactionStatusResponse")]
    System.IAsyncResult BeginGetLocactionStatus(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    Renralia.Applications.Synapse.LocationStatus[] EndGetLocactionStatus(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/UploadData", ReplyAction="http://tempuri.org/IInfectionControl/UploadDataResponse")]
    System.IAsyncResult BeginUploadData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/UploadSurveyData", ReplyAction="http://tempuri.org/IInfectionControl/UploadSurveyDataResponse")]
    System.IAsyncResult BeginUploadSurveyData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadSurveyData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/UploadObservationalData", ReplyAction="http://tempuri.org/IInfectionControl/UploadObservationalDataResponse")]
    System.IAsyncResult BeginUploadObservationalData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadObservationalData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/DownloadData", ReplyAction="http://tempuri.org/IInfectionControl/DownloadDataResponse")]
    System.IAsyncResult BeginDownloadData(long[] hierarchyTypeIds, ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState);
    
    byte[] EndDownloadData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/D_ICCompletedLocation", ReplyAction="http://tempuri.org/IInfectionControl/D_ICCompletedLocationResponse")]
    System.IAsyncResult BeginD_ICCompletedLocation(System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation EndD_ICCompletedLocation(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInfectionControl/GetAnswers", ReplyAction="http://tempuri.org/IInfectionControl/GetAnswersResponse")]
    System.IAsyncResult BeginGetAnswers(System.Guid fkHierarchyId, System.Guid fkLocationId, int fkEntryPeriodId, System.AsyncCallback callback, object asyncState);
    
    Renralia.WCF.Synapse.VM.InfectionControl_Answer[] EndGetAnswers(System.IAsyncResult result);
}
}
