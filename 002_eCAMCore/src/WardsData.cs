/*
 * Flat record of one ward area together with its question and default action. Every field is a
 * string, and AreaQuestion here is text, not the AreaQuestion type.
 */
namespace eCAM.Core
{
    /// <summary>
    /// Ids, flags and dueIn are all strings, so callers must parse any numbers themselves.
    /// </summary>
    public class WardsData
    {
        public string fkWardTypeId { get; set; }
        public string pkWardId { get; set; }
        public string wardName { get; set; }
        public string areaName { get; set; }
        public string fkAreaTypeId { get; set; }
        public string pkWardAreaId { get; set; }
        public string roomCode { get; set; }
        public string AreaQuestion { get; set; }
        public string active { get; set; }
        public string likelihood { get; set; }
        public string severity { get; set; }
        public string ActionTitle { get; set; }
        public string dueIn { get; set; }
        public string fkActionTypeId { get; set; }
        public string pkDefaultActionId { get; set; }

    }
}
