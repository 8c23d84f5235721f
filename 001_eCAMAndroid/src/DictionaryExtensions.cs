using System.Collections.Generic;

namespace eCAM.Android
{
    /// <summary>
    /// Dictionary.TryAdd as Mono's runtime has it; the net48 reference assemblies the app builds
    /// against lack it.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
                return false;
            dictionary.Add(key, value);
            return true;
        }
    }
}
