/*
 * Bound to the XML root CompletedWard and declares no members.
 */
using System.Xml.Serialization;

namespace eCAM.Core.Models.Domain
{
    [XmlRoot("CompletedWard")]
    public class CompletedWardCollection
    {
    }
}
