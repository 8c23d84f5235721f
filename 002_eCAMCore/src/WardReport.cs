/*
 * Data shapes for audit results kept on the device. WardReport carries one ward audit's sign-off
 * details, scores, image names and identifiers, and its kWardId, SlotId and auditType are the key
 * StartUploadData uses to pair it with audited areas and build a WardAudit. WardReportsContainer
 * stores audited ward data as text next to its ward id, slot id and due date, and RoomScoresParams
 * holds a likelihood and severity pair as strings.
 */
using eCAM.Core.Models;
using Newtonsoft.Json;
using SQLite;
using System.Collections.Generic;

namespace eCAM.Core
{
    public class WardReport
    {
        public List<string> ImagesNames { get; set; }
        public string AuditorName { get; set; }
        public string AuditDate { get; set; }
        public string AuditTime { get; set; }
        public string Role { get; set; }
        public double[] Scores { get; set; }
        public List<string> SignOffParams { get; set; }
        public int InvironmentalScore { get; set; }
        public string ServiceUserName { get; set; }
        public string CleaningServiceProv { get; set; }
        public string ManagmentRepresentative { get; set; }
        public string PeerReview { get; set; }
        public string PublicInvolvment { get; set; }
        public string GeneralComments { get; set; }
        /// <summary>
        /// Together with SlotId and auditType, this identifies the audit when StartUploadData
        /// matches it against AreaAudited entries.
        /// </summary>
        public string kWardId { get; set; }
        public string fkSectionId { get; set; }
        public string wardType { get; set; }
        public string auditType { get; set; }
        public string questionnaireId { get; set; }
        public string pkUserId { get; set; }
        public string isComplete { get; set; }
        public string completedWardID { get; set; }
        public int SlotId { get; set; }
        public int buildingFabric { get; set; }
        public int localGovernance { get; set; }
        public int clientGroup { get; set; }
        public int facilitiesStaff { get; set; }
        public string noncompletionComments { get; set; }
        public bool IsImagesInDataBase { get; set; }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public WardReport()
        {

        }

        /// <summary>
        /// Copies the arguments and picks named fields out of inputSignOffParams by position: 4, 5
        /// and 6 for service user, cleaning provider and management representative, 9 for general
        /// comments, and 10 and 11 for peer review and public involvement. The list must therefore
        /// hold at least 12 entries, or ArgumentOutOfRangeException is thrown; a null list throws
        /// NullReferenceException.
        /// </summary>
        public WardReport(List<string> inputImages, string inputAuditorName, string inputAuditDate, string inputAuditTime, string inputRole, double[] inputScores, List<string> inputSignOffParams, string inputWardID, string inputSectionId, string inputWardType, string inputAuditType, string inputQuestionnaireID, string inputUserID, string inputIsComplete, string inputCompleteWardID, int SlotId)
        {
            this.ImagesNames = inputImages;
            this.AuditorName = inputAuditorName;
            this.AuditDate = inputAuditDate;
            this.AuditTime = inputAuditTime;
            this.Role = inputRole;
            this.Scores = inputScores;
            this.SignOffParams = inputSignOffParams;
            this.ServiceUserName = inputSignOffParams[4];
            this.CleaningServiceProv = inputSignOffParams[5];
            this.ManagmentRepresentative = inputSignOffParams[6];
            this.PeerReview = inputSignOffParams[10];
            this.PublicInvolvment = inputSignOffParams[11];
            this.GeneralComments = inputSignOffParams[9];
            // The four score fields always start at 0 and are not taken from the arguments.
            this.buildingFabric = 0;
            this.localGovernance = 0;
            this.clientGroup = 0;
            this.facilitiesStaff = 0;

            this.kWardId = inputWardID;
            this.fkSectionId = inputSectionId;
            this.wardType = inputWardType;
            this.auditType = inputAuditType;
            this.questionnaireId = inputQuestionnaireID;
            this.pkUserId = inputUserID;
            this.isComplete = inputIsComplete;
            this.SlotId = SlotId;

            // completedWardID is assigned only when a value is given, so it stays null otherwise.
            if (inputCompleteWardID != null)
            {
                this.completedWardID = inputCompleteWardID;
            }


        }
    }

    public class WardReportsContainer
    {
        public string DueDate { get; set; }
        public string WardId { get; set; }
        public string AuditedWardData { get; set; }
        public int SlotId { get; set; }

        public WardReportsContainer()
        {

        }
    }

    public class RoomScoresParams
    {
        public string Likehood { get; set; }
        public string Severity { get; set; }
        public RoomScoresParams()
        {
        }

        public RoomScoresParams(string inputLikehood, string inputSeverity)
        {
            Likehood = inputLikehood;
            Severity = inputSeverity;
        }
    }
}
