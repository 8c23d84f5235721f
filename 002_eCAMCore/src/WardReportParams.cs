/*
 * Groups a read-only flag, a due date, a ward ID and name, ward areas, a report object, an audit
 * type and a slot ID, with no logic.
 */
using System;
using System.Collections.Generic;

namespace eCAM.Core
{
    public class WardReportParams
    {
        public WardReportParams()
        {
        }
        public bool ReadOnly { get; set; }
        public DateTime curDueDate { get; set; }
        public String curWardID { get; set; }
        public List<WardArea> WardAreas { get; set; }
      
        public WardReport mReport { get; set; }
        public string AuditType { get; set; }
        public int SlotId { get; set; }
        
        public String currentWardName;
    }
}
