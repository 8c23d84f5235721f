/*
 * Bundles a ward, a due date, an audit type, a list of ward areas and table data into one object
 * with no behaviour.
 */
using System;
using System.Collections.Generic;

namespace eCAM.Core
{
    public class AreaParams
    {
        public AreaParams()
        {
        }

        public Ward currentWard { get; set; }
        public DateTime dueDate { get; set; }
        public string AuditType { get; set; }
        public List<WardArea> mWardArea { get; set; }
        public AreasTableData tableData { get; set; }
    }
}
