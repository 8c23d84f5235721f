/*
 * Keeps a string-keyed bag of arbitrary objects and reads them back typed. Every method swallows
 * exceptions and falls back to a default, null or empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Android
{
    public class InstanceStateSaveHelper
    {
		public Dictionary<string, object> StateValues { get; set; }
		public InstanceStateSaveHelper()
		{
			StateValues = new Dictionary<string, object>();
		}

		public void SetValueForKey(string Key, object Value)
        {
			try
			{
				// The property has a public setter and may be set to null, in which case the value
				// is silently dropped.
				if (StateValues == null)
				{
					return;
				}
				if (StateValues.TryGetValue(Key, out _))
				{
					StateValues[Key] = Value;
				}
				else
				{
					if(!StateValues.TryAdd(Key, Value) && StateValues.ContainsKey(Key))
                    {
						StateValues[Key] = Value;
                    }
				}
			}
			catch (Exception)
			{
			}
		}


		public T GetValueForKey<T>(string Key, T DefaultValue = default(T))
		{
			try
			{
				if (StateValues != null && StateValues.ContainsKey(Key))
				{
					if (StateValues.TryGetValue(Key, out object Value))
					{
						// A mismatched type makes the cast throw, so the catch returns
						// DefaultValue; a boxed int 5 read as long yields DefaultValue.
						return (T)Value;
					}
					else
					{
						return DefaultValue;
					}
				}
			}
			catch (Exception)
			{
			}
			return DefaultValue;
		}

		public IEnumerable<string> GetAvailableKeys()
		{
			try
			{
				if (StateValues != null && StateValues.Any())
				{
					// ToList copies the keys, so later SetValueForKey calls don't break a caller's
					// enumeration.
					return StateValues.Keys.ToList();
				}
			}
			catch (Exception)
			{
				return new List<string>();
			}
			return new List<string>();
		}

		public Type GetValueType(string Key)
		{
			try
			{
				if (StateValues != null && StateValues.ContainsKey(Key))
				{
					// A stored null makes GetType throw, so a null value and a missing key both
					// yield null.
					return StateValues.TryGetValue(Key, out object Value) ? Value.GetType() : null;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}
	}
}
