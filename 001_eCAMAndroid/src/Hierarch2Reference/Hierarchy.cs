#pragma warning disable 1591

// Proxy of the trust's Hierarchy.asmx (SOAP 1.1, document/literal, wrapped, namespace http://tempuri.org/).
// The operations (SOAP action http://tempuri.org/<operation>;
// parameters in order, as XML element names; trustId, appId: xs:int; hospitalId: xs:string;
// base64[] = <base64Binary> items inside the <operation>Result element, byte[] = base64 text of it):
//   GetHierarchy                                 (trustId) -> base64[]
//   GetHierarchy1                                (trustId, appId) -> base64[]
//   GetHierarchyWithoutWards                     (trustId) -> base64[]
//   GetHierarchyWithoutWards1                    (trustId, appId) -> base64[]
//   GetHierarchyWithoutWardsFMTI                 (trustId, appId) -> base64[]
//   GetHierarchyWithoutWardsHospitalId           (trustId, hospitalId) -> base64[]
//   GetHierarchyWithoutWardsHospitalId1          (trustId, appId, hospitalId) -> base64[]
//   GetHierarchyForHospitalId                    (trustId, hospitalId) -> base64[]
//   GetHierarchyForHospitalId1                   (trustId, appId, hospitalId) -> base64[]
//   GetHierarchyForHospitalIdOnlyHospitals       (trustId) -> base64[]
//   GetDataCaptureObjectCounts                   (trustId) -> base64[]
//   GetDataCaptureObjectCounts1                  (trustId, appId) -> base64[]
//   GetDataCaptureObjectCountsFMTI               (trustId, appId) -> base64[]
//   GetDataCaptureObjectCountsHospitalId         (trustId, hospitalId) -> base64[]
//   GetDataCaptureObjectCountsHospitalId1        (trustId, appId, hospitalId) -> base64[]
//   GetDataCaptureNonScheduledForTrust           (trustId) -> byte[]
//   GetDataCaptureNonScheduledForTrust1          (trustId, appId) -> byte[]
//   CreateRandomAreasForTrust                    (trustId) -> byte[]
//   CreateRandomAreasForTrust1                   (trustId, appId) -> byte[]
//   CreateRandomAreasForTrustHospitalId          (trustId, hospitalId) -> byte[]
//   CreateRandomAreasForTrustHospitalId1         (trustId, appId, hospitalId) -> byte[]
//   CreateLastRandomAreasForTrust                (trustId) -> byte[]
//   CreateLastRandomAreasForTrust1               (trustId, appId) -> byte[]
//   CreateLastRandomAreasForTrustHospitalId      (trustId, hospitalId) -> byte[]
//   CreateLastRandomAreasForTrustHospitalId1     (trustId, appId, hospitalId) -> byte[]
//   CreateRandomAreasForTrustGroupedByWard       (trustId) -> base64[]
//   CreateRandomAreasForTrustGroupedByWard1      (trustId, appId) -> base64[]
//   CreateLastRandomAreasForTrustGroupedByWard   (trustId) -> base64[]
//   CreateLastRandomAreasForTrustGroupedByWard1  (trustId, appId) -> base64[]
//   GetSegmentWards1                             (trustId) -> base64[]
//   GetSegmentWards2                             (trustId) -> base64[]
//   GetSegmentWards3                             (trustId) -> base64[]
//   GetReAuditFailedRooms                        (trustId) -> byte[]
//   GetDomainHierarchy                           (appId) -> base64[]
//   GetWardHierarchy                             (trustId, appId) -> base64[]
//   GetUserHierarchy                             (trustId, appId) -> base64[]
//   GetTrustHierarchy                            (trustId, appId) -> base64[]
//   GetDataCaptureDetails                        (appId) -> base64[]
// The "...1" operations are the app-id overloads of the C# method without the 1. getTrustID() gives the
// trust id handed to the constructor; DataService sends it as trustId.

namespace eCAM.Android.Hierarch2Reference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.10.4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HierarchySoap", Namespace="http://tempuri.org/")]
    public class Hierarchy : System.Web.Services.Protocols.SoapHttpClientProtocol, eCAM.Core.IHierarchy  {
        
        private System.Threading.SendOrPostCallback GetHierarchyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHierarchyWithoutWardsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateRandomAreasForTrustOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataCaptureObjectCountsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentWards1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentWards2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentWards3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReAuditFailedRoomsOperationCompleted;
        
        private int TrustID { get; set; }

        public Hierarchy(String url, int trustID)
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
        public event GetHierarchyCompletedEventHandler GetHierarchyCompleted;
        
        /// <remarks/>
        public event GetHierarchyWithoutWardsCompletedEventHandler GetHierarchyWithoutWardsCompleted;
        
        /// <remarks/>
        public event CreateRandomAreasForTrustCompletedEventHandler CreateRandomAreasForTrustCompleted;
        
        /// <remarks/>
        public event GetDataCaptureObjectCountsCompletedEventHandler GetDataCaptureObjectCountsCompleted;
        
        /// <remarks/>
        public event GetSegmentWards1CompletedEventHandler GetSegmentWards1Completed;
        
        /// <remarks/>
        public event GetSegmentWards2CompletedEventHandler GetSegmentWards2Completed;
        
        /// <remarks/>
        public event GetSegmentWards3CompletedEventHandler GetSegmentWards3Completed;
        
        /// <remarks/>
        public event GetReAuditFailedRoomsCompletedEventHandler GetReAuditFailedRoomsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchy(int trustId) {
            object[] results = this.Invoke("GetHierarchy", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetHierarchyAsync(int trustId) {
            this.GetHierarchyAsync(trustId, null);
        }
        
        /// <remarks/>
        public void GetHierarchyAsync(int trustId, object userState) {
            if ((this.GetHierarchyOperationCompleted == null)) {
                this.GetHierarchyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHierarchyOperationCompleted);
            }
            this.InvokeAsync("GetHierarchy", new object[] {
                        trustId}, this.GetHierarchyOperationCompleted, userState);
        }
        
        private void OnGetHierarchyOperationCompleted(object arg) {
            if ((this.GetHierarchyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHierarchyCompleted(this, new GetHierarchyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetHierarchy1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchy1", RequestElementName="GetHierarchy1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetHierarchy1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchy1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchy(int trustId, int appId) {
            object[] results = this.Invoke("GetHierarchy1", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyWithoutWards", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyWithoutWardsResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyWithoutWards(int trustId) {
            object[] results = this.Invoke("GetHierarchyWithoutWards", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetHierarchyWithoutWardsAsync(int trustId) {
            this.GetHierarchyWithoutWardsAsync(trustId, null);
        }
        
        /// <remarks/>
        public void GetHierarchyWithoutWardsAsync(int trustId, object userState) {
            if ((this.GetHierarchyWithoutWardsOperationCompleted == null)) {
                this.GetHierarchyWithoutWardsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHierarchyWithoutWardsOperationCompleted);
            }
            this.InvokeAsync("GetHierarchyWithoutWards", new object[] {
                        trustId}, this.GetHierarchyWithoutWardsOperationCompleted, userState);
        }
        
        private void OnGetHierarchyWithoutWardsOperationCompleted(object arg) {
            if ((this.GetHierarchyWithoutWardsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHierarchyWithoutWardsCompleted(this, new GetHierarchyWithoutWardsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetHierarchyWithoutWards1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyWithoutWards1", RequestElementName="GetHierarchyWithoutWards1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetHierarchyWithoutWards1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyWithoutWards1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyWithoutWards(int trustId, int appId) {
            object[] results = this.Invoke("GetHierarchyWithoutWards1", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyWithoutWardsFMTI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyWithoutWardsFMTIResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyWithoutWardsFMTI(int trustId, int appId) {
            object[] results = this.Invoke("GetHierarchyWithoutWardsFMTI", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyWithoutWardsHospitalId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyWithoutWardsHospitalIdResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyWithoutWardsHospitalId(int trustId, string hospitalId) {
            object[] results = this.Invoke("GetHierarchyWithoutWardsHospitalId", new object[] {
                        trustId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetHierarchyWithoutWardsHospitalId1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyWithoutWardsHospitalId1", RequestElementName="GetHierarchyWithoutWardsHospitalId1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetHierarchyWithoutWardsHospitalId1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyWithoutWardsHospitalId1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyWithoutWardsHospitalId(int trustId, int appId, string hospitalId) {
            object[] results = this.Invoke("GetHierarchyWithoutWardsHospitalId1", new object[] {
                        trustId,
                        appId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyForHospitalId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyForHospitalIdResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyForHospitalId(int trustId, string hospitalId) {
            object[] results = this.Invoke("GetHierarchyForHospitalId", new object[] {
                        trustId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetHierarchyForHospitalId1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyForHospitalId1", RequestElementName="GetHierarchyForHospitalId1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetHierarchyForHospitalId1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyForHospitalId1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyForHospitalId(int trustId, int appId, string hospitalId) {
            object[] results = this.Invoke("GetHierarchyForHospitalId1", new object[] {
                        trustId,
                        appId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHierarchyForHospitalIdOnlyHospitals", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetHierarchyForHospitalIdOnlyHospitalsResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetHierarchyForHospitalIdOnlyHospitals(int trustId) {
            object[] results = this.Invoke("GetHierarchyForHospitalIdOnlyHospitals", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureObjectCounts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureObjectCountsResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureObjectCounts(int trustId) {
            object[] results = this.Invoke("GetDataCaptureObjectCounts", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataCaptureObjectCountsAsync(int trustId) {
            this.GetDataCaptureObjectCountsAsync(trustId, null);
        }
        
        /// <remarks/>
        public void GetDataCaptureObjectCountsAsync(int trustId, object userState) {
            if ((this.GetDataCaptureObjectCountsOperationCompleted == null)) {
                this.GetDataCaptureObjectCountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataCaptureObjectCountsOperationCompleted);
            }
            this.InvokeAsync("GetDataCaptureObjectCounts", new object[] {
                        trustId}, this.GetDataCaptureObjectCountsOperationCompleted, userState);
        }
        
        private void OnGetDataCaptureObjectCountsOperationCompleted(object arg) {
            if ((this.GetDataCaptureObjectCountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataCaptureObjectCountsCompleted(this, new GetDataCaptureObjectCountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetDataCaptureObjectCounts1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureObjectCounts1", RequestElementName="GetDataCaptureObjectCounts1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetDataCaptureObjectCounts1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureObjectCounts1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureObjectCounts(int trustId, int appId) {
            object[] results = this.Invoke("GetDataCaptureObjectCounts1", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureObjectCountsFMTI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureObjectCountsFMTIResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureObjectCountsFMTI(int trustId, int appId) {
            object[] results = this.Invoke("GetDataCaptureObjectCountsFMTI", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureObjectCountsHospitalId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureObjectCountsHospitalIdResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureObjectCountsHospitalId(int trustId, string hospitalId) {
            object[] results = this.Invoke("GetDataCaptureObjectCountsHospitalId", new object[] {
                        trustId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetDataCaptureObjectCountsHospitalId1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureObjectCountsHospitalId1", RequestElementName="GetDataCaptureObjectCountsHospitalId1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetDataCaptureObjectCountsHospitalId1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureObjectCountsHospitalId1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureObjectCountsHospitalId(int trustId, int appId, string hospitalId) {
            object[] results = this.Invoke("GetDataCaptureObjectCountsHospitalId1", new object[] {
                        trustId,
                        appId,
                        hospitalId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureNonScheduledForTrust", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDataCaptureNonScheduledForTrustResult", DataType="base64Binary")]
        public byte[] GetDataCaptureNonScheduledForTrust(int trustId) {
            object[] results = this.Invoke("GetDataCaptureNonScheduledForTrust", new object[] {
                        trustId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetDataCaptureNonScheduledForTrust1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureNonScheduledForTrust1", RequestElementName="GetDataCaptureNonScheduledForTrust1", RequestNamespace="http://tempuri.org/", ResponseElementName="GetDataCaptureNonScheduledForTrust1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDataCaptureNonScheduledForTrust1Result", DataType="base64Binary")]
        public byte[] GetDataCaptureNonScheduledForTrust(int trustId, int appId) {
            object[] results = this.Invoke("GetDataCaptureNonScheduledForTrust1", new object[] {
                        trustId,
                        appId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrust", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateRandomAreasForTrustResult", DataType="base64Binary")]
        public byte[] CreateRandomAreasForTrust(int trustId) {
            object[] results = this.Invoke("CreateRandomAreasForTrust", new object[] {
                        trustId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void CreateRandomAreasForTrustAsync(int trustId) {
            this.CreateRandomAreasForTrustAsync(trustId, null);
        }
        
        /// <remarks/>
        public void CreateRandomAreasForTrustAsync(int trustId, object userState) {
            if ((this.CreateRandomAreasForTrustOperationCompleted == null)) {
                this.CreateRandomAreasForTrustOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateRandomAreasForTrustOperationCompleted);
            }
            this.InvokeAsync("CreateRandomAreasForTrust", new object[] {
                        trustId}, this.CreateRandomAreasForTrustOperationCompleted, userState);
        }
        
        private void OnCreateRandomAreasForTrustOperationCompleted(object arg) {
            if ((this.CreateRandomAreasForTrustCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateRandomAreasForTrustCompleted(this, new CreateRandomAreasForTrustCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateRandomAreasForTrust1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrust1", RequestElementName="CreateRandomAreasForTrust1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateRandomAreasForTrust1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateRandomAreasForTrust1Result", DataType="base64Binary")]
        public byte[] CreateRandomAreasForTrust(int trustId, int appId) {
            object[] results = this.Invoke("CreateRandomAreasForTrust1", new object[] {
                        trustId,
                        appId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrustHospitalId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateRandomAreasForTrustHospitalIdResult", DataType="base64Binary")]
        public byte[] CreateRandomAreasForTrustHospitalId(int trustId, string hospitalId) {
            object[] results = this.Invoke("CreateRandomAreasForTrustHospitalId", new object[] {
                        trustId,
                        hospitalId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateRandomAreasForTrustHospitalId1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrustHospitalId1", RequestElementName="CreateRandomAreasForTrustHospitalId1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateRandomAreasForTrustHospitalId1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateRandomAreasForTrustHospitalId1Result", DataType="base64Binary")]
        public byte[] CreateRandomAreasForTrustHospitalId(int trustId, int appId, string hospitalId) {
            object[] results = this.Invoke("CreateRandomAreasForTrustHospitalId1", new object[] {
                        trustId,
                        appId,
                        hospitalId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrust", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateLastRandomAreasForTrustResult", DataType="base64Binary")]
        public byte[] CreateLastRandomAreasForTrust(int trustId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrust", new object[] {
                        trustId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateLastRandomAreasForTrust1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrust1", RequestElementName="CreateLastRandomAreasForTrust1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateLastRandomAreasForTrust1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateLastRandomAreasForTrust1Result", DataType="base64Binary")]
        public byte[] CreateLastRandomAreasForTrust(int trustId, int appId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrust1", new object[] {
                        trustId,
                        appId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrustHospitalId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateLastRandomAreasForTrustHospitalIdResult", DataType="base64Binary")]
        public byte[] CreateLastRandomAreasForTrustHospitalId(int trustId, string hospitalId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrustHospitalId", new object[] {
                        trustId,
                        hospitalId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateLastRandomAreasForTrustHospitalId1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrustHospitalId1", RequestElementName="CreateLastRandomAreasForTrustHospitalId1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateLastRandomAreasForTrustHospitalId1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateLastRandomAreasForTrustHospitalId1Result", DataType="base64Binary")]
        public byte[] CreateLastRandomAreasForTrustHospitalId(int trustId, int appId, string hospitalId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrustHospitalId1", new object[] {
                        trustId,
                        appId,
                        hospitalId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrustGroupedByWard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CreateRandomAreasForTrustGroupedByWardResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary CreateRandomAreasForTrustGroupedByWard(int trustId) {
            object[] results = this.Invoke("CreateRandomAreasForTrustGroupedByWard", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateRandomAreasForTrustGroupedByWard1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRandomAreasForTrustGroupedByWard1", RequestElementName="CreateRandomAreasForTrustGroupedByWard1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateRandomAreasForTrustGroupedByWard1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CreateRandomAreasForTrustGroupedByWard1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary CreateRandomAreasForTrustGroupedByWard(int trustId, int appId) {
            object[] results = this.Invoke("CreateRandomAreasForTrustGroupedByWard1", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrustGroupedByWard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CreateLastRandomAreasForTrustGroupedByWardResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary CreateLastRandomAreasForTrustGroupedByWard(int trustId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrustGroupedByWard", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CreateLastRandomAreasForTrustGroupedByWard1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateLastRandomAreasForTrustGroupedByWard1", RequestElementName="CreateLastRandomAreasForTrustGroupedByWard1", RequestNamespace="http://tempuri.org/", ResponseElementName="CreateLastRandomAreasForTrustGroupedByWard1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CreateLastRandomAreasForTrustGroupedByWard1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary CreateLastRandomAreasForTrustGroupedByWard(int trustId, int appId) {
            object[] results = this.Invoke("CreateLastRandomAreasForTrustGroupedByWard1", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSegmentWards1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetSegmentWards1Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetSegmentWards1(int trustId) {
            object[] results = this.Invoke("GetSegmentWards1", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetSegmentWards1Async(int trustId) {
            this.GetSegmentWards1Async(trustId, null);
        }
        
        /// <remarks/>
        public void GetSegmentWards1Async(int trustId, object userState) {
            if ((this.GetSegmentWards1OperationCompleted == null)) {
                this.GetSegmentWards1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentWards1OperationCompleted);
            }
            this.InvokeAsync("GetSegmentWards1", new object[] {
                        trustId}, this.GetSegmentWards1OperationCompleted, userState);
        }
        
        private void OnGetSegmentWards1OperationCompleted(object arg) {
            if ((this.GetSegmentWards1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSegmentWards1Completed(this, new GetSegmentWards1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSegmentWards2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetSegmentWards2Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetSegmentWards2(int trustId) {
            object[] results = this.Invoke("GetSegmentWards2", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetSegmentWards2Async(int trustId) {
            this.GetSegmentWards2Async(trustId, null);
        }
        
        /// <remarks/>
        public void GetSegmentWards2Async(int trustId, object userState) {
            if ((this.GetSegmentWards2OperationCompleted == null)) {
                this.GetSegmentWards2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentWards2OperationCompleted);
            }
            this.InvokeAsync("GetSegmentWards2", new object[] {
                        trustId}, this.GetSegmentWards2OperationCompleted, userState);
        }
        
        private void OnGetSegmentWards2OperationCompleted(object arg) {
            if ((this.GetSegmentWards2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSegmentWards2Completed(this, new GetSegmentWards2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSegmentWards3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetSegmentWards3Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetSegmentWards3(int trustId) {
            object[] results = this.Invoke("GetSegmentWards3", new object[] {
                        trustId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public void GetSegmentWards3Async(int trustId) {
            this.GetSegmentWards3Async(trustId, null);
        }
        
        /// <remarks/>
        public void GetSegmentWards3Async(int trustId, object userState) {
            if ((this.GetSegmentWards3OperationCompleted == null)) {
                this.GetSegmentWards3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentWards3OperationCompleted);
            }
            this.InvokeAsync("GetSegmentWards3", new object[] {
                        trustId}, this.GetSegmentWards3OperationCompleted, userState);
        }
        
        private void OnGetSegmentWards3OperationCompleted(object arg) {
            if ((this.GetSegmentWards3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSegmentWards3Completed(this, new GetSegmentWards3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReAuditFailedRooms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetReAuditFailedRoomsResult", DataType="base64Binary")]
        public byte[] GetReAuditFailedRooms(int trustId) {
            object[] results = this.Invoke("GetReAuditFailedRooms", new object[] {
                        trustId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetReAuditFailedRoomsAsync(int trustId) {
            this.GetReAuditFailedRoomsAsync(trustId, null);
        }
        
        /// <remarks/>
        public void GetReAuditFailedRoomsAsync(int trustId, object userState) {
            if ((this.GetReAuditFailedRoomsOperationCompleted == null)) {
                this.GetReAuditFailedRoomsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReAuditFailedRoomsOperationCompleted);
            }
            this.InvokeAsync("GetReAuditFailedRooms", new object[] {
                        trustId}, this.GetReAuditFailedRoomsOperationCompleted, userState);
        }
        
        private void OnGetReAuditFailedRoomsOperationCompleted(object arg) {
            if ((this.GetReAuditFailedRoomsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReAuditFailedRoomsCompleted(this, new GetReAuditFailedRoomsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDomainHierarchy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDomainHierarchyResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDomainHierarchy(int appId) {
            object[] results = this.Invoke("GetDomainHierarchy", new object[] {
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWardHierarchy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetWardHierarchyResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetWardHierarchy(int trustId, int appId) {
            object[] results = this.Invoke("GetWardHierarchy", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserHierarchy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetUserHierarchyResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetUserHierarchy(int trustId, int appId) {
            object[] results = this.Invoke("GetUserHierarchy", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTrustHierarchy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetTrustHierarchyResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetTrustHierarchy(int trustId, int appId) {
            object[] results = this.Invoke("GetTrustHierarchy", new object[] {
                        trustId,
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataCaptureDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetDataCaptureDetailsResult")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("base64Binary", DataType="base64Binary")]
        public eCAM.Core.ArrayOfBase64Binary GetDataCaptureDetails(int appId) {
            object[] results = this.Invoke("GetDataCaptureDetails", new object[] {
                        appId});
            return ((eCAM.Core.ArrayOfBase64Binary)(results[0]));
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
