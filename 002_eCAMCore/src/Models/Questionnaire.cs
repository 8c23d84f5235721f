/*
 * Maps one questionnaire submission to XML. Most values are attributes named like their
 * properties, the answered ward area is a child element, and CompletionStatus stays out of the
 * XML. LoadSignatureImages fills the five signature attributes from image names given in a list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    public class Questionnaire
    {
        [XmlAttribute("pkQuestionnaireId")]
        public int pkQuestionnaireId { get; set; }

        [XmlAttribute("fkDomainId")]
        public int fkDomainId { get; set; }

        [XmlAttribute("code")]
        public string code { get; set; }

        [XmlAttribute("title")]
        public string title { get; set; }

        [XmlAttribute("description")]
        public string description { get; set; }

        [XmlAttribute("sortOrder")]
        public int sortOrder { get; set; }

        [XmlAttribute("minObservations")]
        public int minObservations { get; set; }

        [XmlAttribute("showAllElementsPerformed")]
        public int showAllElementsPerformed { get; set; }

        [XmlAttribute("fkEntryPeriodId")]
        public int fkEntryPeriodId { get; set; }

        [XmlAttribute("pkSlotId")]
        public int pkSlotId { get; set; }

        [XmlAttribute("fkWardId")]
        public string fkWardId { get; set; }

        [XmlAttribute("fkSubmittedBy")]
        public int fkSubmittedBy { get; set; }

        [XmlAttribute("auditDate")]
        public string auditDate { get; set; }

        [XmlElement("WardArea")]
        public WardAreaAsnwered WardArea { get; set; }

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
        /// The property is comments but the XML attribute is generalComments, so renaming either
        /// side changes what is read or written.
        /// </summary>
        [XmlAttribute("generalComments")]
        public string comments { get; set; }

        /// <summary>
        /// XmlIgnore keeps this value out of serialization, so it reads as 0 after deserializing.
        /// </summary>
        [XmlIgnore]
        public int CompletionStatus { get; set; }

        /// <summary>
        /// Fills the signature fields with the data of the locally stored
        /// signature images (service, cleaning, management, peer, public).
        /// </summary>
        /// <param name="ImagesNames"></param>
        internal void LoadSignatureImages(List<string> ImagesNames)
        {
            // The converter is resolved from the service container on each call. ImagesNames must
            // hold at least five entries, with index 0 for service, 1 cleaning, 2 management, 3
            // peer and 4 public, or indexing throws.
            IImageConversion imageConversionHelper = (IImageConversion)ServiceContainer.Resolve(typeof(IImageConversion));
            // A null or empty name gives an empty string. Otherwise ".jpg" is appended and the
            // string returned by ToBase64String is stored, e.g. "abc" is passed as "abc.jpg".
            signatureService = !string.IsNullOrEmpty(ImagesNames[0]) ? imageConversionHelper.ToBase64String(ImagesNames[0] + ".jpg") : "";
            signatureCleaning = !string.IsNullOrEmpty(ImagesNames[1]) ? imageConversionHelper.ToBase64String(ImagesNames[1] + ".jpg") : "";
            signatureMgmnt = !string.IsNullOrEmpty(ImagesNames[2]) ? imageConversionHelper.ToBase64String(ImagesNames[2] + ".jpg") : "";
            signaturePeer = !string.IsNullOrEmpty(ImagesNames[3]) ? imageConversionHelper.ToBase64String(ImagesNames[3] + ".jpg") : "";
            signaturePublic = !string.IsNullOrEmpty(ImagesNames[4]) ? imageConversionHelper.ToBase64String(ImagesNames[4] + ".jpg") : "";
        }
    }
}
