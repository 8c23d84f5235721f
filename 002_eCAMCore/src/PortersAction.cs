/*
 * Carries one action as a PortersAction XML element with three attributes; the four-argument
 * constructor copies the id and title, appends any comments, and keeps image null unless a
 * non-empty one is supplied.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("PortersAction")]
    public class PortersAction
    {
        [XmlAttribute("pkDefaultActionId")]
        public string pkDefaultActionId { get; set; }

        [XmlAttribute("actionTitle")]
        public string actionTitle { get; set; }

        [XmlAttribute("image")]
        public string image { get; set; }

        public PortersAction()
        {

        }

        public PortersAction(string inputActionID, string inputActionTitle, string inputComments, string inputImage)
        {
            pkDefaultActionId = inputActionID;
            actionTitle = inputActionTitle;
            // A null or empty comment leaves the title as passed; otherwise it is appended
            // directly, so "Move" plus "Ward 2" becomes "MoveWard 2".
            if (inputComments != null && inputComments.Length > 0)
            {
                actionTitle = actionTitle + inputComments;
            }
            if (inputImage != null && inputImage.Length > 0)
            {
                image = inputImage;
            }

        }
    }
}
