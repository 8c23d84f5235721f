/*
 * Builds the table of rooms to audit for one ward and decides whether the user may move on to
 * sign-off. SetupData restores the ward, and optionally its areas, from compressed JSON. getAreas
 * then gathers the sampled areas from the database or the cache, which also sets SlotId, matches
 * them against the ward's full area list, and gives each room a status. The result stays in
 * tableData, and checkConditions reads it, so getAreas must run first. The remaining methods write
 * the ward name and due date into the shared header and drill-down cache entries, or load question
 * action data for one area.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using eCAM.Core.Models;
using eCAM.Core.Models.Evidence;

using System.Diagnostics;

namespace eCAM.Core
{
	public class AreaViewModel : BaseViewModel
	{

		public Ward currentWard				{ get; set; }
		/// <summary>
		/// SetupData fills this from the compressed areas; getAreas then replaces it with only the
		/// ward areas that were sampled.
		/// </summary>
		public List<WardArea> mWardArea;
		public DateTime dueDate				{ get; set; }
        public string WardTypeID            { get; set; }
		public string AuditType				{ get; set; }

        public bool isBusy                  { get; set; }
        /// <summary>
        /// Three parallel lists (titles, area ids, status codes) that must stay index-aligned;
        /// getAreas rebuilds them and checkConditions reads them.
        /// </summary>
        public AreasTableData tableData;

        /// <summary>
        /// Set as a side effect of collecting the sampled areas, from the entry slot's
        /// pkDMTFrequencyWardsId; it filters the audited, incomplete and skipped lookups. It keeps
        /// its previous value (0 at first) when no sampled area is found.
        /// </summary>
        public int SlotId;

        /// <summary>
        /// Evaluated again on every read; nothing is cached.
        /// </summary>
        bool hasValidationRoles
        {
            get
            {
                return getValidationRoles();
            }
        }

        /// <summary>
        /// True only when a failed-ward record exists for the current ward and lists at least one
        /// failed room.
        /// </summary>
        public bool isShowingFailedReAudits()
        {
            var failedWard = DataManager.Instance.getFailedWardByWardID(currentWard.pkWardId);
            if (failedWard != null && failedWard.failedRooms != null && failedWard.failedRooms.Count() > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns false when either array is null, decompresses to an empty string, or any step
        /// throws; the exception is reported and logged first. mWardArea is assigned before the
        /// ward array is checked, so a failure on the second array still leaves mWardArea replaced.
        /// </summary>
        public bool SetupData(byte[] WardAreasCompressed, byte[] CurWardCompressed)
		{
			try
			{
				if (WardAreasCompressed != null)
				{
					var DecompressedObject = DecompressByteArray (WardAreasCompressed);
					if (!string.IsNullOrEmpty (DecompressedObject))
					{
						mWardArea = Helpers.JsonSerializerHelper.DeserializeObject<List<WardArea>>(DecompressedObject);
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

				if (CurWardCompressed != null)
				{
					var DecompressedObject = DecompressByteArray (CurWardCompressed);
					if (!string.IsNullOrEmpty (DecompressedObject))
					{
						currentWard = Helpers.JsonSerializerHelper.DeserializeObject<Ward>(DecompressedObject);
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
                DataManager.Instance.ReportInsights(e);
                DataManager.Instance.saveErrorLog (e.Message + " " + e.StackTrace);
				return false;
			}

			return true;
		}

        /// <summary>
        /// Same steps as the two-array overload, restoring only currentWard and leaving mWardArea
        /// unchanged.
        /// </summary>
        public bool SetupData(byte[] currentWardCompressed)
        {
            try
            {
                if (currentWardCompressed != null)
                {
                    var DecompressedObject = DecompressByteArray(currentWardCompressed);
                    if (!string.IsNullOrEmpty(DecompressedObject))
                    {
                        currentWard = Helpers.JsonSerializerHelper.DeserializeObject<Ward>(DecompressedObject);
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
                DataManager.Instance.ReportInsights(e);
                DataManager.Instance.saveErrorLog(e.Message + " " + e.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the stored sampled ward for the current ward, from the validation table when
        /// AuditType is "validation" and from the due table otherwise. Returns null when validation
        /// roles are missing or no compressed data is stored. Returns an empty or partial list when
        /// the XML yields no ward or anything throws; the exception is only logged, and this also
        /// covers a null AuditType or a non-numeric ward id.
        /// </summary>
        List<WardArea> getWardAreaFromTrustEX()
        {
            var lstWard = new List<WardArea>();
            string decompressedData = string.Empty;

            try
            {
                if (AuditType.Equals("validation"))
                {
                    if (!hasValidationRoles)
                    {
                        return null;
                    }
                    // Only the first stored row for the ward is used.
                    var validationAreas = DataManager.Instance.mDBManager.GetItemsWithIndexedProperty<LastRandomAreasForTrustData, string>(new string[] { "pkWardId" }, new object[] { System.Convert.ToInt64(currentWard.pkWardId) });
                    if (validationAreas.Any())
                    {
                        var areaData = validationAreas.First();
                        decompressedData = DataManager.Instance.mGenericMethods.decompressByteArray(areaData.CompressedWardData);

                    }


                }
                else
                {
                    var dueAreas = DataManager.Instance.mDBManager.GetItemsWithIndexedProperty<RandomAreasForTrustData, string>(new string[] { "pkWardId" }, new object[] { System.Convert.ToInt64(currentWard.pkWardId) });
                    if (dueAreas.Any())
                    {
                        var areaData = dueAreas.First();
                        decompressedData = DataManager.Instance.mGenericMethods.decompressByteArray(areaData.CompressedWardData);

                    }

                }

                if (string.IsNullOrEmpty(decompressedData))
                {
                    return null;
                }

				// The stored payload is XML, unlike the JSON that SetupData handles.
				var sampledWard = XmlSerializerHelper.XmlDeserialize<Ward>(decompressedData) as Ward;
                if(sampledWard != null)
                {
                    foreach (var WardArea in sampledWard.EntrySlot.WardArea)
                    {

                        // Every area is tagged with the slot id, so audited records can later be
                        // matched to this slot.
                        SlotId = Int32.Parse(sampledWard.EntrySlot.pkDMTFrequencyWardsId);
                        WardArea.pkDMTFrequencyWardsId = SlotId;

                        lstWard.Add(WardArea);
                    }
                }
            }
            catch(Exception e)
            {
                DataManager.Instance.saveErrorLog(e.Message + e.StackTrace);
            }

            return lstWard;
        }

		/// <summary>
		/// In optimised sync mode the data comes from the database (no rooms when none is stored or
		/// the user lacks validation roles). Otherwise the cached trust
		/// collections are scanned, and the validation cache is used when AuditType is
		/// "validation".
		/// </summary>
		List<WardArea> getWardAreaFromTrust()
		{
            if(AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
            {
                return getWardAreaFromTrustEX() ?? new List<WardArea>();
            }
            



			// Exact GetType matching skips any other collection type, including subclasses.
			var lstWard = new List<WardArea> ();
			var lstRandomAreas = DataManager.Instance.mCache.mRandomAreas;

			if(AuditType.Equals("validation"))
			{
				lstRandomAreas = DataManager.Instance.mCache.mValidation;
			}

			foreach (var item in lstRandomAreas) {
				if (item.GetType () == typeof(AreasForTrustCollection)) {
					var areas = (AreasForTrustCollection)item;

					foreach (var trust in areas.Trust) {
						foreach (var ward in trust.Ward) {
							if (ward.pkWardId == currentWard.pkWardId) {

								foreach (var WardArea in ward.EntrySlot.WardArea) {

									SlotId = Int32.Parse(ward.EntrySlot.pkDMTFrequencyWardsId);
									WardArea.pkDMTFrequencyWardsId = SlotId;

									lstWard.Add (WardArea);
								}
								// The break ends only the ward loop of the current trust; later
								// trusts and collections are still scanned, so matches found there
								// are appended as well.
								break;
							}
						}
					}
				}
			}
			return lstWard;
		}

		/// <summary>
		/// Returns null when the ward is not in local data. getPassedAreas matters only in the
		/// failed re-audit filter: false keeps rooms marked Failed, and true keeps rooms that
		/// passed.
		/// </summary>
		public AreasTableData getAreas(bool getPassedAreas = false)
        {
            tableData = new AreasTableData();
			var WardId = Int32.Parse (currentWard.pkWardId);
			// This must come before the audited and incomplete queries below, because it sets the
			// SlotId they filter on.
			var lstWard = getWardAreaFromTrust();
			var lstAuditedRooms = DataManager.Instance.getAuditedRoomsForWardID (currentWard.pkWardId, AuditType, SlotId);

			var LstIncompletedRooms = DataManager.Instance.GetAreaAuditedIncompleteItems().Where(x=>x.WardID == WardId && x.AuditType == AuditType && x.SlotId == SlotId);
			mWardArea = new List<WardArea>( );
			var lstSkippedAreas = new List<string>();
			var lstAudited = new List<string>();
			var WardData = DataManager.Instance.getWardByID(currentWard.pkWardId);

			if (WardData == null)
			{
				return null;
			}
            WardTypeID = WardData.fkWardTypeId;
                if (WardData != null) {
					// Rows follow the order of the ward's own area list, not the sampled list. A
					// sampled id that appears twice adds the room twice.
					foreach (var WardArea in WardData.WardArea) {

						//Check if Ward is part of LastRandomArea
						foreach (var Area in lstWard)
						{
							if (Area.pkWardAreaId == WardArea.pkWardAreaId)
							{
								// The title format decides the sort order below and is what the
								// "Ambulance - " check in checkConditions searches.
								if (DBConstants.AppFlags.Contains (DBConstants.eCAMAppFlags.SortRoomsByCodeName))
								{
									tableData.lstTitle.Add (WardArea.roomCode + " - " + WardArea.areaName);
	                            }
								else
								{
									tableData.lstTitle.Add (WardArea.areaName + " - " + WardArea.roomCode);
	                            }

								tableData.lstWardAreasId.Add (WardArea.pkWardAreaId);

								// A room with both skipped and completed records goes into both
								// lists; the status priority below resolves this.
								foreach (var audited in lstAuditedRooms) {
									if (audited.WardAreaID == WardArea.pkWardAreaId) {
										if (audited.bSkiped) {
											lstSkippedAreas.Add (WardArea.pkWardAreaId);
										} else {
											lstAudited.Add (WardArea.pkWardAreaId);
										}

									}
								}

								mWardArea.Add (WardArea);
							}

							
						}
					}
				}

            // Status codes are 1 audited, 3 incomplete, 2 skipped and 0 not started, tested in
            // that order. For example, a room that has an audited record and an open incomplete
            // item gets 1.
            foreach (var curWardAreaId in tableData.lstWardAreasId)
            {
                var stop = false;

                foreach (var auditedAreaId in lstAudited)
                {
                    if (curWardAreaId.Equals(auditedAreaId))
                    {
                        stop = true;
                        tableData.lstStatus.Add(1);
                    }
                }

                if (!stop)
                {
                    // Incomplete items key the area by int, so the string id is parsed for the
                    // comparison.
                    stop = LstIncompletedRooms.Any(x => x.WardAreaID == Int32.Parse(curWardAreaId));
                    if(stop)
                    {
                        tableData.lstStatus.Add(3);
                    }

                    

                }
                
                if (!stop)
                {
                    foreach (var skippedAreaId in lstSkippedAreas)
                    {

                        if (curWardAreaId.Equals(skippedAreaId))
                        {
                            stop = true;
                            tableData.lstStatus.Add(2);
                        }
                    }
                }
                

                if (!stop)
                {
                     tableData.lstStatus.Add(0);
                }
            }

			// Rows are sorted by title unless the flag asks to keep the order of the web service
			// data.
			if(!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.SortRoomsByWebservice))
			{
				tableData = performInsertionSort (tableData);
			}
            // The table is narrowed to rooms whose failed record matches getPassedAreas, and rooms
            // with no failed record are dropped. With getPassedAreas false, a room marked Failed
            // stays and a room that passed is removed.
            if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.ReAuditSingleRoom))
            {
                if (isShowingFailedReAudits())
                {
                    var failedWard = DataManager.Instance.getFailedWardByWardID(currentWard.pkWardId);
                    if (failedWard != null)
                    {
                        var tmpData = new AreasTableData();

                        for (int i = 0; i < tableData.lstWardAreasId.Count; i++)
                        {
                            if (failedWard.failedRooms.Where(x => x.Failed != getPassedAreas && x.WardAreaId == tableData.lstWardAreasId[i].ToString()).Count() > 0)
                            {
                                tmpData.lstWardAreasId.Add(tableData.lstWardAreasId[i]);
                                tmpData.lstTitle.Add(tableData.lstTitle[i]);
                                tmpData.lstStatus.Add(tableData.lstStatus[i]);
                            }
                        }

                        tableData = tmpData;
                    }
                }
            }
            
            return tableData;
        }
		/// <summary>
		/// Sorts the three parallel lists by title, swapping all three at once so the index pairing
		/// holds. string.Compare is culture-sensitive; any positive result triggers a swap.
		/// </summary>
		private AreasTableData performInsertionSort(AreasTableData inputData)
		{
			for (int i = 0; i < inputData.lstTitle.Count - 1; i++)
			{
				// The inner loop always runs down to index 1 and never stops early. Example:
				// titles B, C, A. When i is 0, B and C stay in place. When i is 1, C and A swap,
				// then B and A swap, giving A, B, C. A list with zero or one row skips the loop.
				// The input is changed in place and then returned.
				for (int j = i + 1; j > 0; j--)
				{
					if (string.Compare (inputData.lstTitle [j - 1], inputData.lstTitle [j]) > 0) {

						string swap = inputData.lstTitle [j - 1];

						inputData.lstTitle [j - 1] = inputData.lstTitle [j];
						inputData.lstTitle [j] = swap;


						int swap2 = inputData.lstStatus[j -1];

						inputData.lstStatus [j - 1] = inputData.lstStatus [j];
						inputData.lstStatus [j] = swap2;

						swap = inputData.lstWardAreasId [j - 1];

						inputData.lstWardAreasId [j - 1] = inputData.lstWardAreasId[j];
						inputData.lstWardAreasId [j] = swap;

					}
				}
			}
			return inputData;
		}




        /// <summary>
        /// Uses the SlotId left by the last getAreas call.
        /// </summary>
        public string getSkippedReason(string inputWardArea)
        {
            return DataManager.Instance.getSkippedReasonForWardAreaID(inputWardArea,SlotId);
        }
		/// <summary>
		/// The parameter hides the field of the same name; callers in this class pass the field.
		/// </summary>
		public int getNumberOfAuditedRoomsForWardID(int SlotId)
		{
			return DataManager.Instance.getNumberOfAuditedRoomsForWardID (currentWard.pkWardId, AuditType, SlotId);
        }

		/// <summary>
		/// Returns true when sign-off may proceed; Title holds the message to show if it may not.
		/// Checks run in order: busy state, then the failed re-audit count, then the minimum room
		/// count, then the ambulance exemption.
		/// </summary>
		public bool checkConditions(out string Title)
		{
            Title = "Background task are still running , please try again in few seconds";
            if (isBusy)
            {
                return false;
            }


			Title = "Must audit each room before proceeding to the sign-off page";
			if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.ReAuditSingleRoom)) 
			{
				if(isShowingFailedReAudits())
				{
					// Compares against the narrowed table that getAreas built for failed
					// re-audits.
					if (getNumberOfAuditedRoomsForWardID (SlotId) >= tableData.lstWardAreasId.Count())
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			// With no minimum configured, every row must be audited.
			var minRooms = tableData.lstTitle.Count;

			var minimumAreasCounts = DataManager.Instance.mCache.mObjectCounts.SingleOrDefault (x => x.GetType () == typeof(MinimumAreasCountCollection)) as MinimumAreasCountCollection;

			if(minimumAreasCounts != null && minimumAreasCounts.parameter != null && minimumAreasCounts.parameter.Any())
			{
				// Only the first parameter counts; "0" means all rooms. With 10 rooms, "4"
				// requires 4 and "0" requires 10. With 3 rooms and "4", the requirement drops to 3
				// and the all-rooms message is used.
				minRooms = Int32.Parse (minimumAreasCounts.parameter.First().minimumRooms);
                minRooms = minRooms == 0 ? tableData.lstTitle.Count : minRooms;

                //Edge Case 1
                if (minRooms > 0)
                {
                    Title = "Must audit atleast " + minRooms.ToString() + " room(s) before proceed to the sign-off page";
                }

                //Edge Case 2
                //Requirement => If # of total rooms are < minimum number , Change $min to 100% of the area

                if (tableData.lstTitle.Count < minRooms)
				{
					minRooms = tableData.lstTitle.Count;
					Title = "Must audit each room before proceeding to the sign-off page";

                }

            }

			if (getNumberOfAuditedRoomsForWardID (SlotId) >= minRooms)
			{
				return true;
			}

            //Edge Case 3
            //Requirement => Ambulance rooms are not needed, every other room must be audited

            int Index = 0;
            string KeyWord = "Ambulance - ";

            // Index walks lstStatus in step with lstTitle. Rows whose title contains "Ambulance -
            // " are passed over, and every other row must have status 1.
            foreach (var wardTitle in tableData.lstTitle)
            {
                if(wardTitle.Contains(KeyWord))
                {
                    Index++;
                    continue;
                }

                if (tableData.lstStatus[Index] != 1)
                {
                    return false;
                }
                Index++;
            }

            return true;
        }


        public void SaveEvidenceImage(ImageEvidence theImage)
        {
               DataManager.Instance.SaveImageEvindeceItems(new ImageEvidence[] { theImage });

        }

        /// <summary>
        /// Writes the ward name and due date, formatted dd/MM/yyyy, into header slot 4 and clears
        /// slot 5.
        /// </summary>
        public void setHeaderPath()
        {
            DataManager.Instance.mCache.headerParams[4] = currentWard.wardName + " (Due Date: " + string.Format("{0:dd/MM/yyyy}", dueDate) + ")";
            DataManager.Instance.mCache.headerParams[5] = "";
        }

        /// <summary>
        /// Sets the Area level and removes Room, so the drill-down path ends at this ward.
        /// </summary>
        public override void setDrillDownPath()
        {
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Area"))
            {
                DataManager.Instance.mCache.CurrentDrillDown["Area"] = currentWard.wardName + " (Due Date: " + string.Format("{0:dd/MM/yyyy}", dueDate) + ")";
            }
            else
            {
                DataManager.Instance.mCache.CurrentDrillDown.Add("Area", currentWard.wardName + " (Due Date: " + string.Format("{0:dd/MM/yyyy}", dueDate) + ")");
            }

            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Room"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Room");
            }
        }

        /// <summary>
        /// The dueDate parameter hides the property; only the values passed in are used.
        /// </summary>
        public void setHeaderPath(string wardName, DateTime dueDate)
        {
 
           
            DataManager.Instance.mCache.headerParams[4] = wardName + " (Due Date: " + string.Format("{0:dd/MM/yyyy}", dueDate) + ")";
            DataManager.Instance.mCache.headerParams[5] = "";
        }

        /// <summary>
        /// Loads all the area's question records with one indexed query, then deserializes each
        /// question's ActionJSON into its Action array. The work finishes before the Task is
        /// returned.
        /// </summary>
        public Task<WardArea> LoadAreaWithQuestionData (WardArea wardArea)
        {
            var lstQues = new List<string>();

            // Duplicates are removed so each question id is requested only once.
            lstQues.AddRange(wardArea.AreaQuestion.Select(y => y.Question.pkQuestionId));
            lstQues = lstQues.Distinct().ToList();

            IEnumerable<Question> lstQuestionData;

              lstQuestionData = DataManager.Instance.mDBManager.GetItemsWithIndexedProperty<Question, Int64>("pkQuestionId", lstQues.ToArray());
           

            foreach (var AreaItem in wardArea.AreaQuestion)
            {

            	// Area questions that share an id receive the same stored action data.
            	var CurrentQuestionData = lstQuestionData.SingleOrDefault (x => x.pkQuestionId == AreaItem.Question.pkQuestionId);

                AreaItem.Question.Action = Helpers.JsonSerializerHelper.DeserializeObject<ActionModel[]>(CurrentQuestionData.ActionJSON);
            }



            return Task.FromResult(wardArea);
        }
	}
}
