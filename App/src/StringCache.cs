/*
 * Keeps one shared string dictionary, filled at type initialization, that Get reads and Set or
 * LoadFile overwrite.
 */
using System;
using System.Collections.Generic;

namespace App
{
  public sealed class StringCache
  {
    private static Dictionary<String, String> _attributes = SingletonHolder174.ReadAttributes();

    public static String Get(string key)
    {
      string ret;
      // A missing key yields an empty string, not null.
      if (!_attributes.TryGetValue(key, out ret))
      {
        return String.Empty;
      }

      return ret;
    }

    public static void LoadFile(string key, string value)
    {
      try
      {
        var file = FileInfoFactory.GetRelatedFile(value);

        Set(key, InstanceHolder0816.LoadFrom(StateHolder085.LoadFrom(file)));
      }
      catch (Exception ex)
      {
        // Any failure logs and leaves the entry unchanged, since Set runs last.
        InstanceHolder007.GetInstance().Error(ex, ResourceStrings.GetString(10246));
      }
    }

    public static void Set(string key, string value)
    {
      // The indexer adds a new key or replaces an existing value.
      _attributes[key] = value;
    }
  }
}
