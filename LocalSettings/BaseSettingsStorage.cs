/*
 * Reads and writes typed values in a property set, by default the app's local settings, and falls
 * back to a caller's default when a key is absent or its stored value cannot be cast to the
 * requested type. The local-storage helpers pass ApplicationData.Current.LocalSettings.Values to
 * the generic From/To methods. SaveChain and LoadChain store a sequence as one string joined by
 * '|' and turn it back into a list with a caller-supplied parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation.Collections;
using Windows.Storage;

namespace LocalSettings
{
  public class BaseSettingsStorage
  {
    //
    // @helper for Private storage
    //
    protected static T GetPropertyResultFrom<T>(
      string name, T defaultValue, IPropertySet properties)
    {
      try
      {
        object val;
        if (properties.TryGetValue(name, out val))
        {
          // A stored value of another type, such as an int read as string, throws here and is
          // caught below, so the caller gets the default.
          var result = (T)val;
          return result;
        }
        else
          return defaultValue;
      }
      catch (Exception)
      {
        return defaultValue;
      }
    }

    //
    // @helper for Local storage
    //
    protected static T GetPropertyResult<T>(string name, T defaultValue)
    {
      return GetPropertyResultFrom(name, defaultValue, ApplicationData.Current.LocalSettings.Values);
    }

    /// <summary>
    /// is storage property value exists or not (even null)
    /// </summary>
    protected static bool IsPropertyValueExist(string name)
    {
      bool result = false;
      try
      {
        var val = ApplicationData.Current.LocalSettings.Values[name];
        // A key holding null reports false, as does any exception caught below.
        result = (val != null);
      }
      catch (Exception)
      {
      }
      return result;
    }

    protected static void SetPropertyResultTo(
      string name, object value, IPropertySet properties)
    {
      properties[name] = value;
    }

    //
    // @helper for Local storage
    //
    protected static void SetPropertyResult(string name, object value)
    {
      SetPropertyResultTo(name, value, ApplicationData.Current.LocalSettings.Values);
    }

    //
    // удобная обертка для сохранения и загрузки массива каких то объектов
    //

    protected static void SaveChain<T>(string name, IEnumerable<T> collection, Func<T, string> selector = null)
    {
      // A null or empty collection is stored as the empty string, which LoadChain reads back as an
      // empty list.
      if (collection == null || collection.Count() == 0)
      {
        SetPropertyResult(name, "");
        return;
      }

      if (selector == null)
        selector = new Func<T, string>(x => x.ToString());

      // Example: three Guids become "a|b|c"; item text must not contain '|' since LoadChain splits
      // on it.
      var str = String.Join("|", collection.Select(selector));
      SetPropertyResult(name, str);
    }

    protected static List<T> LoadChain<T>(string name, Func<string, T> parser)
    {
      var result = new List<T>();
      var str = GetPropertyResult(name, "");
      if (string.IsNullOrEmpty(str))
        return result;

      var arr = str.Split('|');
      // Each piece goes through the parser; a parser exception is not caught here and reaches the
      // caller.
      var final = arr.Select(parser).ToList();
      return final;
    }
  }
}
