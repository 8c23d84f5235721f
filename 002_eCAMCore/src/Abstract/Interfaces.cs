/*
 * Defines the contract for locally stored entities that raise property-change notifications and
 * list which properties differ from an original copy. Each entity also holds a client sync state,
 * and the enum below names those states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Reflection;

namespace eCAM.Core.Abstract
{
    public interface IDataEntity<TKey> : INotifyPropertyChanged
    {
        TKey Id { get; set; }
        DateTime ModifiedClient { get; set; }
        bool IsActive { get; set; }
        bool IsLocked { get; set; }
        int EntityState { get; set; }
       
        IEnumerable<PropertyInfo> GetChanges(IDataEntity<TKey> original);
        void SetEntityState(ClientEntityState state);
        ClientEntityState GetEntityState();
    }
}

namespace eCAM.Core
{
    /// <summary>
    /// The values run from 1 to 6, so zero names no state.
    /// </summary>
    public enum ClientEntityState
    {
        New = 1,
        Modified = 2,
        Removed = 3,
        Synchronised = 4,
        Archived = 5,
        SynchronisedWithError = 6
    }
}
