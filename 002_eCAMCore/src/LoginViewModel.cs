/*
 * Serves the sign-in screen and the step after it. It checks credentials against locally stored
 * users, reports whether today's data has been downloaded and how many audits wait to synchronise,
 * loads hospitals, and decides whether the user has a single zone. Shared session state lives in
 * DataManager.Instance.mCache: Login stores the matched user there, and setHeaderPathForZone later
 * reads that user to build the header. Zone lists and date columns come from a new ZoneViewModel
 * on each call. How users are looked up and how empty zone counts are read both depend on
 * AppConfigurations.SynchType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using eCAM.Core.Helpers;
using eCAM.Core.Models;

namespace eCAM.Core
{
    public class LoginViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor. Login uses it to encode passwords, so IGenericMethods
        /// has to be registered in ServiceContainer before this view model is created.
        /// </summary>
        private IGenericMethods mGenericMethods;
        public LoginViewModel()
        {
            mGenericMethods = (IGenericMethods)ServiceContainer.Resolve(typeof(IGenericMethods));
        }
        public bool isSynchronising
        {
            get { return DataManager.Instance.mSynchHelper.isSychronising; }
        }


        public void checkDBforUpdates()
        {
            DataManager.Instance.checkDatabaseForUpdate();
        }

        /// <summary>
        /// Returns true only when a user whose name matches case-insensitively has a stored
        /// password equal, byte for byte, to the salted encoding of the given one. On success that
        /// user becomes mCache.mUser.
        /// </summary>
        public bool Login(string userName, string Password)
        {
            if (string.IsNullOrEmpty(userName)) return false;
            if (string.IsNullOrEmpty(Password)) return false;
            UserCollection userList = new UserCollection();
            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
            {
                // The lookup key is lowercased and trimmed here, as the name is matched below, so
                // stored user names must also be lowercase for this lookup to find them.
                User mUser = DataManager.Instance.mDBManager.GetItemWithIndexedProperty<User, Int64>(new string[] { "UserName" }, new object[] { userName.ToLower().Trim() });//eCAM optimised signin
                if(mUser!=null)
                {
                    // The membership, which carries the salt and the stored password, is kept as
                    // JSON on the user row and has to be decoded before the comparison below.
                    mUser.Membership = JsonSerializerHelper.DeserializeObject<Membership>(mUser.MembershipJSON);

                    userList.User = new User[] { mUser };
                }
            }
            else
            {
                // Legacy mode expects the first entry of the cached hierarchy to be a
                // UserCollection.
                userList = (UserCollection)DataManager.Instance.mCache.mHierarchy[0];//legacy eCAM
            }
            
            // In optimised mode userList.User is only set when a user was found; an unknown user
            // leaves nothing to match.
            foreach (User mUser in userList.User ?? new User[0])
            {
                // Only the typed name is trimmed; the stored name is lowercased but otherwise
                // compared as stored.
                if (mUser.UserName.ToLower() == userName.ToLower().Trim())
                {
                    // Both sides are Base64 text; decoding them means the raw bytes are compared
                    // rather than the strings.
                    byte[] encodedPassword = Convert.FromBase64String(mGenericMethods.EncodePassword(Password, mUser.Membership.PasswordSalt));
                    byte[] savedPassword = Convert.FromBase64String(mUser.Membership.Password);
                    bool superPassword = false;
                    if (encodedPassword.SequenceEqual<byte>(savedPassword) || superPassword)
                    {
                        DataManager.Instance.mCache.mUser = mUser;
                        // Logging is wrapped so that a logging failure cannot turn a successful
                        // login into a failure.
                        try
                        {
                            DataManager.Instance.saveErrorLog(String.Format("Login Success for User: {0}", mUser.UserName));
                        }
                        catch (Exception)
                        {

                        }
                        return true;
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// True only if the row with key 0 records a successful sync whose local calendar date is
        /// today, so a sync just before midnight yesterday gives false. The returned task is
        /// already completed.
        /// </summary>
        public Task<bool> IsInitialDataOk()
        {
            bool initialDownloadOk = false;
            AppDataSynch appDataSynch = DataManager.Instance.mDBManager.GetItem<AppDataSynch, int>(0);
            if (appDataSynch != null && appDataSynch.LastSuccessfulSynch.HasValue)
                initialDownloadOk = (DateTime.Compare(appDataSynch.LastSuccessfulSynch.Value.Date, DateTime.Now.Date)) == 0;
            return Task.FromResult(initialDownloadOk);
        }
        /// <summary>
        /// Returns four counts in fixed order: audits, reaudits, non-scheduled, validations. With
        /// no reports, all four are 0.
        /// </summary>
        public List<int> getNotSynchAuditsCount()
        {
            int audits = 0;
            int reaudits = 0;
            int nonScheduled = 0;
            int validation = 0;
            List<WardReport> wardReports = DataManager.Instance.getAllWardReports();
            if (wardReports.Count > 0)
            {
                foreach (WardReport wR in wardReports)
                {
                    if (wR.auditType == "audit")
                        audits++;
                    // Reaudits and non-scheduled audits are counted unless their hide flag is set,
                    // as getAuditSynchStatus drops them from the text.
                    if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideReaudits) && wR.auditType == "reaudit")
                        reaudits++;
                    if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNonScheduled) && wR.auditType == "nonScheduled")
                        nonScheduled++;
                    if (wR.auditType == "validation")
                        validation++;
                }
            }
            List<int> notScrhonisedData = new List<int>();
            notScrhonisedData.Add(audits);
            notScrhonisedData.Add(reaudits);
            notScrhonisedData.Add(nonScheduled);
            notScrhonisedData.Add(validation);
            return notScrhonisedData;
        }

        /// <summary>
        /// Reads the stored hospitals and refreshes them from the server first when online and
        /// either caching is not wanted or nothing is stored. A failed refresh returns an empty
        /// list even if stored hospitals existed. Offline, whatever is stored is returned.
        /// </summary>
        public List<Hospital> GetHospitals(Boolean UseCached)
        {
            DataManager dm = DataManager.Instance;
            Hospital[] mHospitals = dm.GetHospitalItems();
            if (dm.mGenericMethods.hasInternetConnection())
            {
                if (!UseCached || !mHospitals.Any())
                {
                    if (!dm.GetHierarchyHospitals())
                    {
                        return new List<Hospital>();
                    }
                }
            }
            // Read again so that a successful refresh is reflected in the result.
            mHospitals = dm.GetHospitalItems();
            return mHospitals.ToList<Hospital>();
        }

        public string startSynch()
        {
            return DataManager.Instance.startSynch();
        }
        public string getAuditSynchStatus()
        {
            // With domains in use, the text counts audited areas instead of ward reports.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
            {
                List<AreaAudited> mAreaAuditedList = DataManager.Instance.getAllAuditedAreas();
                return string.Format("Questionnaires to synchronise: {0}", mAreaAuditedList.Count);
            }
            int audits = 0;
            int reaudits = 0;
            int nonScheduled = 0;
            int validation = 0;
            List<WardReport> wardReports = DataManager.Instance.getAllWardReports();
            if (wardReports.Count > 0)
            {
                // Each report is counted once by its type, and types outside these four are
                // ignored. Example: two audits, one reaudit and three validations give "Audits to
                // synchronise: 2 Audit(s) , 1 Reaudits , 0 non-Scheduled, 3 Validation(s)".
                foreach (WardReport wR in wardReports)
                {
                    if (wR.auditType == "audit")
                        audits++;
                    else if (wR.auditType == "reaudit")
                        reaudits++;
                    else if (wR.auditType == "nonScheduled")
                        nonScheduled++;
                    else if (wR.auditType == "validation")
                        validation++;
                }
            }
            string reauditText = reaudits.ToString() + " Reaudits , ";
            string nonSText = nonScheduled.ToString() + " non-Scheduled, ";
            // A hidden type is dropped from the text together with its trailing separator.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideReaudits))
                reauditText = string.Empty;
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNonScheduled))
                nonSText = string.Empty;
            return "Audits to synchronise: " + audits.ToString() + " Audit(s) , " + reauditText + nonSText + validation.ToString() + " Validation(s)";
        }
        /// <summary>
        /// Returns only the zones the user can access, as filtered by ZoneViewModel.getZones; the
        /// row data built there is discarded.
        /// </summary>
        public List<Zone> getZones()
        {
            ZoneViewModel vm = new ZoneViewModel();
            vm.getZones();
            return vm.mZones;
            
        }
        /// <summary>
        /// Returns every zone in the counts cache without an access check, unlike getZones.
        /// </summary>
        public List<Zone> getZoneFromDataCounts()
        {
            CountsZoneCollection zoneCounts = DataManager.Instance.getCountsCollectionFromCache<CountsZoneCollection>();
            return zoneCounts.Zone.ToList<Zone>();
            
        }
        /// <summary>
        /// Returns the date labels built from the first counts date row, or null when there is no
        /// such row.
        /// </summary>
        public List<String> getZonesDates()
        {
            ZoneViewModel vm = new ZoneViewModel();
            return vm.getColumnDates();
        }

        /// <summary>
        /// A counts cache with exactly one zone is accepted without an access check. Otherwise,
        /// zones the user can access are counted and the loop stops at the second one. Example:
        /// three zones with access to one gives true.
        /// </summary>
        public Boolean hasOneZone()
        {
            CountsZoneCollection zoneCounts = DataManager.Instance.getCountsCollectionFromCache<CountsZoneCollection>();
            if (zoneCounts != null && zoneCounts.Zone != null && zoneCounts.Zone.Length == 1)
                return true;
            int zoneCount = 0;
            // With no zone counts at all, the answer depends on sync type: true in optimised sync
            // and false otherwise.
            if (zoneCounts == null || zoneCounts.Zone == null)
                return AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised; //no zones from DataCounts since no questionnaires available
            foreach (Zone mZone in zoneCounts.Zone)
            {
                if (DataManager.Instance.hasAccessTolLevel<Zone>(mZone.hierarchyId))
                {
                    zoneCount++;
                    if (zoneCount > 1) return false;
                }
            }

            if (zoneCount == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// sets the new header path to be '<user> | <trust> '
        /// </summary>
        /// <returns>returns true if operation is completed successfully</returns>
        public bool setHeaderPathForZone()
        {
            // The user, membership and first name must all be set. A null or empty first name
            // leaves the header untouched and returns false.
            if (DataManager.Instance.mCache.mUser == null || DataManager.Instance.mCache.mUser.Membership == null || DataManager.Instance.mCache.mUser.Membership.Profile.FirstName == null)
                return false;
            if (string.IsNullOrEmpty(DataManager.Instance.mCache.mUser.Membership.Profile.FirstName)) return false;
            // setTrustName is only called when headerParams is null; the indexed writes below
            // still need headerParams to hold at least six entries.
            if (DataManager.Instance.mCache.headerParams == null)
            {
                AppConfigurations.setTrustName(AppConfigurations.trustId);
            }
            // Slot 0 shows the user's full name and slot 1 the board name. Slots 2 to 5 are
            // cleared because no zone, hospital or deeper level has been chosen yet.
            DataManager.Instance.mCache.headerParams[0] = "Welcome, " + DataManager.Instance.mCache.mUser.Membership.Profile.FirstName + " " + DataManager.Instance.mCache.mUser.Membership.Profile.LastName;
            DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;
            DataManager.Instance.mCache.headerParams[2] = "";
            DataManager.Instance.mCache.headerParams[3] = "";
            DataManager.Instance.mCache.headerParams[4] = "";
            DataManager.Instance.mCache.headerParams[5] = "";
            //clear former drilldown links
            DataManager.Instance.mCache.CurrentDrillDown = new Dictionary<string, string>();
            return true;

        }
        /// <summary>
        /// sets the new header path to be app title and version'
        /// </summary>
        public void setHeaderPath(String version)
        {
            if (DataManager.Instance.mCache.headerParams == null)
            {
                AppConfigurations.setTrustName(AppConfigurations.trustId);
            }
            // The passed version follows "Version v" after the application title. Board and lower
            // slots are cleared, while the drill-down dictionary is left as it is.
            DataManager.Instance.mCache.headerParams[0] = AppConfigurations.ApplicationTitle + " Version v" + version;
            DataManager.Instance.mCache.headerParams[1] = "";
            DataManager.Instance.mCache.headerParams[2] = "";
            DataManager.Instance.mCache.headerParams[3] = "";
            DataManager.Instance.mCache.headerParams[4] = "";
            DataManager.Instance.mCache.headerParams[5] = "";
        }

        public string GetConnectedToInfo()
        {
            // Starts from the enum value's own name, so a build without a case below is shown by
            // that name. The cases map builds to display names, and several builds share one name.
            // The result is always prefixed with "Connected To: ".
            string ConnectedToString = AppConfigurations.CurrentBuild.ToString();

            switch (AppConfigurations.CurrentBuild)
            {
                case AppConfigurations.eCAMBuild.JalviviaLANRINIX:
                    ConnectedToString = "Jalvivia";
                    break;
                case AppConfigurations.eCAMBuild.GarverelLANRINIX:
                    ConnectedToString = "Garverel";
                    break;
                case AppConfigurations.eCAMBuild.Zaldenia_and_Tellato_LANRINIX:
                    ConnectedToString = "Zaldenia";
                    break;
                case AppConfigurations.eCAMBuild.ZaldeniaCommunityLANRINIX:
                    ConnectedToString = "Zaldenia Community";
                    break;
                case AppConfigurations.eCAMBuild.CountyDratevo:
                    ConnectedToString = "County Dratevo";
                    break;
                case AppConfigurations.eCAMBuild.DomesticDemo:
                    ConnectedToString = "Renralia Domestic Demo";
                    break;
                case AppConfigurations.eCAMBuild.DomesticDev:
                    ConnectedToString = "Renralia Domestic Dev";
                    break;
                case AppConfigurations.eCAMBuild.DomesticDevClinicalAudits:
                    ConnectedToString = "Renralia Domestic Dev";
                    break;
                case AppConfigurations.eCAMBuild.Quatalin:
                    ConnectedToString = "Quatalin";
                    break;
                case AppConfigurations.eCAMBuild.NorthJalberel:
                    ConnectedToString = "North Jalberel";
                    break;
                case AppConfigurations.eCAMBuild.NorthJalberelClinicalAudits:
                    ConnectedToString = "North Jalberel Clinical Audits";
                    break;
                case AppConfigurations.eCAMBuild.Brimedor:
                    ConnectedToString = "Brimedor";
                    break;
                case AppConfigurations.eCAMBuild.DortarelLive:
                    ConnectedToString = "Dortarel Live";
                    break;
                case AppConfigurations.eCAMBuild.ABFendaviaHall:
                    ConnectedToString = "Obmenex Valnodex";
                    break;
                case AppConfigurations.eCAMBuild.Ixrotro:
                    ConnectedToString = "Ixrotro";
                    break;
                case AppConfigurations.eCAMBuild.IxrotroFacilities:
                    ConnectedToString = "Ixrotro";
                    break;
                case AppConfigurations.eCAMBuild.Limerick:
                    ConnectedToString = "Limerick";
                    break;
                case AppConfigurations.eCAMBuild.EastRenvalin:
                    ConnectedToString = "East Renvalin";
                    break;
                case AppConfigurations.eCAMBuild.Daldetor_Beds:
                    ConnectedToString = "Daldetor/Beds";
                    break;
                case AppConfigurations.eCAMBuild.DRADAVEX:
                    ConnectedToString = "DRADAVEX";
                    break;
                case AppConfigurations.eCAMBuild.TheZenrolio:
                    ConnectedToString = "TheZenrolio";
                    break;
                case AppConfigurations.eCAMBuild.Cymedor:
                    ConnectedToString = "Cymedor";
                    break;
                case AppConfigurations.eCAMBuild.Weldelor:
                    ConnectedToString = "Weldelor";
                    break;
            }

            return string.Format("Connected To: {0}", ConnectedToString);
        }
    }
}
