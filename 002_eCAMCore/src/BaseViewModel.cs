/*
 * Base view model for screens. Setting IsBusy raises IsBusyChanged, and two virtual methods do
 * nothing unless overridden. Role checks, compression, ward lookup and user loading all go through
 * the DataManager.Instance singleton. GetUserWards reads the cached user-ward collection and picks
 * the profile of the logged-in user. GetUserCollection loads users from the local database and
 * rebuilds each Membership from its stored JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using eCAM.Core.Helpers;

namespace eCAM.Core
{
    /// <summary>
    /// Base ViewModel Class
    /// </summary>
    public class BaseViewModel : IDisposable
    {
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                // The event starts with an empty delegate, so this check is a second guard. The
                // event fires on every set, even when the value does not change.
                if (this.IsBusyChanged != null)
                    this.IsBusyChanged(this, EventArgs.Empty);
            }
        } bool isBusy = false;
        public event EventHandler IsBusyChanged = delegate { };

        public virtual void setDrillDownPath()
        {
        }

        public virtual void Dispose()
        {
        }

        public bool getValidationRoles()
        {
            return DataManager.Instance.getValidationRoles();
        }

        public byte[] CompressByteArray(string StringData)
        {
            // The string is encoded as UTF-8 bytes before it goes to the shared compressor.
            byte[] bytes = Encoding.UTF8.GetBytes(StringData);
            return DataManager.Instance.mGenericMethods.compressToByteArray(bytes);
        }

        public string DecompressByteArray(byte[] ByteArrayData)
        {
            return DataManager.Instance.mGenericMethods.decompressByteArray(ByteArrayData);
        }

        /// <summary>
        /// Gets The Wards for the logged-in User.
        /// </summary>
        /// <returns>The user wards.</returns>
        public List<Ward> GetUserWards()
        {
            List<Ward> wardsCollection = new List<Ward>();
            UserWardCollection userAccess = DataManager.Instance.getUserAccessCollectionFromCache<UserWardCollection>();
            // SingleOrDefault throws if two profiles share the user's id. It returns null when
            // none matches, and the method then returns the empty list.
            Profile userProfile = userAccess.Profile.SingleOrDefault(x => x.pkUserID == DataManager.Instance.mCache.mUser.Membership.Profile.pkUserID);
            if (userProfile != null)
            {
                wardsCollection = new List<Ward>();
                wardsCollection.AddRange(userProfile.Ward);
            }
            return wardsCollection;
        }

        public UserCollection GetUserCollection()
        {
            UserCollection collection = new UserCollection();
            // Any failure, such as bad Membership JSON, is only logged. The collection still comes
            // back with whatever User array was set, which may be null or only partly rebuilt.
            try
            {
                collection.User = DataManager.Instance.mDBManager.GetItems<User, long>().ToArray();
                if (collection.User != null)
                {
                    for (int a = 0; a < collection.User.Length; a++)
                    {
                        // Membership is stored as JSON text in MembershipJSON and rebuilt here for
                        // each user.
                        collection.User[a].Membership = JsonSerializerHelper.DeserializeObject<Membership>(collection.User[a].MembershipJSON);
                    }
                }
            }
            catch (Exception ex)
            {
                DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
            }
            return collection;
        }
    }
}
