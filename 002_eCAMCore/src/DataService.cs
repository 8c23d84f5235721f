/*
 * Fronts the remote hierarchy service for the rest of the app. Each public method fetches the
 * current trust id from the IHierarchy instance and forwards a request for hierarchies, data
 * capture counts, random areas or ward segments. Most methods check DBConstants.AppFlags on every
 * call and, when UseAppId is present, pick an overload that adds the configured app id;
 * IsUsingDomains switches some of these to FMTI variants. The service instance and app id are
 * captured at construction and refreshed by setNewURL. Results come back as raw byte arrays or
 * collections of them, left for callers to decode.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using SQLite;

namespace eCAM.Core
{
    public class DataService
    {
        /// <summary>
        /// Set in the constructor and replaced by setNewURL; every request method goes through it,
        /// so IHierarchy must be registered in ServiceContainer before a DataService is built.
        /// </summary>
        private IHierarchy mHierarchyService;
        /// <summary>
        /// Read at construction and again by setNewURL, so a build switched through setNewURLS sends its own
        /// app id.
        /// </summary>
        private int AppId { get; set; }

        /// <summary>
        /// Get the relevant service
        /// </summary>
        public DataService()
        {
            // Resolve throws if IHierarchy has not been registered, so construction fails rather
            // than leaving the field null; instances built under the same registration share one
            // cached service object.
            mHierarchyService = (IHierarchy)ServiceContainer.Resolve(typeof(IHierarchy));
            AppId = AppConfigurations.AppID;
        }

        /// <summary>
        /// Returns the trust id
        /// </summary>
        public int getTrustID() { return mHierarchyService.getTrustID(); }

        /// <summary>
        /// Resolve the hierarchy service again
        /// </summary>
        public void setNewURL(string url)
        {
            // A different service object comes back only if IHierarchy was registered again since
            // the last resolve, because the container caches the first result of each
            // registration.
            mHierarchyService = (IHierarchy)ServiceContainer.Resolve(typeof(IHierarchy));
            // AppID is read again too, so requests made after this call carry whatever app id is
            // configured now.
            AppId = AppConfigurations.AppID;
        }

        /// <summary>
        /// Get Hierarchy 
        /// </summary>
        public ArrayOfBase64Binary getHierarchy()
        {
            // UseAppId picks the overload: when set, the request is scoped by trust and app id,
            // otherwise by trust alone. The flags are checked on each call, so changing them
            // changes routing without rebuilding this object.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                // The trust id is asked of the service on every request rather than being cached
                // here.
                return mHierarchyService.GetHierarchy(mHierarchyService.getTrustID(), AppId);
            }
            return mHierarchyService.GetHierarchy(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get Hierarchy for HospitalID
        /// </summary>
        public ArrayOfBase64Binary requestSOAPHierarchyForHospital(string HospitalId)
        {
            // Same app-id routing as getHierarchy, narrowed to one hospital by the HospitalId
            // string, which is passed through unchanged.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.GetHierarchyForHospitalId(mHierarchyService.getTrustID(), AppId, HospitalId);
            }
            return mHierarchyService.GetHierarchyForHospitalId(mHierarchyService.getTrustID(), HospitalId);
        }

        /// <summary>
        /// Get Hierarchy for Domain Audits
        /// </summary>
        public ArrayOfBase64Binary GetDomainHierarchy()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                // Domain hierarchy exists only on the app-id path, and no trust id is sent with
                // it.
                return mHierarchyService.GetDomainHierarchy(AppId);
            }
            // Without UseAppId no remote call is made and callers get an empty collection, not
            // null, so iterating the result needs no null check.
            return new ArrayOfBase64Binary();
        }

        /// <summary>
        /// Get Hierarchy without wards
        /// </summary>
        public ArrayOfBase64Binary getHierarchyWithoutWards()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                // IsUsingDomains is only consulted inside the UseAppId branch; with UseAppId off,
                // the trust-only call below is made whatever the domains flag says.
                if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                {
                    return mHierarchyService.GetHierarchyWithoutWards(mHierarchyService.getTrustID(), AppId);
                }
                else
                {
                    // Taken when both UseAppId and IsUsingDomains are set.
                    return mHierarchyService.GetHierarchyWithoutWardsFMTI(mHierarchyService.getTrustID(), AppId);
                }
            }
            return mHierarchyService.GetHierarchyWithoutWards(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get Hierarchy without wards for HospitalId
        /// </summary>
        public ArrayOfBase64Binary getHierarchyForHospitalWithoutWards(string HospitalId)
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.GetHierarchyWithoutWardsHospitalId(mHierarchyService.getTrustID(), AppId, HospitalId);
            }
            return mHierarchyService.GetHierarchyWithoutWardsHospitalId(mHierarchyService.getTrustID(), HospitalId);
        }

        /// <summary>
        /// Get data capture counts
        /// </summary>
        public ArrayOfBase64Binary getDataCaptureObjectCounts()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                // Same two-flag routing as getHierarchyWithoutWards: for example, UseAppId on with
                // IsUsingDomains on goes to the FMTI counts, while UseAppId off falls through to
                // the trust-only call.
                if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                {
                    return mHierarchyService.GetDataCaptureObjectCounts(mHierarchyService.getTrustID(), AppId);
                }
                else
                {
                    //FMTI get data capture counts
                    return mHierarchyService.GetDataCaptureObjectCountsFMTI(mHierarchyService.getTrustID(), AppId);
                }
            }
            return mHierarchyService.GetDataCaptureObjectCounts(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get data capture counts for HospitalId
        /// </summary>
        public ArrayOfBase64Binary getDataCaptureObjectCountsForHospital(string HospitalId)
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.GetDataCaptureObjectCountsHospitalId(mHierarchyService.getTrustID(), AppId, HospitalId);
            }
            return mHierarchyService.GetDataCaptureObjectCountsHospitalId(mHierarchyService.getTrustID(), HospitalId);
        }

        /// <summary>
        /// Create random Areas for Trust
        /// </summary>
        public byte[] createRandomAreasForTrust()
        {
            // Unlike the hierarchy getters, this returns a single byte array from the service,
            // handed back undecoded.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.CreateRandomAreasForTrust(mHierarchyService.getTrustID(), AppId);
            }
            return mHierarchyService.CreateRandomAreasForTrust(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Create random Areas for Trust for HospitalId
        /// </summary>
        public byte[] createRandomAreasForHospitalForTrust(string HospitalId)
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.CreateRandomAreasForTrustHospitalId(mHierarchyService.getTrustID(), AppId, HospitalId);
            }
            return mHierarchyService.CreateRandomAreasForTrustHospitalId(mHierarchyService.getTrustID(),HospitalId);
        }

        /// <summary>
        /// Get wards for segment1 
        /// </summary>
        public ArrayOfBase64Binary getWardsForSegment1()
        {
            // Segment ward requests ignore the app-id flags and always send only the trust id.
            return mHierarchyService.GetSegmentWards1(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get wards for segment2
        /// </summary>
        public ArrayOfBase64Binary getWardsForSegment2()
        {
            return mHierarchyService.GetSegmentWards2(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get wards for segment3
        /// </summary>
        public void getWardsForSegment3Async()
        {
            // Returns nothing; this method starts the request and does not surface its result.
            mHierarchyService.GetSegmentWards3Async(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Blocking counterpart of getWardsForSegment3Async, returning the wards directly.
        /// </summary>
        public ArrayOfBase64Binary getWardsForSegment3()
        {
            return mHierarchyService.GetSegmentWards3(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get non scheduled data capture for Trust
        /// </summary>
        public byte[] getDataCaptureNonScheduledForTrust()
        {
            // Non-scheduled data capture follows the usual UseAppId switch between the
            // trust-and-app and trust-only overloads.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.GetDataCaptureNonScheduledForTrust(mHierarchyService.getTrustID(), AppId);
            }
            return mHierarchyService.GetDataCaptureNonScheduledForTrust(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Create last random areas for HospitalId
        /// </summary>
        public byte[] createLastRandomAreasForHospitalForTrust(string HospitalId)
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                // HospitalId is passed last in both overloads, after the trust id and, when
                // flagged, the app id.
                return mHierarchyService.CreateLastRandomAreasForTrustHospitalId(mHierarchyService.getTrustID(), AppId, HospitalId);
            }
            return mHierarchyService.CreateLastRandomAreasForTrustHospitalId(mHierarchyService.getTrustID(), HospitalId);
        }

        /// <summary>
        /// Create last random areas for Trust
        /// </summary>
        public byte[] createLastRandomAreasForTrust()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.CreateLastRandomAreasForTrust(mHierarchyService.getTrustID(),AppId);
            }
            return mHierarchyService.CreateLastRandomAreasForTrust(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Gets re-audit failed rooms
        /// </summary>
        public byte[] getReAuditFailedRooms()
        {
            // Re-audit failed rooms, like the segment wards, are requested by trust id alone
            // whatever the flags are.
            return mHierarchyService.GetReAuditFailedRooms(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get Hierarchy for hospital only with no wards 
        /// </summary>
        public ArrayOfBase64Binary GetHierarchyHospitals()
        {
            // Hospitals-only hierarchy is also requested by trust id alone, without flag checks.
            return mHierarchyService.GetHierarchyForHospitalIdOnlyHospitals(mHierarchyService.getTrustID());
        }

        /// <summary>
        /// Get WardHierarchy
        /// </summary>
        public ArrayOfBase64Binary GetWardHierarchy()
        {
            // Ward, user and trust hierarchies always send AppId, even when UseAppId is absent
            // from the flags.
            return mHierarchyService.GetWardHierarchy(mHierarchyService.getTrustID(), AppId);
        }

        /// <summary>
        /// Get UserHierarchy
        /// </summary>
        public ArrayOfBase64Binary GetUserHierarchy()
        {
            return mHierarchyService.GetUserHierarchy(mHierarchyService.getTrustID(), AppId);
        }

        /// <summary>
        /// Get TrustHierarchy
        /// </summary>
        public ArrayOfBase64Binary GetTrustHierarchy()
        {
            return mHierarchyService.GetTrustHierarchy(mHierarchyService.getTrustID(), AppId);
        }

        /// <summary>
        /// Get DataCaptureDetails
        /// </summary>
        public ArrayOfBase64Binary GetDataCaptureDetails()
        {
            // Only the app id is sent; no trust id is looked up for this call.
            return mHierarchyService.GetDataCaptureDetails(AppId);
        }

        /// <summary>
        /// Creates Areas by ward.
        /// </summary>
        public ArrayOfBase64Binary CreateRandomAreasForTrustGroupedByWard()
        {
            // Grouped-by-ward area creation uses the same UseAppId switch but returns a collection
            // of byte arrays instead of one array.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.CreateRandomAreasForTrustGroupedByWard(mHierarchyService.getTrustID(), AppId);
            }
            return mHierarchyService.CreateRandomAreasForTrustGroupedByWard(mHierarchyService.getTrustID());
        }
        /// <summary>
        /// Creates Areas by ward.
        /// </summary>
        public ArrayOfBase64Binary CreateLastRandomAreasForTrustGroupedByWard()
        {
            // Mirrors CreateRandomAreasForTrustGroupedByWard for the last random areas, with the
            // same flag routing.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.UseAppId))
            {
                return mHierarchyService.CreateLastRandomAreasForTrustGroupedByWard(mHierarchyService.getTrustID(), AppId);
            }
            return mHierarchyService.CreateLastRandomAreasForTrustGroupedByWard(mHierarchyService.getTrustID());
        }
    }

  
}
