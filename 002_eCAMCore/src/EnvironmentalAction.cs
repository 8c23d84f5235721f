/// <summary>
/// Holds an action attribute
/// </summary>
using System.Xml.Serialization;
namespace eCAM.Core
{
    [XmlRootAttribute("EnvironmentalAction")]
    public class EnvironmentalAction
	{

        [XmlAttribute("pkDefaultActionId")]
		public string pkDefaultActionId { get; set; }

        [XmlAttribute("actionTitle")]
		public string actionTitle { get; set; }

        [XmlAttribute("image")]
		public string image { get; set; }

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances when it reads
		/// XML.
		/// </summary>
		public EnvironmentalAction()
		{
		}


        /// <summary>
        /// Comments are appended straight onto the title with no separator, so title Clean plus
        /// comments Now gives CleanNow. A null or empty image leaves image null, and XmlSerializer
        /// then writes no image attribute.
        /// </summary>
        public EnvironmentalAction(string inputActionID, string inputActionTitle,string inputComments, string inputImage)
		{
			pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;

            if (inputComments != null && inputComments.Length > 0)
            {
                this.actionTitle = this.actionTitle + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                this.image = inputImage;
            }
		}
	}
}
