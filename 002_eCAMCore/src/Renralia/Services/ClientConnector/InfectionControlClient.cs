namespace Renralia.Services.ClientConnector {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InfectionControlClient : System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>, Renralia.Services.ClientConnector.IInfectionControl {
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetHierarchiesAndTreeDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetHierarchiesAndTreeDelegate;
        
        private System.Threading.SendOrPostCallback onGetHierarchiesAndTreeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetQuestionsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuestionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetOptionsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetOptionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetQuestionMappingsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetQuestionMappingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuestionMappingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetDefaultActionsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetDefaultActionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDefaultActionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetColorThresholdsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetColorThresholdsDelegate;
        
        private System.Threading.SendOrPostCallback onGetColorThresholdsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetQuestionTypesDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetQuestionTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuestionTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetObservationPersonsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetObservationPersonsDelegate;
        
        private System.Threading.SendOrPostCallback onGetObservationPersonsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetFieldsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFieldsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetFieldValuesDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetFieldValuesDelegate;
        
        private System.Threading.SendOrPostCallback onGetFieldValuesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetEntryPeriodsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetEntryPeriodsDelegate;
        
        private System.Threading.SendOrPostCallback onGetEntryPeriodsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetFrequenciesDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetFrequenciesDelegate;
        
        private System.Threading.SendOrPostCallback onGetFrequenciesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetLoginInfoDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetLoginInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLoginInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetLocationsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetUserLocationsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetUserLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetHierarchyLocationsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetHierarchyLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetHierarchyLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetQuestionLocationsDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetQuestionLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuestionLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetAllLocationUsersForRoleDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetAllLocationUsersForRoleDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllLocationUsersForRoleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetLocactionStatusDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetLocactionStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetLocactionStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginUploadDataDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndUploadDataDelegate;
        
        private System.Threading.SendOrPostCallback onUploadDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginUploadSurveyDataDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndUploadSurveyDataDelegate;
        
        private System.Threading.SendOrPostCallback onUploadSurveyDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginUploadObservationalDataDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndUploadObservationalDataDelegate;
        
        private System.Threading.SendOrPostCallback onUploadObservationalDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginDownloadDataDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndDownloadDataDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginD_ICCompletedLocationDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndD_ICCompletedLocationDelegate;
        
        private System.Threading.SendOrPostCallback onD_ICCompletedLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginGetAnswersDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndGetAnswersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAnswersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate onBeginRegisterUserDelegate;
        
        private System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate onEndRegisterUserDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterUserCompletedDelegate;
        
        public InfectionControlClient() {
        }
        
        public InfectionControlClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InfectionControlClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InfectionControlClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InfectionControlClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetHierarchiesAndTreeCompletedEventArgs> GetHierarchiesAndTreeCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetQuestionsCompletedEventArgs> GetQuestionsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetOptionsCompletedEventArgs> GetOptionsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetQuestionMappingsCompletedEventArgs> GetQuestionMappingsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetDefaultActionsCompletedEventArgs> GetDefaultActionsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetColorThresholdsCompletedEventArgs> GetColorThresholdsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetQuestionTypesCompletedEventArgs> GetQuestionTypesCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetObservationPersonsCompletedEventArgs> GetObservationPersonsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetFieldsCompletedEventArgs> GetFieldsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetFieldValuesCompletedEventArgs> GetFieldValuesCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetEntryPeriodsCompletedEventArgs> GetEntryPeriodsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetFrequenciesCompletedEventArgs> GetFrequenciesCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetLoginInfoCompletedEventArgs> GetLoginInfoCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetLocationsCompletedEventArgs> GetLocationsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetUserLocationsCompletedEventArgs> GetUserLocationsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetHierarchyLocationsCompletedEventArgs> GetHierarchyLocationsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetQuestionLocationsCompletedEventArgs> GetQuestionLocationsCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetAllLocationUsersForRoleCompletedEventArgs> GetAllLocationUsersForRoleCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetLocactionStatusCompletedEventArgs> GetLocactionStatusCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.UploadDataCompletedEventArgs> UploadDataCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.UploadSurveyDataCompletedEventArgs> UploadSurveyDataCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.UploadObservationalDataCompletedEventArgs> UploadObservationalDataCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.DownloadDataCompletedEventArgs> DownloadDataCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.D_ICCompletedLocationCompletedEventArgs> D_ICCompletedLocationCompleted;
        
        public event System.EventHandler<Renralia.Services.ClientConnector.GetAnswersCompletedEventArgs> GetAnswersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        public event System.EventHandler<RegisterUserCompletedEventArgs> RegisterUserCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetHierarchiesAndTree(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHierarchiesAndTree(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.Applications.Synapse.Hierarchy[] Renralia.Services.ClientConnector.IInfectionControl.EndGetHierarchiesAndTree(System.IAsyncResult result) {
            return base.Channel.EndGetHierarchiesAndTree(result);
        }
        
        private System.IAsyncResult OnBeginGetHierarchiesAndTree(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetHierarchiesAndTree(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetHierarchiesAndTree(System.IAsyncResult result) {
            Renralia.Applications.Synapse.Hierarchy[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetHierarchiesAndTree(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetHierarchiesAndTreeCompleted(object state) {
            if ((this.GetHierarchiesAndTreeCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHierarchiesAndTreeCompleted(this, new Renralia.Services.ClientConnector.GetHierarchiesAndTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHierarchiesAndTreeAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetHierarchiesAndTreeAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetHierarchiesAndTreeAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetHierarchiesAndTreeDelegate == null)) {
                this.onBeginGetHierarchiesAndTreeDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetHierarchiesAndTree);
            }
            if ((this.onEndGetHierarchiesAndTreeDelegate == null)) {
                this.onEndGetHierarchiesAndTreeDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetHierarchiesAndTree);
            }
            if ((this.onGetHierarchiesAndTreeCompletedDelegate == null)) {
                this.onGetHierarchiesAndTreeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHierarchiesAndTreeCompleted);
            }
            base.InvokeAsync(this.onBeginGetHierarchiesAndTreeDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetHierarchiesAndTreeDelegate, this.onGetHierarchiesAndTreeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetQuestions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQuestions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Question[] Renralia.Services.ClientConnector.IInfectionControl.EndGetQuestions(System.IAsyncResult result) {
            return base.Channel.EndGetQuestions(result);
        }
        
        private System.IAsyncResult OnBeginGetQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetQuestions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetQuestions(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Question[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQuestionsCompleted(object state) {
            if ((this.GetQuestionsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuestionsCompleted(this, new Renralia.Services.ClientConnector.GetQuestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQuestionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetQuestionsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetQuestionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetQuestionsDelegate == null)) {
                this.onBeginGetQuestionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetQuestions);
            }
            if ((this.onEndGetQuestionsDelegate == null)) {
                this.onEndGetQuestionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetQuestions);
            }
            if ((this.onGetQuestionsCompletedDelegate == null)) {
                this.onGetQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetQuestionsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetQuestionsDelegate, this.onGetQuestionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetOptions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOptions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Option[] Renralia.Services.ClientConnector.IInfectionControl.EndGetOptions(System.IAsyncResult result) {
            return base.Channel.EndGetOptions(result);
        }
        
        private System.IAsyncResult OnBeginGetOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetOptions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetOptions(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Option[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetOptions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOptionsCompleted(object state) {
            if ((this.GetOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOptionsCompleted(this, new Renralia.Services.ClientConnector.GetOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOptionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetOptionsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetOptionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetOptionsDelegate == null)) {
                this.onBeginGetOptionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetOptions);
            }
            if ((this.onEndGetOptionsDelegate == null)) {
                this.onEndGetOptionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetOptions);
            }
            if ((this.onGetOptionsCompletedDelegate == null)) {
                this.onGetOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOptionsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetOptionsDelegate, this.onGetOptionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetQuestionMappings(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQuestionMappings(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[] Renralia.Services.ClientConnector.IInfectionControl.EndGetQuestionMappings(System.IAsyncResult result) {
            return base.Channel.EndGetQuestionMappings(result);
        }
        
        private System.IAsyncResult OnBeginGetQuestionMappings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetQuestionMappings(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetQuestionMappings(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetQuestionMappings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQuestionMappingsCompleted(object state) {
            if ((this.GetQuestionMappingsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuestionMappingsCompleted(this, new Renralia.Services.ClientConnector.GetQuestionMappingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQuestionMappingsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetQuestionMappingsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetQuestionMappingsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetQuestionMappingsDelegate == null)) {
                this.onBeginGetQuestionMappingsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetQuestionMappings);
            }
            if ((this.onEndGetQuestionMappingsDelegate == null)) {
                this.onEndGetQuestionMappingsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetQuestionMappings);
            }
            if ((this.onGetQuestionMappingsCompletedDelegate == null)) {
                this.onGetQuestionMappingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuestionMappingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetQuestionMappingsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetQuestionMappingsDelegate, this.onGetQuestionMappingsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetDefaultActions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDefaultActions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[] Renralia.Services.ClientConnector.IInfectionControl.EndGetDefaultActions(System.IAsyncResult result) {
            return base.Channel.EndGetDefaultActions(result);
        }
        
        private System.IAsyncResult OnBeginGetDefaultActions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetDefaultActions(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetDefaultActions(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetDefaultActions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDefaultActionsCompleted(object state) {
            if ((this.GetDefaultActionsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDefaultActionsCompleted(this, new Renralia.Services.ClientConnector.GetDefaultActionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDefaultActionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetDefaultActionsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetDefaultActionsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetDefaultActionsDelegate == null)) {
                this.onBeginGetDefaultActionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetDefaultActions);
            }
            if ((this.onEndGetDefaultActionsDelegate == null)) {
                this.onEndGetDefaultActionsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetDefaultActions);
            }
            if ((this.onGetDefaultActionsCompletedDelegate == null)) {
                this.onGetDefaultActionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDefaultActionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetDefaultActionsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetDefaultActionsDelegate, this.onGetDefaultActionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetColorThresholds(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetColorThresholds(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[] Renralia.Services.ClientConnector.IInfectionControl.EndGetColorThresholds(System.IAsyncResult result) {
            return base.Channel.EndGetColorThresholds(result);
        }
        
        private System.IAsyncResult OnBeginGetColorThresholds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetColorThresholds(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetColorThresholds(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetColorThresholds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetColorThresholdsCompleted(object state) {
            if ((this.GetColorThresholdsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetColorThresholdsCompleted(this, new Renralia.Services.ClientConnector.GetColorThresholdsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetColorThresholdsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetColorThresholdsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetColorThresholdsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetColorThresholdsDelegate == null)) {
                this.onBeginGetColorThresholdsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetColorThresholds);
            }
            if ((this.onEndGetColorThresholdsDelegate == null)) {
                this.onEndGetColorThresholdsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetColorThresholds);
            }
            if ((this.onGetColorThresholdsCompletedDelegate == null)) {
                this.onGetColorThresholdsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetColorThresholdsCompleted);
            }
            base.InvokeAsync(this.onBeginGetColorThresholdsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetColorThresholdsDelegate, this.onGetColorThresholdsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetQuestionTypes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQuestionTypes(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[] Renralia.Services.ClientConnector.IInfectionControl.EndGetQuestionTypes(System.IAsyncResult result) {
            return base.Channel.EndGetQuestionTypes(result);
        }
        
        private System.IAsyncResult OnBeginGetQuestionTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetQuestionTypes(callback, asyncState);
        }
        
        private object[] OnEndGetQuestionTypes(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetQuestionTypes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQuestionTypesCompleted(object state) {
            if ((this.GetQuestionTypesCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuestionTypesCompleted(this, new Renralia.Services.ClientConnector.GetQuestionTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQuestionTypesAsync() {
            this.GetQuestionTypesAsync(null);
        }
        
        public void GetQuestionTypesAsync(object userState) {
            if ((this.onBeginGetQuestionTypesDelegate == null)) {
                this.onBeginGetQuestionTypesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetQuestionTypes);
            }
            if ((this.onEndGetQuestionTypesDelegate == null)) {
                this.onEndGetQuestionTypesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetQuestionTypes);
            }
            if ((this.onGetQuestionTypesCompletedDelegate == null)) {
                this.onGetQuestionTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuestionTypesCompleted);
            }
            base.InvokeAsync(this.onBeginGetQuestionTypesDelegate, null, this.onEndGetQuestionTypesDelegate, this.onGetQuestionTypesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetObservationPersons(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetObservationPersons(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[] Renralia.Services.ClientConnector.IInfectionControl.EndGetObservationPersons(System.IAsyncResult result) {
            return base.Channel.EndGetObservationPersons(result);
        }
        
        private System.IAsyncResult OnBeginGetObservationPersons(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetObservationPersons(callback, asyncState);
        }
        
        private object[] OnEndGetObservationPersons(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetObservationPersons(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetObservationPersonsCompleted(object state) {
            if ((this.GetObservationPersonsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetObservationPersonsCompleted(this, new Renralia.Services.ClientConnector.GetObservationPersonsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetObservationPersonsAsync() {
            this.GetObservationPersonsAsync(null);
        }
        
        public void GetObservationPersonsAsync(object userState) {
            if ((this.onBeginGetObservationPersonsDelegate == null)) {
                this.onBeginGetObservationPersonsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetObservationPersons);
            }
            if ((this.onEndGetObservationPersonsDelegate == null)) {
                this.onEndGetObservationPersonsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetObservationPersons);
            }
            if ((this.onGetObservationPersonsCompletedDelegate == null)) {
                this.onGetObservationPersonsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetObservationPersonsCompleted);
            }
            base.InvokeAsync(this.onBeginGetObservationPersonsDelegate, null, this.onEndGetObservationPersonsDelegate, this.onGetObservationPersonsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetFields(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFields(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Field[] Renralia.Services.ClientConnector.IInfectionControl.EndGetFields(System.IAsyncResult result) {
            return base.Channel.EndGetFields(result);
        }
        
        private System.IAsyncResult OnBeginGetFields(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetFields(callback, asyncState);
        }
        
        private object[] OnEndGetFields(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Field[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetFields(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFieldsCompleted(object state) {
            if ((this.GetFieldsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFieldsCompleted(this, new Renralia.Services.ClientConnector.GetFieldsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFieldsAsync() {
            this.GetFieldsAsync(null);
        }
        
        public void GetFieldsAsync(object userState) {
            if ((this.onBeginGetFieldsDelegate == null)) {
                this.onBeginGetFieldsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetFields);
            }
            if ((this.onEndGetFieldsDelegate == null)) {
                this.onEndGetFieldsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetFields);
            }
            if ((this.onGetFieldsCompletedDelegate == null)) {
                this.onGetFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFieldsCompleted);
            }
            base.InvokeAsync(this.onBeginGetFieldsDelegate, null, this.onEndGetFieldsDelegate, this.onGetFieldsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetFieldValues(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFieldValues(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[] Renralia.Services.ClientConnector.IInfectionControl.EndGetFieldValues(System.IAsyncResult result) {
            return base.Channel.EndGetFieldValues(result);
        }
        
        private System.IAsyncResult OnBeginGetFieldValues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetFieldValues(callback, asyncState);
        }
        
        private object[] OnEndGetFieldValues(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetFieldValues(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFieldValuesCompleted(object state) {
            if ((this.GetFieldValuesCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFieldValuesCompleted(this, new Renralia.Services.ClientConnector.GetFieldValuesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFieldValuesAsync() {
            this.GetFieldValuesAsync(null);
        }
        
        public void GetFieldValuesAsync(object userState) {
            if ((this.onBeginGetFieldValuesDelegate == null)) {
                this.onBeginGetFieldValuesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetFieldValues);
            }
            if ((this.onEndGetFieldValuesDelegate == null)) {
                this.onEndGetFieldValuesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetFieldValues);
            }
            if ((this.onGetFieldValuesCompletedDelegate == null)) {
                this.onGetFieldValuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFieldValuesCompleted);
            }
            base.InvokeAsync(this.onBeginGetFieldValuesDelegate, null, this.onEndGetFieldValuesDelegate, this.onGetFieldValuesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetEntryPeriods(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, bool includeFuturePeriods, bool includeAdHoc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEntryPeriods(hierarchyTypeIds, hierarchyActiveType, includeFuturePeriods, includeAdHoc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[] Renralia.Services.ClientConnector.IInfectionControl.EndGetEntryPeriods(System.IAsyncResult result) {
            return base.Channel.EndGetEntryPeriods(result);
        }
        
        private System.IAsyncResult OnBeginGetEntryPeriods(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            bool includeFuturePeriods = ((bool)(inValues[2]));
            bool includeAdHoc = ((bool)(inValues[3]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetEntryPeriods(hierarchyTypeIds, hierarchyActiveType, includeFuturePeriods, includeAdHoc, callback, asyncState);
        }
        
        private object[] OnEndGetEntryPeriods(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetEntryPeriods(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEntryPeriodsCompleted(object state) {
            if ((this.GetEntryPeriodsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEntryPeriodsCompleted(this, new Renralia.Services.ClientConnector.GetEntryPeriodsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEntryPeriodsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, bool includeFuturePeriods, bool includeAdHoc) {
            this.GetEntryPeriodsAsync(hierarchyTypeIds, hierarchyActiveType, includeFuturePeriods, includeAdHoc, null);
        }
        
        public void GetEntryPeriodsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, bool includeFuturePeriods, bool includeAdHoc, object userState) {
            if ((this.onBeginGetEntryPeriodsDelegate == null)) {
                this.onBeginGetEntryPeriodsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetEntryPeriods);
            }
            if ((this.onEndGetEntryPeriodsDelegate == null)) {
                this.onEndGetEntryPeriodsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetEntryPeriods);
            }
            if ((this.onGetEntryPeriodsCompletedDelegate == null)) {
                this.onGetEntryPeriodsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEntryPeriodsCompleted);
            }
            base.InvokeAsync(this.onBeginGetEntryPeriodsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType,
                        includeFuturePeriods,
                        includeAdHoc}, this.onEndGetEntryPeriodsDelegate, this.onGetEntryPeriodsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetFrequencies(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFrequencies(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Frequency[] Renralia.Services.ClientConnector.IInfectionControl.EndGetFrequencies(System.IAsyncResult result) {
            return base.Channel.EndGetFrequencies(result);
        }
        
        private System.IAsyncResult OnBeginGetFrequencies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetFrequencies(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetFrequencies(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Frequency[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetFrequencies(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFrequenciesCompleted(object state) {
            if ((this.GetFrequenciesCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFrequenciesCompleted(this, new Renralia.Services.ClientConnector.GetFrequenciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFrequenciesAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetFrequenciesAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetFrequenciesAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetFrequenciesDelegate == null)) {
                this.onBeginGetFrequenciesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetFrequencies);
            }
            if ((this.onEndGetFrequenciesDelegate == null)) {
                this.onEndGetFrequenciesDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetFrequencies);
            }
            if ((this.onGetFrequenciesCompletedDelegate == null)) {
                this.onGetFrequenciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFrequenciesCompleted);
            }
            base.InvokeAsync(this.onBeginGetFrequenciesDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetFrequenciesDelegate, this.onGetFrequenciesCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginRegisterUser(string FirstName, string LastName, string email, string username, string password, Renralia.WCF.Synapse.DemoType demoType, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRegisterUser(FirstName, LastName, email, username, password, demoType, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration Renralia.Services.ClientConnector.IInfectionControl.EndRegisterUser(System.IAsyncResult result)
        {
            return base.Channel.EndRegisterUser(result);
        }

        private System.IAsyncResult OnBeginRegisterUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string FirstName = ((string)(inValues[0]));
            string LastName = ((string)(inValues[1]));
            string email = ((string)(inValues[2]));
            string username = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            Renralia.WCF.Synapse.DemoType demoType = ((Renralia.WCF.Synapse.DemoType)(inValues[5]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginRegisterUser(FirstName, LastName, email, username, password, demoType, callback, asyncState);
        }

        private object[] OnEndRegisterUser(System.IAsyncResult result)
        {
            Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndRegisterUser(result);
            return new object[] {
                    retVal};
        }

        private void OnRegisterUserCompleted(object state)
        {
            if ((this.RegisterUserCompleted != null))
            {
                System.ServiceModel.ClientBase<IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterUserCompleted(this, new RegisterUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RegisterUserAsync(string FirstName, string LastName, string email, string username, string password, Renralia.WCF.Synapse.DemoType demoType)
        {
            this.RegisterUserAsync(FirstName, LastName, email, username, password, demoType, null);
        }

        public void RegisterUserAsync(string FirstName, string LastName, string email, string username, string password, Renralia.WCF.Synapse.DemoType demoType, object userState)
        {
            if ((this.onBeginRegisterUserDelegate == null))
            {
                this.onBeginRegisterUserDelegate = new System.ServiceModel.ClientBase<IInfectionControl>.BeginOperationDelegate(this.OnBeginRegisterUser);
            }
            if ((this.onEndRegisterUserDelegate == null))
            {
                this.onEndRegisterUserDelegate = new System.ServiceModel.ClientBase<IInfectionControl>.EndOperationDelegate(this.OnEndRegisterUser);
            }
            if ((this.onRegisterUserCompletedDelegate == null))
            {
                this.onRegisterUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterUserCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterUserDelegate, new object[]
            {
                        FirstName,
                        LastName,
                        email,
                        username,
                        password,
                        demoType}, this.onEndRegisterUserDelegate, this.onRegisterUserCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetLoginInfo(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoginInfo(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[] Renralia.Services.ClientConnector.IInfectionControl.EndGetLoginInfo(System.IAsyncResult result) {
            return base.Channel.EndGetLoginInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetLoginInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetLoginInfo(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetLoginInfo(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetLoginInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLoginInfoCompleted(object state) {
            if ((this.GetLoginInfoCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLoginInfoCompleted(this, new Renralia.Services.ClientConnector.GetLoginInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLoginInfoAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetLoginInfoAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetLoginInfoAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetLoginInfoDelegate == null)) {
                this.onBeginGetLoginInfoDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetLoginInfo);
            }
            if ((this.onEndGetLoginInfoDelegate == null)) {
                this.onEndGetLoginInfoDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetLoginInfo);
            }
            if ((this.onGetLoginInfoCompletedDelegate == null)) {
                this.onGetLoginInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLoginInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetLoginInfoDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetLoginInfoDelegate, this.onGetLoginInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, Renralia.WCF.Synapse.LocationType upTolocType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLocations(hierarchyTypeIds, hierarchyActiveType, upTolocType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Location[] Renralia.Services.ClientConnector.IInfectionControl.EndGetLocations(System.IAsyncResult result) {
            return base.Channel.EndGetLocations(result);
        }
        
        private System.IAsyncResult OnBeginGetLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            Renralia.WCF.Synapse.LocationType upTolocType = ((Renralia.WCF.Synapse.LocationType)(inValues[2]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetLocations(hierarchyTypeIds, hierarchyActiveType, upTolocType, callback, asyncState);
        }
        
        private object[] OnEndGetLocations(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Location[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetLocations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLocationsCompleted(object state) {
            if ((this.GetLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLocationsCompleted(this, new Renralia.Services.ClientConnector.GetLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, Renralia.WCF.Synapse.LocationType upTolocType) {
            this.GetLocationsAsync(hierarchyTypeIds, hierarchyActiveType, upTolocType, null);
        }
        
        public void GetLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, Renralia.WCF.Synapse.LocationType upTolocType, object userState) {
            if ((this.onBeginGetLocationsDelegate == null)) {
                this.onBeginGetLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetLocations);
            }
            if ((this.onEndGetLocationsDelegate == null)) {
                this.onEndGetLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetLocations);
            }
            if ((this.onGetLocationsCompletedDelegate == null)) {
                this.onGetLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLocationsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType,
                        upTolocType}, this.onEndGetLocationsDelegate, this.onGetLocationsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetUserLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[] Renralia.Services.ClientConnector.IInfectionControl.EndGetUserLocations(System.IAsyncResult result) {
            return base.Channel.EndGetUserLocations(result);
        }
        
        private System.IAsyncResult OnBeginGetUserLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetUserLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetUserLocations(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetUserLocations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserLocationsCompleted(object state) {
            if ((this.GetUserLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserLocationsCompleted(this, new Renralia.Services.ClientConnector.GetUserLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetUserLocationsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetUserLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetUserLocationsDelegate == null)) {
                this.onBeginGetUserLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetUserLocations);
            }
            if ((this.onEndGetUserLocationsDelegate == null)) {
                this.onEndGetUserLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetUserLocations);
            }
            if ((this.onGetUserLocationsCompletedDelegate == null)) {
                this.onGetUserLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserLocationsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetUserLocationsDelegate, this.onGetUserLocationsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetHierarchyLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHierarchyLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[] Renralia.Services.ClientConnector.IInfectionControl.EndGetHierarchyLocations(System.IAsyncResult result) {
            return base.Channel.EndGetHierarchyLocations(result);
        }
        
        private System.IAsyncResult OnBeginGetHierarchyLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetHierarchyLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetHierarchyLocations(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetHierarchyLocations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetHierarchyLocationsCompleted(object state) {
            if ((this.GetHierarchyLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHierarchyLocationsCompleted(this, new Renralia.Services.ClientConnector.GetHierarchyLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHierarchyLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetHierarchyLocationsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetHierarchyLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetHierarchyLocationsDelegate == null)) {
                this.onBeginGetHierarchyLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetHierarchyLocations);
            }
            if ((this.onEndGetHierarchyLocationsDelegate == null)) {
                this.onEndGetHierarchyLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetHierarchyLocations);
            }
            if ((this.onGetHierarchyLocationsCompletedDelegate == null)) {
                this.onGetHierarchyLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHierarchyLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetHierarchyLocationsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetHierarchyLocationsDelegate, this.onGetHierarchyLocationsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetQuestionLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQuestionLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[] Renralia.Services.ClientConnector.IInfectionControl.EndGetQuestionLocations(System.IAsyncResult result) {
            return base.Channel.EndGetQuestionLocations(result);
        }
        
        private System.IAsyncResult OnBeginGetQuestionLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetQuestionLocations(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetQuestionLocations(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetQuestionLocations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQuestionLocationsCompleted(object state) {
            if ((this.GetQuestionLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuestionLocationsCompleted(this, new Renralia.Services.ClientConnector.GetQuestionLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQuestionLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetQuestionLocationsAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetQuestionLocationsAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetQuestionLocationsDelegate == null)) {
                this.onBeginGetQuestionLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetQuestionLocations);
            }
            if ((this.onEndGetQuestionLocationsDelegate == null)) {
                this.onEndGetQuestionLocationsDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetQuestionLocations);
            }
            if ((this.onGetQuestionLocationsCompletedDelegate == null)) {
                this.onGetQuestionLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuestionLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetQuestionLocationsDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetQuestionLocationsDelegate, this.onGetQuestionLocationsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetAllLocationUsersForRole(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, string roleName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllLocationUsersForRole(hierarchyTypeIds, hierarchyActiveType, roleName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[] Renralia.Services.ClientConnector.IInfectionControl.EndGetAllLocationUsersForRole(System.IAsyncResult result) {
            return base.Channel.EndGetAllLocationUsersForRole(result);
        }
        
        private System.IAsyncResult OnBeginGetAllLocationUsersForRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            string roleName = ((string)(inValues[2]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetAllLocationUsersForRole(hierarchyTypeIds, hierarchyActiveType, roleName, callback, asyncState);
        }
        
        private object[] OnEndGetAllLocationUsersForRole(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetAllLocationUsersForRole(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllLocationUsersForRoleCompleted(object state) {
            if ((this.GetAllLocationUsersForRoleCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllLocationUsersForRoleCompleted(this, new Renralia.Services.ClientConnector.GetAllLocationUsersForRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllLocationUsersForRoleAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, string roleName) {
            this.GetAllLocationUsersForRoleAsync(hierarchyTypeIds, hierarchyActiveType, roleName, null);
        }
        
        public void GetAllLocationUsersForRoleAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, string roleName, object userState) {
            if ((this.onBeginGetAllLocationUsersForRoleDelegate == null)) {
                this.onBeginGetAllLocationUsersForRoleDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetAllLocationUsersForRole);
            }
            if ((this.onEndGetAllLocationUsersForRoleDelegate == null)) {
                this.onEndGetAllLocationUsersForRoleDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetAllLocationUsersForRole);
            }
            if ((this.onGetAllLocationUsersForRoleCompletedDelegate == null)) {
                this.onGetAllLocationUsersForRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllLocationUsersForRoleCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllLocationUsersForRoleDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType,
                        roleName}, this.onEndGetAllLocationUsersForRoleDelegate, this.onGetAllLocationUsersForRoleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetLocactionStatus(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLocactionStatus(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.Applications.Synapse.LocationStatus[] Renralia.Services.ClientConnector.IInfectionControl.EndGetLocactionStatus(System.IAsyncResult result) {
            return base.Channel.EndGetLocactionStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetLocactionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetLocactionStatus(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndGetLocactionStatus(System.IAsyncResult result) {
            Renralia.Applications.Synapse.LocationStatus[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetLocactionStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLocactionStatusCompleted(object state) {
            if ((this.GetLocactionStatusCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLocactionStatusCompleted(this, new Renralia.Services.ClientConnector.GetLocactionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLocactionStatusAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.GetLocactionStatusAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void GetLocactionStatusAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginGetLocactionStatusDelegate == null)) {
                this.onBeginGetLocactionStatusDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetLocactionStatus);
            }
            if ((this.onEndGetLocactionStatusDelegate == null)) {
                this.onEndGetLocactionStatusDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetLocactionStatus);
            }
            if ((this.onGetLocactionStatusCompletedDelegate == null)) {
                this.onGetLocactionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLocactionStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetLocactionStatusDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndGetLocactionStatusDelegate, this.onGetLocactionStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginUploadData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadData(data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.ReturnResult[] Renralia.Services.ClientConnector.IInfectionControl.EndUploadData(System.IAsyncResult result) {
            return base.Channel.EndUploadData(result);
        }
        
        private System.IAsyncResult OnBeginUploadData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data = ((Renralia.WCF.Synapse.VM.InfectionControl_UploadData[])(inValues[0]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginUploadData(data, callback, asyncState);
        }
        
        private object[] OnEndUploadData(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.ReturnResult[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndUploadData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadDataCompleted(object state) {
            if ((this.UploadDataCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadDataCompleted(this, new Renralia.Services.ClientConnector.UploadDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data) {
            this.UploadDataAsync(data, null);
        }
        
        public void UploadDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, object userState) {
            if ((this.onBeginUploadDataDelegate == null)) {
                this.onBeginUploadDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginUploadData);
            }
            if ((this.onEndUploadDataDelegate == null)) {
                this.onEndUploadDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndUploadData);
            }
            if ((this.onUploadDataCompletedDelegate == null)) {
                this.onUploadDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadDataCompleted);
            }
            base.InvokeAsync(this.onBeginUploadDataDelegate, new object[] {
                        data}, this.onEndUploadDataDelegate, this.onUploadDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginUploadSurveyData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadSurveyData(data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.ReturnResult[] Renralia.Services.ClientConnector.IInfectionControl.EndUploadSurveyData(System.IAsyncResult result) {
            return base.Channel.EndUploadSurveyData(result);
        }
        
        private System.IAsyncResult OnBeginUploadSurveyData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data = ((Renralia.WCF.Synapse.VM.InfectionControl_UploadData[])(inValues[0]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginUploadSurveyData(data, callback, asyncState);
        }
        
        private object[] OnEndUploadSurveyData(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.ReturnResult[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndUploadSurveyData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadSurveyDataCompleted(object state) {
            if ((this.UploadSurveyDataCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadSurveyDataCompleted(this, new Renralia.Services.ClientConnector.UploadSurveyDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadSurveyDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data) {
            this.UploadSurveyDataAsync(data, null);
        }
        
        public void UploadSurveyDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, object userState) {
            if ((this.onBeginUploadSurveyDataDelegate == null)) {
                this.onBeginUploadSurveyDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginUploadSurveyData);
            }
            if ((this.onEndUploadSurveyDataDelegate == null)) {
                this.onEndUploadSurveyDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndUploadSurveyData);
            }
            if ((this.onUploadSurveyDataCompletedDelegate == null)) {
                this.onUploadSurveyDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadSurveyDataCompleted);
            }
            base.InvokeAsync(this.onBeginUploadSurveyDataDelegate, new object[] {
                        data}, this.onEndUploadSurveyDataDelegate, this.onUploadSurveyDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginUploadObservationalData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadObservationalData(data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.ReturnResult[] Renralia.Services.ClientConnector.IInfectionControl.EndUploadObservationalData(System.IAsyncResult result) {
            return base.Channel.EndUploadObservationalData(result);
        }
        
        private System.IAsyncResult OnBeginUploadObservationalData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data = ((Renralia.WCF.Synapse.VM.InfectionControl_UploadData[])(inValues[0]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginUploadObservationalData(data, callback, asyncState);
        }
        
        private object[] OnEndUploadObservationalData(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.ReturnResult[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndUploadObservationalData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadObservationalDataCompleted(object state) {
            if ((this.UploadObservationalDataCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadObservationalDataCompleted(this, new Renralia.Services.ClientConnector.UploadObservationalDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadObservationalDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data) {
            this.UploadObservationalDataAsync(data, null);
        }
        
        public void UploadObservationalDataAsync(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, object userState) {
            if ((this.onBeginUploadObservationalDataDelegate == null)) {
                this.onBeginUploadObservationalDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginUploadObservationalData);
            }
            if ((this.onEndUploadObservationalDataDelegate == null)) {
                this.onEndUploadObservationalDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndUploadObservationalData);
            }
            if ((this.onUploadObservationalDataCompletedDelegate == null)) {
                this.onUploadObservationalDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadObservationalDataCompleted);
            }
            base.InvokeAsync(this.onBeginUploadObservationalDataDelegate, new object[] {
                        data}, this.onEndUploadObservationalDataDelegate, this.onUploadObservationalDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginDownloadData(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadData(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] Renralia.Services.ClientConnector.IInfectionControl.EndDownloadData(System.IAsyncResult result) {
            return base.Channel.EndDownloadData(result);
        }
        
        private System.IAsyncResult OnBeginDownloadData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] hierarchyTypeIds = ((long[])(inValues[0]));
            Renralia.WCF.Synapse.ActiveType hierarchyActiveType = ((Renralia.WCF.Synapse.ActiveType)(inValues[1]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginDownloadData(hierarchyTypeIds, hierarchyActiveType, callback, asyncState);
        }
        
        private object[] OnEndDownloadData(System.IAsyncResult result) {
            byte[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndDownloadData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadDataCompleted(object state) {
            if ((this.DownloadDataCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.DownloadDataCompleted(this, new Renralia.Services.ClientConnector.DownloadDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadDataAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType) {
            this.DownloadDataAsync(hierarchyTypeIds, hierarchyActiveType, null);
        }
        
        public void DownloadDataAsync(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, object userState) {
            if ((this.onBeginDownloadDataDelegate == null)) {
                this.onBeginDownloadDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginDownloadData);
            }
            if ((this.onEndDownloadDataDelegate == null)) {
                this.onEndDownloadDataDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndDownloadData);
            }
            if ((this.onDownloadDataCompletedDelegate == null)) {
                this.onDownloadDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadDataCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadDataDelegate, new object[] {
                        hierarchyTypeIds,
                        hierarchyActiveType}, this.onEndDownloadDataDelegate, this.onDownloadDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginD_ICCompletedLocation(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginD_ICCompletedLocation(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation Renralia.Services.ClientConnector.IInfectionControl.EndD_ICCompletedLocation(System.IAsyncResult result) {
            return base.Channel.EndD_ICCompletedLocation(result);
        }
        
        private System.IAsyncResult OnBeginD_ICCompletedLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginD_ICCompletedLocation(callback, asyncState);
        }
        
        private object[] OnEndD_ICCompletedLocation(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndD_ICCompletedLocation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnD_ICCompletedLocationCompleted(object state) {
            if ((this.D_ICCompletedLocationCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.D_ICCompletedLocationCompleted(this, new Renralia.Services.ClientConnector.D_ICCompletedLocationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void D_ICCompletedLocationAsync() {
            this.D_ICCompletedLocationAsync(null);
        }
        
        public void D_ICCompletedLocationAsync(object userState) {
            if ((this.onBeginD_ICCompletedLocationDelegate == null)) {
                this.onBeginD_ICCompletedLocationDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginD_ICCompletedLocation);
            }
            if ((this.onEndD_ICCompletedLocationDelegate == null)) {
                this.onEndD_ICCompletedLocationDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndD_ICCompletedLocation);
            }
            if ((this.onD_ICCompletedLocationCompletedDelegate == null)) {
                this.onD_ICCompletedLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnD_ICCompletedLocationCompleted);
            }
            base.InvokeAsync(this.onBeginD_ICCompletedLocationDelegate, null, this.onEndD_ICCompletedLocationDelegate, this.onD_ICCompletedLocationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Renralia.Services.ClientConnector.IInfectionControl.BeginGetAnswers(System.Guid fkHierarchyId, System.Guid fkLocationId, int fkEntryPeriodId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAnswers(fkHierarchyId, fkLocationId, fkEntryPeriodId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Renralia.WCF.Synapse.VM.InfectionControl_Answer[] Renralia.Services.ClientConnector.IInfectionControl.EndGetAnswers(System.IAsyncResult result) {
            return base.Channel.EndGetAnswers(result);
        }
        
        private System.IAsyncResult OnBeginGetAnswers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fkHierarchyId = ((System.Guid)(inValues[0]));
            System.Guid fkLocationId = ((System.Guid)(inValues[1]));
            int fkEntryPeriodId = ((int)(inValues[2]));
            return ((Renralia.Services.ClientConnector.IInfectionControl)(this)).BeginGetAnswers(fkHierarchyId, fkLocationId, fkEntryPeriodId, callback, asyncState);
        }
        
        private object[] OnEndGetAnswers(System.IAsyncResult result) {
            Renralia.WCF.Synapse.VM.InfectionControl_Answer[] retVal = ((Renralia.Services.ClientConnector.IInfectionControl)(this)).EndGetAnswers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAnswersCompleted(object state) {
            if ((this.GetAnswersCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAnswersCompleted(this, new Renralia.Services.ClientConnector.GetAnswersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAnswersAsync(System.Guid fkHierarchyId, System.Guid fkLocationId, int fkEntryPeriodId) {
            this.GetAnswersAsync(fkHierarchyId, fkLocationId, fkEntryPeriodId, null);
        }
        
        public void GetAnswersAsync(System.Guid fkHierarchyId, System.Guid fkLocationId, int fkEntryPeriodId, object userState) {
            if ((this.onBeginGetAnswersDelegate == null)) {
                this.onBeginGetAnswersDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginGetAnswers);
            }
            if ((this.onEndGetAnswersDelegate == null)) {
                this.onEndGetAnswersDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndGetAnswers);
            }
            if ((this.onGetAnswersCompletedDelegate == null)) {
                this.onGetAnswersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAnswersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAnswersDelegate, new object[] {
                        fkHierarchyId,
                        fkLocationId,
                        fkEntryPeriodId}, this.onEndGetAnswersDelegate, this.onGetAnswersCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override Renralia.Services.ClientConnector.IInfectionControl CreateChannel() {
            return new InfectionControlClientChannel(this);
        }
        
        private class InfectionControlClientChannel : System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl>.ChannelBase<Renralia.Services.ClientConnector.IInfectionControl>, Renralia.Services.ClientConnector.IInfectionControl {
            
            public InfectionControlClientChannel(System.ServiceModel.ClientBase<Renralia.Services.ClientConnector.IInfectionControl> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetHierarchiesAndTree(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetHierarchiesAndTree", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.Applications.Synapse.Hierarchy[] EndGetHierarchiesAndTree(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.Applications.Synapse.Hierarchy[] _result = ((Renralia.Applications.Synapse.Hierarchy[])(base.EndInvoke("GetHierarchiesAndTree", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetQuestions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetQuestions", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Question[] EndGetQuestions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Question[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Question[])(base.EndInvoke("GetQuestions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetOptions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetOptions", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Option[] EndGetOptions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Option[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Option[])(base.EndInvoke("GetOptions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetQuestionMappings(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetQuestionMappings", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[] EndGetQuestionMappings(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_QuestionMapping[])(base.EndInvoke("GetQuestionMappings", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDefaultActions(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetDefaultActions", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[] EndGetDefaultActions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_DefaultAction[])(base.EndInvoke("GetDefaultActions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetColorThresholds(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetColorThresholds", _args, callback, asyncState);
                return _result;
            }

            public System.IAsyncResult BeginRegisterUser(string FirstName, string LastName, string email, string username, string password, Renralia.WCF.Synapse.DemoType demoType, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[6];
                _args[0] = FirstName;
                _args[1] = LastName;
                _args[2] = email;
                _args[3] = username;
                _args[4] = password;
                _args[5] = demoType;
                System.IAsyncResult _result = base.BeginInvoke("RegisterUser", _args, callback, asyncState);
                return _result;
            }

            public Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration EndRegisterUser(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration _result = ((Renralia.WCF.Synapse.VM.InfectionControl_DemoUserRegistration)(base.EndInvoke("RegisterUser", _args, result)));
                return _result;
            }

            public Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[] EndGetColorThresholds(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_ColorThresholds[])(base.EndInvoke("GetColorThresholds", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetQuestionTypes(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetQuestionTypes", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[] EndGetQuestionTypes(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_QuestionType[])(base.EndInvoke("GetQuestionTypes", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetObservationPersons(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetObservationPersons", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[] EndGetObservationPersons(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_ObservationPerson[])(base.EndInvoke("GetObservationPersons", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFields(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetFields", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Field[] EndGetFields(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Field[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Field[])(base.EndInvoke("GetFields", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFieldValues(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetFieldValues", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[] EndGetFieldValues(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_FieldValue[])(base.EndInvoke("GetFieldValues", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEntryPeriods(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, bool includeFuturePeriods, bool includeAdHoc, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                _args[2] = includeFuturePeriods;
                _args[3] = includeAdHoc;
                System.IAsyncResult _result = base.BeginInvoke("GetEntryPeriods", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[] EndGetEntryPeriods(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_EntryPeriod[])(base.EndInvoke("GetEntryPeriods", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFrequencies(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetFrequencies", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Frequency[] EndGetFrequencies(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Frequency[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Frequency[])(base.EndInvoke("GetFrequencies", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLoginInfo(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetLoginInfo", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[] EndGetLoginInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_UserLoginInfo[])(base.EndInvoke("GetLoginInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, Renralia.WCF.Synapse.LocationType upTolocType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                _args[2] = upTolocType;
                System.IAsyncResult _result = base.BeginInvoke("GetLocations", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Location[] EndGetLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Location[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Location[])(base.EndInvoke("GetLocations", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetUserLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetUserLocations", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[] EndGetUserLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_UserLocation[])(base.EndInvoke("GetUserLocations", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetHierarchyLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetHierarchyLocations", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[] EndGetHierarchyLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_HierarchyLocation[])(base.EndInvoke("GetHierarchyLocations", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetQuestionLocations(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetQuestionLocations", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[] EndGetQuestionLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_QuestionLocation[])(base.EndInvoke("GetQuestionLocations", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllLocationUsersForRole(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, string roleName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                _args[2] = roleName;
                System.IAsyncResult _result = base.BeginInvoke("GetAllLocationUsersForRole", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[] EndGetAllLocationUsersForRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_LocUserRole[])(base.EndInvoke("GetAllLocationUsersForRole", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLocactionStatus(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("GetLocactionStatus", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.Applications.Synapse.LocationStatus[] EndGetLocactionStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.Applications.Synapse.LocationStatus[] _result = ((Renralia.Applications.Synapse.LocationStatus[])(base.EndInvoke("GetLocactionStatus", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUploadData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = data;
                System.IAsyncResult _result = base.BeginInvoke("UploadData", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadData(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.ReturnResult[] _result = ((Renralia.WCF.Synapse.VM.ReturnResult[])(base.EndInvoke("UploadData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUploadSurveyData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = data;
                System.IAsyncResult _result = base.BeginInvoke("UploadSurveyData", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadSurveyData(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.ReturnResult[] _result = ((Renralia.WCF.Synapse.VM.ReturnResult[])(base.EndInvoke("UploadSurveyData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUploadObservationalData(Renralia.WCF.Synapse.VM.InfectionControl_UploadData[] data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = data;
                System.IAsyncResult _result = base.BeginInvoke("UploadObservationalData", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.ReturnResult[] EndUploadObservationalData(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.ReturnResult[] _result = ((Renralia.WCF.Synapse.VM.ReturnResult[])(base.EndInvoke("UploadObservationalData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadData(long[] hierarchyTypeIds, Renralia.WCF.Synapse.ActiveType hierarchyActiveType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = hierarchyTypeIds;
                _args[1] = hierarchyActiveType;
                System.IAsyncResult _result = base.BeginInvoke("DownloadData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndDownloadData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("DownloadData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginD_ICCompletedLocation(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("D_ICCompletedLocation", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation EndD_ICCompletedLocation(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation _result = ((Renralia.WCF.Synapse.VM.InfectionControl_CompletedLocation)(base.EndInvoke("D_ICCompletedLocation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAnswers(System.Guid fkHierarchyId, System.Guid fkLocationId, int fkEntryPeriodId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = fkHierarchyId;
                _args[1] = fkLocationId;
                _args[2] = fkEntryPeriodId;
                System.IAsyncResult _result = base.BeginInvoke("GetAnswers", _args, callback, asyncState);
                return _result;
            }
            
            public Renralia.WCF.Synapse.VM.InfectionControl_Answer[] EndGetAnswers(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renralia.WCF.Synapse.VM.InfectionControl_Answer[] _result = ((Renralia.WCF.Synapse.VM.InfectionControl_Answer[])(base.EndInvoke("GetAnswers", _args, result)));
                return _result;
            }
        }
    }
}
