/*
 * Restores a hospital and its section names from compressed JSON and records that hospital in the
 * shared header and drill-down state. SetupData must succeed before the other two methods are
 * called, because setHeaderPath and setDrillDownPath read curHospital. Both of those write into
 * the DataManager cache, which other screens share.
 */
using System;
using System.Collections.Generic;
using eCAM.Core.Helpers;

namespace eCAM.Core
{
    public class SectionsViewModel : BaseViewModel
    {
        public Hospital curHospital { get; set; }		
        public List<string> lstSections { get; set; }

        public SectionsViewModel()
        {
        }

        /// <summary>
        /// Both arrays are required. A null array or one that decompresses to an empty string
        /// returns false. curHospital is assigned before the section list is checked, so a false
        /// result can still leave curHospital set. Any exception from decompression or JSON parsing
        /// is reported and logged, and the method returns false.
        /// </summary>
        public bool SetupData(byte[] CurrentHospitalCompressed,
                                        byte[] SectionNamesCompressed)
        {
            try
            {
                if (CurrentHospitalCompressed != null)
                {

					// Assing curHospital decompressing data received
					string tmp = DecompressByteArray(CurrentHospitalCompressed);
					if (!string.IsNullOrEmpty(tmp))
					{
						curHospital = JsonSerializerHelper.DeserializeObject<Hospital>(tmp);
					}
					else
					return false;
                }
                else
                    return false;


                if(SectionNamesCompressed != null)
                {
                    // Assing lstSections decompressing data received
                    string tmp = DecompressByteArray(SectionNamesCompressed);
					if (!string.IsNullOrEmpty(tmp))
					{
						lstSections = JsonSerializerHelper.DeserializeObject<List<string>>(tmp);
					}
					else
					return false;
                }
				else
					return false;

			}
            catch (Exception ex)
            {
                DataManager.Instance.ReportInsights(ex);
                // Handling exceptions
                DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only header slots 1, 3 and 4 are written, and slots 0, 2 and 5 keep whatever earlier
        /// screens stored.
        /// </summary>
        public bool setHeaderPath()
        {
            if (curHospital == null)
                return false;
            DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;
            DataManager.Instance.mCache.headerParams[3] = curHospital.HospitalName;
            DataManager.Instance.mCache.headerParams[4] = "";
            return true;
        }

        /// <summary>
        /// Sets the Hospital level, adding the key or overwriting it, then removes every deeper
        /// level (Section, Ward, Area, Room) so the path ends at this hospital.
        /// </summary>
        public override void setDrillDownPath()
        {
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Hospital"))
            {
                DataManager.Instance.mCache.CurrentDrillDown["Hospital"] = curHospital.HospitalName;
            }
            else
            {
                DataManager.Instance.mCache.CurrentDrillDown.Add("Hospital", curHospital.HospitalName);
            }

            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Section"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Section");
            }
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Ward"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Ward");
            }
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Area"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Area");
            }
            if (DataManager.Instance.mCache.CurrentDrillDown.ContainsKey("Room"))
            {
                DataManager.Instance.mCache.CurrentDrillDown.Remove("Room");
            }
        }

    }
}
