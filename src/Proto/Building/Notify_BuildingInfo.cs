/*
 * Presents a building notification as typed properties over the key/value dictionary d inherited
 * from ProtoBase, with both constructors fixing t to the Notify_BuildingInfo message id. Each
 * getter looks up its own string key in d and converts the raw value, falling back to 0 or false
 * when d is null or the key is absent, so reading never adds entries. Each setter creates d if
 * needed and overwrites just that key, so fields can be set in any order.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Notify_BuildingInfo : ProtoBase {
    /// <summary>
    /// Only sets the message id; d is left as ProtoBase leaves it, and the first setter call
    /// creates it if it is still null.
    /// </summary>
    public Notify_BuildingInfo() {
      t = Proto.MsgID.Building.Notify_BuildingInfo;
    }
    /// <summary>
    /// Keeps the given dictionary itself, not a copy, so later setters write into the caller's
    /// dictionary; a null argument leaves d null and every getter then returns its default.
    /// </summary>
    public Notify_BuildingInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Notify_BuildingInfo;
      d = _data;
    }
    public int level {
      get {
        int result = 0;
        if (d != null) {
          object v;
          // An absent key leaves v null and Convert.ToInt32(null) returns 0, so a missing level
          // reads as 0 like a null d; a string is parsed, a long outside Int32 range throws
          // OverflowException, and a double rounds with halves to even, so 2.5 gives 2 and 3.5
          // gives 4.
          d.TryGetValue("level", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["level"] = value;
        }
      }
    }
    public int ExtMpPercent {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("ExtMpPercent", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["ExtMpPercent"] = value;
        }
      }
    }
    public int position {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("position", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["position"] = value;
        }
      }
    }
    public int time_pass {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("time_pass", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["time_pass"] = value;
        }
      }
    }
    public bool is_accelerating {
      get {
        bool result = false;
        if (d != null) {
          object v;
          d.TryGetValue("is_accelerating", out v);
          // Unlike the int fields this is an unboxing cast, so the stored value must be a boxed
          // bool; anything else, such as an integer 1, throws InvalidCastException rather than
          // converting.
          result = v == null ? false : (bool)v;
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["is_accelerating"] = value;
        }
      }
    }
    public int cfgid {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("cfgid", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["cfgid"] = value;
        }
      }
    }
    public Proto.Common.Target target {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("target", out v);
          result = System.Convert.ToInt32(v);
        }
        // The number is cast to Proto.Common.Target with no range check, so an absent key gives
        // (Target)0 and an unknown number comes back as an undefined enum value.
        return (Proto.Common.Target)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          // Stored as its Int32 number rather than the enum object, which the getter's
          // Convert.ToInt32 reads back unchanged.
          d["target"] = System.Convert.ToInt32(value);
        }
      }
    }
    public int build_id {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("build_id", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["build_id"] = value;
        }
      }
    }
    public int ExpAp {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("ExpAp", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["ExpAp"] = value;
        }
      }
    }
    public int ExpHpPercent {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("ExpHpPercent", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["ExpHpPercent"] = value;
        }
      }
    }
    public State build_state {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("build_state", out v);
          result = System.Convert.ToInt32(v);
        }
        // Same unchecked cast as target, here to State; a missing build_state reads as (State)0.
        return (State)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["build_state"] = System.Convert.ToInt32(value);
        }
      }
    }
    public int ExtAdPercent {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("ExtAdPercent", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["ExtAdPercent"] = value;
        }
      }
    }
    public int ts {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("ts", out v);
          // Read as Int32 like the other counters, so a stored number above 2147483647 throws
          // OverflowException instead of wrapping.
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["ts"] = value;
        }
      }
    }
  }
}
