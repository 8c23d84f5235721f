/*
 * Holds an action with its image as a BedsImage XML element; imageName is marked XmlIgnore, so it
 * lives only in memory and is lost after a serialize round trip.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("BedsImage")]
    public class BedsImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }

        [XmlAttribute("image")]
        public string image { get; set; }

        [XmlIgnore]
        public string imageName { get; set; }

        public BedsImage()
        {

        }

        public BedsImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage, string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            // The comments argument is not used here; a null or empty image leaves both image and
            // imageName null, even when a name is passed.
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
                imageName = inputImageName;
            }

        }
    }
}
