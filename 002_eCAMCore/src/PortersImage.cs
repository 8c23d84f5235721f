/*
 * Holds an action and its image as a PortersImage XML element; imageName is XmlIgnore, so it is
 * not written to or read back from XML.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("PortersImage")]
    public class PortersImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }

        [XmlAttribute("image")]
        public string image { get; set; }

        [XmlIgnore]
        public string imageName { get; set; }

        public PortersImage()
        {

        }

        public PortersImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage, string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            // inputComments is ignored; when the image is null or empty, imageName is also left
            // null, even if a name was passed in.
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
                imageName = inputImageName;
            }

        }
    }
}
