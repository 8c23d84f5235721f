/*
 * Long-keyed stored entity linking a user to trusts. The Trusts array is not stored, and the
 * Profile constructor saves the profile's trusts as JSON with Id set to the user id.
 */
using eCAM.Core.Helpers;

namespace eCAM.Core.Models
{
    public class UserTrust : EntityBase<long>
    {
        public long pkUserID { get; set; }

        [SQLite.Ignore]
        public Trust[] Trusts { get; set; }

        public string TrustJSON { get; set; }

        public UserTrust()
        {

        }

        public UserTrust(Profile model)
        {
            pkUserID = System.Convert.ToInt64(model.pkUserID);
            Id = pkUserID;
            TrustJSON = JsonSerializerHelper.SerializeObject(model.Trust);
        }
    }
}
