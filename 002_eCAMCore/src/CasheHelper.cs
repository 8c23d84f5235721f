/*
 * Holds per-session state that the view models read and write through DataManager.Instance.mCache:
 * the signed-in user, cached lists, the header path strings and the drill-down dictionary. Fields
 * marked JsonIgnore are skipped when the object is serialized with Newtonsoft.Json. Among the
 * lists, mWards, mCellsData, headerParams and CurrentDrillDown are not marked and so are still
 * written.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace eCAM.Core
{
    public class CasheHelper
    {
        public User mUser {get;set;}
        [JsonIgnore]
        public List<Object> mHierarchy;
        [JsonIgnore]
        public List<Object> mObjectCounts;
        [JsonIgnore]
        public List<Object> mRandomAreas;
        [Obsolete]
        public List<Object> mWards;
        [JsonIgnore]
        public List<Object> mNonScheduled;
        [JsonIgnore]
        public List<Object> mValidation;
        [JsonIgnore]
        public List<Object> mDomains;
        public List<RoomQuestionnaireParams> mCellsData;
        public List<string> headerParams { get; set; }
        public Dictionary<string, string> CurrentDrillDown { get; set; }
        /// <summary>
        /// Replaces the listed collections with empty ones and fills headerParams with nine empty
        /// strings, because the header setters write headerParams[0] to [5] by index. mHierarchy,
        /// mWards and mDomains are left as they are. Calling it again throws away whatever those
        /// collections held.
        /// </summary>
        public void PreventNullReferenceException()
        {
            mObjectCounts = new List<object>();
            mRandomAreas = new List<object>();
            mNonScheduled = new List<object>();
            mValidation = new List<object>();
            CurrentDrillDown = new Dictionary<string, string>();
            mCellsData = new List<RoomQuestionnaireParams>();
            headerParams = new List<string>();
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
            headerParams.Add("");
        }
        public string BoardName { get; set; }
        public AreaAudited newRoomAudited { set; get; }
        public bool newWardAudited { set; get; }
        public bool newWardSignedOff { set; get; }
        public bool BackToSynchronise { set; get; }
        public bool forceRedownlaod { set; get; }
        
        public bool HasOneZone { get; set; }
    }
}
