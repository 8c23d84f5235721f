/*
 * Backs the hospital level of the audit drill-down. It turns the cached audit counts into one row
 * of strings per hospital, restores zone state from compressed JSON, and writes the zone and
 * hospital parts of the shared header and drill-down state in DataManager.Instance.mCache.
 * getHospitals and getHospitalsFromDataCounts each rebuild mHospitalHierarchy in step with the
 * rows they return, so row i and mHospitalHierarchy[i] describe the same hospital. setHeaderPath
 * and setDrillDownPath rely on currentZone, which SetupData restores. Outside optimised sync,
 * setHeaderPath returns false while the zone is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eCAM.Core.Helpers;

namespace eCAM.Core
{
    public class HospitalViewModel : BaseViewModel
    {
        /// <summary>
        /// Hospitals matching the rows from the last getHospitals or getHospitalsFromDataCounts
        /// call, in the same order; each call starts a new list.
        /// </summary>
        public List<Hospital> mHospitalHierarchy;

        public bool isSynchronising
        {
            get { return DataManager.Instance.mSynchHelper.isSychronising; }
        }

        public Zone currentZone { get; set; }

        public List<Zone> mZones { get; set; }
        public List<string> curDates { get; set; }
        public bool HasOneZone { get; set; }


        /// <summary>
        /// Restores mZones, curDates and currentZone from compressed JSON in that order. Each field
        /// is assigned as soon as it is decoded, so a later failure leaves the earlier fields
        /// already replaced. The zone list and the dates must be present and decode to non-empty
        /// text, otherwise the result is false. Any exception is reported and logged, and the
        /// result is false.
        /// </summary>
        public bool SetupData(Byte[] mZonesCompressed, Byte[] curDatesCompressed, Byte[] currentZoneCompressed)
        {
            try
            {
                if (mZonesCompressed != null)
                {
                    string mZonesJson = DecompressByteArray(mZonesCompressed);
                    if (!String.IsNullOrEmpty(mZonesJson))
                    {
                        mZones = JsonSerializerHelper.DeserializeObject<List<Zone>>(mZonesJson);
                    }
                    else
                        return false;

                }
                else
                    return false;
                if (curDatesCompressed != null)
                {
                    string curDatesJson = DecompressByteArray(curDatesCompressed);
                    if (!String.IsNullOrEmpty(curDatesJson))
                    {
                        curDates = JsonSerializerHelper.DeserializeObject<List<string>>(curDatesJson);
                    }
                    else
                        return false;
                }
                else
                    return false;
                if (currentZoneCompressed != null)
                {
                    string mZoneJson = DecompressByteArray(currentZoneCompressed);
                    if (!String.IsNullOrEmpty(mZoneJson))
                    {
                        currentZone = JsonSerializerHelper.DeserializeObject<Zone>(mZoneJson);
                    }
                    else
                        return false;
                }
                else if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Legacy && currentZoneCompressed == null)
                    return false;

            }
            catch (Exception ex)
            {
                DataManager.Instance.ReportInsights(ex);
                DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the hospitals of one zone in the cached user-access hierarchy, looking only at
        /// trusts whose pkTrustID equals the current trust ID turned into a string. Returns an
        /// empty array when there is no trust list or no zone with that ID.
        /// </summary>
        private Hospital[] getHospitalsFromZoneID(string ZoneID)
        {
            HierarchyCollection hierarchy = DataManager.Instance.getUserAccessCollectionFromCache<HierarchyCollection>();
            if (hierarchy.Trust == null)
                return new List<Hospital>().ToArray();
            foreach (Trust curTrust in hierarchy.Trust)
            {
                if (curTrust.pkTrustID == DataManager.Instance.getTrustID().ToString())
                {
                    // In optimised sync, a trust with exactly one zone holding exactly one
                    // hospital returns that hospital whatever ZoneID is passed.
                    if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised && 
                        curTrust.Zone != null && curTrust.Zone.Count() == 1 &&
                        curTrust.Zone.First().Hospital != null && curTrust.Zone.First().Hospital.Count() == 1)
                        return curTrust.Zone.First().Hospital; //there is only one hospital no need for hasAccess to hospital check
                    // Otherwise the zone is chosen by pkZoneId, and the first match wins.
                    foreach (Zone curZone in curTrust.Zone)
                    {
                        if (curZone.pkZoneId == ZoneID)
                            return curZone.Hospital;
                    }
                }
            }
            return new List<Hospital>().ToArray();
        }

        /// <summary>
        /// returns Hospitals as a list of string arrays (HospitalName,Reaudits,Week,Month,Quarter,SemiAnnual,Annual)
        /// </summary>
        /// <returns>List of string arrays (HospitalName,Reaudits,Week,Month,Quarter,SemiAnnual,Annual)</returns>
        public List<Object> getHospitalsFromDataCounts()
        {
            // Rows are kept only for hospitals whose hierarchyId equals the hospitalCode of at
            // least one of the user's wards, so here access comes from ward assignments rather
            // than from hasAccessTolLevel.
            mHospitalHierarchy = new List<Hospital>();
            CountsHospitalCollection hospitalCounts = DataManager.Instance.getCountsCollectionFromCache<CountsHospitalCollection>();
            ReAuditHospitalCollection hospitalReaudits = DataManager.Instance.getCountsCollectionFromCache<ReAuditHospitalCollection>();
            HospitalCollection usersHospitals = DataManager.Instance.getUserAccessCollectionFromCache<HospitalCollection>();
            List<Ward> mWards = GetUserWards();
            // No hospital counts means no questionnaires, so an empty list is returned and
            // mHospitalHierarchy stays empty.
            if (hospitalCounts.Hospital == null)
                return new List<Object>(); //no questionnaires available

            List<Object> auditCountsData = new List<Object>();
            foreach (Hospital curHospitalCounts in hospitalCounts.Hospital)
            {

                if (mWards.Exists(x => x.hospitalCode == curHospitalCounts.hierarchyId))
                {
                    List<string> data = new List<string>();
                    data.Add(curHospitalCounts.hierarchyName);
                    // The reaudit figure defaults to "0". It is looked up by hospital name, and if
                    // several reaudit entries share that name the last one wins. Example: a
                    // matching entry with pendingYear "2", plus counts of week "1" and month "4",
                    // gives a row starting [name, "2", "1", "4", ...].
                    string pendingYear = "0";
                    if (hospitalReaudits.Hospital != null)
                    {
                        foreach (Hospital curHospitalReaudit in hospitalReaudits.Hospital)
                        {
                            if (curHospitalReaudit.hierarchyName.Equals(curHospitalCounts.hierarchyName))
                            {

                                pendingYear = curHospitalReaudit.pendingYear;
                            }
                        }
                    }
                    data.Add(pendingYear);
                    data.Add(curHospitalCounts.pendingWeek);
                    data.Add(curHospitalCounts.pendingMonth);
                    data.Add(curHospitalCounts.pendingQuarter);
                    data.Add(curHospitalCounts.pendingSemi);
                    data.Add(curHospitalCounts.pendingYear);
                    auditCountsData.Add(data);
                    // The counts entry itself is stored here, whereas getHospitals stores the
                    // hierarchy hospital instead.
                    this.mHospitalHierarchy.Add(curHospitalCounts);

                }

            }
            return auditCountsData;
        }
        /// <summary>
        /// Builds the same rows as getHospitalsFromDataCounts, but only for hospitals of the given
        /// zone that the user can access at hospital level. Returns an empty list when the zone has
        /// no hospitals or the counts cache has none.
        /// </summary>
        public List<Object> getHospitals(string ZoneID)
        {
            mHospitalHierarchy = new List<Hospital>();
            Hospital[] zoneHospitals = getHospitalsFromZoneID(ZoneID);
            if (zoneHospitals == null || zoneHospitals.Length == 0)
                return new List<Object>(); //no hospitals in the current zone.
            CountsHospitalCollection hospitalCounts = DataManager.Instance.getCountsCollectionFromCache<CountsHospitalCollection>();
            ReAuditHospitalCollection hospitalReaudits = DataManager.Instance.getCountsCollectionFromCache<ReAuditHospitalCollection>();
            if (hospitalCounts.Hospital == null)
                return new List<Object>(); //no questionnaires available

            List<Object> auditCountsData = new List<Object>();
            foreach (Hospital curHospitalCounts in hospitalCounts.Hospital)
            {
                // Every counts hospital is checked against every zone hospital, so one counts
                // entry yields one row for each zone hospital that shares its code.
                foreach (Hospital curHospital in zoneHospitals)
                {
                    if (curHospital.hospitalCode == curHospitalCounts.hierarchyId && DataManager.Instance.hasAccessTolLevel<Hospital>(curHospitalCounts.hierarchyId))
                    {
                        List<string> data = new List<string>();
                        data.Add(curHospitalCounts.hierarchyName);
                        string pendingYear = "0";
                        if (hospitalReaudits.Hospital != null)
                        {
                            foreach (Hospital curHospitalReaudit in hospitalReaudits.Hospital)
                            {
                                if (curHospitalReaudit.hierarchyName.Equals(curHospitalCounts.hierarchyName))
                                {

                                    pendingYear = curHospitalReaudit.pendingYear;
                                }
                            }
                        }
                        data.Add(pendingYear);
                        data.Add(curHospitalCounts.pendingWeek);
                        data.Add(curHospitalCounts.pendingMonth);
                        data.Add(curHospitalCounts.pendingQuarter);
                        data.Add(curHospitalCounts.pendingSemi);
                        data.Add(curHospitalCounts.pendingYear);
                        auditCountsData.Add(data);
                        // The hospital from the access hierarchy is stored, not the counts entry,
                        // so the next level receives the hierarchy object.
                        this.mHospitalHierarchy.Add(curHospital);

                    }
                }
            }
            return auditCountsData;
        }
        /// <summary>
        /// sets the zone part of the header path and clears the hospital part
        /// </summary>
        /// <returns>returns true if operation is completed successfully</returns>
        public bool setHeaderPath()
        {
            // Outside optimised sync a zone with a name is required; in optimised sync the zone
            // slot is simply blanked.
            if (AppConfigurations.SynchType != AppConfigurations.eCAMSyncronisation.Optimised && currentZone == null)
                return false;
            if (AppConfigurations.SynchType != AppConfigurations.eCAMSyncronisation.Optimised && string.IsNullOrEmpty(currentZone.hierarchyName))
                return false;

            // headerParams[2] holds the zone and [3] the hospital. The list must already hold at
            // least four entries, as PreventNullReferenceException provides.
            DataManager.Instance.mCache.headerParams[2] = AppConfigurations.SynchType != AppConfigurations.eCAMSyncronisation.Optimised ? currentZone.hierarchyName : "";
            DataManager.Instance.mCache.headerParams[3] = "";
            return true;
        }

        /// <summary>
        /// Records the current zone under the "Zone" key when outside optimised sync and a named
        /// zone exists. It then removes every deeper level so that the path ends at the zone. In
        /// optimised sync, an existing "Zone" entry is kept unchanged.
        /// </summary>
        public override void setDrillDownPath()
        {
            if (AppConfigurations.SynchType != AppConfigurations.eCAMSyncronisation.Optimised && currentZone != null && !string.IsNullOrEmpty(currentZone.hierarchyName))
            {
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Zone"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown["Zone"] = currentZone.hierarchyName;

                }
                else
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Add("Zone", currentZone.hierarchyName);
                }
            }
                // These removals run in every mode, whether or not the zone was recorded above.
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Hospital"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Hospital");

                }
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Section"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Section");

                }
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Ward"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Ward");

                }
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Area"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Area");

                }
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Room"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Room");

                }

        }

        /// <summary>
        /// Delegates to DataManager and returns its string result unchanged.
        /// </summary>
        public string startSynch()
        {
            return DataManager.Instance.startSynch();
        }
    }
}
