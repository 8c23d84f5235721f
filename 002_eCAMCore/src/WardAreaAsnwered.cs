/*
 * Converts one audited area into the XML WardArea element that holds its scores, timing and
 * answers. The constructor reads everything from an AreaAudited. Skipped areas carry only the skip
 * reason. Audited areas carry the six teams' scores, an optional registration number, start and
 * end times, and one Answer per enabled question. Failures while reading times or answers are
 * logged and set HasErrors instead of stopping construction, so the caller gets a partial object
 * and must check HasErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("WardArea")]
    public class WardAreaAsnwered
    {
        [XmlAttribute("estatesActualScore")]
        public string estatesActualScore;
        [XmlAttribute("estatesMaxScore")]
        public string estatesMaxScore;
        /// <summary>
        /// pkWardId, pkSlotId, AuditType and HasErrors are marked XmlIgnore, so they stay on the
        /// object for local use but are not written to the XML.
        /// </summary>
        [XmlIgnore]
        public string pkWardId { get; set; }
        [XmlAttribute("facilitiesActualScore")]
        public string facilitiesActualScore;
        [XmlAttribute("facilitiesMaxScore")]
        public string facilitiesMaxScore;
        [XmlIgnore]
        public int pkSlotId { get; set; }
        [XmlIgnore]
        public string AuditType { get; set; }
        [XmlAttribute("pkWardAreaId")]
        public string pkWardAreaId { get; set; }
        [XmlAttribute("areaName")]
        public string areaName { get; set; }
        [XmlAttribute("skipped")]
        public string skipped { get; set; }
        [XmlAttribute("skipReason")]
        public string skipReason { get; set; }
        [XmlAttribute("registrationNo")]
        public string registrationNo { get; set; }
        [XmlAttribute("nursingActualScore")]
        public string nursingActualScore { get; set; }
        [XmlAttribute("nursingMaxScore")]
        public string nursingMaxScore { get; set; }
        [XmlAttribute("environmentalActualScore")]
        public string environmentalActualScore { get; set; }
        [XmlAttribute("environmentalMaxScore")]
        public string environmentalMaxScore { get; set; }
        [XmlAttribute("portersActualScore")]
        public string portersActualScore { get; set; }
        [XmlAttribute("portersMaxScore")]
        public string portersMaxScore { get; set; }
        [XmlAttribute("bedsActualScore")]
        public string bedsActualScore { get; set; }
        [XmlAttribute("bedsMaxScore")]
        public string bedsMaxScore { get; set; }
        [XmlAttribute("auditStartTime")]
        public string auditStartTime { get; set; }
        [XmlAttribute("auditEndTime")]
        public string auditEndTime { get; set; }
        [XmlElementAttribute("Answer")]
        public Answer[] Answer { get; set; }
        [XmlIgnore]
        public bool HasErrors { get; set; }

        public WardAreaAsnwered()
        {

        }

        public WardAreaAsnwered(AreaAudited inputAreaAudited)
        {
            HasErrors = false;
            pkWardAreaId = inputAreaAudited.WardAreaID;
            areaName = inputAreaAudited.AreaName;
            // A bool rendered in lowercase gives "true" or "false" in the XML attribute.
            skipped = inputAreaAudited.bSkiped.ToString().ToLower();
            pkWardId = inputAreaAudited.WardID;
            pkSlotId = inputAreaAudited.SlotId;
            AuditType = inputAreaAudited.AuditType;

            // A skipped area gets no scores, times or registration number, and Answer stays null
            // rather than an empty array.
            if (inputAreaAudited.bSkiped)
            {
                skipReason = inputAreaAudited.SkippedReason;
            }
            else
            {
                string estatesActual, estatesMax, facilitiesActual, facilitiesMax, nursingActual, nursingMax;
                string environmentalActual, environmentalMax, portersActual, portersMax, bedsActual, bedsMax;
                // Every team passes max before actual, as the parameters of getAreaScores are
                // ordered.
                inputAreaAudited.getAreaScores(out facilitiesMax, out facilitiesActual, out estatesMax, out estatesActual,
                                                out nursingMax, out nursingActual, out environmentalMax, out environmentalActual,
                                                out portersMax, out portersActual, out bedsMax, out bedsActual);
                estatesActualScore = estatesActual;
                estatesMaxScore = estatesMax;
                facilitiesActualScore = facilitiesActual;
                facilitiesMaxScore = facilitiesMax;
                nursingActualScore = nursingActual;
                nursingMaxScore = nursingMax;
                environmentalActualScore = environmentalActual;
                environmentalMaxScore = environmentalMax;
                portersActualScore = portersActual;
                portersMaxScore = portersMax;
                bedsActualScore = bedsActual;
                bedsMaxScore = bedsMax;

                // registrationNo is set only when the value is non-empty, so the attribute is left
                // out otherwise.
                if (inputAreaAudited.AmbulanceReg != null && inputAreaAudited.AmbulanceReg.Length > 0)
                {
                    registrationNo = inputAreaAudited.AmbulanceReg;
                }

                List<Answer> list = new List<Answer>();

                try
                {
                    // Both times come from the first entry that is not domain data, in the format
                    // yyyy-MM-ddTHH:mm:ss. If there is no such entry, First throws, the error is
                    // logged, HasErrors is set, and both times stay null.
                    auditEndTime = inputAreaAudited.WardAreaData.Where(x => x.IsDomainData == false).First().auditEndTime.ToString("yyyy-MM-dd'T'HH:mm:ss");
                    auditStartTime = inputAreaAudited.WardAreaData.Where(x => x.IsDomainData == false).First().auditStartTime.ToString("yyyy-MM-dd'T'HH:mm:ss");
                }
                catch (Exception ex)
                {
                    DataManager.Instance.ReportInsights(ex);
                    DataManager.Instance.saveErrorLog(String.Format("Error at WardAreaAsnwered for AreaName={0}, Audit Type={1}, WardAreadId={2} , WardId={3}"
                     , inputAreaAudited.AreaName, inputAreaAudited.AuditType, inputAreaAudited.WardAreaID, inputAreaAudited.WardID));
                    HasErrors = true;
                }

                try
                {
                    // Only non-domain entries whose cell is enabled produce an Answer, in their
                    // original order.
                    foreach (RoomQuestionnaireParams paramItem in inputAreaAudited.WardAreaData.Where(x => x.IsDomainData == false))
                    {
                        if (paramItem.bEnabledCell)
                        {
                            list.Add(new Answer(paramItem));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Answers added before the failure stay in the list, so Answer then holds a
                    // partial set.
                    DataManager.Instance.ReportInsights(ex);
                    DataManager.Instance.saveErrorLog(String.Format("Error at WardAreaAsnwered for AreaName={0}, Audit Type={1}, WardAreadId={2} , WardId={3}"
                    , inputAreaAudited.AreaName, inputAreaAudited.AuditType, inputAreaAudited.WardAreaID, inputAreaAudited.WardID));
                    HasErrors = true;
                }

                // Answer is always assigned for an area that is not skipped, and it is an empty
                // array when no entry qualified.
                Answer = list.ToArray();
            }
        }
    }

}
