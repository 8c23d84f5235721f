/*
 * Builds the XML payload for a ward audit. WardAudit carries the header data and five named
 * signatures copied from a WardReport, and Answer carries one question's per-category scores,
 * failed-check actions and photo evidence built from a RoomQuestionnaireParams. Both are shaped
 * for XmlSerializer, so the XmlAttribute and XmlElement names, not the property names, define the
 * output, and XmlIgnore members stay on the object. Image data comes either from DataManager's
 * ImageEvidence store by Guid or, for signatures kept as files, from .jpg files through the
 * IImageConversion service resolved from ServiceContainer. getImagesNames walks the finished tree,
 * so WardArea must be filled with Answer objects before it is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using eCAM.Core.Models.Evidence;

namespace eCAM.Core
{
    /// <summary>
    /// Root of the serialized audit. The parameterless constructor serves XmlSerializer, while the
    /// WardReport constructor fills every serialized member except WardArea, which the caller has
    /// to assign afterwards.
    /// </summary>
    [XmlRoot("WardAudit")]
    public class WardAudit
    {
        /// <summary>
        /// Required by XmlSerializer for deserialization; it leaves every property null.
        /// </summary>
        public WardAudit(){}

        /// <summary>
        /// Copies the report header and resolves five signature slots from inputReport.ImagesNames
        /// by fixed index: 0 service, 1 cleaning, 2 management, 3 peer, 4 public. ImagesNames must
        /// therefore hold at least five entries, or the indexing throws. IsImagesInDataBase picks
        /// the source for all five slots at once: either a Guid looked up in ImageEvidence, or a
        /// file base name that gets .jpg appended and is converted to base64.
        /// </summary>
        public WardAudit(WardReport inputReport, bool inputIsComplete)
        {
            // Resolved before the branches, though only the file-based branches below call it.
            IImageConversion ic = (IImageConversion)ServiceContainer.Resolve(typeof(IImageConversion));
            this.fkSectionId = inputReport.fkSectionId;
            this.pkWardId = inputReport.kWardId;
            this.SlotId = inputReport.SlotId;
            this.wardType = inputReport.wardType;
            this.auditType = inputReport.auditType;
            this.questionnaireId = inputReport.questionnaireId;
            this.pkUserId = inputReport.pkUserId;
            // Date and time are joined with one space into the single auditDate attribute; there
            // is no separate time attribute.
            this.auditDate = inputReport.AuditDate + " " + inputReport.AuditTime;
            this.completedWardId = inputReport.completedWardID;
            // These four are stored through ToString(), so each attribute holds whatever text that
            // member's type produces.
            this.buildingFabric = inputReport.buildingFabric.ToString();
            this.localGovernance = inputReport.localGovernance.ToString();
            this.clientGroup = inputReport.clientGroup.ToString();
            this.facilitiesStaff = inputReport.facilitiesStaff.ToString();
            // XmlIgnore, so this flag stays on the object and is not written out; it decides each
            // of the five signature branches below.
            this.IsImagesInDataBase = inputReport.IsImagesInDataBase;
            this.nameService = inputReport.ServiceUserName;
            if(inputReport.IsImagesInDataBase)
            {
                // Database case: the slot holds a Guid string. The file name stays that raw id
                // with no extension, and the signature is empty if the id is blank, unparsable,
                // unknown or the lookup throws.
                signatureService = GetImageData(inputReport.ImagesNames[0]);   
                FileNameSignatureService = inputReport.ImagesNames[0];
            }
            else
            {
                // File case: a blank slot gives an empty signature and an empty file name.
                // Otherwise a slot "abc" becomes the file name "abc.jpg" and the signature becomes
                // that file's base64 content.
                signatureService = ((!string.IsNullOrEmpty(inputReport.ImagesNames[0])) ? ic.ToBase64String(inputReport.ImagesNames[0] + ".jpg") : "");
                FileNameSignatureService = !string.IsNullOrEmpty(inputReport.ImagesNames[0]) ? (inputReport.ImagesNames[0] + ".jpg") : "";
            }
            this.nameCleaning = inputReport.CleaningServiceProv;
            // Same two-way pattern for the cleaning signature at index 1; the same choice is
            // repeated for indices 2, 3 and 4 below.
            if(inputReport.IsImagesInDataBase)
            {
                this.signatureCleaning = GetImageData(inputReport.ImagesNames[1]);
                FileNameSignatureCleaning = inputReport.ImagesNames[1];
            }
            else
            {
                this.signatureCleaning = ((!string.IsNullOrEmpty(inputReport.ImagesNames[1])) ? ic.ToBase64String(inputReport.ImagesNames[1] + ".jpg") : "");
                FileNameSignatureCleaning = !string.IsNullOrEmpty(inputReport.ImagesNames[1]) ? (inputReport.ImagesNames[1] + ".jpg") : "";
            }
            this.nameMgmnt = inputReport.ManagmentRepresentative;
            // Management signature, index 2.
            if(inputReport.IsImagesInDataBase)
            {
                this.signatureMgmnt = GetImageData(inputReport.ImagesNames[2]);
                FileNameSignatureMgmnt = inputReport.ImagesNames[2];
            }
            else
            {
                this.signatureMgmnt = ((!string.IsNullOrEmpty(inputReport.ImagesNames[2])) ? ic.ToBase64String(inputReport.ImagesNames[2] + ".jpg") : "");
                FileNameSignatureMgmnt = !string.IsNullOrEmpty(inputReport.ImagesNames[2]) ? (inputReport.ImagesNames[2] + ".jpg") : "";
            }
            this.namePeer = inputReport.PeerReview;
            // Peer review signature, index 3.
            if(inputReport.IsImagesInDataBase)
            {
                this.signaturePeer = GetImageData(inputReport.ImagesNames[3]);
                FileNameSignaturePeer = inputReport.ImagesNames[3];
            }
            else
            {
                this.signaturePeer = ((!string.IsNullOrEmpty(inputReport.ImagesNames[3])) ? ic.ToBase64String(inputReport.ImagesNames[3] + ".jpg") : "");
                FileNameSignaturePeer = !string.IsNullOrEmpty(inputReport.ImagesNames[3]) ? (inputReport.ImagesNames[3] + ".jpg") : "";
            }
            this.namePublic = inputReport.PublicInvolvment;
            // Public involvement signature, index 4.
            if (inputReport.IsImagesInDataBase)
            {
                this.signaturePublic = GetImageData(inputReport.ImagesNames[4]);
                FileNameSignaturePublic = inputReport.ImagesNames[4];
            }
            else
            {
                this.signaturePublic = ((!string.IsNullOrEmpty(inputReport.ImagesNames[4])) ? ic.ToBase64String(inputReport.ImagesNames[4] + ".jpg") : "");
                FileNameSignaturePublic = !string.IsNullOrEmpty(inputReport.ImagesNames[4]) ? (inputReport.ImagesNames[4] + ".jpg") : "";
            }
            this.comments = inputReport.GeneralComments;
            // Always empty at construction; any non-completion text has to be set on the object
            // afterwards.
            this.noncompletionComments = "";
            // Stored as text, so the XML attribute reads exactly "true" or "false".
            this.isComplete = (inputIsComplete ? "true" : "false");
        }

        /// <summary>
        /// Returns the Data string of the ImageEvidence whose Id matches ImageId. It returns empty
        /// for a blank id, a non-Guid id or no match, and also when an exception occurs; the
        /// exception is written to the error log instead of propagating. Callers therefore can't
        /// tell a missing image from a failed lookup.
        /// </summary>
        private string GetImageData(string ImageId)
        {
            try
            {
                if (!string.IsNullOrEmpty(ImageId))
                {
                    Guid guid;
                    // Ids that don't parse as a Guid return before any database call is made.
                    if (!Guid.TryParse(ImageId, out guid))
                    {
                        return string.Empty;
                    }
                    ImageEvidence imageEvidence = DataManager.Instance.GetImageEvidence(guid);
                    if (imageEvidence != null)
                    {
                        return imageEvidence.Data;
                    }
                }
            }
            catch(Exception ex)
            {
                // Message and stack trace are concatenated with no separator between them.
                DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
            }
            return string.Empty;
        }
        
        
        /// <summary>
        /// Header values below are serialized as XML attributes on the WardAudit element, all as
        /// strings. Each attribute name matches its property name except for comments.
        /// </summary>
        [XmlAttribute("pkWardId")]
        public string pkWardId { get; set; }
        
        [XmlAttribute("fkSectionId")]
        public string fkSectionId { get; set; }
        
        [XmlAttribute("wardType")]
        public string wardType { get; set; }
        
        [XmlAttribute("auditType")]
        public string auditType { get; set; }
        
        [XmlAttribute("questionnaireId")]
        public string questionnaireId { get; set; }
        
        [XmlAttribute("completedWardId")]
        public string completedWardId { get; set; }
        
        [XmlAttribute("pkUserId")]
        public string pkUserId { get; set; }
        
        [XmlAttribute("auditDate")]
        public string auditDate { get; set; }
        
        [XmlAttribute("buildingFabric")]
        public string buildingFabric { get; set; }
        
        [XmlAttribute("localGovernance")]
        public string localGovernance { get; set; }
        
        [XmlAttribute("clientGroup")]
        public string clientGroup { get; set; }
        
        [XmlAttribute("facilitiesStaff")]
        public string facilitiesStaff { get; set; }
        
        /// <summary>
        /// name* attributes hold the person's name from the report, and the matching signature*
        /// attribute holds the image data string, or empty when no signature data was found.
        /// </summary>
        [XmlAttribute("nameService")]
        public string nameService { get; set; }
        
        [XmlAttribute("signatureService")]
        public string signatureService { get; set; }
        
        [XmlAttribute("nameMgmnt")]
        public string nameMgmnt { get; set; }
        
        [XmlAttribute("signatureMgmnt")]
        public string signatureMgmnt { get; set; }
        
        [XmlAttribute("nameCleaning")]
        public string nameCleaning { get; set; }
        
        [XmlAttribute("signatureCleaning")]
        public string signatureCleaning { get; set; }
        
        [XmlAttribute("namePeer")]
        public string namePeer { get; set; }
        
        [XmlAttribute("signaturePeer")]
        public string signaturePeer { get; set; }
        
        [XmlAttribute("namePublic")]
        public string namePublic { get; set; }
        
        [XmlAttribute("signaturePublic")]
        public string signaturePublic { get; set; }
        
        /// <summary>
        /// The property is named comments but is serialized under the attribute name
        /// generalComments.
        /// </summary>
        [XmlAttribute("generalComments")]
        public string comments { get; set; }
        
        [XmlAttribute("noncompletionComments")]
        public string noncompletionComments { get; set; }
        
        [XmlAttribute("isComplete")]
        public string isComplete { get; set; }

        /// <summary>
        /// Each array item becomes a repeated WardArea element with no wrapper element. The
        /// WardReport constructor does not set it, and getImagesNames enumerates it without a null
        /// check.
        /// </summary>
        [XmlElement("WardArea")]
        public WardAreaAsnwered[] WardArea { get; set; }
        
        /// <summary>
        /// The XmlIgnore members below are not written to the XML. In this class the
        /// FileNameSignature* values are read only by getImagesNames.
        /// </summary>
        [XmlIgnore]
        public int SlotId { get; set; }
        
        [XmlIgnore]
        public bool IsImagesInDataBase { get; set; }
        
        [XmlIgnore]
        public string FileNameSignatureService { get; set; }
        
        [XmlIgnore]
        public string FileNameSignatureMgmnt { get; set; }
        
        [XmlIgnore]
        public string FileNameSignatureCleaning { get; set; }
        
        [XmlIgnore]
        public string FileNameSignaturePeer { get; set; }
        
        [XmlIgnore]
        public string FileNameSignaturePublic { get; set; }

        /// <summary>
        /// Lists the file names of every image that carries data. The five signatures come first,
        /// in the order service, cleaning, management, peer, public. Then, for each area and
        /// answer, come the facilities, estates, nursing, environmental, porters and beds images.
        /// Example: with service and peer signed and one answer holding two facilities images with
        /// data, the result is [service file, peer file, image1 name, image2 name].
        /// </summary>
        public List<string> getImagesNames()
        {
            List<string> res = new List<string>();
            // Tests the data rather than the name, because in the database case the file name is
            // set even when GetImageData returned empty; such a signature is therefore left out.
            if (!string.IsNullOrEmpty(signatureService))
            {
                res.Add(FileNameSignatureService);
            }
            if (!string.IsNullOrEmpty(signatureCleaning))
            {
                res.Add(FileNameSignatureCleaning);
            }
            if (!string.IsNullOrEmpty(signatureMgmnt))
            {
                res.Add(FileNameSignatureMgmnt);
            }
            if (!string.IsNullOrEmpty(signaturePeer))
            {
                res.Add(FileNameSignaturePeer);
            }
            if(!string.IsNullOrEmpty(signaturePublic))
            {
                res.Add(FileNameSignaturePublic);
            }
            foreach(WardAreaAsnwered answeredArea in this.WardArea)
            {
                // Answers with a null Answer array are skipped, and within an answer each null or
                // empty image array is skipped per category.
                if(answeredArea.Answer != null)
                {
                    foreach(Answer answer in answeredArea.Answer)
                    {
                        if (answer.FacilitiesImage != null && answer.FacilitiesImage.Any())
                        {
                            foreach (FacilitiesImage fi in answer.FacilitiesImage)
                            {
                                // Images with empty data are left out; for the rest, imageName is
                                // added as it stands.
                                if (!string.IsNullOrEmpty(fi.image))
                                {
                                    res.Add(fi.imageName);
                                }
                            }
                        }

                        if (answer.EstatesImage != null && answer.EstatesImage.Any())
                        {
                            foreach (EstatesImage ei in answer.EstatesImage)
                            {
                                if (!string.IsNullOrEmpty(ei.image))
                                {
                                    res.Add(ei.imageName);
                                }
                            }
                        }

                        if (answer.NursingImage != null && answer.NursingImage.Any())
                        {
                            foreach (NursingImage ni in answer.NursingImage)
                            {
                                if (!string.IsNullOrEmpty(ni.image))
                                {
                                    res.Add(ni.imageName);
                                }
                            }
                        }

                        if (answer.EnvironmentalImage != null && answer.EnvironmentalImage.Any())
                        {
                            foreach (EnvironmentalImage ei in answer.EnvironmentalImage)
                            {
                                if (!string.IsNullOrEmpty(ei.image))
                                {
                                    res.Add(ei.imageName);
                                }
                            }
                        }

                        if (answer.PortersImage != null && answer.PortersImage.Any())
                        {
                            foreach (PortersImage pi in answer.PortersImage)
                            {
                                if (!string.IsNullOrEmpty(pi.image))
                                {
                                    res.Add(pi.imageName);
                                }
                            }
                        }

                        if (answer.BedsImage != null && answer.BedsImage.Any())
                        {
                            foreach (BedsImage bi in answer.BedsImage)
                            {
                                if (!string.IsNullOrEmpty(bi.image))
                                {
                                    res.Add(bi.imageName);
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
    }
    
    /// <summary>
    /// One question's result inside a WardArea. It holds six category scores, six comment slots,
    /// and, for each expanted category, its actions and photos.
    /// </summary>
    [XmlRoot("Answer")]
    public class Answer
    {
        /// <summary>
        /// Required by XmlSerializer; leaves every property null.
        /// </summary>
        public Answer (){}

        /// <summary>
        /// Each of the six category scores starts from curParams' actual score. For every expanted
        /// category, the constructor then overrides that score with "0", records the comment, and
        /// builds one action per ticked checkbox, attaching photos only to the last ticked box.
        /// Categories that are not expanted keep their computed score and leave their action and
        /// image arrays null, so those elements are omitted from the XML.
        /// </summary>
        public Answer(RoomQuestionnaireParams curParams) 
        {
            IImageConversion ic = (IImageConversion)ServiceContainer.Resolve(typeof(IImageConversion));
            
            // active and actionsCompleted are boolean flags serialized as "1" or "0".
            if(curParams.bEnabledCell)
            {
                this.active = "1";
            }
            else
            {
                this.active = "0";
            }
            if(curParams.IsActionsCompleted)
            {
                this.actionsCompleted = "1";
            }
            else
            {
                this.actionsCompleted = "0";
            }
            this.pkQuestionId = curParams.QuestionID;
            this.pkVersionId = curParams.VersionID;
            this.questionText = curParams.strTitle;
            
            // Each getter is called with true; what that argument means is decided inside
            // RoomQuestionnaireParams.
            double facilitiesActualScore = curParams.getFacilitiesActualScore(true);
            double estatesActualScore = curParams.getEstatesActualScore(true);
            double nursingActualScore = curParams.getNursingActualScore(true);
            double environmentalActualScore = curParams.getEnvironmentalActualScore(true);
            double portersActualScore = curParams.getPortersActualScore(true);
            double bedsActualScore = curParams.getBedsActualScore(true);
            
            // double.ToString() follows the current culture, so a score of 2.5 may be written as
            // "2,5" on locales that use a comma as the decimal separator.
            this.facilities = facilitiesActualScore.ToString();
            this.estates = estatesActualScore.ToString();
            this.nursing = nursingActualScore.ToString();
            this.environmental = environmentalActualScore.ToString();
            this.porters = portersActualScore.ToString();
            this.beds = bedsActualScore.ToString();

            // Loaded once and searched for every photo id in all six categories below.
            // SingleOrDefault throws if two items share the same Id.
            IEnumerable<ImageEvidence> images = DataManager.Instance.GetImageEvidenceItems();
            
            if(curParams.bFacilitiesExpanted)
            {
                // Only a non-empty comment is assigned. Otherwise comments stays null and the
                // attribute is not written.
                if(!String.IsNullOrEmpty(curParams.strFacilitiesComments))
                {
                    this.comments = curParams.strFacilitiesComments;
                }
                // An expanted category forces its score to "0", whatever the computed actual score
                // was.
                this.facilities = "0";
                List<FacilitiesAction> actions = new List<FacilitiesAction>();
                int i = 0;
                // Photos belong to a single action: the last ticked box. Example: ticks [false,
                // true, false, true] give 3, so actions are made for indices 1 and 3, and the
                // photos carry the action id and name at index 3.
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mFacilitiesData.btnCheckBoxes);
                // i tracks the checkbox position, so pkDefaultActionId and CheckBoxesNames must be
                // at least as long as btnCheckBoxes wherever a box is ticked.
                foreach (bool checkbox in curParams.mFacilitiesData.btnCheckBoxes)
                {
                    if(checkbox)
                    {
                        // Facilities actions carry only the default action id and the checkbox
                        // name; the two remaining arguments are passed as null.
                        actions.Add(new FacilitiesAction(curParams.mFacilitiesData.pkDefaultActionId[i], curParams.mFacilitiesData.CheckBoxesNames[i], null,null));
                        if(indexOfLastFailedCheck == i)
                        {
                            // With no photo ids, FacilitiesImage stays null. If every id fails to
                            // parse or resolves to empty data, the result is an empty array
                            // instead.
                            if(curParams.imgFacilities != null && curParams.imgFacilities.Any())
                            {
                                List<FacilitiesImage> imgFacilitiesImages = new List<FacilitiesImage>();
                                foreach(string img in curParams.imgFacilities)
                                {
                                    Guid tmpGuid;
                                    // Entries that aren't Guids are skipped without logging.
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            // Every photo gets the same action id and name, those
                                            // of the last ticked box, together with the stored
                                            // image data and an empty final argument.
                                            FacilitiesImage imgFacilities = new FacilitiesImage(curParams.mFacilitiesData.pkDefaultActionId[i], curParams.mFacilitiesData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgFacilitiesImages.Add(imgFacilities);
                                        }
                                    }
                                }
                                this.FacilitiesImage = imgFacilitiesImages.ToArray();
                            }
                        }
                    }
                    // i is incremented for unticked boxes too, which keeps it aligned with
                    // pkDefaultActionId and CheckBoxesNames.
                    i++;
                }
                this.FacilitiesAction = actions.ToArray();
            }
            if(curParams.bEstatesExpanted)
            {
                // Estates differs from the other categories: its comments arrive as a collection,
                // and comments2 is set only when the IsUsingDomains flag is present and the
                // collection has entries, taking the first entry.
                if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains) && curParams.strEstatesComments != null && curParams.strEstatesComments.Any())
                {
                    this.comments2 = curParams.strEstatesComments.First();
                }
                this.estates = "0";
                List<EstatesAction> estatesActions = new List<EstatesAction>();
                int i = 0;
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mEstatesData.btnCheckBoxes);
                foreach (bool checkbox in curParams.mEstatesData.btnCheckBoxes)
                {
                    if (checkbox)
                    {
                        // Each estates action carries its own comment. Without domains it takes
                        // the entry at the checkbox's index, so the collection must reach index i.
                        // With domains it takes the first entry, so a ticked box needs at least
                        // one comment, since First() throws on an empty collection.
                        var focusComment = string.Empty;

                        if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                        {
                            focusComment = curParams.strEstatesComments[i];    
                        }
                        else
                        {
                            focusComment = curParams.strEstatesComments.First();
                        }

                        estatesActions.Add(new EstatesAction(curParams.mEstatesData.pkDefaultActionId[i], curParams.mEstatesData.CheckBoxesNames[i], focusComment, null));
                        if (indexOfLastFailedCheck == i)
                        {
                            if (curParams.imgEstates != null && curParams.imgEstates.Any())
                            {
                                List<EstatesImage> imgEstatesImages = new List<EstatesImage>();
                                foreach (string img in curParams.imgEstates)
                                {
                                    Guid tmpGuid;
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            EstatesImage imgEstates = new EstatesImage(curParams.mEstatesData.pkDefaultActionId[i], curParams.mEstatesData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgEstatesImages.Add(imgEstates);
                                        }
                                    }
                                }
                                this.EstatesImage = imgEstatesImages.ToArray();
                            }
                        }
                    }
                    i++;
                }
                this.EstatesAction = estatesActions.ToArray();
            }
            // Nursing follows the facilities pattern, writing its comment to comments3 and its
            // score to nursing.
            if(curParams.bNursingExpanted)
            {
                if(!String.IsNullOrEmpty(curParams.strNursingComments))
                {
                    this.comments3 = curParams.strNursingComments;
                }
                this.nursing = "0";
                List<NursingAction> nursingActions = new List<NursingAction>();
                int i = 0;
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mNursingData.btnCheckBoxes);
                foreach (bool checkbox in curParams.mNursingData.btnCheckBoxes)
                {
                    if (checkbox)
                    {
                        nursingActions.Add(new NursingAction(curParams.mNursingData.pkDefaultActionId[i], curParams.mNursingData.CheckBoxesNames[i], null, null));
                        if (indexOfLastFailedCheck == i)
                        {
                            if (curParams.imgNursing != null && curParams.imgNursing.Any())
                            {
                                List<NursingImage> imgNursingImages = new List<NursingImage>();
                                foreach (string img in curParams.imgNursing)
                                {
                                    Guid tmpGuid;
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            NursingImage imgNursing = new NursingImage(curParams.mNursingData.pkDefaultActionId[i], curParams.mNursingData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgNursingImages.Add(imgNursing);
                                        }
                                    }
                                }
                                this.NursingImage = imgNursingImages.ToArray();
                            }
                        }
                    }
                    i++;
                }
                this.NursingAction = nursingActions.ToArray();
            }
            // Environmental block: comment to comments4, score to environmental, same action and
            // photo rules as facilities.
            if(curParams.bEnvironmentalExpanted)
            {
                if(!String.IsNullOrEmpty(curParams.strEnvironmentalComments))
                {
                    this.comments4 = curParams.strEnvironmentalComments;
                }
                this.environmental = "0";
                List<EnvironmentalAction> environmentalActions = new List<EnvironmentalAction>();
                int i = 0;
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mEnvironmentalData.btnCheckBoxes);
                foreach (bool checkbox in curParams.mEnvironmentalData.btnCheckBoxes)
                {
                    if (checkbox)
                    {
                        environmentalActions.Add(new EnvironmentalAction(curParams.mEnvironmentalData.pkDefaultActionId[i], curParams.mEnvironmentalData.CheckBoxesNames[i], null, null));
                        if (indexOfLastFailedCheck == i)
                        {
                            if (curParams.imgEnvironmental != null && curParams.imgEnvironmental.Any())
                            {
                                List<EnvironmentalImage> imgEnvironmentalImages = new List<EnvironmentalImage>();
                                foreach (string img in curParams.imgEnvironmental)
                                {
                                    Guid tmpGuid;
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            EnvironmentalImage imgEnvironmental = new EnvironmentalImage(curParams.mEnvironmentalData.pkDefaultActionId[i], curParams.mEnvironmentalData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgEnvironmentalImages.Add(imgEnvironmental);
                                        }
                                    }
                                }
                                this.EnvironmentalImage = imgEnvironmentalImages.ToArray();
                            }
                        }
                    }
                    i++;
                }
                this.EnvironmentalAction = environmentalActions.ToArray();
            }
            // Porters block: comment to comments5, score to porters, same action and photo rules.
            if (curParams.bPortersExpanted)
            {
                if (!string.IsNullOrEmpty(curParams.strPortersComments))
                {
                    this.comments5 = curParams.strPortersComments;
                }
                this.porters = "0";
                List<PortersAction> portersActions = new List<PortersAction>();
                int i = 0;
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mPortersData.btnCheckBoxes);
                foreach (bool checkbox in curParams.mPortersData.btnCheckBoxes)
                {
                    if (checkbox)
                    {
                        portersActions.Add(new PortersAction(curParams.mPortersData.pkDefaultActionId[i], curParams.mPortersData.CheckBoxesNames[i], null, null));
                        if (indexOfLastFailedCheck == i)
                        {
                            if (curParams.imgPorters != null && curParams.imgPorters.Any())
                            {
                                List<PortersImage> imgPortersImages = new List<PortersImage>();
                                foreach (string img in curParams.imgPorters)
                                {
                                    Guid tmpGuid;
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            PortersImage imgPorters = new PortersImage(curParams.mPortersData.pkDefaultActionId[i], curParams.mPortersData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgPortersImages.Add(imgPorters);
                                        }
                                    }
                                }
                                this.PortersImage = imgPortersImages.ToArray();
                            }
                        }
                    }
                    i++;
                }
                this.PortersAction = portersActions.ToArray();
            }
            // Beds block: comment to comments6, score to beds, same action and photo rules.
            if (curParams.bBedsExpanted)
            {
                if (!string.IsNullOrEmpty(curParams.strBedsComments))
                {
                    this.comments6 = curParams.strBedsComments;
                }
                this.beds = "0";
                List<BedsAction> bedsActions = new List<BedsAction>();
                int i = 0;
                int indexOfLastFailedCheck = indexOfLastFailedCheckbox(curParams.mBedsData.btnCheckBoxes);
                foreach (bool checkbox in curParams.mBedsData.btnCheckBoxes)
                {
                    if (checkbox)
                    {
                        bedsActions.Add(new BedsAction(curParams.mBedsData.pkDefaultActionId[i], curParams.mBedsData.CheckBoxesNames[i], null, null));
                        if (indexOfLastFailedCheck == i)
                        {
                            if (curParams.imgBeds != null && curParams.imgBeds.Any())
                            {
                                List<BedsImage> imgBedsImages = new List<BedsImage>();
                                foreach (string img in curParams.imgBeds)
                                {
                                    Guid tmpGuid;
                                    if (Guid.TryParse(img, out tmpGuid))
                                    {
                                        var imageFromDatabase = images.SingleOrDefault(x => x.Id == tmpGuid);

                                        if (imageFromDatabase != null && !string.IsNullOrEmpty(imageFromDatabase.Data))
                                        {
                                            BedsImage imgBeds = new BedsImage(curParams.mBedsData.pkDefaultActionId[i], curParams.mBedsData.CheckBoxesNames[i],
                                                                                               null, imageFromDatabase.Data, "");
                                            imgBedsImages.Add(imgBeds);
                                        }
                                    }
                                }
                                this.BedsImage = imgBedsImages.ToArray();
                            }
                        }
                    }
                    i++;
                }
                this.BedsAction = bedsActions.ToArray();
            }
        }
        
        /// <summary>
        /// Returns the highest index whose value is true; for example, [true, false, true, false]
        /// gives 2. An empty list, or one with no true value, also returns 0. Callers compare the
        /// result only inside a ticked box, so in that case no box ever matches and no photos are
        /// attached.
        /// </summary>
        int indexOfLastFailedCheckbox(List<bool> input)
        {
            int res = 0;
            for (int i = 0 ; i < input.Count ; i++ )
            {
                if (input[i])
                {
                    res = i;
                }
            }
            return res;
        }
        
        /// <summary>
        /// comments through comments6 hold the facilities, estates, nursing, environmental, porters
        /// and beds comments, in that order, as the constructor assigns them.
        /// </summary>
        [XmlAttribute("comments")]
        public string comments { get; set; }

        [XmlAttribute("comments2")]
        public string comments2 { get; set; }

        [XmlAttribute("comments3")]
        public string comments3 { get; set; }

        [XmlAttribute("comments4")]
        public string comments4 { get; set; }

        [XmlAttribute("comments5")]
        public string comments5 { get; set; }

        [XmlAttribute("comments6")]
        public string comments6 { get; set; }

        /// <summary>
        /// "1" or "0" flags set by the constructor from bEnabledCell and IsActionsCompleted.
        /// </summary>
        [XmlAttribute("active")]
        public string active { get; set; }

        [XmlAttribute("actionsCompleted")]
        public string actionsCompleted { get; set; }
        
        [XmlAttribute("pkQuestionId")]
        public string pkQuestionId { get; set; }

        [XmlAttribute("pkVersionId")]
        public string pkVersionId { get; set; }

        [XmlAttribute("questionText")]
        public string questionText { get; set; }

        /// <summary>
        /// Score attributes hold the computed actual score as text, or "0" when the category was
        /// expanted.
        /// </summary>
        [XmlAttribute("facilities")]
        public string facilities { get; set; }

        [XmlAttribute("estates")]
        public string estates { get; set; }
        
        [XmlAttribute("nursing")]
        public string nursing { get; set; }
        
        [XmlAttribute("environmental")]
        public string environmental { get; set; }
        
        [XmlAttribute("porters")]
        public string porters { get; set; }
        
        [XmlAttribute("beds")]
        public string beds { get; set; }

        /// <summary>
        /// Each array item becomes a repeated element directly under Answer with no wrapping
        /// element, and a null array writes nothing. getImagesNames reads the six image arrays.
        /// </summary>
        [XmlElement("EstatesAction")]
        public EstatesAction[] EstatesAction { get; set; }

        [XmlElement("EstatesImage")]
        public EstatesImage[] EstatesImage { get; set; }

        [XmlElement("FacilitiesAction")]
        public FacilitiesAction[] FacilitiesAction { get; set; }

        [XmlElement("FacilitiesImage")]
        public FacilitiesImage[] FacilitiesImage { get; set; }

        [XmlElement("NursingAction")]
        public NursingAction[] NursingAction { get; set; }

        [XmlElement("NursingImage")]
        public NursingImage[] NursingImage { get; set; }

        [XmlElement("EnvironmentalAction")]
        public EnvironmentalAction[] EnvironmentalAction { get; set; }

        [XmlElement("EnvironmentalImage")]
        public EnvironmentalImage[] EnvironmentalImage { get; set; }

        [XmlElement("PortersAction")]
        public PortersAction[] PortersAction { get; set; }

        [XmlElement("PortersImage")]
        public PortersImage[] PortersImage { get; set; }

        [XmlElement("BedsAction")]
        public BedsAction[] BedsAction { get; set; }

        [XmlElement("BedsImage")]
        public BedsImage[] BedsImage { get; set; }
    }
}
