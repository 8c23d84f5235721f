/*
 * XML-mapped records for estates and facilities actions and for user, estates and facilities
 * images. Each maps an action ID, a title and an optional image as attributes. The image types
 * also keep an image name that is not serialised. The constructors build the title and copy the
 * image only when it is non-empty, so an empty image leaves the attribute out. They differ in when
 * comments are appended to the title.
 */
using System;
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("EstatesAction")]
    public class EstatesAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }

        public EstatesAction()
        {

        }

        /// <summary>
        /// Comments are appended as " - comments" only when they are non-empty and the
        /// IsUsingDomains app flag is absent. For example, "Broken tap" with "kitchen" gives
        /// "Broken tap - kitchen", but with the flag present the title stays "Broken tap".
        /// </summary>
        public EstatesAction(string inputActionID, string inputActionTitle, string inputComments, string inputImage)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
         
                if (inputComments != null && (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains)) && inputComments.Length > 0)
            {
                actionTitle += " - " + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
            }
        }

    }

    [XmlRoot("FacilitiesAction")]
    public class FacilitiesAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }

        public FacilitiesAction()
        {

        }

        /// <summary>
        /// Non-empty comments are always appended after " - ", with no app-flag check.
        /// </summary>
        public FacilitiesAction(string inputActionID, string inputActionTitle, string inputComments, string inputImage)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputComments != null && inputComments.Length > 0)
            {
                actionTitle += " - " + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
            }
        }
    }


    [XmlRoot("UserImage")]
    public class UserImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }
        [XmlIgnore]
        public string imageName { get; set; }

        public UserImage()
        {

        }

        /// <summary>
        /// imageName is kept only together with a non-empty image, so a name passed without an
        /// image is dropped.
        /// </summary>
        public UserImage(string inputActionID, string inputActionTitle, string inputImage, string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
                imageName = inputImageName;
            }
        }
    }

    /// <summary>
    /// Serialises under the EstatesAction root name. Non-empty comments are appended after " - ",
    /// and the image name is kept only with a non-empty image.
    /// </summary>
    [XmlRoot("EstatesAction")]
    public class EstatesImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }
        [XmlIgnore]
        public string imageName { get; set; }

        public EstatesImage()
        {

        }

        public EstatesImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage, string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputComments != null && inputComments.Length > 0)
            {
                actionTitle += " - " + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
                imageName = inputImageName;
            }
        }
    }

    [XmlRoot("FacilitiesImage")]
    public class FacilitiesImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }
        [XmlIgnore]
        public string imageName { get; set; }

        public FacilitiesImage()
        {

        }

        /// <summary>
        /// inputComments is not used, so the title stays exactly as passed. The image name is kept
        /// only with a non-empty image.
        /// </summary>
        public FacilitiesImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage, string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
                imageName = inputImageName;
            }
        }
    }

}
