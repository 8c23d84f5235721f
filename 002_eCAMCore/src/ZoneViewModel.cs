/*
 * Backs the zone level of the audit drill-down. It turns the cached zone counts into one row of
 * strings per accessible zone and builds the date-range labels shown as column headings. It also
 * resets the shared header and drill-down state in DataManager.Instance.mCache to the top level.
 * getZones refills mZones in the same order as the rows it returns, and getColumnDates refills
 * curDates. SetupData restores both lists from compressed JSON instead of rebuilding them from the
 * cache.
 */
using System;
using System.Collections.Generic;
using eCAM.Core.Helpers;

namespace eCAM.Core
{
    public class ZoneViewModel : BaseViewModel
    {
     
        public List<Zone> mZones = new List<Zone>();
        
        public List<string> curDates = new List<string>();
        
        public bool isSynchronising
        {
            get { return DataManager.Instance.mSynchHelper.isSychronising; }
        }
        /// <summary>
        /// Both the zone list and the dates must decode to non-empty JSON, otherwise the result is
        /// false. mZones is already replaced if only the dates fail. Exceptions are written to the
        /// error log and give false.
        /// </summary>
        public bool SetupData(Byte[] mZonesCompressed, Byte[] curDatesCompressed)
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
            }
            catch (Exception ex)
            {
                DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exact format of the dates in the counts cache. A value that doesn't match leaves the
        /// parsed DateTime at DateTime.MinValue, which prints as the first day of year 1.
        /// </summary>
        private const string pattern = "yyyy-MM-dd'T'HH:mm:ss";
        /// <summary>
        /// Builds five labels, one each for week, month, quarter, half-year and year, each in the
        /// form "dd/MM/yyyy - dd/MM/yyyy". Only the first date row is used, because the return
        /// inside the loop stops after it. curDates is cleared first, so with no rows it ends up
        /// empty while null is returned.
        /// </summary>
        public List<string> getColumnDates()
        {
            curDates = new List<string>();
            DateCollection curDateCollecion = DataManager.Instance.getCountsCollectionFromCache<DateCollection>();
            if (curDateCollecion.row == null) return null;
            foreach (row curDate in curDateCollecion.row)
            {
                DateTime temp_week;
                DateTime.TryParseExact(curDate.weekStartDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_week);

                DateTime temp_week_end;
                DateTime.TryParseExact(curDate.weekEndDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_week_end);
                curDates.Add(string.Format("{0:dd/MM/yyyy}", temp_week) + " - " + string.Format("{0:dd/MM/yyyy}", temp_week_end));

                DateTime temp_month;
                DateTime.TryParseExact(curDate.monthStartDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_month);

                DateTime temp_month_end;
                DateTime.TryParseExact(curDate.monthEndDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_month_end);
                curDates.Add(string.Format("{0:dd/MM/yyyy}", temp_month) + " - " + string.Format("{0:dd/MM/yyyy}", temp_month_end));

                DateTime temp_quarter;
                DateTime.TryParseExact(curDate.quarterStartDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_quarter);

                DateTime temp_quarter_end;
                DateTime.TryParseExact(curDate.quarterEndDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_quarter_end);
                curDates.Add(string.Format("{0:dd/MM/yyyy}", temp_quarter) + " - " + string.Format("{0:dd/MM/yyyy}", temp_quarter_end));

                DateTime temp_semi;
                DateTime.TryParseExact(curDate.semiStartDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_semi);

                DateTime temp_semi_end;
                DateTime.TryParseExact(curDate.semiEndDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_semi_end);
                curDates.Add(string.Format("{0:dd/MM/yyyy}", temp_semi) + " - " + string.Format("{0:dd/MM/yyyy}", temp_semi_end));

                DateTime temp_year;
                DateTime.TryParseExact(curDate.yearStartDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_year);
                DateTime temp_year_end;
                DateTime.TryParseExact(curDate.yearEndDate, pattern, null, System.Globalization.DateTimeStyles.None, out temp_year_end);
                curDates.Add(string.Format("{0:dd/MM/yyyy}", temp_year) + " - " + string.Format("{0:dd/MM/yyyy}", temp_year_end));

                return curDates;
            }
            return null;
        }
        /// <summary>
        /// Resets mZones and returns one row per zone the user can access at zone level. Each row
        /// holds the name and the reaudit pendingYear (default "0", last name match wins), then
        /// pendingWeek, pendingMonth, pendingQuarter, pendingSemi and pendingYear from the counts.
        /// mZones gets the same zones in the same order.
        /// </summary>
        public List<Object> getZones()
        {
            mZones = new List<Zone>();
            CountsZoneCollection zoneCounts = DataManager.Instance.getCountsCollectionFromCache<CountsZoneCollection>();
            ReAuditZoneCollection zoneReaudits = DataManager.Instance.getCountsCollectionFromCache<ReAuditZoneCollection>();
            // No zone counts means no questionnaires, so an empty list is returned and mZones
            // stays empty.
            if (zoneCounts.Zone == null)
                return new List<Object>();

            List<Object> auditCountsData = new List<Object>();
            foreach (Zone curZone in zoneCounts.Zone)
            {
                if (DataManager.Instance.hasAccessTolLevel<Zone>(curZone.hierarchyId))
                {
                    List<string> data = new List<string>();
                    data.Add(curZone.hierarchyName);

                    string pendingYear = "0";
                    if (zoneReaudits.Zone != null)
                    {
                        foreach (Zone curZoneReaudit in zoneReaudits.Zone)
                        {
                            if (curZoneReaudit.hierarchyName.Equals(curZone.hierarchyName))
                            {

                                pendingYear = curZoneReaudit.pendingYear;
                            }
                        }
                    }
                    data.Add(pendingYear);
                    data.Add(curZone.pendingWeek);
                    data.Add(curZone.pendingMonth);
                    data.Add(curZone.pendingQuarter);
                    data.Add(curZone.pendingSemi);
                    data.Add(curZone.pendingYear);
                    auditCountsData.Add(data);
                    this.mZones.Add(curZone);
                }
            }
            return auditCountsData;
        }

        /// <summary>
        /// Looks for the zone whose zoneName equals the trust ID, inside the first trust with that
        /// ID. Returns null if the hierarchy has no trusts, no such trust or no such zone.
        /// </summary>
        public Zone getCurrentZoneFromHierarchy()
        {
            HierarchyCollection hierarchy = DataManager.Instance.getUserAccessCollectionFromCache<HierarchyCollection>();
            if (hierarchy.Trust == null)
                return null;
            foreach (Trust mTrust in hierarchy.Trust)
            {
                if (mTrust.pkTrustID == DataManager.Instance.getTrustID())
                {
                    foreach (Zone curZone in mTrust.Zone)
                    {
                        if (curZone.zoneName == DataManager.Instance.getTrustID())
                        {
                            return curZone;
                        }
                    }
                    // Only the first matching trust is searched.
                    break;
                }
            }
            return null;

        }
        public string startSynch()
        {
            return DataManager.Instance.startSynch();
        }
        /// <summary>
        /// sets the new header path to be '<user> | <trust> '
        /// </summary>
        /// <returns>returns true if operation is completed successfully</returns>
        public bool setHeaderPath()
        {
            // Requires a signed-in user with a non-empty first name. headerParams must already
            // hold at least six entries, since it is not checked here.
            if (DataManager.Instance.mCache.mUser == null || DataManager.Instance.mCache.mUser.Membership == null || DataManager.Instance.mCache.mUser.Membership.Profile.FirstName== null)
                return false;

            if (string.IsNullOrEmpty(DataManager.Instance.mCache.mUser.Membership.Profile.FirstName)) return false;

            // Slot 0 shows the full name and slot 1 the board name. Slots 2 to 5 are cleared
            // because nothing below the trust is chosen.
            DataManager.Instance.mCache.headerParams[0] = "Welcome, " + DataManager.Instance.mCache.mUser.Membership.Profile.FirstName + " " + DataManager.Instance.mCache.mUser.Membership.Profile.LastName;
            DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;
            DataManager.Instance.mCache.headerParams[2] = "";
            DataManager.Instance.mCache.headerParams[3] = "";
            DataManager.Instance.mCache.headerParams[4] = "";
            DataManager.Instance.mCache.headerParams[5] = "";
            return true;
        }

        public override void setDrillDownPath()
        {
            // Replacing the dictionary clears every level, so the drill-down path starts again
            // from the top.
            DataManager.Instance.mCache.CurrentDrillDown = new Dictionary<string, string>();
        }
    }
}
