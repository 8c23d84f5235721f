#pragma warning disable 1591

namespace eCAM.Android.SynchReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.1.5.9")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SynchSoap", Namespace="http://tempuri.org/")]
    public class Synch : System.Web.Services.Protocols.SoapHttpClientProtocol, eCAM.Core.ISynch  {
        
        private System.Threading.SendOrPostCallback UploadDMTAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadeCAMAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadeFMTIAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadMultipleDMTAuditsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadDMTAuditToQueueOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadMultipleDMTAuditsToQueueOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadeCAMAuditToQueueOperationCompleted;

        private System.Threading.SendOrPostCallback ReScheduleWardRoomsOperationCompleted;

        private int TrustID { get; set; }

        public Synch()
        {
            this.Url = "https://dev3.renralia.example/DomesticDevWebServices/Framework/Synch.asmx";
        }
        public Synch(String url)
        {
            if (!String.IsNullOrEmpty(url))
            {
                this.Url = url;
            }
            
        }

        public Synch(String url, int trustID)
        {
            if (!String.IsNullOrEmpty(url))
            {
                this.Url = url;
            }
            this.TrustID = trustID;
        }

      
        /// <remarks/>
        public void setNewURL(string url)
        {
            this.Url = url;
        }

        public int getTrustID()
        {
            return this.TrustID;
        }
        /// <remarks/>
        public event UploadDMTAuditCompletedEventHandler UploadDMTAuditCompleted;
        
        /// <remarks/>
        public event UploadeCAMAuditCompletedEventHandler UploadeCAMAuditCompleted;
        
        /// <remarks/>
        public event UploadeFMTIAuditCompletedEventHandler UploadeFMTIAuditCompleted;
        
        /// <remarks/>
        public event UploadMultipleDMTAuditsCompletedEventHandler UploadMultipleDMTAuditsCompleted;
        
        /// <remarks/>
        public event UploadDMTAuditToQueueCompletedEventHandler UploadDMTAuditToQueueCompleted;
        
        /// <remarks/>
        public event UploadMultipleDMTAuditsToQueueCompletedEventHandler UploadMultipleDMTAuditsToQueueCompleted;
        
        /// <remarks/>
        public event UploadeCAMAuditToQueueCompletedEventHandler UploadeCAMAuditToQueueCompleted;

        public event ReScheduleWardRoomsCompletedEventHandler ReScheduleWardRoomsCompleted;
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadDMTAudit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] UploadDMTAudit(int applicationId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] audit, string fileName) {
            object[] results = this.Invoke("UploadDMTAudit", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[])(results[0]));
        }

        /// <remarks/>
        public void UploadDMTAuditAsync(int applicationId, byte[] audit, string fileName) {
            this.UploadDMTAuditAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadDMTAuditAsync(int applicationId, byte[] audit, string fileName, object userState) {
            if ((this.UploadDMTAuditOperationCompleted == null)) {
                this.UploadDMTAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadDMTAuditOperationCompleted);
            }
            this.InvokeAsync("UploadDMTAudit", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadDMTAuditOperationCompleted, userState);
        }
        
        private void OnUploadDMTAuditOperationCompleted(object arg) {
            if ((this.UploadDMTAuditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadDMTAuditCompleted(this, new UploadDMTAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadeCAMAudit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] UploadeCAMAudit(int applicationId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] audit, string fileName) {
            object[] results = this.Invoke("UploadeCAMAudit", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void UploadeCAMAuditAsync(int applicationId, byte[] audit, string fileName) {
            this.UploadeCAMAuditAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadeCAMAuditAsync(int applicationId, byte[] audit, string fileName, object userState) {
            if ((this.UploadeCAMAuditOperationCompleted == null)) {
                this.UploadeCAMAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadeCAMAuditOperationCompleted);
            }
            this.InvokeAsync("UploadeCAMAudit", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadeCAMAuditOperationCompleted, userState);
        }
        
        private void OnUploadeCAMAuditOperationCompleted(object arg) {
            if ((this.UploadeCAMAuditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadeCAMAuditCompleted(this, new UploadeCAMAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadeFMTIAudit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] UploadeFMTIAudit(int applicationId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] audit, string fileName) {
            object[] results = this.Invoke("UploadeFMTIAudit", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void UploadeFMTIAuditAsync(int applicationId, byte[] audit, string fileName) {
            this.UploadeFMTIAuditAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadeFMTIAuditAsync(int applicationId, byte[] audit, string fileName, object userState) {
            if ((this.UploadeFMTIAuditOperationCompleted == null)) {
                this.UploadeFMTIAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadeFMTIAuditOperationCompleted);
            }
            this.InvokeAsync("UploadeFMTIAudit", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadeFMTIAuditOperationCompleted, userState);
        }
        
        private void OnUploadeFMTIAuditOperationCompleted(object arg) {
            if ((this.UploadeFMTIAuditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadeFMTIAuditCompleted(this, new UploadeFMTIAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadMultipleDMTAudits", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public string[][] UploadMultipleDMTAudits(int applicationId, byte[][] audit, string[] fileName) {
            object[] results = this.Invoke("UploadMultipleDMTAudits", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void UploadMultipleDMTAuditsAsync(int applicationId, byte[][] audit, string[] fileName) {
            this.UploadMultipleDMTAuditsAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadMultipleDMTAuditsAsync(int applicationId, byte[][] audit, string[] fileName, object userState) {
            if ((this.UploadMultipleDMTAuditsOperationCompleted == null)) {
                this.UploadMultipleDMTAuditsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadMultipleDMTAuditsOperationCompleted);
            }
            this.InvokeAsync("UploadMultipleDMTAudits", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadMultipleDMTAuditsOperationCompleted, userState);
        }
        
        private void OnUploadMultipleDMTAuditsOperationCompleted(object arg) {
            if ((this.UploadMultipleDMTAuditsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadMultipleDMTAuditsCompleted(this, new UploadMultipleDMTAuditsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadDMTAuditToQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] UploadDMTAuditToQueue(int applicationId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] audit, string fileName) {
            object[] results = this.Invoke("UploadDMTAuditToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void UploadDMTAuditToQueueAsync(int applicationId, byte[] audit, string fileName) {
            this.UploadDMTAuditToQueueAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadDMTAuditToQueueAsync(int applicationId, byte[] audit, string fileName, object userState) {
            if ((this.UploadDMTAuditToQueueOperationCompleted == null)) {
                this.UploadDMTAuditToQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadDMTAuditToQueueOperationCompleted);
            }
            this.InvokeAsync("UploadDMTAuditToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadDMTAuditToQueueOperationCompleted, userState);
        }
        
        private void OnUploadDMTAuditToQueueOperationCompleted(object arg) {
            if ((this.UploadDMTAuditToQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadDMTAuditToQueueCompleted(this, new UploadDMTAuditToQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadMultipleDMTAuditsToQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public string[][] UploadMultipleDMTAuditsToQueue(int applicationId, byte[][] audit, string[] fileName) {
            object[] results = this.Invoke("UploadMultipleDMTAuditsToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void UploadMultipleDMTAuditsToQueueAsync(int applicationId, byte[][] audit, string[] fileName) {
            this.UploadMultipleDMTAuditsToQueueAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadMultipleDMTAuditsToQueueAsync(int applicationId, byte[][] audit, string[] fileName, object userState) {
            if ((this.UploadMultipleDMTAuditsToQueueOperationCompleted == null)) {
                this.UploadMultipleDMTAuditsToQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadMultipleDMTAuditsToQueueOperationCompleted);
            }
            this.InvokeAsync("UploadMultipleDMTAuditsToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadMultipleDMTAuditsToQueueOperationCompleted, userState);
        }
        
        private void OnUploadMultipleDMTAuditsToQueueOperationCompleted(object arg) {
            if ((this.UploadMultipleDMTAuditsToQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadMultipleDMTAuditsToQueueCompleted(this, new UploadMultipleDMTAuditsToQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadeCAMAuditToQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] UploadeCAMAuditToQueue(int applicationId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] audit, string fileName) {
            object[] results = this.Invoke("UploadeCAMAuditToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void UploadeCAMAuditToQueueAsync(int applicationId, byte[] audit, string fileName) {
            this.UploadeCAMAuditToQueueAsync(applicationId, audit, fileName, null);
        }
        
        /// <remarks/>
        public void UploadeCAMAuditToQueueAsync(int applicationId, byte[] audit, string fileName, object userState) {
            if ((this.UploadeCAMAuditToQueueOperationCompleted == null)) {
                this.UploadeCAMAuditToQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadeCAMAuditToQueueOperationCompleted);
            }
            this.InvokeAsync("UploadeCAMAuditToQueue", new object[] {
                        applicationId,
                        audit,
                        fileName}, this.UploadeCAMAuditToQueueOperationCompleted, userState);
        }
        
        private void OnUploadeCAMAuditToQueueOperationCompleted(object arg) {
            if ((this.UploadeCAMAuditToQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadeCAMAuditToQueueCompleted(this, new UploadeCAMAuditToQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReScheduleWardRooms", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReScheduleWardRooms(string wardCode)
        {
            object[] results = this.Invoke("ReScheduleWardRooms", new object[] {
                        wardCode});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void ReScheduleWardRoomsAsync(string wardCode)
        {
            this.ReScheduleWardRoomsAsync(wardCode, null);
        }

        /// <remarks/>
        public void ReScheduleWardRoomsAsync(string wardCode, object userState)
        {
            if ((this.ReScheduleWardRoomsOperationCompleted == null))
            {
                this.ReScheduleWardRoomsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReScheduleWardRoomsOperationCompleted);
            }
            this.InvokeAsync("ReScheduleWardRooms", new object[] {
                        wardCode}, this.ReScheduleWardRoomsOperationCompleted, userState);
        }

        private void OnReScheduleWardRoomsOperationCompleted(object arg)
        {
            if ((this.ReScheduleWardRoomsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReScheduleWardRoomsCompleted(this, new ReScheduleWardRoomsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

}

#pragma warning restore 1591
