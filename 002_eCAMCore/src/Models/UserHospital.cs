/*
 * Long-keyed stored entity linking a user to hospitals. SQLite ignores the Hospitals array, and
 * the Profile constructor stores the profile's hospitals as JSON text with Id set to the user id.
 */
using System;
using eCAM.Core.Helpers;

namespace eCAM.Core.Models
{
    public class UserHospital : EntityBase<long>
    {
        public long pkUserID { get; set; }

        [SQLite.Ignore]
        public Hospital[] Hospitals { get; set; }

        public string HospitalsJSON { get; set; }

        public UserHospital()
        {

        }

        public UserHospital(Profile model)
        {
            pkUserID = System.Convert.ToInt64(model.pkUserID);
            Id = pkUserID;
            HospitalsJSON = JsonSerializerHelper.SerializeObject(model.Hospital);
        }
    }
}
