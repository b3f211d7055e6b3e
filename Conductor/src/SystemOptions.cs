/*
 * Caches system options as strings in a static dictionary keyed by enum name, filled from the
 * database options table by load. Typed getters read that text and fall back to a caller default
 * when the key is absent or null; typed setters store values as text and by default write that one
 * key back at once. save writes every cached key, inserting missing rows and updating existing
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solmevo.Utility;

namespace Conductor {
  public static class SystemOptions {
    #region Options
    public const int DefaultPasswordExpiry = 0;
    #endregion
    /// <summary>
    /// Keys are SysOptKeys.ToString() text, so each enum member matches the option row whose name
    /// equals it.
    /// </summary>
    static private OptionsDictionary values = new OptionsDictionary();

    #region Value Access Functions
    /// <summary>
    /// A missing key reads as an empty string, but a key present with a null value returns null.
    /// </summary>
    public static string value(SysOptKeys key) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name))
        return values[key_name];
      else
        return "";
    }

    public static string value(SysOptKeys key, string defaultValue) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name))
        return values[key_name];
      else
        return defaultValue;
    }

    public static int value(SysOptKeys key, int defaultValue) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name)) {
        string strVal = values[key_name];
        if (strVal != null)
          return strVal.ToIntDef(defaultValue);
      }
      return defaultValue;
    }

    public static Int64 value(SysOptKeys key, Int64 defaultValue) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name)) {
        string strVal = values[key_name];
        if (strVal != null)
          return strVal.ToLongIntDef(defaultValue);
      }
      return defaultValue;
    }

    /// <summary>
    /// Only the exact text of true.ToString(), "True", reads as true; other non-null text such as
    /// "true" or "1" gives false, not the default.
    /// </summary>
    public static bool value(SysOptKeys key, bool defaultValue) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name)) {
        string strVal = values[key_name];
        if (strVal != null)
          return (strVal == true.ToString());
      }
      return defaultValue;
    }

    /// <summary>
    /// Unparsable text such as "abc" falls back to the default; "01:30:00" yields ninety minutes.
    /// </summary>
    public static TimeSpan value(SysOptKeys key, TimeSpan defaultValue) {
      string key_name = key.ToString();
      if (values.ContainsKey(key_name)) {
        string strVal = values[key_name];
        if (strVal != null) {
          TimeSpan ts;
          if (TimeSpan.TryParse(strVal, out ts)) {
            return ts;
          }
        }
      }
      return defaultValue;
    }

    /// <summary>
    /// With saveNow false only memory changes; a later save call is needed to persist it.
    /// </summary>
    public static void setValue(SysOptKeys key, string newVal, bool saveNow) {
      string key_name = key.ToString();
      values[key_name] = newVal;
      if (saveNow)
        save(key);
    }

    public static void setValue(SysOptKeys key, Int64 newVal, bool saveNow) {
      string key_name = key.ToString();
      values[key_name] = newVal.ToString();
      if (saveNow)
        save(key);
    }

    public static void setValue(SysOptKeys key, bool newVal, bool saveNow) {
      string key_name = key.ToString();
      values[key_name] = newVal.ToString();
      if (saveNow)
        save(key);
    }

    public static void setValue(SysOptKeys key, TimeSpan newVal, bool saveNow) {
      string key_name = key.ToString();
      values[key_name] = newVal.ToString();
      if (saveNow)
        save(key);
    }

    public static void setValue(SysOptKeys key, string newVal) {
      setValue(key, newVal, true);
    }

    public static void setValue(SysOptKeys key, Int64 newVal) {
      setValue(key, newVal, true);
    }

    public static void setValue(SysOptKeys key, bool newVal) {
      setValue(key, newVal, true);
    }

    public static void setValue(SysOptKeys key, TimeSpan newVal) {
      setValue(key, newVal, true);
    }
    #endregion

    /// <summary>
    /// The cache is cleared and refilled row by row; a duplicate name makes Add throw, which is
    /// logged and rethrown, leaving the cache partly filled.
    /// </summary>
    public static void load() {
      try {
        using (var db_conductor = new conductorDataContext(DB.connectionString)) {
          values.Clear();
          foreach (var o in db_conductor.options)
            values.Add(o.name, o.value);
        }
      }
      catch (Exception ex) {
        Logger.logError("Could not load System Options. Error: " +
                  ex.Message);
        throw;
      }
    }

    /// <summary>
    /// An existing row saved with "" therefore stores null.
    /// </summary>
    public static string nullIfEmpty(string str) {
      return String.IsNullOrEmpty(str) ? null : str;
    }

    /// <summary>
    /// A key with no row is inserted with its raw value, an existing row is updated through
    /// nullIfEmpty, and all changes go in one submit.
    /// </summary>
    public static void save() {
      try {
        using (var db_conductor = new conductorDataContext(DB.connectionString)) {
          // Store each key.
          foreach (string name in values.Keys) {
            string val = values[name];
            // An InvalidOperationException, such as Single finding several matching rows, skips
            // only this key.
            try {
              var o_name = from o in db_conductor.options where o.name == name select o;
              if (o_name == null || o_name.Count() < 1) {
                var op = new option() {
                  name = name,
                  value = val,
                };
                db_conductor.options.InsertOnSubmit(op);
              }
              else
                o_name.Single().value = nullIfEmpty(val);
            }
            catch (System.InvalidOperationException) {
            }
          }
          DB.submitChanges(db_conductor);
        }
      }
      catch (Exception ex) {
        Logger.logError("Could not save System Options. Error: " +
                  ex.Message);
        throw;
      }
    }

    /// <summary>
    /// A key never cached makes the indexer throw KeyNotFoundException, which the outer catch logs
    /// and rethrows.
    /// </summary>
    public static void save(SysOptKeys keyName) {
      try {
        using (var db_conductor = new conductorDataContext(DB.connectionString)) {
          try {
            string name = keyName.ToString();
            string val = values[name];
            var o_name = from o in db_conductor.options where o.name == name select o;
            if (o_name == null || o_name.Count() < 1) {
              option op = new option() {
                name = name,
                value = val,
              };
              db_conductor.options.InsertOnSubmit(op);
            }
            else
              o_name.Single().value = nullIfEmpty(val);
          }
          catch (System.InvalidOperationException) {
          }
          DB.submitChanges(db_conductor);
        }
      }
      catch (Exception ex) {
        Logger.logError("Could not save System Option '" + keyName.ToString() +
                  "'. Error: " +
                  ex.Message);
        throw;
      }
    }

    private class OptionsDictionary : Dictionary<string, string> { }
  }
}
