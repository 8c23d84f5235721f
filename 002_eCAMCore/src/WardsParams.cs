/*
 * Pairs a hospital with a section name and has no logic.
 */
namespace eCAM.Core
{
    public class WardsParams
    {
        public WardsParams()
        {
        }
        public Hospital currentHospital { get; set; }
        public string SectionName { get; set; }
    }
}
