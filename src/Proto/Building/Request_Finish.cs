/*
 * Builds a Request_Finish message whose only field, id, is an int kept in the inherited dictionary
 * d; reading it before any set, or with a null d, yields 0.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_Finish : ProtoBase {
    public Request_Finish() {
      t = Proto.MsgID.Building.Request_Finish;
    }
    public Request_Finish(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_Finish;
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
