/*
 * Turns a compressed ward-area payload into questionnaire cells for one room, sizes each cell's
 * action tables, scores each question by category, and saves or restores an unfinished audit.
 * SetupData must succeed first because it fills curWardArea. GetQuestionnaireValues walks
 * curWardArea to build one QuestionTextValues per area question, sorting its default actions into
 * six category lists and computing table and cell heights from them. A RoomQuestionnaireParams
 * built from each QuestionTextValues holds that cell's checkbox state, comments, images and score
 * inputs, and DBConstants.AppFlags decide which categories get ActionsCheckBoxes. Incomplete
 * audits are stored through the DataManager singleton as JSON of the RoomQuestionnaireParams list
 * and matched on reload by ward, area, slot and audit type; reloading also replaces the cached
 * cell data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eCAM.Core.Helpers;

namespace eCAM.Core
{
    #region View Model extender

    

    /// <summary>
    /// Holds the ward and area context for one room's questionnaire; curWardArea stays null until
    /// SetupData succeeds and is null again after Dispose.
    /// </summary>
    public class RoomQuestionnaireViewModel : BaseViewModel
    {
        /// <summary>
        /// Fixed height added to each category's table height in GetQuestionnaireValues; for
        /// example, facilities with two rows of actions gives 80 + 2 * 60 = 200.
        /// </summary>
        private const int facilitiesCellBase = 80;
        private const int estatesCellBase = 80;
        private const int nursingCellBase = 80;
        private const int environmentalCellBase = 80;
        private const int portersCellBase = 80;
        private const int bedsCellBase = 80;
        private const string pattern = "yyyy-MM-dd'T'HH:mm:ss"; 

        /// <summary>
        /// Filled by LoadQuestionnaireValuesToList; Dispose disposes every item and then drops the
        /// list.
        /// </summary>
        public List<QuestionTextValues> lstQuestions;

        /// <summary>
        /// Set only by SetupData, and every method after it reads it; only setDrillDownPath checks
        /// it for null.
        /// </summary>
        public WardArea curWardArea { get; set; }
        /// <summary>
        /// Optional: when set, its EntrySlot id is the slot used to save and find an incomplete
        /// audit, and when null the SlotId property is used instead.
        /// </summary>
        public Ward curWard { get; set; }
        /// <summary>
        /// Must hold a numeric string before SaveAuditIncomplete or LoadCellDataFromIncompleteAudit
        /// runs, because both pass it to int.Parse, which throws on null or non-numeric text.
        /// </summary>
        public string curWardID { get; set; }
        public int curAreaIndex { get; set; }
        public DateTime dueDate { get; set; }
        public string AuditType { get; set; }
        public int SlotId { get; set; }
        /// <summary>
        /// Written into the saved incomplete-audit record, but not used when
        /// LoadCellDataFromIncompleteAudit looks a record up.
        /// </summary>
        public int DomainId { get; set; }
        public bool IsAuditSavedNoSubmited { get; set; }

        /// <summary>
        /// Returns true only when the bytes are non-null, decompress to a non-empty string, and
        /// deserialize without throwing; on every false path curWardArea keeps whatever value it
        /// had before.
        /// </summary>
        public bool SetupData(byte[] curWardAreaCompressed)
        {
            try
            {
                if (curWardAreaCompressed != null)
                {
                    string strJSON = DecompressByteArray(curWardAreaCompressed);
                    if (!string.IsNullOrEmpty(strJSON))
                    {
                        // Success depends only on this call not throwing; the method does not
                        // check that the deserialized area is non-null.
                        curWardArea = JsonSerializerHelper.DeserializeObject<WardArea>(strJSON);
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("[RoomQuestionnaireViewModel] ERR : strJSON recieved from bytes is empty!");
                        return false;
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("[RoomQuestionnaireViewModel] ERR : WardAreaCompressed is empty!");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from decompression or deserialization are swallowed here after being
                // written to debug output, reported through DataManager, and appended to its error
                // log, so callers see only the false result.
                System.Diagnostics.Debug.WriteLine("[RoomQuestionnaireViewModel] ERR : Error Decompressing or deserializing data");
                System.Diagnostics.Debug.WriteLine(ex.Message);
                DataManager.Instance.ReportInsights(ex);

                DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);

                return false;
            }
            return true;
        }

        public override void Dispose()
        {
            curWardID = AuditType = null;
            // Disposes the ward area before dropping it, then does the same for each cached
            // question; null entries in the list are skipped.
            if (curWardArea != null) curWardArea.Dispose();
            curWardArea = null;
            if (lstQuestions != null)
                foreach (QuestionTextValues item in lstQuestions)
                {
                    if(item != null) item.Dispose();
                }
            lstQuestions = null;
        }

        /// <summary>
        /// Builds a new list on every call, one QuestionTextValues per item in
        /// curWardArea.AreaQuestion, in the same order. curWardArea must be set first; if it is
        /// null the foreach throws NullReferenceException. An area with no questions gives an empty
        /// list.
        /// </summary>
        public List<QuestionTextValues> GetQuestionnaireValues()
        {
            List<QuestionTextValues> questionValuesList = new List<QuestionTextValues>();
            foreach (var item in curWardArea.AreaQuestion)
            {
                QuestionTextValues questionValues = new QuestionTextValues();
                questionValues.QuestionName = item.Question.uQuestion;
                // Stored as an int because RoomQuestionnaireParams enables its cell only when
                // Active equals 1.
                questionValues.Active = Convert.ToInt32(item.active);
                questionValues.NotEstates = Convert.ToInt32(item.Question.notEstates);
                questionValues.NotFacilities = Convert.ToInt32(item.Question.notDomestic);
                questionValues.NotNursing = Convert.ToInt32(item.Question.notNursing);
                questionValues.NotEnvironmental = Convert.ToInt32(item.Question.notEnvironmental);
                questionValues.NotPorters = Convert.ToInt32(item.Question.notPorters);
                questionValues.NotBeds = Convert.ToInt32(item.Question.notBeds);
                questionValues.QuestionID = item.Question.pkQuestionId;
                questionValues.VersionID = item.Question.pkVersionId;
                questionValues.RoomScores = new RoomScoresParams(item.likelihood, item.severity);

                // Each action's title and id are appended to the same category at the same moment,
                // so position i in a category's text list always matches position i in its id
                // list; ActionsCheckBoxes relies on that pairing.
                foreach (var act in item.Question.Action)
                {
                    // Six type-id strings are matched, one per category; an action whose type id
                    // is any other string is skipped and appears in no list.
                    if (act.fkActionTypeId.Equals("1"))
                    {   //facilities
                        questionValues.lstFacilitiesTextValues.Add(act.ActionTitle);
                        questionValues.lstFacilitiesActionIDValues.Add(act.pkDefaultActionId);
                    }
                    else if (act.fkActionTypeId.Equals("2"))
                    {   //estates
                        questionValues.lstEstatesTextValues.Add(act.ActionTitle);
                        questionValues.lstEstatesActionIDValues.Add(act.pkDefaultActionId);
                    }
                    else if (act.fkActionTypeId.Equals("3"))
                    {   //nursing
                        questionValues.lstNursingTextValues.Add(act.ActionTitle);
                        questionValues.lstNursingActionIDValues.Add(act.pkDefaultActionId);
                    }
                    else if (act.fkActionTypeId.Equals("4"))
                    {   //environmental 
                        questionValues.lstEnvironmentalTextValues.Add(act.ActionTitle);
                        questionValues.lstEnvironmentalActionIDValues.Add(act.pkDefaultActionId);
                    }
                    else if (act.fkActionTypeId.Equals("5"))
                    {   //porters
                        questionValues.lstPortersTextValues.Add(act.ActionTitle);
                        questionValues.lstPortersActionIDValues.Add(act.pkDefaultActionId);
                    }
                    else if (act.fkActionTypeId.Equals("6"))
                    {   //beds
                        questionValues.lstBedsTextValues.Add(act.ActionTitle);
                        questionValues.lstBedsActionIDValues.Add(act.pkDefaultActionId);
                    }
                }

                // Rows for a three-column layout, rounded up: 7 actions gives 3 rows and 6 gives
                // 2.
                int iFacilitiesRowCount = getRowCount(questionValues.lstFacilitiesTextValues.Count, 3);
                int iEstatesRowCount = getRowCount(questionValues.lstEstatesTextValues.Count, 3);
                int iNursingRowCount = getRowCount(questionValues.lstNursingTextValues.Count, 3);
                int iEnvironmentalRowCount = getRowCount(questionValues.lstEnvironmentalTextValues.Count, 3);
                int iPortersRowCount = getRowCount(questionValues.lstPortersTextValues.Count, 3);
                int iBedsRowCount = getRowCount(questionValues.lstBedsTextValues.Count, 3);

                // Each category is raised to at least two rows, so a category with 0 to 6 actions
                // gets the same 120-unit table.
                if (iFacilitiesRowCount < 2) iFacilitiesRowCount = 2;
                if (iEstatesRowCount < 2) iEstatesRowCount = 2;
                if (iNursingRowCount < 2) iNursingRowCount = 2;
                if (iEnvironmentalRowCount < 2) iEnvironmentalRowCount = 2;
                if (iBedsRowCount < 2) iBedsRowCount = 2;
                if (iPortersRowCount < 2) iPortersRowCount = 2;

                questionValues.FacilitiesTableHeight = iFacilitiesRowCount * 60;
                // Without the domains flag, estates uses two columns and no two-row minimum: 5
                // actions gives 3 rows, or 180, and 0 actions gives 0. With the flag, the clamped
                // three-column value replaces it.
                questionValues.EstatesTableHeight = getRowCount(questionValues.lstEstatesTextValues.Count, 2) * 60;

                // for Domain audit there are 3 columns, not 2, so use the above calcualtion
                if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                questionValues.EstatesTableHeight = iEstatesRowCount * 60;

                questionValues.NursingTableHeight = iNursingRowCount * 60;
                questionValues.EnvironmentalTableHeight = iEnvironmentalRowCount * 60;
                questionValues.PortersTableHeight = iPortersRowCount * 60;
                questionValues.BedsTableHeight = iBedsRowCount * 60;

                // Full cell height is the fixed base plus the table; for example, 7 nursing
                // actions gives 3 rows, a 180 table and a 260 cell.
                questionValues.FacilitiesHeight = facilitiesCellBase + questionValues.FacilitiesTableHeight;
                questionValues.EstatesHeight = estatesCellBase + questionValues.EstatesTableHeight;
                questionValues.NursingHeight = nursingCellBase + questionValues.NursingTableHeight;
                questionValues.EnvironmentalHeight = environmentalCellBase + questionValues.EnvironmentalTableHeight;
                questionValues.PortersHeight = portersCellBase + questionValues.PortersTableHeight;
                questionValues.BedsHeight = bedsCellBase + questionValues.BedsTableHeight;

                questionValuesList.Add(questionValues);
            }
            return questionValuesList;
        }

        public void LoadQuestionnaireValuesToList()
        {
            // Replaces lstQuestions with new objects and does not dispose the previous ones.
            lstQuestions = GetQuestionnaireValues();
        }

        /// <summary>
        /// Ceiling of TotalCount / columns, worked out by counting. Trace for 4 items in 3 columns:
        /// the third item completes row 1 and resets the column, the fourth item sets the column to
        /// 1, and the last-item check adds row 2. A TotalCount of 0 or less never enters the loop
        /// and returns 0.
        /// </summary>
        private int getRowCount(int TotalCount, int columns)
        {
            int iCol = 0, iRow = 0;
            for (int i=0; i < TotalCount; i++)
            {
                iCol++;
                if (iCol == columns) { iRow++; iCol = 0; }
                // Counts a partly filled final row only on the last item; when the items fill the
                // last row exactly, iCol is already 0 and no extra row is added.
                if (i == TotalCount -1 && iCol != 0 && iCol < columns) iRow++;
            }
            return iRow;
        }

        public void setHeaderPath()
        {
                // Writes to a different header slot depending on the domains flag: slot 6 gets
                // only the area name, and slot 5 gets "roomCode - areaName". Unlike
                // setDrillDownPath, this does not check curWardArea for null first.
                if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                DataManager.Instance.mCache.headerParams[6] = curWardArea.areaName;
                else
                DataManager.Instance.mCache.headerParams[5] = curWardArea.roomCode + " - " + curWardArea.areaName;
        }

        public override void setDrillDownPath()
        {
            if (curWardArea == null) return;
            // Inserts or overwrites the "Room" entry. The ContainsKey check means Add runs only
            // when the key is absent, so repeated calls just update the label.
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Room")) DataManager.Instance.mCache.CurrentDrillDown["Room"] = curWardArea.roomCode + " - " + curWardArea.areaName;
            else DataManager.Instance.mCache.CurrentDrillDown.Add("Room", curWardArea.roomCode + " - " + curWardArea.areaName);
        }


        #region Image evidence methods

        public IEnumerable<eCAM.Core.Models.Evidence.ImageEvidence> GetImageEvidence()
        {
            return DataManager.Instance.GetImageEvidenceItems();
        }

        public void SaveEvidenceImage(eCAM.Core.Models.Evidence.ImageEvidence theImage)
        {
            // Wraps the single image in a one-element array because the DataManager save call
            // takes a batch.
            DataManager.Instance.SaveImageEvindeceItems(new eCAM.Core.Models.Evidence.ImageEvidence[] { theImage });
        }

        public void DeleteEvidenceWithId(Guid Id)
        {
            DataManager.Instance.DeleteEvidenceWithId(Id);
        }

        #endregion

        #region AuditIncomplete methods

        public bool SaveAuditIncomplete(List<RoomQuestionnaireParams> cellsData = null)
        {
            DataManager dm = DataManager.Instance;

            // Serializes the explicit list when one is passed, for example a full sign-off;
            // otherwise it serializes the cached mCellsData shared through DataManager.
            string strQuestionsParams = cellsData == null ? Newtonsoft.Json.JsonConvert.SerializeObject(dm.mCache.mCellsData) : Newtonsoft.Json.JsonConvert.SerializeObject(cellsData); // incase full sign off saved
            if (string.IsNullOrEmpty(strQuestionsParams)) return false;

            // The slot comes from the current ward's entry slot when curWard is set, otherwise
            // from SlotId; LoadCellDataFromIncompleteAudit must choose it the same way to find
            // this record again.
            int WardSlotId = curWard != null ? int.Parse(curWard.EntrySlot.pkDMTFrequencyWardsId) : SlotId;
            // curWardArea must be set and its id numeric, or int.Parse throws before anything is
            // saved.
            int WardAreaId = int.Parse(curWardArea.pkWardAreaId);
            int WardId = int.Parse(curWardID);
            // DomainId is saved with the record, but lookups match only SlotId, WardAreaID, WardID
            // and AuditType.
            var areaAudited = new Core.Models.AreaAuditedIncomplete { SlotId = WardSlotId, WardAreaID = WardAreaId, WardID = WardId, DomainId = DomainId, AuditType = this.AuditType, QuestionnaireParamsJSON = strQuestionsParams };

            // Returns whatever DataManager reports for the save; the only earlier false return is
            // an empty serialization result.
            return dm.SaveAreaAuditedIncompleteItem(areaAudited);
        }

        /// <summary>
        /// Gets Incomplete audit's saved data and set it to DataManager + returns questionnaire params
        /// </summary>
        /// <returns></returns>
        public List<RoomQuestionnaireParams> LoadCellDataFromIncompleteAudit()
        {

            int WardId = int.Parse(curWardID);
            int WardAreaId = int.Parse(curWardArea.pkWardAreaId);
            int TheSlotId = curWard != null ? int.Parse(curWard.EntrySlot.pkDMTFrequencyWardsId) : SlotId;

            // Matches on ward, audit type, slot and area only. SingleOrDefault returns null when
            // nothing matches and throws InvalidOperationException when more than one stored
            // record matches.
            var areaAudited = DataManager.Instance.GetAreaAuditedIncompleteItems().SingleOrDefault(x => x.WardID == WardId && x.AuditType == this.AuditType && x.SlotId == TheSlotId && x.WardAreaID == WardAreaId);

            if(areaAudited != null)
            {
                // The restored list becomes the cached cell data, so a later SaveAuditIncomplete
                // call with no argument writes this same list back.
                var qParams = Newtonsoft.Json.JsonConvert.DeserializeObject<List<RoomQuestionnaireParams>>(areaAudited.QuestionnaireParamsJSON);
                DataManager.Instance.mCache.mCellsData = qParams;
                return qParams;
            }

            // When no record matches, the cache is left untouched and the caller gets a new empty
            // list rather than null.
            return new List<RoomQuestionnaireParams>();
        }

        #endregion
    }

    /// <summary>
    /// Each question will be a cell in questionnaire
    /// </summary>
    public class RoomQuestionnaireParams : IDisposable
    {
        public bool IsDomainData { get; set; }
        
        public bool bFacilitiesExpanted { get; set; }
        public bool bNursingExpanted { get; set; }
        public bool bEstatesExpanted { get; set; }
        public bool bEnvironmentalExpanted { get; set; }
        public bool bPortersExpanted { get; set; }
        public bool bBedsExpanted { get; set; }
        public bool bEnabledCell { get; set; }
        public string strTitle { get; set; }
        public string VersionID { get; set; }
        public string QuestionID { get; set; }
        public ActionsCheckBoxes mFacilitiesData { get; set; }
        public ActionsCheckBoxes mEstatesData { get; set; }
        public ActionsCheckBoxes mNursingData { get; set; }
        public ActionsCheckBoxes mEnvironmentalData { get; set; }
        public ActionsCheckBoxes mPortersData { get; set; }
        public ActionsCheckBoxes mBedsData { get; set; }
        public int NotEstates { get; set; }
        public int NotNursing { get; set; }
        public int NotFacilities { get; set; }
        public int NotEnvironmental { get; set; }
        public int NotPorters { get; set; }
        public int NotBeds { get; set; }
        public string strFacilitiesComments { get; set; }
        public string strNursingComments { get; set; }
        /// <summary>
        /// A list rather than a single string like the other categories: the constructor gives it
        /// one empty entry per estates action so comments can be kept per action by index.
        /// </summary>
        public List<string> strEstatesComments;
        public string strEnvironmentalComments { get; set; }
        public string strPortersComments { get; set; }
        public string strBedsComments { get; set; }
        public List<string> imgFacilities { get; set; }
        public List<string> imgEstates { get; set; }
        public List<string> imgNursing { get; set; }
        public List<string> imgEnvironmental { get; set; }
        public List<string> imgPorters { get; set; }
        public List<string> imgBeds { get; set; }
        public bool IsActionsCompleted { get; set; }
        public DateTime auditStartTime { get; set; }
        public DateTime auditEndTime { get; set; }
        public RoomScoresParams ScoreParams { get; set; }
        public Core.Models.SignOffData SignOff { get; set; }
        /// <summary>
        /// Disposes each category's checkbox holder before dropping it, and clears strings, image
        /// lists and the estates comment list; ScoreParams and SignOff are left as they are.
        /// </summary>
        public void Dispose()
        {
            strBedsComments = null;
            strPortersComments = strEnvironmentalComments = strNursingComments = strFacilitiesComments = QuestionID = VersionID = strTitle = null;
            imgBeds = null;
            imgPorters = imgEnvironmental = imgNursing = imgEstates = imgFacilities = null;
            if (mFacilitiesData != null) mFacilitiesData.Dispose();
            mFacilitiesData = null;
            if (mEstatesData != null) mEstatesData.Dispose();
            mEstatesData = null;
            if (mNursingData != null) mNursingData.Dispose();
            mNursingData = null;
            if (mEnvironmentalData != null) mEnvironmentalData.Dispose();
            mEnvironmentalData = null;
            if (mPortersData != null) mPortersData.Dispose();
            mPortersData = null;
            if (mBedsData != null) mBedsData.Dispose();
            mBedsData = null;
            if(strEstatesComments != null)strEstatesComments = null;
        }

        public RoomQuestionnaireParams() { }

        /// <summary>
        /// Copies one question's data into a fresh, collapsed cell. Facilities checkboxes are
        /// always built; the other categories depend on DBConstants.AppFlags, and any category not
        /// built stays null.
        /// </summary>
        public RoomQuestionnaireParams(QuestionTextValues inputQuestionParams)
        {
            // The cell is enabled only when Active is exactly 1; every score method without a skip
            // flag returns 0 for a disabled cell.
            this.bEnabledCell = (inputQuestionParams.Active == 1) ? true : false;
            this.QuestionID = inputQuestionParams.QuestionID;
            this.VersionID = inputQuestionParams.VersionID;
            this.bFacilitiesExpanted = false;
            this.bNursingExpanted = false;
            this.bEstatesExpanted = false;
            this.bEnvironmentalExpanted = false;
            this.bPortersExpanted = false;
            this.bBedsExpanted = false;
            this.strTitle = inputQuestionParams.QuestionName;
            imgBeds = null;
            imgPorters = imgEnvironmental = imgNursing = imgEstates = imgFacilities = null;

            // The ActionsCheckBoxes shares this question's text and id lists instead of copying
            // them.
            this.mFacilitiesData = new ActionsCheckBoxes(inputQuestionParams.lstFacilitiesTextValues, inputQuestionParams.lstFacilitiesActionIDValues);

            // With FacilitiesRectificationsOnly set, estates, nursing, environmental, porters and
            // beds data all stay null, though the estates, nursing and facilities exclusion flags
            // are still copied below.
            if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly))
            {
                this.mEstatesData = new ActionsCheckBoxes(inputQuestionParams.lstEstatesTextValues, inputQuestionParams.lstEstatesActionIDValues);
                this.mNursingData = new ActionsCheckBoxes(inputQuestionParams.lstNursingTextValues, inputQuestionParams.lstNursingActionIDValues);

                // Six-category mode builds environmental, porters and beds holders and copies
                // their exclusion flags.
                if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.SixRectifications))
                {
                    this.mEnvironmentalData = new ActionsCheckBoxes(inputQuestionParams.lstEnvironmentalTextValues, inputQuestionParams.lstEnvironmentalActionIDValues);
                    this.NotEnvironmental = inputQuestionParams.NotEnvironmental;

                    this.mPortersData = new ActionsCheckBoxes(inputQuestionParams.lstPortersTextValues, inputQuestionParams.lstPortersActionIDValues);
                    this.NotPorters = inputQuestionParams.NotPorters;

                    this.mBedsData = new ActionsCheckBoxes(inputQuestionParams.lstBedsTextValues, inputQuestionParams.lstBedsActionIDValues);
                    this.NotBeds = inputQuestionParams.NotBeds;
                }

                // This check runs even after the six-category branch; the else-if below pairs with
                // this check only. Five-category mode copies NotBeds but builds no beds holder.
                if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FiveRectifications))
                {
                    this.mEnvironmentalData = new ActionsCheckBoxes(inputQuestionParams.lstEnvironmentalTextValues, inputQuestionParams.lstEnvironmentalActionIDValues);
                    this.NotEnvironmental = inputQuestionParams.NotEnvironmental;

                    this.mPortersData = new ActionsCheckBoxes(inputQuestionParams.lstPortersTextValues, inputQuestionParams.lstPortersActionIDValues);
                    this.NotPorters = inputQuestionParams.NotPorters;
                    this.NotBeds = inputQuestionParams.NotBeds;
                }

                else if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications))
                {
                    // Only environmental is added here; porters and beds holders stay null, and
                    // their exclusion flags stay 0, which the score methods read as applicable.
                    this.mEnvironmentalData = new ActionsCheckBoxes(inputQuestionParams.lstEnvironmentalTextValues, inputQuestionParams.lstEnvironmentalActionIDValues);
                    this.NotEnvironmental = inputQuestionParams.NotEnvironmental;
                }
            }

           

            // These three exclusion flags are copied in every flag combination, unlike the
            // environmental, porters and beds ones.
            this.NotEstates = inputQuestionParams.NotEstates;
            this.NotNursing = inputQuestionParams.NotNursing;
            this.NotFacilities = inputQuestionParams.NotFacilities;
            this.ScoreParams = inputQuestionParams.RoomScores;
            // One empty comment per estates action, so strEstatesComments[i] lines up with
            // mEstatesData.CheckBoxesNames[i] when estates data exists.
            strEstatesComments = new List<string>();
            for (int i = 0; i < inputQuestionParams.lstEstatesTextValues.Count; i++)
            {
                this.strEstatesComments.Add("");
            }
        }

        #region Score Calculation
        /// <summary>
        /// Each category has an actual score and a total score, each either Likehood times Severity
        /// or 0. Example with Likehood 3 and Severity 4 on an enabled cell with NotFacilities 0:
        /// collapsed gives actual 12 and total 12, and expanded gives actual 0 and total 12.
        /// ScoreParams must be set whenever a product is computed.
        /// </summary>
        public double getFacilitiesActualScore()
        {
            if (!bEnabledCell) return 0;
            if (!bFacilitiesExpanted && (NotFacilities == 0)) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        /// <summary>
        /// When skipNotFacilities is false, this delegates to the rule above. When it is true, both
        /// the enabled check and NotFacilities are ignored, so only the expanded state decides
        /// whether the score is counted.
        /// </summary>
        public double getFacilitiesActualScore(bool skipNotFacilities)
        {
            if (!skipNotFacilities) return getFacilitiesActualScore();

            if (!bFacilitiesExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        /// <summary>
        /// The total ignores the expanded state: an enabled question whose category is not excluded
        /// always contributes its full product.
        /// </summary>
        public double getFacilitiesTotalScore()
        {
            if (!bEnabledCell) return 0;
            if (NotFacilities == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        /// <summary>
        /// Estates scores follow the facilities rules, using bEstatesExpanted and NotEstates.
        /// </summary>
        public double getEstatesActualScore()
        {
            if (!bEnabledCell) return 0;
            if (!bEstatesExpanted && NotEstates == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        public double getEstatesActualScore(bool skipNotEstates)
        {
            if (!skipNotEstates) return getEstatesActualScore();

            if (!bEstatesExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        public double getEstatesTotalScore()
        {
            if (!bEnabledCell) return 0;
            if (NotEstates == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        /// <summary>
        /// Nursing scores follow the facilities rules, using bNursingExpanted and NotNursing.
        /// </summary>
        public double getNursingActualScore()
        {
            if (!bEnabledCell) return 0;
            if (!bNursingExpanted && NotNursing == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        public double getNursingActualScore(bool skipNotNursing)
        {
            if (!skipNotNursing) return getNursingActualScore();

            if (!bNursingExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        public double getNursingTotalScore()
        {
            if (!bEnabledCell) return 0;
            if(NotNursing == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }


        // environmental
        public double getEnvironmentalActualScore()
        {
            // Environmental scores follow the same rules; NotEnvironmental stays 0 unless a flag
            // branch in the constructor copied it.
            if (!bEnabledCell) return 0;
            if (!bEnvironmentalExpanted && NotEnvironmental == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        public double getEnvironmentalActualScore(bool skipNotEnvironmental)
        {
            if (!skipNotEnvironmental) return getEnvironmentalActualScore();

            if (!bEnvironmentalExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        public double getEnvironmentalTotalScore()
        {
            if (!bEnabledCell) return 0;
            if (NotEnvironmental == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }


        /// <summary>
        /// Porters scores follow the facilities rules, using bPortersExpanted and NotPorters.
        /// </summary>
        public double getPortersActualScore()
        {
            if (!bEnabledCell) return 0;
            if (!bPortersExpanted && NotPorters == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        public double getPortersActualScore(bool skipNotPorters)
        {
            if (!skipNotPorters) return getPortersActualScore();

            if (!bPortersExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        public double getPortersTotalScore()
        {
            if (!bEnabledCell) return 0;
            if (NotPorters == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        /// <summary>
        /// Beds scores follow the same rules; they can be nonzero even when the constructor built
        /// no beds checkbox holder.
        /// </summary>
        public double getBedsActualScore()
        {
            if (!bEnabledCell) return 0;
            if (!bBedsExpanted && NotBeds == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }

        public double getBedsActualScore(bool skipNotBeds)
        {
            if (!skipNotBeds) return getBedsActualScore();

            if (!bBedsExpanted) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);

            return 0;
        }

        public double getBedsTotalScore()
        {
            if (!bEnabledCell) return 0;
            if (NotBeds == 0) return Convert.ToDouble(ScoreParams.Likehood) * Convert.ToDouble(ScoreParams.Severity);
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Main class for each cell
    /// </summary>
    public class ActionsCheckBoxes : IDisposable
    {
        public List<string> CheckBoxesNames { get; set; }
        public List<string> pkDefaultActionId { get; set; }
        public string Comments;
        /// <summary>
        /// One flag per action, all false at construction, matched by index with CheckBoxesNames
        /// and pkDefaultActionId.
        /// </summary>
        public List<bool> btnCheckBoxes;
        public string Photo;        
        public ActionsCheckBoxes() { }
        /// <summary>
        /// Both list references are kept as given, so changes through QuestionTextValues show here
        /// too. inputNames must not be null, because its Count sizes the checkbox list.
        /// </summary>
        public ActionsCheckBoxes(List<string> inputNames, List<string> inputDefaultActionId)
        {
            this.btnCheckBoxes = new List<bool>();
            for (int i = 0; i < inputNames.Count; i++)
            {
                this.btnCheckBoxes.Add(false);
            }
            this.CheckBoxesNames = inputNames;
            this.pkDefaultActionId = inputDefaultActionId;
        }
        public void Dispose()
        {
            Comments = Photo = null;
            btnCheckBoxes = null;
            CheckBoxesNames = pkDefaultActionId = null;
        }

    }
    /// <summary>
    /// One question flattened for display: six pairs of text and id lists that grow in step, plus
    /// table and cell heights computed by GetQuestionnaireValues.
    /// </summary>
    public class QuestionTextValues : IDisposable
    {
        public List<string> lstFacilitiesTextValues;
        public List<string> lstFacilitiesActionIDValues;
        public List<string> lstEstatesTextValues;
        public List<string> lstEstatesActionIDValues;
        public List<string> lstNursingTextValues;
        public List<string> lstNursingActionIDValues;
        public List<string> lstEnvironmentalTextValues;
        public List<string> lstEnvironmentalActionIDValues;
        public List<string> lstPortersTextValues;
        public List<string> lstPortersActionIDValues;
        public List<string> lstBedsTextValues;
        public List<string> lstBedsActionIDValues;

        public int FacilitiesHeight { get; set; }
        public int FacilitiesTableHeight { get; set; }
        public int EstatesHeight { get; set; }
        public int EstatesTableHeight { get; set; }
        public int NursingHeight { get; set; }
        public int NursingTableHeight { get; set; }
        public int EnvironmentalHeight { get; set; }
        public int EnvironmentalTableHeight { get; set; }
        public int PortersHeight { get; set; }
        public int PortersTableHeight { get; set; }
        public int BedsHeight { get; set; }
        public int BedsTableHeight { get; set; }

        //QUESTION SPECIFIED
        public string QuestionName { get; set; }
        public string QuestionID { get; set; }
        public string VersionID { get; set; }
        public int Active { get; set; }
        public int NotEstates { get; set; }
        public int NotNursing { get; set; }
        public int NotFacilities { get; set; }
        public int NotEnvironmental { get; set; }
        public int NotPorters { get; set; }
        public int NotBeds { get; set; }
        public RoomScoresParams RoomScores { get; set; }
        public RoomQuestionnaireParams _QuestionParams { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so GetQuestionnaireValues can Add to it and
        /// read Count for every category, including ones with no actions.
        /// </summary>
        public  QuestionTextValues()
        {
            lstFacilitiesTextValues = new List<string>();
            lstFacilitiesActionIDValues = new List<string>();
            lstEstatesTextValues = new List<string>();
            lstEstatesActionIDValues = new List<string>();
            lstNursingTextValues = new List<string>();
            lstNursingActionIDValues = new List<string>();
            lstEnvironmentalTextValues = new List<string>();
            lstEnvironmentalActionIDValues = new List<string>();
            lstPortersTextValues = new List<string>();
            lstPortersActionIDValues = new List<string>();
            lstBedsTextValues = new List<string>();
            lstBedsActionIDValues = new List<string>();
        }
        /// <summary>
        /// Only drops this object's references; list objects already shared with an
        /// ActionsCheckBoxes keep their contents there.
        /// </summary>
        public void Dispose()
        {
            VersionID = QuestionID = QuestionName = null;
            lstFacilitiesTextValues = null;
            lstFacilitiesActionIDValues = null;
            lstEstatesTextValues = null;
            lstEstatesActionIDValues = null;
            lstNursingTextValues = null;
            lstNursingActionIDValues = null;
            lstEnvironmentalTextValues = null;
            lstEnvironmentalActionIDValues = null;
            lstPortersTextValues = null;
            lstPortersActionIDValues = null;
            lstBedsTextValues = null;
            lstBedsActionIDValues = null;
        }
    }


    /// <summary>
    /// Its constructor starts all three lists empty, so callers can add to them without null
    /// checks.
    /// </summary>
    public class AreasTableData
    {
        public List<string> lstTitle;
        public List<int> lstStatus;
        public List<string> lstWardAreasId;
        public AreasTableData()
        {
            lstTitle = new List<string>();
            lstStatus = new List<int>();
            lstWardAreasId = new List<string>();
        }
    }
    #endregion
}
