/*
 * Maps a Parameters XML root holding repeated parameter elements, each keeping its minimumRooms
 * attribute as a string.
 */
using System.Xml.Serialization;

namespace eCAM.Core
{
    [XmlRoot("Parameters")]
    public class MinimumAreasCountCollection
    {
        [XmlElement("parameter")]
        public parameter[] parameter { get; set; }
        
        public MinimumAreasCountCollection()
        {
        }
    }

    public class parameter
    {
        [XmlAttribute("minimumRooms")]
        public string minimumRooms { get; set; }

        public parameter()
        {
           
        }


    }
}
