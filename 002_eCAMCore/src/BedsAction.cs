/*
 * Holds one action as a BedsAction XML element with three attributes; the four-argument
 * constructor appends any comments to the title and sets image only when one is given.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("BedsAction")]
    public class BedsAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { set; get; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { set; get; }

        [XmlAttribute("image")]
        public string image { set; get; }

        public BedsAction()
        {

        }

        public BedsAction(string inputActionID, string inputActionTitle, string inputComments, string inputImage)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            if (inputComments != null && inputComments.Length > 0)
            {
                // The comment is joined with no separator: "Clean" plus "Bay 3" gives "CleanBay
                // 3".
                actionTitle = actionTitle + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
            }

        }
    }
}
