/*
 * Long-keyed stored entity linking a user to wards. The Wards array is not stored, and the Profile
 * constructor saves the profile's wards as JSON with Id set to the user id.
 */
using eCAM.Core.Helpers;

namespace eCAM.Core.Models
{
    public class UserWard : EntityBase<long>
    {
        public long pkUserID { get; set; }

        [SQLite.Ignore]
        public Ward[] Wards { get; set; }

        public string WardsJSON { get; set; }

        public UserWard()
        {

        }

        public UserWard(Profile model)
        {
            pkUserID = System.Convert.ToInt64(model.pkUserID);
            Id = pkUserID;
            WardsJSON = JsonSerializerHelper.SerializeObject(model.Ward);
        }
    }
}
