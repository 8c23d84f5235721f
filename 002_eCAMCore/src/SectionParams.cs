/*
 * Pairs a hospital with a list of section names and has no logic.
 */
using System.Collections.Generic;

namespace eCAM.Core
{
    public class SectionParams
    {
        public SectionParams()
        {
        }

        public Hospital curHospital { get; set; }
        public List<string> lstSections { get; set; }
        
    }
}
