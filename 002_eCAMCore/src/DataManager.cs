/*
 * Fetches compressed XML payloads from a remote data service, stores them in a local database
 * through DatabaseManager, and rebuilds an in-memory cache (CasheHelper) from the stored rows. The
 * request methods first clear the table for their data, then save the new rows. The
 * get*Collections methods later read those rows back and turn them into typed collections on
 * mCache, which the generic accessors find by exact runtime type. When AppConfigurations.SynchType
 * is Optimised, user access, ward and entry-slot lookups read typed tables instead of the cache.
 * Audited areas and ward reports are saved locally and later passed to SynchHelper for upload.
 * Registration polls a response field until it is filled or a timeout passes.
 */
using eCAM.Core.Helpers;
using eCAM.Core.Models;
using eCAM.Core.Models.Domain;
using eCAM.Core.Models.Evidence;
using eCAM.Core.Models.Registration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace eCAM.Core
{
    /// <summary>
    /// This is a singleton class that will be used to make all the calls to the
    /// service and hold all the data received
    /// </summary>
    public class DataManager : ServiceManager
    {
        #region Singleton

        /// <summary>
        /// Backing field for the single instance. It is created on the first read of Instance and
        /// kept for the life of the process.
        /// </summary>
        private static DataManager instance;

        /// <summary>
        /// The first read runs the private constructor, which resolves IGenericMethods from
        /// ServiceContainer and opens the local database. That registration must therefore exist
        /// before any member of this class is touched.
        /// </summary>
        public static DataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DataManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Holds the cache used by all the *FromCache accessors. It may be null until InitCache or
        /// InvokeCacheExit runs, or after the setter assigns null.
        /// </summary>
        private CasheHelper mcache;

        /// <summary>
        /// When the field is null, the getter calls InvokeCacheExit, which assigns a new cache
        /// before loading anything. This getter therefore never returns null, but a read after a
        /// reset may query the database and trigger InvokeCacheNullAction.
        /// </summary>
        public CasheHelper mCache
        {
            get
            {
                if (mcache != null)
                {
                    return mcache;
                }
                else
                {
                    InvokeCacheExit();
                    return mcache;
                }
            }

            set
            {
                mcache = value;
            }
        }

        #endregion Singleton

        #region Lists

        /// <summary>
        /// Order matters. getCollectionByTypeList only moves forward through this list as it
        /// matches stored DataCounts rows, so the types must follow the order in which those rows
        /// were saved.
        /// </summary>
        private List<Type> arrDataCaptureObjects = new List<Type>() { typeof(DateCollection), typeof(ReAuditZoneCollection),
                                                    typeof(ReAuditHospitalCollection),
                                                    typeof(CountsZoneCollection),
                                                    typeof(CountsHospitalCollection), typeof(CountsWardCollection),
                                                    typeof(ReAuditWardCollection), typeof(MinimumAreasCountCollection)
                                                };

        /// <summary>
        /// UserCollection must stay first, because InvokeCacheExit casts mHierarchy[0] to it. That
        /// cast holds only when the first stored Hierarchy row deserializes as a UserCollection.
        /// </summary>
        private List<Type> arrHierarchyCollections = new List<Type>() { typeof(UserCollection),
                                                    typeof(UserTrustsCollection),
                                                    typeof(HospitalCollection),
                                                    typeof(UserWardCollection), typeof(HierarchyCollection),
                                                    typeof(EntrySlotCollection), typeof(WardTypeCollections),
                                                    typeof(ThresholdsCollection)
                                                };

        /// <summary>
        /// Same type as arrValidation. The two lists differ only in the table they are read from:
        /// RandomAreasForTrust here, Validation there.
        /// </summary>
        private List<Type> arrRandomAreasForTrust = new List<Type>() { typeof(AreasForTrustCollection) };

        private List<Type> arrNonScheduled = new List<Type>() { typeof(NonScheduledCollection) };

        private List<Type> arrValidation = new List<Type>() { typeof(AreasForTrustCollection) };

        /// <summary>
        /// For Domains, getCollectionByTypeList does not skip ahead, so stored row i is tried only
        /// as type i. getDomains then removes position 2, which shifts the last two entries down
        /// one place.
        /// </summary>
        private List<Type> arrDomains = new List<Type>() { typeof(Models.DomainsCollection.DomainsCollection), typeof(Models.Domain.QuestionnaireCollection),
                                                    typeof(Models.QuestionsCollection),typeof(Models.Domain.CompletedWardCollection),
                                                    typeof(Models.Domain.CompletedWardQuestionnaireCollection)};

        #endregion Lists

        /// <summary>
        /// Handles uploads. setNewURLS repoints it alongside mDataService.
        /// </summary>
        public SynchHelper mSynchHelper;
        /// <summary>
        /// Supplies the platform operations used throughout this class: decompression, deep copy,
        /// file deletion, the local database path, insight reporting and the cache-null callback.
        /// </summary>
        public IGenericMethods mGenericMethods;

        /// <summary>
        /// Every server request below goes through this object; the responses are byte arrays of
        /// compressed XML.
        /// </summary>
        private DataService mDataService;
        public readonly DatabaseManager mDBManager;

        /// <summary>
        /// mGenericMethods must be resolved first, because it provides the database path for
        /// DatabaseManager and is passed to InitializeSynapse.
        /// </summary>
        private DataManager()
        {
            mDataService = new DataService();
            mSynchHelper = new SynchHelper();
            mGenericMethods = (IGenericMethods)ServiceContainer.Resolve(typeof(IGenericMethods));
            mDBManager = new DatabaseManager(mGenericMethods.GetLocalDBPath());
            InitializeSynapse(mGenericMethods);
        }

        #region Cache Set-up and Helper Functions

        /// <summary>
        /// Replaces the cache with an empty one and loads nothing, unlike InvokeCacheExit.
        /// </summary>
        public void InitCache()
        {
            mcache = new CasheHelper();
        }

        /// <summary>
        /// Rebuilds the cache from stored Hierarchy rows and sets mUser to the first user of the
        /// first collection. Any failure (no rows, a different type at index 0, an empty user
        /// array) is reported and logged, and whatever was loaded stays in place.
        /// InvokeCacheNullAction runs whether or not the load succeeded.
        /// </summary>
        public void InvokeCacheExit()
        {
            // Assigns the field rather than the property, so the mCache reads below find a
            // non-null cache and do not re-enter this method.
            mcache = new CasheHelper();

            try
            {
                mCache.PreventNullReferenceException();

                getHierarchyCollections();
                // Depends on the first stored Hierarchy row being a UserCollection. First() throws
                // on an empty user array, and the catch below takes that case.
                UserCollection user = (UserCollection)mCache.mHierarchy[0];
                mCache.mUser = user.User.First();
            }
            catch (Exception ex)
            {
                ReportInsights(ex);
                saveErrorLog(ex.Message + " " + ex.StackTrace);
            }

            if (mGenericMethods != null)
            {
                mGenericMethods.InvokeCacheNullAction();
            }
        }

        public void TestDM_NullInstance()
        {
        }

        #endregion Cache Set-up and Helper Functions

        #region Data Accessors

        public object DeepCopy(object obj)
        {
            return mGenericMethods.DeepCopy(obj);
        }

        /// <summary>
        /// In non-Optimised mode, returns the first cached hierarchy object whose runtime type
        /// equals T exactly; subclasses do not match. When nothing matches, a fresh new T() is
        /// returned, so callers get a non-null object but should not assume its members are filled.
        /// </summary>
        public T getUserAccessCollectionFromCache<T>() where T : new()
        {
            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
            {
                return getUserAccessCollectionFromCacheEX<T>();
            }

            if (mCache.mHierarchy == null)
            {
                return new T();
            }
            else
            {
                object returnObjects = mCache.mHierarchy.Where(x => x != null && x.GetType() == typeof(T)).FirstOrDefault();
                if (returnObjects != null)
                {
                    return (T)returnObjects;
                }
                else
                {
                    return new T();
                }
            }
        }

        /// <summary>
        /// Rebuilds a collection from typed tables: UserTrust rows become a UserTrustsCollection,
        /// UserHospital rows a HospitalCollection, and Trust rows a HierarchyCollection. Any other
        /// T, including UserWardCollection, gets a new empty instance from the last line.
        /// </summary>
        public T getUserAccessCollectionFromCacheEX<T>() where T : new()
        {
            Type pT = typeof(T);

            if (typeof(UserTrustsCollection) == pT)
            {
                IEnumerable<UserTrust> UserTrustList = mDBManager.GetItems<UserTrust, long>();
                UserTrustsCollection Result = new UserTrustsCollection();
                Result.Profile = new Profile[] { };

                if (UserTrustList != null)
                {
                    List<Profile> returnProfiles = new List<Profile>();
                    foreach (UserTrust curTrust in UserTrustList)
                    {
                        // Each row is deserialized inside its own try, so a row with unreadable
                        // TrustJSON is logged and left out while the other profiles are still
                        // returned.
                        try
                        {
                            Profile curProfile = new Profile();
                            curProfile.pkUserID = curTrust.pkUserID.ToString();
                            curProfile.Trust = JsonSerializerHelper.DeserializeObject<Trust[]>(curTrust.TrustJSON);
                            returnProfiles.Add(curProfile);
                        }
                        catch (Exception ex)
                        {
                            saveErrorLog(ex.Message + ex.StackTrace);
                        }
                    }

                    Result.Profile = returnProfiles.ToArray();
                    // The cast goes through object because the compiler cannot convert the
                    // concrete collection to T directly. It is valid because pT was checked to be
                    // UserTrustsCollection.
                    return (T)(object)Result;
                }
            }
            else if (typeof(HospitalCollection) == pT)
            {
                IEnumerable<UserHospital> UserHospitalList = mDBManager.GetItems<UserHospital, long>();
                HospitalCollection Result = new HospitalCollection();
                Result.Profile = new Profile[] { };

                if (UserHospitalList != null)
                {
                    List<Profile> returnProfiles = new List<Profile>();
                    foreach (UserHospital curUserHospital in UserHospitalList)
                    {
                        try
                        {
                            Profile curProfile = new Profile();
                            curProfile.pkUserID = curUserHospital.pkUserID.ToString();
                            // HospitalsJSON holds the profile's hospital array as JSON;
                            // UserHospital rows are built from profiles in GetUserHierarchy.
                            curProfile.Hospital = JsonSerializerHelper.DeserializeObject<Hospital[]>(curUserHospital.HospitalsJSON);
                            returnProfiles.Add(curProfile);
                        }
                        catch (Exception ex)
                        {
                            saveErrorLog(ex.Message + ex.StackTrace);
                        }
                    }

                    Result.Profile = returnProfiles.ToArray();
                    return (T)(object)Result;
                }
            }
            else if (typeof(HierarchyCollection) == pT)
            {
                Trust[] TrustsList = mDBManager.GetItems<Trust, long>().ToArray();
                HierarchyCollection Result = new HierarchyCollection();
                Result.Trust = new Trust[] { };

                if (TrustsList != null)
                {
                    for (int i = 0; i < TrustsList.Count(); i++)
                    {
                        // Trust rows keep their zones as ZoneJSON (written in GetTrustHierarchy).
                        // Restoring Zone here lets callers walk trust, then zone, then hospital,
                        // then ward.
                        TrustsList[i].Zone = JsonSerializerHelper.DeserializeObject<Zone[]>(TrustsList[i].ZoneJSON);
                    }
                    Result.Trust = TrustsList.ToArray();
                }

                return (T)(object)Result;
            }

            return new T();
        }

        /// <summary>
        /// Requires getDataCaptureCollections to have filled mObjectCounts; Where throws
        /// ArgumentNullException on a null list. Matching is by exact runtime type, with new T()
        /// when nothing matches.
        /// </summary>
        public T getCountsCollectionFromCache<T>() where T : new()
        {
            object returnObjects = mCache.mObjectCounts.Where(x => x != null && x.GetType() == typeof(T)).FirstOrDefault();
            if (returnObjects != null)
            {
                return (T)returnObjects;
            }
            else
            {
                return new T();
            }
        }

        /// <summary>
        /// Unlike the counts and non-scheduled accessors, any exception here, such as mDomains not
        /// yet loaded, is swallowed and an empty T is returned.
        /// </summary>
        public T getDomainsCollectionFromCache<T>() where T : new()
        {
            try
            {
                object returnObjects = mCache.mDomains.Where(x => x != null && x.GetType() == typeof(T)).FirstOrDefault();
                if (returnObjects != null)
                {
                    return (T)returnObjects;
                }
            }
            catch (Exception)
            {
            }

            return new T();
        }

        /// <summary>
        /// Requires getNonScheduledCollections to have filled mNonScheduled; a null list makes
        /// Where throw.
        /// </summary>
        public T getNonScheduledCollectionFromCache<T>() where T : new()
        {
            object returnObjects = mCache.mNonScheduled.Where(x => x != null && x.GetType() == typeof(T)).FirstOrDefault();
            if (returnObjects != null)
            {
                return (T)returnObjects;
            }
            else
            {
                return new T();
            }
        }

        /// <summary>
        /// Returns true when some zone in the cached hierarchy contains hospitalId and the current
        /// user's profile in UserZones lists that zone. SingleOrDefault throws if two profiles
        /// share the user id.
        /// </summary>
        private bool hasZoneAccess(string hospitalId, ZoneCollection UserZones)
        {
            foreach (Trust curTrust in getUserAccessCollectionFromCache<HierarchyCollection>().Trust)
            {
                foreach (Zone curZone in curTrust.Zone)
                {
                    if (curZone.Hospital.Any(x => x.hospitalCode == hospitalId))
                    {
                        Profile userProfileForZone = UserZones.Profile.SingleOrDefault(x => x.pkUserID == mCache.mUser.Membership.Profile.pkUserID);

                        if (userProfileForZone != null)
                        {
                            if (userProfileForZone.Zone.Any(x => x.pkZoneId == curZone.pkZoneId))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds each hospital in the cached hierarchy that contains wardId, and returns true when
        /// the current user's profile in UserHospitals lists that hospital's code.
        /// </summary>
        private bool hasHospitalAccess(string wardId, HospitalCollection UserHospitals, ZoneCollection UserZones)
        {
            foreach (Trust curTrust in getUserAccessCollectionFromCache<HierarchyCollection>().Trust)
            {
                foreach (Zone curZone in curTrust.Zone)
                {
                    foreach (Hospital curHospital in curZone.Hospital)
                    {
                        if (curHospital.Ward.Any(x => x.pkWardId == wardId))
                        {
                            Profile userProfileForZone = UserHospitals.Profile.SingleOrDefault(x => x.pkUserID == mCache.mUser.Membership.Profile.pkUserID);

                            if (userProfileForZone != null)
                            {
                                if (userProfileForZone.Hospital.Any(x => x.hospitalCode == curHospital.hospitalCode))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks from the widest level down. Access listed for the current trust grants
        /// everything. For Zone or Hospital, the user's hospital profile is checked next. For Zone,
        /// Hospital or Ward, the user's ward profile is then checked, and a Ward also passes
        /// through its parent hospital. Example: T = Hospital, id "H1" is true if the trust
        /// matches, or a listed hospital has code H1, or a listed ward has hospitalCode H1. Any
        /// exception is logged and reported, and the result is false.
        /// </summary>
        public bool hasAccessTolLevel<T>(string hierarchyId)
        {
            Profile userProfileForZone = null;
            try
            {
                UserTrustsCollection UserTrusts = getUserAccessCollectionFromCache<UserTrustsCollection>();
                if (UserTrusts != null && UserTrusts.Profile != null)
                {
                    userProfileForZone = UserTrusts.Profile.SingleOrDefault(x => x.pkUserID == mCache.mUser.Membership.Profile.pkUserID);
                }

                HospitalCollection UserHospitals = getUserAccessCollectionFromCache<HospitalCollection>();

                if (userProfileForZone != null)
                {
                    // getTrustID asks the data service for the current trust id, which is then
                    // compared as text against each listed trust's pkTrustID.
                    if (userProfileForZone.Trust.Any(x => x.pkTrustID == getTrustID()))
                    {
                        return true;
                    }
                }

                if (typeof(T) == typeof(Zone) || typeof(T) == typeof(Hospital))
                {
                    // Profiles are matched on the current user's pkUserID. SingleOrDefault throws
                    // when two profiles share it, which ends in the catch block and a false
                    // result.
                    userProfileForZone = UserHospitals.Profile.SingleOrDefault(x => x.pkUserID == mCache.mUser.Membership.Profile.pkUserID);
                    if (userProfileForZone != null)
                    {
                        if (typeof(T) == typeof(Zone))
                        {
                            if (userProfileForZone.Hospital.Any(x => x.fkZoneId == hierarchyId))
                            {
                                return true;
                            }
                        }
                        else if (typeof(T) == typeof(Hospital))
                        {
                            if (userProfileForZone.Hospital.Any(x => x.hospitalCode == hierarchyId))
                            {
                                return true;
                            }
                        }
                    }
                }

                if (typeof(T) == typeof(Zone) || typeof(T) == typeof(Hospital) || typeof(T) == typeof(Ward))
                {
                    // In Optimised mode this comes back as an empty UserWardCollection (see
                    // getUserAccessCollectionFromCacheEX), so its Profile is checked before use.
                    UserWardCollection UserWards = getUserAccessCollectionFromCache<UserWardCollection>();
                    if (UserWards.Profile != null)
                    {
                        userProfileForZone = UserWards.Profile.SingleOrDefault(x => x.pkUserID == mCache.mUser.Membership.Profile.pkUserID);
                    }
                    else
                    {
                        userProfileForZone = null;
                    }
                    if (userProfileForZone != null)
                    {
                        if (typeof(T) == typeof(Zone))
                        {
                            HierarchyCollection HierarchyData = getUserAccessCollectionFromCache<HierarchyCollection>();

                            foreach (Trust curTrust in HierarchyData.Trust)
                            {
                                // The ?. covers trusts with no zones. Trusts that do not contain
                                // the zone are skipped, and the zone passes if any of its wards is
                                // in the user's ward profile.
                                Zone currentZone = curTrust.Zone?.SingleOrDefault(x => x.pkZoneId == hierarchyId);
                                if (currentZone == null)
                                {
                                    continue;
                                }
                                foreach (Hospital curHospital in currentZone.Hospital)
                                {
                                    foreach (Ward curWard in curHospital.Ward)
                                    {
                                        if (userProfileForZone.Ward.Any(x => x.pkWardId == curWard.pkWardId))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                        else if (typeof(T) == typeof(Hospital))
                        {
                            if (userProfileForZone.Ward.Any(x => x.hospitalCode == hierarchyId))
                            {
                                return true;
                            }
                        }
                        else if (typeof(T) == typeof(Ward))
                        {
                            if (userProfileForZone.Ward.Any(x => x.pkWardId == hierarchyId))
                            {
                                return true;
                            }

                            // A ward not listed directly still passes when the user has access to
                            // the hospital that contains it.
                            if (hasHospitalAccess(hierarchyId, UserHospitals, null))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // With no ward profile for the user, a Ward can still pass through
                        // hospital-level access.
                        if (typeof(T) == typeof(Ward))
                        {
                            if (hasHospitalAccess(hierarchyId, UserHospitals, null))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                saveErrorLog(e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace);
                ReportInsights(e);
            }

            return false;
        }

        #endregion Data Accessors

        #region Data Calls

        public void ReportInsights(Exception e)
        {
            mGenericMethods.ReportInsights(e);
        }

        internal void ReindexDB()
        {
            mDBManager.Reindex();
        }

        /// <summary>
        /// Refreshes the build configuration and service references before the two clients are
        /// pointed at the new hierarchy and synchronisation addresses.
        /// </summary>
        public void setNewURLS(string HierarchyURL, string SynchURL)
        {
            AppConfigurations.trustId = 14;
            AppConfigurations.setCurrentBuildConfigData();
            mGenericMethods.SetHierarchy2Reference();
            mGenericMethods.SetSynch2Reference();
            mSynchHelper.setNewURL(SynchURL);
            mDataService.setNewURL(HierarchyURL);
        }

        public string getTrustID()
        {
            return mDataService.getTrustID().ToString();
        }

        /// <summary>
        /// Decompresses the bytes and deserializes them as the runtime type tClass. Deserialization
        /// failures return null, which getCollectionByTypeList uses to try the next type. SkipLog
        /// suppresses reporting for expected mismatches, such as the Ward probe in
        /// saveResponceObjects.
        /// </summary>
        private object DeserializeByteArray(byte[] input, Type tClass, bool ShouldPrint = false, bool SkipLog = false)
        {
            string decompressedXml = mGenericMethods.decompressByteArray(input);
            // The serializer and reader are built before the try block, so a decompression or
            // serializer-construction failure reaches the caller instead of returning null.
            XmlSerializer deserializer = new XmlSerializer(tClass);
            TextReader textReader = new StringReader(decompressedXml);
            object deserializedObject;

            try
            {
                deserializedObject = deserializer.Deserialize(textReader);
            }
            catch (Exception ex)
            {
                if (!SkipLog)
                {
                    ReportInsights(ex);
                    saveErrorLog(ex.Message + ex.StackTrace);
                }
                return null;
            }

            return deserializedObject;
        }

        /// <summary>
        /// Unlike the overload above, this always reports and logs a failure. Callers that try
        /// several types in turn, such as GetUserHierarchy, therefore leave an error log entry for
        /// each type that did not match.
        /// </summary>
        private object DeserializeByteArray<T>(byte[] input)
        {
            string decompressedXml = mGenericMethods.decompressByteArray(input);
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            System.IO.TextReader textReader = new StringReader(decompressedXml);
            object deserializedObject;

            try
            {
                deserializedObject = deserializer.Deserialize(textReader);
            }
            catch (Exception ex)
            {
                ReportInsights(ex);
                saveErrorLog(ex.Message + ex.StackTrace);
                return null;
            }

            return deserializedObject;
        }

        /// <summary>
        /// The stored failed re-audits are deleted first, so an empty response leaves the table
        /// empty. Each child node of the root element is stored as its own XML string, keyed by the
        /// node's pkWardId; nodes that do not deserialize to FailedWard are not stored.
        /// </summary>
        private void saveFailedReAudits(byte[] data)
        {
            mDBManager.deleteAllFailedReaudits();

            string XMLString = mGenericMethods.decompressByteArray(data);

            if (string.IsNullOrEmpty(XMLString))
            {
                return;
            }

            XElement recordsFromXml = XElement.Parse(XMLString);

            IEnumerable<XNode> arrSingleRooms = recordsFromXml.Nodes();
            foreach (var item in arrSingleRooms)
            {
                string curWard = item.ToString();

                FailedWard tempWard = XmlSerializerHelper.XmlDeserialize<FailedWard>(curWard) as FailedWard;

                if (tempWard != null && !string.IsNullOrEmpty(curWard))
                {
                    mDBManager.saveDataFailedReaudit(curWard, tempWard.pkWardId);
                }
            }
        }

        /// <summary>
        /// Clears the exportType table, then stores each non-empty item. Each item is probed as a
        /// Ward without logging until one succeeds; from then on isWard stays true and every later
        /// item is treated as a ward. Example with Hierarchy and items [trust, users, ward1,
        /// ward2]: the first two go to the Hierarchy table, WardsData is cleared once, then ward1
        /// and ward2 are stored there.
        /// </summary>
        private void saveResponceObjects(ArrayOfBase64Binary rawItems, DBConstants.SOAP_REQ exportType)
        {
            saveErrorLog("Inside saveResponceObjects (DataManager)");

            mDBManager.deleteTableByType(exportType);

            bool isWard = false;
            bool hasDeletedWards = false;

            foreach (byte[] currItem in rawItems)
            {
                if (currItem == null || currItem.Length == 0)
                {
                    continue;
                }

                try
                {
                    Ward curWard = null;
                    if (!isWard)
                    {
                        curWard = DeserializeByteArray(currItem, typeof(Ward), false, true) as Ward;
                    }
                    if (curWard != null || isWard)
                    {
                        if (!isWard && !hasDeletedWards)
                        {
                            // This clear runs for any exportType once an item parses as a Ward.
                            // Only the Hierarchy branch below, however, stores those items in
                            // WardsData.
                            mDBManager.deleteTableByType(DBConstants.SOAP_REQ.WardsData);
                            hasDeletedWards = true;
                        }
                        isWard = true;
                    }
                    else
                    {
                        isWard = false;
                    }
                }
                catch (Exception ex)
                {
                    ReportInsights(ex);
                    saveErrorLog(ex.Message + " " + ex.StackTrace);
                }

                if (exportType == DBConstants.SOAP_REQ.Hierarchy)
                {
                    if (isWard)
                    {
                        saveWard(currItem);
                    }
                    else
                    {
                        mDBManager.saveDataByType(currItem, exportType);
                    }
                }
                else
                {
                    mDBManager.saveDataByType(currItem, exportType);
                }

            }

            saveErrorLog("Finished saveResponceObjects (DataManager)");
        }

        /// <summary>
        /// Reads the ward id as the text between pkWardId=" and " wardName= in the decompressed
        /// XML, so pkWardId must be immediately followed by wardName. Example: &lt;Ward
        /// pkWardId="42" wardName="A"&gt; gives "42". If either marker is missing, Substring gets
        /// invalid bounds and throws; saveResponceObjects and saveSegmentWard do not catch it.
        /// </summary>
        private void saveWard(byte[] currItem)
        {
            if (currItem.Length == 0)
            {
                return;
            }
            string decom = mGenericMethods.decompressByteArray(currItem);
            int wardIdIndex = decom.IndexOf("pkWardId=\"") + "pkWardId=\"".Length;
            int wardIdIndexEnd = decom.IndexOf("\" wardName=");
            string wardId = decom.Substring(wardIdIndex, wardIdIndexEnd - wardIdIndex);
            if (currItem.Length != 0)
            {
                mDBManager.saveDataByType(currItem, DBConstants.SOAP_REQ.WardsData, wardId);
            }
        }

        /// <summary>
        /// Segment wards are saved without clearing WardsData first; requestSOAPHierarchy clears
        /// it before the first segment.
        /// </summary>
        private void saveSegmentWard(ArrayOfBase64Binary rawItems)
        {
            foreach (byte[] currItem in rawItems)
            {
                saveWard(currItem);
            }
        }

        /// <summary>
        /// With the BigData flag, the hierarchy comes without wards and the wards arrive in three
        /// segment calls, which run in order after the hierarchy is stored.
        /// </summary>
        public void requestSOAPHierarchy()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.BigData))
            {
                ArrayOfBase64Binary rawItems = mDataService.getHierarchyWithoutWards();
                saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Hierarchy);

                // The segments replace the stored wards rather than adding a second copy of each.
                mDBManager.deleteTableByType(DBConstants.SOAP_REQ.WardsData);
                saveSegmentWard(mDataService.getWardsForSegment1());
                saveSegmentWard(mDataService.getWardsForSegment2());
                saveSegmentWard(mDataService.getWardsForSegment3());
            }
            else
            {
                ArrayOfBase64Binary rawItems = mDataService.getHierarchy();
                saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Hierarchy);
            }
        }

        /// <summary>
        /// saveResponceObjects clears the Hierarchy table first, so this replaces all stored
        /// hierarchy rows with one hospital's data.
        /// </summary>
        public void requestSOAPHierarchyForHospital(string HospitalId)
        {
            ArrayOfBase64Binary rawItems = mDataService.requestSOAPHierarchyForHospital(HospitalId);
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Hierarchy);
        }

        /// <summary>
        /// Like requestSOAPHierarchyForHospital, this replaces the whole Hierarchy table, here with
        /// one hospital's hierarchy without wards.
        /// </summary>
        public void requestSOAPHierarchyWithoutWardsForHospital(string HospitalId)
        {
            ArrayOfBase64Binary rawItems = mDataService.getHierarchyForHospitalWithoutWards(HospitalId);
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Hierarchy);
        }

        public void requestSOAPHierarchyWithoutWards()
        {
            ArrayOfBase64Binary rawItems = mDataService.getHierarchyWithoutWards();
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Hierarchy);
        }

        /// <summary>
        /// These rows are later read by position in getDomains and by tag search in
        /// getDomainsQuestions.
        /// </summary>
        public void requestSOAPGetDomainHierarchy()
        {
            ArrayOfBase64Binary rawItems = mDataService.GetDomainHierarchy();
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.Domains);
        }

        /// <summary>
        /// Single-item responses are wrapped in an ArrayOfBase64Binary so they can reuse
        /// saveResponceObjects. A null or empty response still clears the table and then stores
        /// nothing.
        /// </summary>
        public void requestSOAPCreateRandomAreasForHospitalForTrust(string HospitalId)
        {
            ArrayOfBase64Binary arrBin = new ArrayOfBase64Binary();
            arrBin.Add(mDataService.createRandomAreasForHospitalForTrust(HospitalId));
            saveResponceObjects(arrBin, DBConstants.SOAP_REQ.RandomAreasForTrust);
        }

        public void requestSOAPCreateRandomAreasForTrust()
        {
            ArrayOfBase64Binary arrBin = new ArrayOfBase64Binary();
            arrBin.Add(mDataService.createRandomAreasForTrust());
            saveResponceObjects(arrBin, DBConstants.SOAP_REQ.RandomAreasForTrust);
        }

        public void requestSOAPDataCaptureObjectCounts()
        {
            ArrayOfBase64Binary rawItems = mDataService.getDataCaptureObjectCounts();
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.DataCounts);
        }

        public void requestSOAPDataCaptureObjectCountsForHospital(string HospitalId)
        {
            ArrayOfBase64Binary rawItems = mDataService.getDataCaptureObjectCountsForHospital(HospitalId);
            saveResponceObjects(rawItems, DBConstants.SOAP_REQ.DataCounts);
        }

        /// <summary>
        /// Stored rows are loaded into mCache.mNonScheduled by getNonScheduledCollections.
        /// </summary>
        public void requestSOAPDataCaptureNonScheduled()
        {
            byte[] rawItem = mDataService.getDataCaptureNonScheduledForTrust();

            ArrayOfBase64Binary container = new ArrayOfBase64Binary();
            container.Add(rawItem);

            saveResponceObjects(container, DBConstants.SOAP_REQ.NonScheduled);
        }

        /// <summary>
        /// Writes to the Validation table, which getLastRandomAreasForTrust loads into
        /// mCache.mValidation for GetWardEntrySlot in non-Optimised mode.
        /// </summary>
        public void requestSOAPCreateLastRandomAreasForHospitalForTrust(string HospitalId)
        {
            byte[] rawItem = mDataService.createLastRandomAreasForHospitalForTrust(HospitalId);

            ArrayOfBase64Binary container = new ArrayOfBase64Binary();
            container.Add(rawItem);

            saveResponceObjects(container, DBConstants.SOAP_REQ.Validation);
        }

        /// <summary>
        /// Stores one row per ward in the Optimised random-areas table. pkWardId and fkWardTypeId
        /// are read from the XML text with GetIntValueFromXML, and the row Id comes from GenerateId
        /// on both. An item whose id text is empty makes Convert.ToInt64 throw FormatException; it
        /// is logged and skipped. The table is emptied before parsing, and the result is true even
        /// when nothing was saved.
        /// </summary>
        public bool GetCreateRandomAreasForTrustGroupedByWard()
        {
            ArrayOfBase64Binary rawItems = mDataService.CreateRandomAreasForTrustGroupedByWard();
            mDBManager.DeleteAll<RandomAreasForTrustData>();

            List<RandomAreasForTrustData> dataItems = new List<RandomAreasForTrustData>();

            foreach (byte[] currItem in rawItems)
            {
                if (currItem != null)
                {
                    try
                    {
                        string decom = mGenericMethods.decompressByteArray(currItem);

                        if (string.IsNullOrEmpty(decom))
                        {
                            continue;
                        }

                        string pkWardId = GetIntValueFromXML("pkWardId", decom);
                        string fkWardTypeId = GetIntValueFromXML("fkWardTypeId", decom);

                        RandomAreasForTrustData dataItem = new RandomAreasForTrustData();
                        dataItem.CompressedWardData = currItem;
                        dataItem.pkWardId = Convert.ToInt64(pkWardId);
                        dataItem.fkWardTypeId = Convert.ToInt64(fkWardTypeId);
                        dataItem.Id = RandomAreasForTrustData.GenerateId(pkWardId, fkWardTypeId);

                        dataItems.Add(dataItem);
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }
            mDBManager.SaveItems<RandomAreasForTrustData, string>(dataItems, true);

            return true;
        }

        /// <summary>
        /// Same as GetCreateRandomAreasForTrustGroupedByWard but for the last random areas.
        /// GetWardEntrySlotEX reads these rows when IsValidation is set.
        /// </summary>
        public bool GetCreateLastRandomAreasForTrustGroupedByWard()
        {
            ArrayOfBase64Binary rawItems = mDataService.CreateLastRandomAreasForTrustGroupedByWard();
            mDBManager.DeleteAll<LastRandomAreasForTrustData>();

            List<LastRandomAreasForTrustData> dataItems = new List<LastRandomAreasForTrustData>();

            foreach (byte[] currItem in rawItems)
            {
                if (currItem != null)
                {
                    try
                    {
                        string decom = mGenericMethods.decompressByteArray(currItem);

                        if (string.IsNullOrEmpty(decom))
                        {
                            continue;
                        }

                        string pkWardId = GetIntValueFromXML("pkWardId", decom);
                        string fkWardTypeId = GetIntValueFromXML("fkWardTypeId", decom);

                        LastRandomAreasForTrustData dataItem = new LastRandomAreasForTrustData();
                        dataItem.CompressedWardData = currItem;
                        dataItem.pkWardId = Convert.ToInt64(pkWardId);
                        dataItem.fkWardTypeId = Convert.ToInt64(fkWardTypeId);
                        dataItem.Id = LastRandomAreasForTrustData.GenerateId(pkWardId, fkWardTypeId);

                        dataItems.Add(dataItem);
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }
            mDBManager.SaveItems<LastRandomAreasForTrustData, string>(dataItems, true);

            return true;
        }

        public void requestSOAPCreateLastRandomAreasForTrust()
        {
            byte[] rawItem = mDataService.createLastRandomAreasForTrust();

            ArrayOfBase64Binary container = new ArrayOfBase64Binary();
            container.Add(rawItem);

            saveResponceObjects(container, DBConstants.SOAP_REQ.Validation);
        }

        /// <summary>
        /// Without the ReAuditSingleRoom flag nothing is requested, and any stored failed re-audits
        /// are kept.
        /// </summary>
        public void requestReAudits()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.ReAuditSingleRoom))
            {
                byte[] rawItem = mDataService.getReAuditFailedRooms();

                saveFailedReAudits(rawItem);
            }
        }

        /// <summary>
        /// Returns false as soon as it meets a null item. The first item whose XML contains
        /// &lt;Hospitals&gt; and deserializes is saved, and SaveHospitalItems gives the result.
        /// Items are decompressed twice: once for the tag test and once inside
        /// DeserializeByteArray.
        /// </summary>
        public bool GetHierarchyHospitals()
        {
            ArrayOfBase64Binary rawItems = mDataService.GetHierarchyHospitals();

            foreach (byte[] currItem in rawItems)
            {
                if (currItem == null)
                {
                    return false;
                }

                string decom = mGenericMethods.decompressByteArray(currItem);

                if (decom.Contains("<Hospitals>"))
                {
                    HospitalListCollection hospitalList = DeserializeByteArray<HospitalListCollection>(currItem) as HospitalListCollection;
                    if (hospitalList != null)
                    {
                        return mDBManager.SaveHospitalItems(hospitalList.Hospitals);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans from just after the first occurrence of Key up to the next space, keeping only
        /// digit characters. Example: Key "pkWardId" on pkWardId="512" fk... skips = and the quotes
        /// and returns "512". If Key is absent, IndexOf gives -1 and the scan starts at index
        /// Key.Length - 1 of the document.
        /// </summary>
        public string GetIntValueFromXML(string Key, string xmlDoc)
        {
            string resStr = "";
            try
            {
                int startIndex = xmlDoc.IndexOf(Key) + Key.Length;
                for (int i = startIndex; i < xmlDoc.Length; i++)
                {
                    char ch = xmlDoc[i];
                    if (ch == ' ')
                    {
                        break;
                    }
                    int x = 0;
                    if (int.TryParse(ch.ToString(), out x))
                    {
                        resStr += x.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ReportInsights(ex);
            }

            return resStr;
        }

        /// <summary>
        /// Same scan as GetIntValueFromXML, but every character is kept. For pkWardId="512" the
        /// result is ="512", including the equals sign and quotes.
        /// </summary>
        public string GetValueFromXML(string Key, string xmlDoc)
        {
            string resStr = "";
            try
            {
                int startIndex = xmlDoc.IndexOf(Key) + Key.Length;
                for (int i = startIndex; i < xmlDoc.Length; i++)
                {
                    char ch = xmlDoc[i];
                    if (ch == ' ')
                    {
                        break;
                    }

                    resStr += ch;
                }
            }
            catch (Exception ex)
            {
                ReportInsights(ex);
            }

            return resStr;
        }

        /// <summary>
        /// Stores one WardData row per ward with Id set to the numeric pkWardId, the key
        /// getWardByID_EX looks up. Items without a readable id are logged and skipped, and the
        /// result is always true.
        /// </summary>
        public bool GetWardHierarchy()
        {
            ArrayOfBase64Binary rawItems = mDataService.GetWardHierarchy();
            mDBManager.DeleteAll<WardData>();

            List<WardData> dataItems = new List<WardData>();

            foreach (byte[] currItem in rawItems)
            {
                if (currItem != null)
                {
                    try
                    {
                        string decom = mGenericMethods.decompressByteArray(currItem);

                        if (string.IsNullOrEmpty(decom))
                        {
                            continue;
                        }

                        string pkWardId = GetIntValueFromXML("pkWardId", decom);

                        WardData dataItem = new WardData();
                        dataItem.CompressedWardData = currItem;
                        dataItem.pkWardId = pkWardId;
                        dataItem.Id = Convert.ToInt64(pkWardId);

                        dataItems.Add(dataItem);
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }
            mDBManager.SaveItems<WardData, long>(dataItems, true);

            return true;
        }

        /// <summary>
        /// Clears the four user tables, then tries each item as UserCollection,
        /// UserTrustsCollection, HospitalCollection and UserWardCollection in turn. The first type
        /// that deserializes decides which table the item goes to. Each item is stored at most
        /// once, and failures inside a step are logged per item.
        /// </summary>
        public bool GetUserHierarchy()
        {
            ArrayOfBase64Binary rawData = mDataService.GetUserHierarchy();

            mDBManager.DeleteAll<User>();
            mDBManager.DeleteAll<UserTrust>();
            mDBManager.DeleteAll<UserHospital>();
            mDBManager.DeleteAll<UserWard>();

            foreach (byte[] currItem in rawData)
            {
                if (currItem != null)
                {
                    try
                    {
                        UserCollection users = DeserializeByteArray<UserCollection>(currItem) as UserCollection;
                        if (users != null)
                        {
                            for (int count = 0; count < users.User.Length; count++)
                            {
                                // Membership is kept as JSON alongside the flat row, the row Id is
                                // the numeric pkUserID, and user names are stored lower-cased.
                                users.User[count].MembershipJSON = JsonSerializerHelper.SerializeObject(users.User[count].Membership);
                                users.User[count].Id = Convert.ToInt64(users.User[count].Membership.Profile.pkUserID);
                                users.User[count].UserName = users.User[count].UserName.ToLower();
                            }

                            mDBManager.SaveItems<User, long>(users.User, true);
                            continue;
                        }


                        UserTrustsCollection userTrusts = DeserializeByteArray<UserTrustsCollection>(currItem) as UserTrustsCollection;
                        if (userTrusts != null)
                        {
                            List<UserTrust> trustRows = new List<UserTrust>();

                            for (int count = 0; count < userTrusts.Profile.Length; count++)
                            {
                                // Each profile becomes one UserTrust row;
                                // getUserAccessCollectionFromCacheEX turns these rows back into
                                // profiles.
                                trustRows.Add(new UserTrust(userTrusts.Profile[count]));
                            }

                            mDBManager.SaveItems<UserTrust, long>(trustRows, true);
                            continue;
                        }


                        HospitalCollection userHospitals = DeserializeByteArray<HospitalCollection>(currItem) as HospitalCollection;
                        if (userHospitals != null)
                        {
                            List<UserHospital> hospitalRows = new List<UserHospital>();

                            for (int count = 0; count < userHospitals.Profile.Length; count++)
                            {
                                hospitalRows.Add(new UserHospital(userHospitals.Profile[count]));
                            }

                            mDBManager.SaveItems<UserHospital, long>(hospitalRows, true);
                            continue;
                        }

                        UserWardCollection userWards = DeserializeByteArray<UserWardCollection>(currItem) as UserWardCollection;
                        if (userWards != null)
                        {
                            List<UserWard> wardRows = new List<UserWard>();

                            for (int count = 0; count < userWards.Profile.Length; count++)
                            {
                                wardRows.Add(new UserWard(userWards.Profile[count]));
                            }

                            mDBManager.SaveItems<UserWard, long>(wardRows, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the four data-capture tables, then tries each item as entry slots, ward types,
        /// thresholds and finally questions. The first type that deserializes decides the table.
        /// The result is always true.
        /// </summary>
        public bool GetDataCaptureDetails()
        {
            ArrayOfBase64Binary rawData = mDataService.GetDataCaptureDetails();

            mDBManager.DeleteAll<EntrySlot>();
            mDBManager.DeleteAll<WardType>();
            mDBManager.DeleteAll<Threshold>();
            mDBManager.DeleteAll<Question>();

            foreach (byte[] currItem in rawData)
            {
                if (currItem != null)
                {
                    try
                    {
                        EntrySlotCollection entrySlots = DeserializeByteArray<EntrySlotCollection>(currItem) as EntrySlotCollection;
                        if (entrySlots != null)
                        {
                            for (int count = 0; count < entrySlots.EntrySlot.Length; count++)
                            {
                                entrySlots.EntrySlot[count].Id = Convert.ToInt64(entrySlots.EntrySlot[count].pkSlotId);
                            }
                            mDBManager.SaveItems<EntrySlot, long>(entrySlots.EntrySlot, true);
                            continue;
                        }

                        WardTypeCollections wardTypes = DeserializeByteArray<WardTypeCollections>(currItem) as WardTypeCollections;
                        if (wardTypes != null)
                        {
                            for (int count = 0; count < wardTypes.WardType.Length; count++)
                            {
                                wardTypes.WardType[count].Id = Convert.ToInt64(wardTypes.WardType[count].pkWardTypeId);
                            }
                            mDBManager.SaveItems<WardType, long>(wardTypes.WardType, true);
                            continue;
                        }

                        ThresholdsCollection thresholds = DeserializeByteArray<ThresholdsCollection>(currItem) as ThresholdsCollection;
                        if (thresholds != null)
                        {
                            for (int count = 0; count < thresholds.Threshold.Length; count++)
                            {
                                // Threshold rows use a string key set by SetId, which is why they
                                // are saved with a string key type, unlike the long ids used for
                                // the other types.
                                thresholds.Threshold[count].SetId();
                            }
                            mDBManager.SaveItems<Threshold, string>(thresholds.Threshold, true);
                            continue;
                        }

                        eCAM.Core.Models.QuestionsCollection2 questions = DeserializeByteArray<eCAM.Core.Models.QuestionsCollection2>(currItem) as QuestionsCollection2;
                        if (questions != null)
                        {
                            for (int count = 0; count < questions.Questions.Length; count++)
                            {
                                questions.Questions[count].Id = Convert.ToInt64(questions.Questions[count].pkQuestionId);
                                // The nested Action is kept as JSON on each question row.
                                questions.Questions[count].ActionJSON = JsonSerializerHelper.SerializeObject(questions.Questions[count].Action);
                            }
                            mDBManager.SaveItems<Question, long>(questions.Questions, true);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }

            return true;
        }

        public bool GetTrustHierarchy()
        {
            ArrayOfBase64Binary rawData = mDataService.GetTrustHierarchy();

            mDBManager.DeleteAll<Trust>();

            foreach (byte[] currItem in rawData)
            {
                if (currItem != null)
                {
                    try
                    {
                        TrustsCollection trusts = DeserializeByteArray<TrustsCollection>(currItem) as TrustsCollection;
                        if (trusts != null)
                        {
                            for (int count = 0; count < trusts.Trusts.Length; count++)
                            {
                                trusts.Trusts[count].Id = Convert.ToInt64(trusts.Trusts[count].pkTrustID);

                                // Zones are stored as JSON on the trust row;
                                // getUserAccessCollectionFromCacheEX deserializes ZoneJSON when it
                                // builds a HierarchyCollection.
                                trusts.Trusts[count].ZoneJSON = JsonSerializerHelper.SerializeObject(trusts.Trusts[count].Zone);
                            }

                            mDBManager.SaveItems<Trust, long>(trusts.Trusts, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        saveErrorLog(ex.Message + " " + ex.StackTrace);
                    }
                }
            }

            return true;
        }

        public AreaAuditedIncomplete[] GetAreaAuditedIncompleteItems()
        {
            return mDBManager.GetAreaAuditedIncompleteItems();
        }

        public ImageEvidence GetImageEvidence(Guid id)
        {
            return mDBManager.GetImageEvidence(id);
        }

        public bool SaveAreaAuditedIncompleteItem(AreaAuditedIncomplete Item)
        {
            return mDBManager.SaveAreaAuditedIncompleteItem(Item);
        }

        public Hospital[] GetHospitalItems()
        {
            return mDBManager.GetHospitalItems();
        }

        public IEnumerable<ImageEvidence> GetImageEvidenceItems()
        {
            return mDBManager.GetImageEvidenceItems();
        }

        public bool SaveImageEvindeceItems(IEnumerable<ImageEvidence> items)
        {
            return mDBManager.SaveImageEvindeceItems(items);
        }

        public bool DeleteEvidenceWithId(Guid Id)
        {
            return mDBManager.DeleteEvidenceWithId(Id);
        }

        public bool DeleteIncompleteAuditWithId(string Id)
        {
            return mDBManager.DeleteIncompleteAuditWithId(Id);
        }

        /// <summary>
        /// Replaces mCache.mHierarchy with the list built from stored Hierarchy rows; its positions
        /// follow arrHierarchyCollections only as far as getCollectionByTypeList matches them.
        /// </summary>
        public void getHierarchyCollections()
        {
            getCollectionByTypeList(arrHierarchyCollections, DBConstants.SOAP_REQ.Hierarchy, out mCache.mHierarchy);
        }

        public void getRandomAreasForTrustCollection()
        {
            getCollectionByTypeList(arrRandomAreasForTrust, DBConstants.SOAP_REQ.RandomAreasForTrust, out mCache.mRandomAreas);
        }

        public void getDataCaptureCollections()
        {
            getCollectionByTypeList(arrDataCaptureObjects, DBConstants.SOAP_REQ.DataCounts, out mCache.mObjectCounts);
        }

        public void getNonScheduledCollections()
        {
            getCollectionByTypeList(arrNonScheduled, DBConstants.SOAP_REQ.NonScheduled, out mCache.mNonScheduled);
        }

        public void getLastRandomAreasForTrust()
        {
            getCollectionByTypeList(arrValidation, DBConstants.SOAP_REQ.Validation, out mCache.mValidation);
        }

        /// <summary>
        /// Clearing and then removing position 2 needs at least three entries; with fewer, the
        /// indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void getDomains()
        {
            getCollectionByTypeList(arrDomains, DBConstants.SOAP_REQ.Domains, out mCache.mDomains);
            mCache.mDomains[2] = null;
            mCache.mDomains.RemoveAt(2);
        }

        /// <summary>
        /// Decompresses each stored Domains row in turn and deserializes the first one whose XML
        /// contains &lt;Question&gt;. Returns null when no row matches or deserialization fails.
        /// </summary>
        public QuestionsCollection getDomainsQuestions()
        {
            List<RawData> rawDataList = mDBManager.getDataByType(DBConstants.SOAP_REQ.Domains);

            foreach (RawData curRaw in rawDataList)
            {
                if (mGenericMethods.decompressByteArray(curRaw.Data).Contains("<Question>"))
                {
                    return DeserializeByteArray<QuestionsCollection>(curRaw.Data) as QuestionsCollection;
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as getDomainsQuestions, using the &lt;DefaultActions&gt; tag.
        /// </summary>
        public eCAM.Core.Models.DefaultActionsCollections getDomainsQuestionsDefaultActions()
        {
            List<RawData> rawDataList = mDBManager.getDataByType(DBConstants.SOAP_REQ.Domains);

            foreach (RawData curRaw in rawDataList)
            {
                if (mGenericMethods.decompressByteArray(curRaw.Data).Contains("<DefaultActions>"))
                {
                    return DeserializeByteArray<eCAM.Core.Models.DefaultActionsCollections>(curRaw.Data) as eCAM.Core.Models.DefaultActionsCollections;
                }
            }

            return null;
        }

        /// <summary>
        /// Pairs stored rows with types, only moving forward. Example with types [A,B,C] and rows
        /// r0 (A) and r1 (C): r0 matches A; r1 fails as B, then matches C; the result is [A,C]. For
        /// Domains there is no skipping, so a row that fails its own type is stored as null. A row
        /// that fails every remaining type adds null and ends the loop, and rows beyond the type
        /// count are ignored.
        /// </summary>
        private void getCollectionByTypeList(List<Type> arrInput, DBConstants.SOAP_REQ Soap_Reg, out List<object> exportList)
        {
            List<RawData> rawDataList = mDBManager.getDataByType(Soap_Reg);
            List<object> dataItems = new List<object>();

            int count = 0;
            foreach (RawData rawdata in rawDataList)
            {
                bool ShouldPrint = false;

                object cachedObject = DeserializeByteArray(rawdata.Data, arrInput[count], ShouldPrint);
                if (Soap_Reg != DBConstants.SOAP_REQ.Domains)
                {
                    while (cachedObject == null && count + 1 < arrInput.Count)
                    {
                        count++;
                        cachedObject = DeserializeByteArray(rawdata.Data, arrInput[count], ShouldPrint);
                    }
                }
                dataItems.Add(cachedObject);
                count++;

                if (count >= arrInput.Count)
                {
                    break;
                }
            }

            exportList = dataItems;
        }

        [Obsolete("getWardsCollections is deprecated, storing on cache causes memory overflow on iOS device")]
        public void getWardsCollections()
        {
            List<RawData> rawDataList = mDBManager.getDataByType(DBConstants.SOAP_REQ.WardsData);
            List<object> dataItems = new List<object>();

            foreach (RawData rawdata in rawDataList)
            {
                dataItems.Add(DeserializeByteArray(rawdata.Data, typeof(Ward)));
            }

            mCache.mWards = dataItems;
        }

        /// <summary>
        /// Outside Optimised mode, reads the WardsData rows stored under this id and deserializes
        /// only the first one. Returns null when there is no row or deserialization fails.
        /// </summary>
        public Ward getWardByID(string index)
        {
            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
            {
                return getWardByID_EX(index);
            }
            List<RawData> rawDataList = mDBManager.getWardByID(index);

            Ward Result;

            if (rawDataList != null && rawDataList.Any())
            {
                Result = DeserializeByteArray(rawDataList.First().Data, typeof(Ward)) as Ward;
            }
            else
            {
                return null;
            }

            return Result;
        }

        /// <summary>
        /// The id must be numeric. Id is set from pkWardId on the returned ward; null when no row
        /// exists for the id.
        /// </summary>
        public Ward getWardByID_EX(string index)
        {
            long wardId = Convert.ToInt64(index);
            WardData wardData = mDBManager.GetItem<WardData, long>(wardId);
            if (wardData == null)
            {
                return null;
            }

            Ward Result = DeserializeByteArray<Ward>(wardData.CompressedWardData) as Ward;
            if (Result != null)
            {
                Result.Id = Convert.ToInt64(Result.pkWardId);
            }

            if (Result != null)
            {
                try
                {
                    return Result;
                }
                catch (Exception ex)
                {
                    saveErrorLog(ex.Message + ex.StackTrace);
                }
            }

            return null;
        }

        /// <summary>
        /// With the IsUsingDomains flag, this returns 1 without reading the table.
        /// </summary>
        public int getWardsRowCount()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
            {
                return 1;
            }

            return mDBManager.getWardsRowCount();
        }

        #endregion Data Calls

        #region Save data

        public bool SaveCurentQuestionarie(AreaAuditedIncomplete TheAudit)
        {
            return true;
        }

        /// <summary>
        /// In domain mode, a marker entry holding the sign-off is added to cellsData and to
        /// mCache.mCellsData when they are not null; startSynchIFMT later reads the sign-off from
        /// that marker. The list is saved as JSON in an AreaAudited row, and then the matching
        /// incomplete-audit entry is removed.
        /// </summary>
        public bool SaveCurentQuestionarie(string curWardID, int DomainId, int SlotId, string curWardAreaID, bool Skipped, string AmbulanceReg, string strSkipped, DateTime dueDate, string areaName, string inputAuditType, SignOffData TheSignOff, List<RoomQuestionnaireParams> cellsData = null)
        {
            saveErrorLog("Inside SaveCurentQuestionarie (DataManager)");

            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
            {
                RoomQuestionnaireParams TheData = new RoomQuestionnaireParams() { IsDomainData = true, SignOff = TheSignOff };

                if (cellsData != null)
                {
                    cellsData.Add(TheData);
                }

                if (mCache.mCellsData != null)
                {
                    mCache.mCellsData.Add(TheData);
                }
            }

            string returnConv;

            // The cache's list is used only when no cellsData is passed, so callers that pass a
            // list save exactly that list.
            if (cellsData == null)
            {
                returnConv = Newtonsoft.Json.JsonConvert.SerializeObject(mCache.mCellsData);
            }
            else
            {
                returnConv = Newtonsoft.Json.JsonConvert.SerializeObject(cellsData);
            }

            if (string.IsNullOrEmpty(returnConv))
            {
                return false;
            }

            AreaAudited curAreaAudited = new AreaAudited(returnConv, SlotId, curWardID, curWardAreaID, Skipped, AmbulanceReg, strSkipped, dueDate, areaName, inputAuditType);
            curAreaAudited.DomainId = DomainId;
            bool TheSaveResult = mDBManager.saveAuditedArea(curAreaAudited);
            // These parses run after the audited area is saved, so a non-numeric ward or area id
            // throws with the row already written and the incomplete entry still present.
            int WardId = int.Parse(curWardID);
            int WardAreaId = int.Parse(curWardAreaID);

            // SingleOrDefault throws if more than one incomplete entry matches the ward, audit
            // type, slot and area.
            AreaAuditedIncomplete found = GetAreaAuditedIncompleteItems().SingleOrDefault(x => x.WardID == WardId && x.AuditType == inputAuditType && x.SlotId == SlotId && x.WardAreaID == WardAreaId);

            if (found != null)
            {
                DeleteIncompleteAuditWithId(found.Id);
            }

            saveErrorLog("Finished SaveCurentQuestionarie (DataManager)");

            return TheSaveResult;
        }

        /// <summary>
        /// Stores the report as JSON keyed by ward, audit type and slot. If serialization fails,
        /// the error is logged and reported and the result is false.
        /// </summary>
        public bool SaveCurrentWardReport(string curWardID, string AuditType, int SlotId, WardReport curReport)
        {
            saveErrorLog("Inside SaveCurrentWardReport (DataManager)");

            string reportJson = string.Empty;
            try
            {
                reportJson = Newtonsoft.Json.JsonConvert.SerializeObject(curReport);
            }
            catch (Exception ex)
            {
                saveErrorLog(ex.Message + " " + ex.StackTrace);
                ReportInsights(ex);
                return false;
            }

            if (string.IsNullOrEmpty(reportJson))
            {
                return false;
            }

            bool TheSaveResult = mDBManager.saveWardReport(curWardID, AuditType, SlotId, reportJson, 0);

            saveErrorLog("Finished SaveCurrentWardReport (DataManager)");

            return TheSaveResult;
        }

        #endregion Save data

        #region Retrival of data

        /// <summary>
        /// The stored row keeps the raw FailedWard XML in Data, which is deserialized again to
        /// return the full object. Returns null when there is no row or its data is empty.
        /// </summary>
        public FailedWard getFailedWardByWardID(string WardID)
        {
            FailedWard failedWard = mDBManager.getFailedWardByWardID(WardID);
            if (failedWard != null && !string.IsNullOrEmpty(failedWard.Data))
            {
                return XmlSerializerHelper.XmlDeserialize<FailedWard>(failedWard.Data) as FailedWard;
            }
            else
            {
                return null;
            }
        }

        public List<AreaAudited> getAuditedRoomsForWardID(string WardID, string AuditType, int SlotId)
        {
            return mDBManager.getAuditedAreaForWardID(WardID, AuditType, SlotId);
        }

        public AreaAudited getAuditedAreaForWardAreaID(string WardAreaID, string AuditType, int SlotId)
        {
            return mDBManager.getAuditedRoomForWardAreaID(WardAreaID, AuditType, SlotId);
        }

        public string getSkippedReasonForWardAreaID(string inputWardArea, int SlotId)
        {
            return mDBManager.getSkippedReasonForWardAreaID(inputWardArea, SlotId);
        }

        public int getNumberOfAuditedRoomsForWardID(string WardID, string AuditType, int SlotId)
        {
            return mDBManager.getNumberOfAuditedAreasForWardID(WardID, AuditType, SlotId);
        }

        public WardReport getWardReportByIDandAuditType(string WardID, string AuditType, int SlotId)
        {
            return mDBManager.getWardReportByIDandDate(WardID, AuditType, SlotId);
        }

        /// <summary>
        /// True only when at least one stored report matches the ward, audit type and slot.
        /// </summary>
        public bool getWardReportsByWardID(string WardID, string AuditType, int SlotId)
        {
            List<string> results = mDBManager.getWardReportsByWardID(WardID, AuditType, SlotId);

            if (results == null)
            {
                return false;
            }

            if (!results.Any())
            {
                return false;
            }

            return true;
        }

        private void deleteWardsByIDandAuditType(string WardID, string AuditType, int SlotId, int DomainId)
        {
            mDBManager.deleteWardsByIDandAuditType(WardID, AuditType, SlotId, DomainId);
        }

        #endregion Retrival of data

        #region System Checks

        public void checkDatabaseForUpdate()
        {
            mDBManager.checkDatabaseForUpdate();
        }

        public List<WardReport> getAllWardReports()
        {
            return mDBManager.getAllAuditedWards();
        }

        /// <summary>
        /// For each stored report, looks for an audited area with the same ward, audit type and
        /// slot. If building WardAreaAsnwered from that area reports errors, the ward's stored data
        /// is removed with CleanUp and the search moves to the next report. Exceptions are reported
        /// and the loop continues; the result is always true.
        /// </summary>
        public bool RemoveProblematicAudits()
        {
            List<SyncData> WardAudits = mDBManager.getAllAuditedWardID();

            List<List<AreaAudited>> auditedAreaLists = new List<List<AreaAudited>>();
            List<WardReport> reports = new List<WardReport>();

            // Reports and area lists are built per audited ward; the search below matches a report's
            // ward, audit type and slot across every list.
            foreach (SyncData curAuditedWard in WardAudits)
            {
                auditedAreaLists.Add(mDBManager.getAuditedAreaForWardID(curAuditedWard.WardID, curAuditedWard.AuditType, curAuditedWard.SlotId));
                reports.Add(mDBManager.getWardReportByIDandDate(curAuditedWard.WardID, curAuditedWard.AuditType, curAuditedWard.SlotId));
            }

            foreach (WardReport curReport in reports)
            {
                if (curReport != null)
                {
                    try
                    {
                        bool cleanedUp = false;

                        foreach (List<AreaAudited> curAreaList in auditedAreaLists)
                        {
                            if (cleanedUp)
                            {
                                break;
                            }

                            foreach (AreaAudited curArea in curAreaList)
                            {
                                if (curReport.kWardId == curArea.WardID && curReport.auditType == curArea.AuditType && curReport.SlotId == curArea.SlotId)
                                {
                                    try
                                    {
                                        WardAreaAsnwered wardAreaAnswered = new WardAreaAsnwered(curArea);

                                        if (wardAreaAnswered.HasErrors)
                                        {
                                            // The empty image list means no evidence rows or files
                                            // are removed; only the ward rows for this ward, type
                                            // and slot are deleted, with DomainId defaulting to 0.
                                            CleanUp(curReport.kWardId, curReport.auditType, curArea.SlotId, new List<string>(), curReport.IsImagesInDataBase);
                                            cleanedUp = true;
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ReportInsights(ex);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ReportInsights(ex);
                        continue;
                    }
                }
            }

            return true;
        }

        #endregion System Checks

        #region SynchHelper Calls

        /// <summary>
        /// Outside domain mode, builds two parallel lists, so index i of the area lists and of the
        /// reports refers to the same audited ward, audit type and slot when SynchHelper receives
        /// them.
        /// </summary>
        public string startSynch()
        {
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
            {
                return startSynchIFMT();
            }

            List<SyncData> WardAudits = mDBManager.getAllAuditedWardID();
            List<List<AreaAudited>> sendReports = new List<List<AreaAudited>>();
            List<WardReport> reports = new List<WardReport>();
            foreach (SyncData curAuditedWard in WardAudits)
            {
                sendReports.Add(mDBManager.getAuditedAreaForWardID(curAuditedWard.WardID, curAuditedWard.AuditType, curAuditedWard.SlotId));
                reports.Add(mDBManager.getWardReportByIDandDate(curAuditedWard.WardID, curAuditedWard.AuditType, curAuditedWard.SlotId));
            }

            return mSynchHelper.StartUploadData(sendReports, reports);
        }

        /// <summary>
        /// Builds one questionnaire per audited area whose WardAreaID equals the questionnaire id
        /// as text; areas without a match are not uploaded. Each area fills its own copy of the
        /// cached questionnaire. Returns "Success" whether or not anything was sent.
        /// </summary>
        public string startSynchIFMT()
        {
            List<AreaAudited> AllAuditedAreas = mDBManager.getAllAuditedAreas();

            if (AllAuditedAreas.Any())
            {
                List<eCAM.Core.Models.Questionnaire> ExportData = new List<Models.Questionnaire>();
                Models.Domain.QuestionnaireCollection TheQuestionnaires = getDomainsCollectionFromCache<Models.Domain.QuestionnaireCollection>();
                foreach (AreaAudited curAreaAudited in AllAuditedAreas)
                {
                    eCAM.Core.Models.Questionnaire curQuestionnaire = DeepCopy(TheQuestionnaires.Questionnaires.SingleOrDefault(x => x.pkQuestionnaireId.ToString() == curAreaAudited.WardAreaID)) as eCAM.Core.Models.Questionnaire;

                    if (curQuestionnaire != null)
                    {
                        // Requires the IsDomainData marker entry that SaveCurentQuestionarie adds
                        // in domain mode; without one, FirstOrDefault returns null and reading
                        // SignOff throws.
                        SignOffData curSignOff = curAreaAudited.WardAreaData.FirstOrDefault(x => x.IsDomainData).SignOff;

                        curQuestionnaire.WardArea = new WardAreaAsnwered(curAreaAudited);
                        curQuestionnaire.fkDomainId = curAreaAudited.DomainId;
                        curQuestionnaire.fkWardId = curAreaAudited.WardID;
                        curQuestionnaire.fkEntryPeriodId = curAreaAudited.SlotId;

                        if (curSignOff != null)
                        {
                            curQuestionnaire.fkSubmittedBy = curSignOff.pkUserId;
                            // The month abbreviation follows the current culture; a yyy year field
                            // prints all four digits of a four-digit year.
                            curQuestionnaire.auditDate = curSignOff.SubmitedDate.ToString("dd-MMM-yyy H:mm:ss");
                            curQuestionnaire.nameService = curSignOff.ServiceUserName;
                            curQuestionnaire.namePeer = curSignOff.PeerReview;
                            curQuestionnaire.nameMgmnt = curSignOff.ManagmentRepresentative;
                            curQuestionnaire.namePublic = curSignOff.PublicInvolvment;
                            curQuestionnaire.nameCleaning = curSignOff.CleaningServiceProv;
                            curQuestionnaire.comments = curSignOff.GeneralComments;
                            curQuestionnaire.LoadSignatureImages(curSignOff.ImagesPaths);
                        }
                        else
                        {
                            // Without a sign-off, the current cached user is named as submitter,
                            // and the end time of the area's first entry becomes the audit date.
                            curQuestionnaire.fkSubmittedBy = int.Parse(mCache.mUser.Membership.Profile.pkUserID);
                            curQuestionnaire.auditDate = curAreaAudited.WardAreaData.First().auditEndTime.ToString("dd-MMM-yyy H:mm:ss");
                        }

                        ExportData.Add(curQuestionnaire);
                    }
                }

                mSynchHelper.StartUploadDataFMTI(ExportData);
            }

            return "Success";
        }

        #endregion SynchHelper Calls

        #region Cleanup

        public void deleteAllWards()
        {
            mDBManager.deleteTableByType(DBConstants.SOAP_REQ.WardsData);
        }

        /// <summary>
        /// Images are treated as evidence ids in the database when IsImagesInDb is true; strings
        /// that are not valid Guids are skipped. Otherwise they are handed to deleteFiles as files.
        /// A failure while deleting evidence is logged, and the ward rows for the ward, audit type,
        /// slot and domain are still deleted.
        /// </summary>
        public void CleanUp(string WardID, string AuditType, int SlotId, List<string> Images, bool IsImagesInDb, int DomainId = 0)
        {
            if (IsImagesInDb)
            {
                try
                {
                    foreach (string curImageID in Images)
                    {
                        Guid TheGuid = new Guid();
                        if (Guid.TryParse(curImageID, out TheGuid))
                        {
                            DeleteEvidenceWithId(TheGuid);
                        }
                    }
                }
                catch (Exception ex)
                {
                    saveErrorLog(ex.Message + ex.StackTrace);
                }
            }
            else
            {
                mGenericMethods.deleteFiles(Images);
            }

            deleteWardsByIDandAuditType(WardID, AuditType, SlotId, DomainId);
        }

        public void DeleteQuestionnaire(string WardID, string QuestionnareId, string AuditType, int SlotId, int DomainId)
        {
            mDBManager.deleteQuestionnare(WardID, QuestionnareId, AuditType, SlotId, DomainId);
        }

        #endregion Cleanup

        #region Validation

        /// <summary>
        /// IsValidation requires the validation role and reads the last random areas table;
        /// otherwise the current random areas table is used. The first row indexed by the numeric
        /// ward id is decompressed and deserialized as a Ward, and its EntrySlot is returned. A
        /// missing row, a non-numeric id or a parse failure gives null.
        /// </summary>
        public EntrySlot GetWardEntrySlotEX(string pkWardId, bool IsValidation = false)
        {
            // getValidationRoles runs before the try block, so a missing cached user throws to the
            // caller here even when IsValidation is false.
            bool hasValidationRoll = getValidationRoles();
            string decom = string.Empty;

            try
            {
                //All Random
                if (IsValidation)
                {
                    if (!hasValidationRoll)
                    {
                        return null;
                    }

                    IEnumerable<LastRandomAreasForTrustData> lastRandomAreasForTrustData = mDBManager.GetItemsWithIndexedProperty<LastRandomAreasForTrustData, string>(new[] { "pkWardId" }, new object[] { Convert.ToInt64(pkWardId) });
                    if (lastRandomAreasForTrustData.Any())
                    {
                        LastRandomAreasForTrustData randomAreasData = lastRandomAreasForTrustData.First();
                        decom = mGenericMethods.decompressByteArray(randomAreasData.CompressedWardData);
                    }
                }
                else
                {
                    IEnumerable<RandomAreasForTrustData> randomAreasForTrustData = mDBManager.GetItemsWithIndexedProperty<RandomAreasForTrustData, string>(new[] { "pkWardId" }, new object[] { Convert.ToInt64(pkWardId) });
                    if (randomAreasForTrustData.Any())
                    {
                        RandomAreasForTrustData randomAreasData = randomAreasForTrustData.First();
                        decom = mGenericMethods.decompressByteArray(randomAreasData.CompressedWardData);
                    }
                }

                if (string.IsNullOrEmpty(decom))
                {
                    return null;
                }

                Ward lastRandom = XmlSerializerHelper.XmlDeserialize<Ward>(decom) as Ward;
                if (lastRandom != null)
                {
                    return lastRandom.EntrySlot;
                }
            }
            catch (Exception ex)
            {
                saveErrorLog(ex.Message + ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Compares each of the cached user's role names with one fixed role name, using an
        /// ordinal, case-sensitive match. Needs mCache.mUser to be set.
        /// </summary>
        public bool getValidationRoles()
        {
            foreach (Role curRole in Instance.mCache.mUser.Membership.Profile.Role)
            {
                if (curRole.RoleName.Equals("eCAM_Validation Ad-Hoc"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Outside Optimised mode, searches the cached random-areas list, or the validation list
        /// when IsValidation is set. getRandomAreasForTrustCollection or getLastRandomAreasForTrust
        /// must have filled that list beforehand.
        /// </summary>
        public EntrySlot GetWardEntrySlot(string pkWardId, bool IsValidation = false)
        {
            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
            {
                return GetWardEntrySlotEX(pkWardId, IsValidation);
            }

            List<object> Objects = mCache.mRandomAreas;

            if (IsValidation)
            {
                Objects = mCache.mValidation;
            }

            foreach (var curObject in Objects)
            {
                if (curObject.GetType() == typeof(AreasForTrustCollection))
                {
                    foreach (var curTrust in ((AreasForTrustCollection)(curObject)).Trust)
                    {
                        foreach (var curWard in curTrust.Ward)
                        {
                            if (curWard.pkWardId == pkWardId)
                            {
                                return curWard.EntrySlot;
                            }
                        }
                    }
                }
            }

            return null;
        }

        #endregion Validation

        #region Error Logs and Failed Audits

        /// <summary>
        /// The key is the current local time in day/month/year 24-hour form; the XML is stored as
        /// given.
        /// </summary>
        public void saveFailedAudit(string XML)
        {
            DateTime now = DateTime.Now;
            string sortableDateTime = string.Format("{0:d/M/yyyy HH:mm:ss}", now);
            mDBManager.saveFailedAudit(sortableDateTime, XML);
        }

        public List<DBMetaData> getFailedAudits()
        {
            return mDBManager.getFailedAudits();
        }

        public void deleteAllFailedAudits()
        {
            mDBManager.deleteAllFailedAudits();
        }

        /// <summary>
        /// The key combines the local time with the app version. Nearly every failure path in this
        /// class ends here, so each call writes to the local database.
        /// </summary>
        public void saveErrorLog(string Error)
        {
            DateTime now = DateTime.Now;
            string sortableDateTime = string.Format("{0:d/M/yyyy HH:mm:ss}", now);
            mDBManager.saveErrorLog(sortableDateTime + " (App Version: " + DBConstants.AppVersion + " )", Error);
        }

        public List<DBMetaData> getErrorLogs()
        {
            return mDBManager.getErrorLogs();
        }

        public void deleteAllErrorLogs()
        {
            mDBManager.deleteAllErrorLogs();
        }

        internal List<AreaAudited> getAllAuditedAreas()
        {
            return mDBManager.getAllAuditedAreas();
        }

        #endregion Error Logs and Failed Audits

        #region Registration

        /// <summary>
        /// Registers the user.
        /// </summary>
        /// <returns>Returns a task/>.</returns>
        /// <param name="data">Data.</param>
        public async Task<UserRegistrationResponce> RegisterUser(UserRegistrationData data)
        {
            // The response field is cleared first so that an earlier registration's response is
            // not read as this one. The client call's return value is not used; the outcome is
            // read by polling RegisterUserResponce for up to 20000 ms.
            RegisterUserResponce = null;
            RestInfectionClient.RegisterUserAsync(data.FirstName, data.Lastname, data.Email, data.Username, data.Password, Renralia.WCF.Synapse.DemoType.eCam);
            if (await GetResponceAsync(20000))
            {
                return new UserRegistrationResponce(RegisterUserResponce);
            }
            return new UserRegistrationResponce
            {
                Registered = false,
                Message = "Ops, something went wrong."
            };
        }

        /// <summary>
        /// Gets the responce async.
        /// </summary>
        /// <returns>true</returns>
        /// <c>false</c>
        /// <param name="timeout">Timeout.</param>
        private async Task<bool> GetResponceAsync(int timeout = 5000)
        {
            // Races the polling task against a delay of the same length. Because the poll also
            // stops after timeout in 300 ms steps, a response that arrives within the window gives
            // true and anything later gives false.
            Task<bool> pollTask = AwaitRegisterUserResponceAsync(timeout);

            if (await Task.WhenAny(pollTask, Task.Delay(timeout)) == pollTask)
            {
                await pollTask;
                // The task has already completed here, so Result returns at once without blocking.
                return pollTask.Result;
            }

            return false;
        }

        /// <summary>
        /// Waits for the registration response.
        /// </summary>
        /// <returns>The task that contains the result/>.</returns>
        private async Task<bool> AwaitRegisterUserResponceAsync(int timeout)
        {
            bool run = true;
            bool ret = false;
            // Polls every 300 ms until RegisterUserResponce is set or the timeout has passed.
            while (run && timeout > 0)
            {
                // The field is checked before each delay. With timeout 20000 there are at most 67
                // checks (20000 down to 200 in 300 ms steps), and after a hit the loop still waits
                // one more 300 ms before returning true.
                if (RegisterUserResponce != null)
                {
                    run = false;
                    ret = true;
                }
                await Task.Delay(300);
                timeout -= 300;
            }
            return ret;
        }

        #endregion Registration
    }
}
