/*
 * Wraps Newtonsoft.Json so no exception reaches the caller: a failed serialize returns an empty
 * string, and a failed deserialize returns default(T), which is null for reference types.
 */
using System;
using Newtonsoft.Json;

namespace eCAM.Core.Helpers
{
  public static class JsonSerializerHelper
  {
    public static string SerializeObject(Object obj)
    {
      string JsonValue = string.Empty;
      try
      {
        JsonValue = JsonConvert.SerializeObject(obj);
      }
      catch (System.Exception)
      {
      }
      return JsonValue;
    }
    public static T DeserializeObject<T>(string Jsonvalue)
    {
      // A parse failure and JSON null both return default(T).
      T deserializedObject = default(T);
      try
      {
        deserializedObject = JsonConvert.DeserializeObject<T>(Jsonvalue);
        return deserializedObject;
      }
      catch (Exception)
      {
      }
      return deserializedObject;
    }
  }
}
