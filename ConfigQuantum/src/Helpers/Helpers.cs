/*
 * Extension helpers for a WinForms client that reads DLMS objects. They lower a string's first
 * character, run an action on a control's UI thread, find the clock time, map capture-object names
 * to column positions, collect register values as floats, and format values for table cells.
 * Failed conversions give false, null or an empty string instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gurux.DLMS.Objects;
using Gurux.DLMS;

namespace ConfigQuantum.Helpers
{
  static class StringHelpers
  {
    /// <summary>
    /// Метод расширения класса string - приведение первого символа к нижнему регистру
    /// </summary>
    public static string ToFirstLower(this string source)
    {
      if (string.IsNullOrWhiteSpace(source))
        return source ?? string.Empty;
      else if (source.Length == 1)
        return source.ToLower();
      else
        return source.First().ToString().ToLower() + string.Join(string.Empty, source.Skip(1));
    }
  }

  static class AsyncHelper
  {
    internal static void RunAsyncAction(this Control control, Action action)
    {
      if (action == null)
        return;
      // Invoke blocks until the action has run on the control's thread. With a null control the
      // action runs on the caller's thread.
      if (control != null && control.InvokeRequired)
        control.Invoke(new MethodInvoker(() => action()));
      else
        action();
    }
  }

  public static class ParameterHelper
  {
    public static bool TryFindDateTime(this List<GXDLMSObject> gxObjects, out DateTime dateTime)
    {
      dateTime = DateTime.MinValue;
      // Only the first object with that name is used, and the `as` cast gives null if it is not a
      // GXDLMSClock.
      var clock = gxObjects.Find(x => x.LogicalName == "0.0.1.0.0.255") as GXDLMSClock;
      if (clock == null)
        return false;

      dateTime = (DateTime)clock.Time;
      return true;
    }

    public static Dictionary<string, List<int>> GetDictionaryCaptureObjectsLists(GXDLMSProfileGeneric profile)
    {
      Dictionary<string, List<int>> result = new Dictionary<string, List<int>>();
      int index = 0;

      // The index is the position in CaptureObjects, so a repeated name collects every column it
      // occupies. For names A, B, A the result is A:[0,2] and B:[1].
      foreach (GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject> captureObject in profile.CaptureObjects)
      {
        List<int> captureObjectIndexes;
        if (result.TryGetValue(captureObject.Key.LogicalName, out captureObjectIndexes))
        {
          captureObjectIndexes.Add(index);
          result[captureObject.Key.LogicalName] = captureObjectIndexes;
        }
        else
        {
          result[captureObject.Key.LogicalName] = new List<int>() { index };
        }
        index++;
      }

      return result;
    }

    public static Dictionary<string, float?> GetDictionaryValues(this List<GXDLMSObject> gxObjects)
    {
      Dictionary<string, float?> dict = new Dictionary<string, float?>();
      foreach (GXDLMSObject item in gxObjects)
      {
        GXDLMSRegister register = item as GXDLMSRegister;
        if (register == null)
          continue;

        float value;
        // Non-registers and values that fail conversion are skipped, and a later register with the
        // same name overwrites an earlier one.
        if (!TryConvertToFloat(register.Value, out value))
          continue;

        dict[register.LogicalName] = value;
      }

      return dict;
    }

    public static bool TryConvertToFloat(this object obj, out float result)
    {
      result = 0;

      if (obj == null)
        return false;

      try
      {
        result = Convert.ToSingle(obj);
        return true;
      }

      catch
      {
        return false;
      }

    }

    public static float? TryGetValue(this Dictionary<string, float?> dictValues, string obis)
    {
      float? value;
      // A missing key and a key stored with a null value both return null.
      return dictValues.TryGetValue(obis, out value) ? value : null;
    }

    public static string GetCellString(this object inObject)
    {
      if (inObject == null)
        return string.Empty;

      try
      {
        return Convert.ToSingle(inObject).ToString("# ##0.000");
      }
      catch
      {
        return string.Empty;
      }
    }

    public static string GetIntegerCellString(object inObject)
    {
      if (inObject == null)
        return string.Empty;

      try
      {
        return Convert.ToSingle(inObject).ToString("# ##0");
      }
      catch
      {
        return string.Empty;
      }
    }

    public static string GetTimeCellString(object inObject)
    {
      if (inObject == null)
        return string.Empty;

      try
      {
        // The value is taken as whole seconds, so 3725 gives "01:02:05". The "hh" format drops
        // days, so 90000 gives "01:00:00". Negative or non-numeric input gives an empty string.
        return TimeSpan.FromSeconds((double)Convert.ToUInt32(inObject)).ToString(@"hh\:mm\:ss");
      }
      catch
      {
        return string.Empty;
      }
    }
  }
}
