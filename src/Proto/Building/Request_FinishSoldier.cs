/*
 * Builds a Request_FinishSoldier message with an id and an is_finish_all flag, both kept in the
 * inherited dictionary d under keys of the same names.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_FinishSoldier : ProtoBase {
    public Request_FinishSoldier() {
      t = Proto.MsgID.Building.Request_FinishSoldier;
    }
    public Request_FinishSoldier(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_FinishSoldier;
      d = _data;
    }
    public bool is_finish_all {
      get {
        bool result = false;
        if (d != null) {
          object v;
          d.TryGetValue("is_finish_all", out v);
          // The flag must be stored as a boxed bool: a missing key reads as false, but a numeric 0
          // or 1 makes this unboxing cast throw InvalidCastException.
          result = v == null ? false : (bool)v;
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["is_finish_all"] = value;
        }
      }
    }
    public int id {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("id", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["id"] = value;
        }
      }
    }
  }
}
