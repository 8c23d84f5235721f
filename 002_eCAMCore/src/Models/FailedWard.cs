using System.Xml.Serialization;

namespace eCAM.Core.Models
{
    /// <summary>
    /// Ward with its failed rooms; the rooms serialise as repeated FailedRoom elements directly
    /// under Ward, without a wrapper.
    /// </summary>
    [XmlRoot(ElementName = "Ward")]
    public class FailedWard
    {
        [XmlAttribute("pkWardId")]
        public string pkWardId { get; set; }

        [XmlAttribute("WardName")]
        public string WardName { get; set; }

        [XmlElement("FailedRoom")]
        public FailedRoom[] failedRooms { get; set; }

        /// <summary>
        /// Data member that could be used to persist serialized data
        /// </summary>
        [XmlIgnore]
        public string Data { get; set; }
    }
}
