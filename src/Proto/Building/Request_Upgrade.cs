/*
 * Builds a Request_Upgrade message holding a single int id in the inherited dictionary d; the
 * setter creates d when needed and an unset id reads as 0.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_Upgrade : ProtoBase {
    public Request_Upgrade() {
      t = Proto.MsgID.Building.Request_Upgrade;
    }
    public Request_Upgrade(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_Upgrade;
      d = _data;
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
