/*
 * Wraps a natural-object notification as three int properties, cfgid, build_id and position, over
 * the inherited dictionary d, with t set to the Notify_NaturalObjectInfo id by both constructors.
 * Each getter gives 0 when d is null or its key is missing, and each setter creates d on first
 * use.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Notify_NaturalObjectInfo : ProtoBase {
    public Notify_NaturalObjectInfo() {
      t = Proto.MsgID.Building.Notify_NaturalObjectInfo;
    }
    /// <summary>
    /// Adopts _data by reference, so values written through the setters appear in the dictionary
    /// that was passed in.
    /// </summary>
    public Notify_NaturalObjectInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Notify_NaturalObjectInfo;
      d = _data;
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
  }
}
