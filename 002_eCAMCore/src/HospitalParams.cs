/*
 * Groups a current zone, a list of date strings and a list of zones with no logic.
 */
using System.Collections.Generic;

namespace eCAM.Core
{
    public class HospitalParams
    {
        public HospitalParams()
        {
        }
        public Zone currentZone { get; set; }
        public List<string> curDates { get; set; }
        public List<Zone> mZones { get; set; }
    }
}
