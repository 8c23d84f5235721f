/*
 * Holds the record for one audited area: its identifiers, skip details, due date, audit type and
 * questionnaire data stored as JSON. The WardAreaData getter builds the room list on demand by
 * deserializing QuestionareDataJSON into RoomQuestionnaireParams objects and keeping the result.
 * getAreaScores walks that list to add up a total and an actual score for each category and
 * returns them as strings. Deserialization failures go to DataManager's error log and insights
 * calls, while failures during scoring are swallowed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Core
{
    public class AreaAudited
    {
        int slotId;
        string WardAreadataJSON;
        string areaName;
        string wardAreaID;
        string wardID;
        string datasentSuccesfully;
        string questionareDataJSON;
        string ambulanceReg;
        string skippedReason;
        string dueDate;
        bool skipped;
        bool isIncomplete;
        int domainId;
        string auditType;



        /// <summary>
        /// Cache behind WardAreaData. It stays null until a read finds non-empty
        /// QuestionareDataJSON that deserializes successfully.
        /// </summary>
        private List<RoomQuestionnaireParams> _WardAreaData;

        public List<RoomQuestionnaireParams> WardAreaData
        {
            get
            {
                // Parsing runs only while the cache is empty, so later changes to
                // QuestionareDataJSON do not reach an already built list. A parse that throws
                // leaves the cache null, so the next read tries again and logs again.
                if ((_WardAreaData == null) && (!string.IsNullOrEmpty(QuestionareDataJSON)))
                {
                    try
                    {
                        _WardAreaData = JsonConvert.DeserializeObject<List<RoomQuestionnaireParams>>(QuestionareDataJSON);
                    }
                    catch (Exception ex)
                    {
                        DataManager.Instance.saveErrorLog(ex.Message + " "
                            + ex.StackTrace);
                        DataManager.Instance.ReportInsights(ex);
                    }
                }
                // Returns null when QuestionareDataJSON is null, empty or unparseable, so callers
                // must allow for that.
                return _WardAreaData;
            }
        }
        public int SlotId
        {
            get { return slotId; }
            set { slotId = value; }
        }

        /// <summary>
        /// This is separate from QuestionareDataJSON. WardAreaData reads only QuestionareDataJSON,
        /// and the parameterized constructor sets only this one.
        /// </summary>
        public string WardAreaDataJSON
        {
            get { return WardAreadataJSON; }
            set { WardAreadataJSON = value; }
        }

        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        public string WardAreaID
        {
            get { return wardAreaID; }
            set { wardAreaID = value; }
        }

        public string WardID
        {
            get { return wardID; }
            set { wardID = value; }
        }

        public string QuestionareDataJSON
        {
            get { return questionareDataJSON; }
            set { questionareDataJSON = value; }
        }

        public string AmbulanceReg
        {
            get { return ambulanceReg; }
            set { ambulanceReg = value; }
        }

        public string SkippedReason
        {
            get { return skippedReason; }
            set { skippedReason = value; }
        }

        public string DueDate
        {
            get { return dueDate; }
            set { dueDate = value; }
        }

        public string AuditType
        {
            get { return auditType; }
            set { auditType = value; }
        }

        public bool bSkiped
        {
            get { return skipped; }
            set { skipped = value; }
        }

        public bool IsIncomplete
        {
            get { return isIncomplete; }
            set { isIncomplete = value; }
        }

        public int DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        public AreaAudited()
        {

        }
        /// <summary>
        /// QuestionareDataJSON, IsIncomplete and DomainId keep their default values here, so
        /// WardAreaData stays null until QuestionareDataJSON is assigned separately.
        /// </summary>
        public AreaAudited(string WardAreaDataJSON, int SlotId,
            string inputWardId,
            string inputWardAreaID, bool inputSkipped, string inputAmbulance,
            string inputSkippedReason, DateTime inputDueDate, string inputAreaName,string inputAuditType)
        {
            this.WardAreaDataJSON = WardAreaDataJSON;
            this.SlotId = SlotId;
            this.WardAreaID = inputWardAreaID;
            this.WardID = inputWardId;
            this.bSkiped = inputSkipped;
            this.AmbulanceReg = inputAmbulance;
            this.SkippedReason = inputSkippedReason;
            // The due date is stored as text: a two-digit day, a two-digit month and a four-digit
            // year with no separators. Because yyyy pads to four digits, the result is always
            // eight characters.
            this.DueDate = string.Format("{0:ddMMyyyy}", inputDueDate);
            this.AreaName = inputAreaName;
            this.AuditType = inputAuditType;

        }

        /// <summary>
        /// Fills the twelve out parameters as total/actual pairs, one pair for each category. Each
        /// value is the sum of that room-level getter across the rooms included in scoring.
        /// </summary>
        public void getAreaScores(out string FacilitiesTotal, out string FacilitiesActual, out string EstatesTotal,
            out string EstatesActual, out string NursingTotal, out string NursingActual, out string EnvironmentalTotal,
            out string EnvironmentalActual, out string PortersTotal, out string PortersActual, out string BedsTotal,
            out string BedsActual)
        {
            double totalFacilities = 0.0;
            double actualFacilities = 0.0;
            double totalEstates = 0.0;
            double actualEstates = 0.0;
            double totalNursing = 0.0;
            double actualNursing = 0.0;
            double totalEnviron = 0.0;
            double actualEnviron = 0.0;
            double totalPorters = 0.0;
            double actualPorters = 0.0;
            double totalBeds = 0.0;
            double actualBeds = 0.0;
            // An exception partway through the loop stops the summing but keeps what was already
            // added. The outputs may then cover only the earlier rooms, and nothing tells the
            // caller this happened.
            try
            {
                // Rooms flagged IsDomainData are left out of every sum. If WardAreaData is null,
                // Where throws, the catch swallows the exception, and every output is "0".
                foreach (RoomQuestionnaireParams eachRoom in
                    WardAreaData.Where(x => x.IsDomainData == false))
                {
                    actualFacilities = actualFacilities + eachRoom.getFacilitiesActualScore();
                    totalFacilities = totalFacilities + eachRoom.getFacilitiesTotalScore();
                    totalEstates = totalEstates + eachRoom.getEstatesTotalScore();
                    actualEstates = actualEstates + eachRoom.getEstatesActualScore();
                    totalNursing = totalNursing + eachRoom.getNursingTotalScore();
                    actualNursing = actualNursing + eachRoom.getNursingActualScore();
                    totalEnviron = totalEnviron + eachRoom.getEnvironmentalTotalScore();
                    actualEnviron = actualEnviron + eachRoom.getEnvironmentalActualScore();
                    totalPorters = totalPorters + eachRoom.getPortersTotalScore();
                    actualPorters = actualPorters + eachRoom.getPortersActualScore();
                    totalBeds = totalBeds + eachRoom.getBedsTotalScore();
                    actualBeds = actualBeds + eachRoom.getBedsActualScore();

                }
            }
            catch (Exception)
            { }

            // double.ToString() uses the current culture. For example, adding 3 and 4.5 gives
            // "7.5" or "7,5" depending on that culture, and a whole-number sum such as 12 prints
            // as "12".
            FacilitiesTotal = totalFacilities.ToString();
            FacilitiesActual = actualFacilities.ToString();
            EstatesTotal = totalEstates.ToString();
            EstatesActual = actualEstates.ToString();
            NursingTotal = totalNursing.ToString();
            NursingActual = actualNursing.ToString();
            EnvironmentalTotal = totalEnviron.ToString();
            EnvironmentalActual = actualEnviron.ToString();
            PortersTotal = totalPorters.ToString();
            PortersActual = actualPorters.ToString();
            BedsTotal = totalBeds.ToString();
            BedsActual = actualBeds.ToString();
        }
    }
}
