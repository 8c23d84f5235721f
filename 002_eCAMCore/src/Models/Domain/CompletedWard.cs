/*
 * Maps to the XML root dbo.CompletedWard; all its key properties are private, so only this class
 * can read them.
 */
using System.Xml.Serialization;


namespace eCAM.Core.Models.Domain
{
    [XmlRoot("dbo.CompletedWard")]
    public class CompletedWard
    {
        private int pkCompletedWardId { get; set;}
        private int fkEntryPeriodID { get; set; }
        private int fkwardId { get; set; }
        private int fkDomainId { get; set; }
        private int dkQuestionnareId { get; set; }
    }
}
