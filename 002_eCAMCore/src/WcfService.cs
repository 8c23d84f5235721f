/*
 * Declares two service client contracts. IHierarchy fetches hierarchy, random-area, count, segment
 * and re-audit data, and ISynch uploads audits and reschedules ward rooms. Both expose setNewURL
 * to point the client at another address. Many hierarchy calls come as a trust-only overload
 * paired with one that adds an application id. Some also have void Async forms, so their results
 * cannot come back through the return value. Results arrive either as ArrayOfBase64Binary or as a
 * single byte array.
 */
using System;


namespace eCAM.Core
{
    public interface IHierarchy
    {
        /// <summary>
        /// Returns the trust number as an int, the type every trustId parameter uses, though
        /// GetDomainHierarchy and GetDataCaptureDetails take only an application id.
        /// </summary>
        int getTrustID();
        void setNewURL(String url);

        ArrayOfBase64Binary GetHierarchy(Int32 trustId);
        ArrayOfBase64Binary GetHierarchy(Int32 trustId, Int32 appId);
        /// <summary>
        /// Both Async forms return void; the second adds a userState object that the caller
        /// supplies.
        /// </summary>
        void GetHierarchyAsync(Int32 trustId);
        void GetHierarchyAsync(Int32 trustId, object userState);

        //this is function to handle only the hospital portion of the Synapse Hierarchy service
        ArrayOfBase64Binary GetHierarchyWithoutWards(Int32 trustId);
        /// <summary>
        /// Same shape as GetHierarchy: trust only, trust plus application id, and two void Async
        /// forms.
        /// </summary>
        ArrayOfBase64Binary GetHierarchyWithoutWards(Int32 trustId, Int32 appId);
        void GetHierarchyWithoutWardsAsync(Int32 trustId);
        void GetHierarchyWithoutWardsAsync(Int32 trustId, object userState);

        //function used for getting room audits from service
        byte[] CreateRandomAreasForTrust(Int32 trustId);
        /// <summary>
        /// Unlike the hierarchy calls, random-area results come back as one byte array rather than
        /// ArrayOfBase64Binary.
        /// </summary>
        byte[] CreateRandomAreasForTrust(Int32 trustId, Int32 appId);
        void CreateRandomAreasForTrustAsync(Int32 trustId);
        void CreateRandomAreasForTrustAsync(Int32 trustId, object userState);

        //Function to get counts of required items on the DMT
        ArrayOfBase64Binary GetDataCaptureObjectCounts(Int32 trustId);
        ArrayOfBase64Binary GetDataCaptureObjectCounts(Int32 trustId, Int32 appId);
        void GetDataCaptureObjectCountsAsync(Int32 trustId);
        void GetDataCaptureObjectCountsAsync(Int32 trustId, object userState);


        // Methods added specifically for dataCapture
        // Returns the random audits that should not be scheduled for this ward !
        byte[] GetDataCaptureNonScheduledForTrust(Int32 trustId);
        /// <summary>
        /// The non-scheduled and last-random-area calls exist only in synchronous form, each with a
        /// trust-only and a trust-plus-application overload.
        /// </summary>
        byte[] CreateLastRandomAreasForTrust(Int32 trustId);
        byte[] GetDataCaptureNonScheduledForTrust(Int32 trustId, Int32 appId);
        byte[] CreateLastRandomAreasForTrust(Int32 trustId, Int32 appId);

        //Segmented ward methods
        ArrayOfBase64Binary GetSegmentWards1(Int32 trustId);
        /// <summary>
        /// GetSegmentWards1, 2 and 3 share one shape: a synchronous call on trust id and two void
        /// Async forms, with no application-id overload.
        /// </summary>
        void GetSegmentWards1Async(Int32 trustId);
        void GetSegmentWards1Async(Int32 trustId, object userState);

        ArrayOfBase64Binary GetSegmentWards2(Int32 trustId);
        void GetSegmentWards2Async(Int32 trustId);
        void GetSegmentWards2Async(Int32 trustId, object userState);

        ArrayOfBase64Binary GetSegmentWards3(Int32 trustId);
        void GetSegmentWards3Async(Int32 trustId);
        void GetSegmentWards3Async(Int32 trustId, object userState);

        //Failed rooms for next month
        byte[] GetReAuditFailedRooms(Int32 trustId);
        /// <summary>
        /// Failed rooms come back synchronously as a byte array, and the Async forms return void.
        /// </summary>
        void GetReAuditFailedRoomsAsync(Int32 trustId);
        void GetReAuditFailedRoomsAsync(Int32 trustId, object userState);

        /// <summary>
        /// Keyed by application id alone, with no trust id.
        /// </summary>
        ArrayOfBase64Binary GetDomainHierarchy(Int32 appId);
        ArrayOfBase64Binary GetDataCaptureObjectCountsFMTI(Int32 trustId, Int32 appId);

        //New methods For Hospital and Trust Users with the TRUST ID !! 
        ArrayOfBase64Binary GetHierarchyWithoutWardsFMTI(Int32 trustId, Int32 appId);
        /// <summary>
        /// The hospital-scoped variants add a hospital id string after the trust id and the
        /// optional application id; this one takes only the trust id.
        /// </summary>
        ArrayOfBase64Binary GetHierarchyForHospitalIdOnlyHospitals(Int32 trustId);
        ArrayOfBase64Binary GetHierarchyForHospitalId(Int32 trustId, String hospitalid);
        ArrayOfBase64Binary GetHierarchyForHospitalId(Int32 trustId, Int32 appId, String hospitalid);
        ArrayOfBase64Binary GetHierarchyWithoutWardsHospitalId(Int32 trustId, String hospitalId);
        ArrayOfBase64Binary GetHierarchyWithoutWardsHospitalId(Int32 trustId, Int32 appId, String hospitalid);
        byte[] CreateRandomAreasForTrustHospitalId(Int32 trustId, String hospitalId);
        byte[] CreateRandomAreasForTrustHospitalId(Int32 trustId, Int32 appId, String hospitalId);
        ArrayOfBase64Binary GetDataCaptureObjectCountsHospitalId(Int32 trustId, String hospitalId);
        ArrayOfBase64Binary GetDataCaptureObjectCountsHospitalId(Int32 trustId, Int32 appId, String hospitalId);

        // Methods added specifically for dataCapture
        // Returns the random audits that should not be scheduled for this ward !        
        byte[] CreateLastRandomAreasForTrustHospitalId(Int32 trustId, String hospitalId);
        byte[] CreateLastRandomAreasForTrustHospitalId(Int32 trustId, Int32 appId, String hospitalId);

        // Heirarchy Methods added specifically for cAM because it need the WardAreaNames !

        ArrayOfBase64Binary GetWardHierarchy(Int32 trustId, Int32 appId);
        /// <summary>
        /// GetDataCaptureDetails is the only one of these four without a trust id.
        /// </summary>
        ArrayOfBase64Binary GetUserHierarchy(Int32 trustId, Int32 appId);
        ArrayOfBase64Binary GetDataCaptureDetails(Int32 appId);
        ArrayOfBase64Binary GetTrustHierarchy(Int32 trustId, Int32 appId);

        /// <summary>
        /// The GroupedByWard forms return ArrayOfBase64Binary, unlike the byte-array
        /// CreateRandomAreasForTrust and CreateLastRandomAreasForTrust.
        /// </summary>
        ArrayOfBase64Binary CreateRandomAreasForTrustGroupedByWard(Int32 trustId);
        ArrayOfBase64Binary CreateRandomAreasForTrustGroupedByWard(Int32 trustId, Int32 appId);

        ArrayOfBase64Binary CreateLastRandomAreasForTrustGroupedByWard(Int32 trustId);
        ArrayOfBase64Binary CreateLastRandomAreasForTrustGroupedByWard(Int32 trustId, Int32 appId);

    }

    /// <summary>
    /// Each upload takes an application id, the audit bytes and a file name and returns a string
    /// array; the ToQueue variants use the same signature.
    /// </summary>
    public interface ISynch
    {
        String[] UploadeCAMAudit(int applicationId, byte[] audit, string fileName);
        String[] UploadeFMTIAudit(Int32 applicationId, byte[] audit, String fileName);

        /// <summary>
        /// Takes a ward code string rather than a trust id and returns an Int32.
        /// </summary>
        Int32 ReScheduleWardRooms(String wardCode);

        void setNewURL(String url);

        String[] UploadDMTAuditToQueue(int applicationId, byte[] audit, string fileName);

        String[] UploadeCAMAuditToQueue(int applicationId, byte[] audit, string fileName);

    }
}
