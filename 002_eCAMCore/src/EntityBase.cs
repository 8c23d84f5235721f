/*
 * Gives entities a primary-key Id for SQLite, client-only tracking fields that XML and JSON
 * serialization skip, and a reflection-based diff of changed properties. The entity state is
 * stored as an int column and converted to and from ClientEntityState. SetEntityState also raises
 * PropertyChanged, which setting EntityState directly does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using eCAM.Core.Abstract;
using Newtonsoft.Json;
using SQLite;

namespace eCAM.Core
{
    /// <summary>
    /// Base of the entities kept in their own SQLite table (table name = type name), keyed by Id.
    /// </summary>
    public abstract class EntityBase<TKey> : IDataEntity<TKey>
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [PrimaryKey]
        public TKey Id { get; set; }

        [XmlIgnore, JsonIgnore]
        public DateTime ModifiedClient { get; set; }

        [XmlIgnore, JsonIgnore]
        public bool IsActive { get; set; }

        [XmlIgnore, JsonIgnore]
        public bool IsLocked { get; set; }

        [XmlIgnore, JsonIgnore]
        public int EntityState { get; set; }

        public IEnumerable<PropertyInfo> GetChanges(IDataEntity<TKey> original)
        {
            // Returns each readable, non-indexer property whose values differ by object.Equals,
            // except ModifiedClient and [Ignore] properties. Arrays therefore count as changed
            // unless both hold the same instance.
            return GetType().GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.Name != nameof(ModifiedClient)
                            && p.GetCustomAttribute<IgnoreAttribute>() == null
                            && !Equals(p.GetValue(this), p.GetValue(original)))
                .ToList();
        }

        public void SetEntityState(ClientEntityState state)
        {
            EntityState = (int)state;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EntityState)));
        }

        public ClientEntityState GetEntityState()
        {
            return (ClientEntityState)EntityState;
        }
    }

    public class ItemSaveConfigs
    {
        public bool ShouldLock { get; set; }
    }
}
