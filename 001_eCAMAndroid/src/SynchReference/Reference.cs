namespace eCAM.Android.SynchReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadDMTAuditCompletedEventHandler(object sender, UploadDMTAuditCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadDMTAuditToQueueCompletedEventHandler(object sender, UploadDMTAuditToQueueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadMultipleDMTAuditsCompletedEventHandler(object sender, UploadMultipleDMTAuditsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadMultipleDMTAuditsToQueueCompletedEventHandler(object sender, UploadMultipleDMTAuditsToQueueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void ReScheduleWardRoomsCompletedEventHandler(object sender, ReScheduleWardRoomsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadeCAMAuditCompletedEventHandler(object sender, UploadeCAMAuditCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadeFMTIAuditCompletedEventHandler(object sender, UploadeFMTIAuditCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    public delegate void UploadeCAMAuditToQueueCompletedEventHandler(object sender, UploadeCAMAuditToQueueCompletedEventArgs e);
}
