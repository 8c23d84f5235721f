/*
 * Plain data holder pairing a ward id and audit type with a slot id.
 */
using SQLite;

namespace eCAM.Core
{
    public class SyncData
    {
        public string WardID { get; set; }
        public string AuditType { get; set; }
        public int SlotId { get; set; }

        public SyncData() { }
    }
}
