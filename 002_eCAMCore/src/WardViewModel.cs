/*
 * Sorts the wards of one hospital into five lists: due this week, re-audit due, available but not
 * due, non-scheduled, and validation. SetupData restores the hospital from compressed JSON.
 * getWards then reads cached date, count, re-audit and non-scheduled collections and fetches an
 * entry slot for each accessible ward. It passes each ward through helpers that share
 * uniqueWardIDs and the week window, then sorts every list by title. The header and drill-down
 * methods write the hospital and section names into the shared cache and clear deeper levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eCAM.Core.Models;
using System.Globalization;

namespace eCAM.Core
{
    public class WardViewModel : BaseViewModel
	{

		/// <summary>
		/// Chooses which row field is matched to the ward: pkWardId for Available and hierarchyId
		/// for ReAudit.
		/// </summary>
		private enum AuditType
		{
			ReAudit,
			Available,
		}

		public List<WardsAuditDataType> DueThisWeek;
		public List<WardsAuditDataType> ReAuditDue;
		public List<WardsAuditDataType> NotDueButAvailable;
		public List<WardsAuditDataType> NonScheduled;
        public List<WardsAuditDataType> Validation;

        /// <summary>
        /// Blocks a ward from being added twice across rows; getWards resets it on each call.
        /// </summary>
        private List<string> uniqueWardIDs;

        /// <summary>
        /// Exact format for the date strings; a string that does not match leaves the target at
        /// DateTime.MinValue.
        /// </summary>
        const string pattern = "yyyy-MM-dd'T'HH:mm:ss";

        /// <summary>
        /// Bounds of the current week, read from the date collection; if several rows exist, the
        /// last one wins.
        /// </summary>
        DateTime weekStartDate;
        DateTime weekEndDate;

        public Hospital currentHospital { get; set; }
		public string SectionName	{ get; set; }

        /// <summary>
        /// Returns false on a null array, an empty decompressed string or any exception; the
        /// exception is only logged here.
        /// </summary>
        public bool SetupData(byte[] CurrentHospitalCompressed)
		{
			try
			{
				if (CurrentHospitalCompressed != null)
				{
					var DecompressedObject = DecompressByteArray (CurrentHospitalCompressed);
					if (!string.IsNullOrEmpty (DecompressedObject))
					{
						currentHospital = Helpers.JsonSerializerHelper.DeserializeObject<Hospital>(DecompressedObject);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			catch (Exception e)
			{
				DataManager.Instance.saveErrorLog (e.Message + " " + e.StackTrace);

                
                return false;
			}
			return true;
		}

		/// <summary>
		/// All five lists are recreated, so each call starts fresh.
		/// </summary>
		public void getWards()
		{
            DueThisWeek = new List<WardsAuditDataType>();
            ReAuditDue = new List<WardsAuditDataType>();
            NotDueButAvailable = new List<WardsAuditDataType>();
            NonScheduled = new List<WardsAuditDataType>();

            Validation = new List<WardsAuditDataType>();
            



            uniqueWardIDs = new List<string>();

            var DateCollection = DataManager.Instance.getCountsCollectionFromCache<eCAM.Core.DateCollection>();

            var CountCollection = DataManager.Instance.getCountsCollectionFromCache<eCAM.Core.CountsWardCollection>();
            var ReauditWardCollection = DataManager.Instance.getCountsCollectionFromCache<eCAM.Core.ReAuditWardCollection>();
            var NonScheduledWardCollection = DataManager.Instance.getNonScheduledCollectionFromCache<eCAM.Core.NonScheduledCollection>();

            //startdate and enddate
            if(DateCollection.row != null)
            {
                foreach (var rows in DateCollection.row)
                {
                    // A null provider means the current culture; a failed parse is ignored and the
                    // value becomes MinValue.
                    DateTime.TryParseExact(rows.weekStartDate, pattern, null, DateTimeStyles.None, out weekStartDate);

                    DateTime.TryParseExact(rows.weekEndDate, pattern, null, DateTimeStyles.None, out weekEndDate);
                }
            }
			foreach (var WardItem in currentHospital.Ward)
            {
				// Wards the user cannot access are skipped entirely.
				if (DataManager.Instance.hasAccessTolLevel<eCAM.Core.Ward >(WardItem.pkWardId))
				{
					// Fetched with false for the audit slot; the validation entry fetches its own
					// slot with true.
					WardItem.EntrySlot = DataManager.Instance.GetWardEntrySlot (WardItem.pkWardId, false);

					//Reaudit

					if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideReaudits)) 
					{
						
						// For each ward, re-audit rows are handled before available rows, and both
						// the validation dedupe and the uniqueWardIDs handling depend on this
						// order.
						addAuditToList (ReauditWardCollection.row, WardItem, AuditType.ReAudit);
					}



                    //Auditable	
                    addAuditToList (CountCollection.row, WardItem, AuditType.Available);

                    //nonScheduled
                    if (NonScheduledWardCollection.Ward != null)
                    {
                        addAuditToNonScheduledList(NonScheduledWardCollection.Ward, WardItem);
                    }
                }
            }

            // Titles are compared with culture-sensitive string comparison. Titles that carry
            // "(Due …)" still sort by ward name first.
            DueThisWeek.Sort(delegate(WardsAuditDataType a, WardsAuditDataType b) {
                return a.AuditTitle.CompareTo(b.AuditTitle);
            });

            ReAuditDue.Sort(delegate(WardsAuditDataType a, WardsAuditDataType b) {
                return a.AuditTitle.CompareTo(b.AuditTitle);
            });

            NotDueButAvailable.Sort(delegate(WardsAuditDataType a, WardsAuditDataType b) {
                return a.AuditTitle.CompareTo(b.AuditTitle);
            });

            NonScheduled.Sort(delegate(WardsAuditDataType a, WardsAuditDataType b) {
                return a.AuditTitle.CompareTo(b.AuditTitle);
            });

            Validation.Sort(delegate(WardsAuditDataType a, WardsAuditDataType b) {
                return a.AuditTitle.CompareTo(b.AuditTitle);
            });


        }

        /// <summary>
        /// Adds one entry for each array element whose wardCode equals the ward's pkWardId, but
        /// only when the ward has an entry slot. Elements are not deduplicated, and the date comes
        /// from submittedDate.
        /// </summary>
        void addAuditToNonScheduledList(eCAM.Core.Ward[] WardArray, eCAM.Core.Ward curWard)
        {
            

            foreach (var wrd in WardArray)
            {
                if (wrd.wardCode == curWard.pkWardId && curWard.EntrySlot != null)
                {

                    int SlotId = Int32.Parse(curWard.EntrySlot.pkDMTFrequencyWardsId);

                    var wardCompleted = DataManager.Instance.getWardReportsByWardID(curWard.pkWardId, "nonScheduled", SlotId);

                    DateTime outDate;

                    DateTime.TryParseExact(wrd.submittedDate, pattern, null, DateTimeStyles.None, out outDate);

                    NonScheduled.Add(new WardsAuditDataType(outDate, wardCompleted, curWard.wardName, curWard, "nonScheduled"));
                }
            }
            
        }

        /// <summary>
        /// Returns at once on a null array. A matching row adds the ward to one dated list and also
        /// to Validation when it is not already there.
        /// </summary>
        void addAuditToList(eCAM.Core.row[] RowArray, eCAM.Core.Ward curWard, AuditType Type)
        {
            
            if (RowArray == null)
            {
                return;
            }

            foreach (var auditrow in RowArray)
            {
                

                

				if ((Type == AuditType.Available && curWard.pkWardId == auditrow.pkWardId) || (Type == AuditType.ReAudit && curWard.pkWardId == auditrow.hierarchyId))
                {
                    int SlotId = 0;

                    // Rows for a ward with no entry slot, or with a non-numeric slot id, are
                    // skipped; parse failures are logged.
                    try
                    {
                        if(curWard.EntrySlot == null)
                        {
                            continue;
                        }

                        SlotId = Int32.Parse(curWard.EntrySlot.pkDMTFrequencyWardsId);
                    }
                    catch(Exception e)
                    {
                        DataManager.Instance.saveErrorLog(e.Message + " " + e.StackTrace);
                        continue;
                    }
                    

					// For re-audit rows the assignment also writes hierarchyId into the row's
					// pkWardId, so the report lookups below use the ward id. Given the match test,
					// strWardID equals curWard.pkWardId in both branches.
					var strWardID = Type == AuditType.Available ? curWard.pkWardId : auditrow.pkWardId = auditrow.hierarchyId; 

					if (uniqueWardIDs.Exists(x => x == strWardID))
                    {
                        continue;
                    }

					uniqueWardIDs.Add (strWardID);

                    DateTime currentDateTime;
                    // A failed parse gives DateTime.MinValue.
                    DateTime.TryParse(auditrow.endDate, out currentDateTime);

                    var wardCompleted = false;

                    var DueString = string.Format("{0:dd/MM/yyyy}", currentDateTime);
					if (Type == AuditType.Available)
                    {

                        // Both bounds are inclusive, so an end date equal to weekEndDate counts as
                        // due this week.
                        if(currentDateTime >= weekStartDate && currentDateTime <= weekEndDate)
                        {


                            // A null or "0" pending count leaves the ward out of this list, but
                            // the validation step below still runs.
                            if (auditrow.pendingWeek != null && auditrow.pendingWeek != "0")
                            {

                                wardCompleted = DataManager.Instance.getWardReportsByWardID(auditrow.pkWardId, "audit", SlotId);

                                DueThisWeek.Add(new WardsAuditDataType(currentDateTime, wardCompleted, curWard.wardName, curWard, "audit"));
                            }
                        }
                        else 
                        {
                            if (auditrow.pendingYear != null && auditrow.pendingYear != "0")
                            {

                                // This entry's title carries the due date because it is not due in
                                // the current week.
                                wardCompleted = DataManager.Instance.getWardReportsByWardID(auditrow.pkWardId, "audit", SlotId);

                                NotDueButAvailable.Add(new WardsAuditDataType(currentDateTime, wardCompleted, curWard.wardName + "  (Due " + DueString + ")", curWard, "audit"));
                            }
                        }

                        
                    }
					else if (Type == AuditType.ReAudit)
                    {


                        wardCompleted = DataManager.Instance.getWardReportsByWardID(auditrow.pkWardId, "reaudit", SlotId);

						// A second re-audit row for the same ward is skipped here.
						if (ReAuditDue.Where(x => x.Ward.pkWardId == strWardID).SingleOrDefault() != null)
						{
							continue;
						}

                        ReAuditDue.Add(new WardsAuditDataType(currentDateTime, wardCompleted, curWard.wardName + "  (Due " + DueString + ")", curWard, "reaudit"));
                        // The id is released so this ward's available row can still be handled
                        // afterwards.
                        uniqueWardIDs.Remove (strWardID);
                    }


                    //add validation
                    // A ward listed by both a re-audit and an available row is validated once.
                    if (Validation.Any(x => x.Ward.pkWardId == curWard.pkWardId))
                    {
                        continue;
                    }

                    // The validation entry uses the slot fetched with true and sets it on the
                    // object DeepCopy returns, not on curWard. The completion lookup still uses
                    // SlotId from the audit entry slot.
                    var tmpEntrySlot = DataManager.Instance.GetWardEntrySlot(curWard.pkWardId, true);

                    var tmpWard = DataManager.Instance.DeepCopy(curWard) as Ward;

                    tmpWard.EntrySlot = tmpEntrySlot;

                    wardCompleted = DataManager.Instance.getWardReportsByWardID(auditrow.pkWardId, "validation", SlotId);
                    Validation.Add(new WardsAuditDataType(currentDateTime, wardCompleted, tmpWard.wardName, tmpWard, "validation"));
                }
            }
        }

        /// <summary>
        /// Returns false without touching the header when no hospital is loaded. Otherwise it
        /// writes the board name into slot 1 and the hospital, plus section when set, into slot 3,
        /// and clears slot 4.
        /// </summary>
        public bool setHeaderPath()
		{
			if(currentHospital == null)
			{
				return false;
			}

            DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;

			if (SectionName != null)
			{
				DataManager.Instance.mCache.headerParams[3] = currentHospital.HospitalName + " > " + SectionName;
			}
			else
			{
				DataManager.Instance.mCache.headerParams[3] = currentHospital.HospitalName;
			}

			DataManager.Instance.mCache.headerParams[4] = "";

			return true;
		}

		/// <summary>
		/// Adds or removes Section to match SectionName and sets Hospital. It then removes Ward,
		/// Area and Room, so no deeper levels from an earlier selection stay in the path.
		/// </summary>
		public override void setDrillDownPath()
		{
			if (SectionName != null)
			{
				if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey ("Section"))
				{
					DataManager.Instance.mCache.CurrentDrillDown ["Section"] = SectionName;
				}
				else
				{
					DataManager.Instance.mCache.CurrentDrillDown.Add ("Section", SectionName);
				}
			}
            else
            {
                if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Section"))
                {
                    DataManager.Instance.mCache.CurrentDrillDown.Remove("Section");
                }
            }


			if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey ("Hospital"))
			{
				DataManager.Instance.mCache.CurrentDrillDown ["Hospital"] = currentHospital.HospitalName;
			}
			else
			{
				DataManager.Instance.mCache.CurrentDrillDown.Add ("Hospital", currentHospital.HospitalName);
			}

			if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey ("Ward"))
			{				
				DataManager.Instance.mCache.CurrentDrillDown.Remove ("Ward");
			}

			if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey ("Area"))
			{				
				DataManager.Instance.mCache.CurrentDrillDown.Remove ("Area");
			}

            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Room"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Room");
            }
		}
	}
}
