/*
 * Carries a ward area, ward ID, row index, audit type, due date and slot ID together, with no
 * logic.
 */
using System;

namespace eCAM.Core
{
    public class RoomActivityParams
    {
        public RoomActivityParams()
        {
        }
        public WardArea curWardArea { get; set; }
        public  string curWardID { get; set; }
        public int RowIndex { get; set; }
        public string AuditType { get; set; }
        public DateTime dueDate { get; set; }
        public int SlotId { get; set; }
    }
}
