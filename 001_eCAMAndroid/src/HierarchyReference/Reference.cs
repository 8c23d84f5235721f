namespace eCAM.Android.HierarchyReference {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void HierarchyTestCompletedEventHandler(object sender, HierarchyTestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateLastRandomAreasForTrustCompletedEventHandler(object sender, CreateLastRandomAreasForTrustCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateLastRandomAreasForTrust1CompletedEventHandler(object sender, CreateLastRandomAreasForTrust1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetReAuditFailedRoomsCompletedEventHandler(object sender, GetReAuditFailedRoomsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyCompletedEventHandler(object sender, GetHierarchyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyWithoutWardsCompletedEventHandler(object sender, GetHierarchyWithoutWardsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureObjectCountsCompletedEventHandler(object sender, GetDataCaptureObjectCountsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetSegmentWardsCompletedEventHandler(object sender, GetSegmentWardsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetSegmentWards1CompletedEventHandler(object sender, GetSegmentWards1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetSegmentWards2CompletedEventHandler(object sender, GetSegmentWards2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetSegmentWards3CompletedEventHandler(object sender, GetSegmentWards3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureObjectCounts1CompletedEventHandler(object sender, GetDataCaptureObjectCounts1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyWithoutWards1CompletedEventHandler(object sender, GetHierarchyWithoutWards1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDomainHierarchyCompletedEventHandler(object sender, GetDomainHierarchyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchy1CompletedEventHandler(object sender, GetHierarchy1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureObjectCountsFMTICompletedEventHandler(object sender, GetDataCaptureObjectCountsFMTICompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyWithoutWardsFMTICompletedEventHandler(object sender, GetHierarchyWithoutWardsFMTICompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateRandomAreasForTrustCompletedEventHandler(object sender, CreateRandomAreasForTrustCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateRandomAreasForTrust1CompletedEventHandler(object sender, CreateRandomAreasForTrust1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyWithoutWardsHospitalIdCompletedEventHandler(object sender, GetHierarchyWithoutWardsHospitalIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureObjectCountsHospitalIdCompletedEventHandler(object sender, GetDataCaptureObjectCountsHospitalIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchy2CompletedEventHandler(object sender, GetHierarchy2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureObjectCountsHospitalId1CompletedEventHandler(object sender, GetDataCaptureObjectCountsHospitalId1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyForHospitalIdOnlyHospitalsCompletedEventHandler(object sender, GetHierarchyForHospitalIdOnlyHospitalsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureNonScheduledForTrustCompletedEventHandler(object sender, GetDataCaptureNonScheduledForTrustCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetDataCaptureNonScheduledForTrust1CompletedEventHandler(object sender, GetDataCaptureNonScheduledForTrust1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyForHospitalIdOnlyHospitals1CompletedEventHandler(object sender, GetHierarchyForHospitalIdOnlyHospitals1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyForHospitalIdCompletedEventHandler(object sender, GetHierarchyForHospitalIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyForHospitalId1CompletedEventHandler(object sender, GetHierarchyForHospitalId1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateRandomAreasForTrustHospitalIdCompletedEventHandler(object sender, CreateRandomAreasForTrustHospitalIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateRandomAreasForTrustHospitalId1CompletedEventHandler(object sender, CreateRandomAreasForTrustHospitalId1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateLastRandomAreasForTrustHospitalIdCompletedEventHandler(object sender, CreateLastRandomAreasForTrustHospitalIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void CreateLastRandomAreasForTrustHospitalId1CompletedEventHandler(object sender, CreateLastRandomAreasForTrustHospitalId1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void GetHierarchyWithoutWardsHospitalId1CompletedEventHandler(object sender, GetHierarchyWithoutWardsHospitalId1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void LogsSaveLogFileToHDDCompletedEventHandler(object sender, LogsSaveLogFileToHDDCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void LogsGetLogFileFromDBCompletedEventHandler(object sender, LogsGetLogFileFromDBCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void LogsGetLogSpecificFileFromDBCompletedEventHandler(object sender, LogsGetLogSpecificFileFromDBCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void LogsSaveLogFileToDBCompletedEventHandler(object sender, LogsSaveLogFileToDBCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.3.11.1")]
    public delegate void LogsDeleteLogFileFromDBCompletedEventHandler(object sender, LogsDeleteLogFileFromDBCompletedEventArgs e);
}
