/*
 * XML-mapped nursing action and nursing image records, each carrying an action ID, a title and an
 * optional image as attributes. The image record also keeps a non-serialised image name.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("NursingAction")]
    public class NursingAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }

        public NursingAction()
        {

        }
        /// <summary>
        /// Non-empty comments are joined to the title directly, with no separator, so "Dressing"
        /// with "due" gives "Dressingdue". The image is copied only when non-empty, so an empty one
        /// leaves the attribute out.
        /// </summary>
        public NursingAction(string inputActionID, string inputActionTitle, string inputComments, string inputImage)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputComments != null && inputComments.Length > 0)
            {
                actionTitle += inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
            }
        }
    }

    [XmlRoot("NursingImage")]
    public class NursingImage
    {

        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }
        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }
        [XmlAttribute("image")]
        public string image { get; set; }
        [XmlIgnore]
        public string imageName { get; set; }

        public NursingImage()
        {

        }

        /// <summary>
        /// inputComments is not used. The image and its name are copied only when the image is
        /// non-empty.
        /// </summary>
        public NursingImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage, string inputImageName)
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
