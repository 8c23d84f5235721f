/*
 * Carries one action's id, title and image as XML attributes, plus an image name that is kept only
 * in memory.
 */
using System.Xml.Serialization;
namespace eCAM.Core
{
    [XmlRootAttribute("EnvironmentalImage")]
    public class EnvironmentalImage
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }

        [XmlAttribute("image")]
        public string image { get; set; }

        /// <summary>
        /// XmlIgnore keeps imageName out of the XML, so it is lost after a round trip through
        /// XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public string imageName { get; set; }

        public EnvironmentalImage()
        {
        }
        
        public EnvironmentalImage(string inputActionID, string inputActionTitle, string inputComments, string inputImage,string inputImageName)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            
            // imageName is stored only when a non-empty image comes with it; otherwise both stay
            // null.
            if (inputImage != null && inputImage.Length > 0)
            {
                this.image = inputImage;
                this.imageName = inputImageName;
            }
        }
    }
}
