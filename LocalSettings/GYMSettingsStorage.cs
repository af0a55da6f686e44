/*
 * Keeps app-wide values in local settings through the base helpers: a Guid order list stored as a
 * '|' chain, the last error stack trace, and values for a rate dialog. IncRateAttemptCount raises
 * a stored counter by one per call, LaunchCountForRate holds a threshold that starts at 40 and is
 * raised by IncLaunchCountForRate, and RateDialogIsShown records whether the dialog appeared.
 */
using System;
using System.Collections.Generic;

namespace LocalSettings
{
  public class GYMSettingsStorage : BaseSettingsStorage
  {
    private static string ORDER_KEY = "VISIBILITY_SETTINGS_BLA_KEY";
    /// <summary>
    /// Guid.Parse throws on a malformed piece, so LoadOrder throws instead of skipping it.
    /// </summary>
    private static Func<string, Guid> guidParser = (string s) => { return Guid.Parse(s); };
    public static List<Guid> LoadOrder() { return LoadChain(ORDER_KEY, guidParser); }
    public static void SaveOrder(IEnumerable<Guid> items) { SaveChain(ORDER_KEY, items); }
    /// <summary>
    /// Stores the empty string, so LoadOrder then returns an empty list.
    /// </summary>
    public static void Reset() { SaveOrder(null); }

    /// <summary>
    /// used to keep ERRORS from previous session for problem investigation
    /// </summary>
    public static string LastErrorStackTrace
    {
      get { return GetPropertyResult<string>("error", ""); }
      set { SetPropertyResult("error", value); }
    }

    private static int DefaultLaunchCountForRate = 40;

    public static int IncRateAttemptCount()
    {
      // Read, add one, write back; the first call ever returns 1.
      int newValue = GetPropertyResult("GYM_LaunchCount", 0) + 1;
      SetPropertyResult("GYM_LaunchCount", newValue);
      return newValue;
    }

    public static int LaunchCountForRate
    {
      get
      {
        return GetPropertyResult("GYM_LaunchCountForRate", DefaultLaunchCountForRate);
      }
      set
      {
        SetPropertyResult("GYM_LaunchCountForRate", value);
      }
    }

    public static void IncLaunchCountForRate(int? offset = null)
    {
      // Example: with no stored threshold, calling with no argument reads 40 and stores 80;
      // passing 10 instead stores 50.
      LaunchCountForRate += offset == null ? DefaultLaunchCountForRate : offset.Value;
    }

    /// <summary>
    /// Таймер работает до тех пор, пока диалог не покажется Один Раз
    /// </summary>
    public static bool RateDialogIsShown
    {
      get
      {
        return GetPropertyResult("GYM_RateDialogIsShown", false);
      }
      set
      {
        SetPropertyResult("GYM_RateDialogIsShown", value);
      }
    }
  }
}
