/*
 * Builds a Request_Move message pairing an id with a target position, each an int stored in the
 * inherited dictionary d and read back as 0 when unset.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_Move : ProtoBase {
    public Request_Move() {
      t = Proto.MsgID.Building.Request_Move;
    }
    public Request_Move(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_Move;
      d = _data;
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
    /// <summary>
    /// Setting id and position touches separate keys, so the two can be assigned in either order;
    /// the first of them creates d if needed.
    /// </summary>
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
