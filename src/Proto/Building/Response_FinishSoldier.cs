/*
 * Exposes the Response_FinishSoldier message as desc and code properties over the inherited
 * dictionary d, with t fixed to its message id by both constructors.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_FinishSoldier : ProtoBase {
    public Response_FinishSoldier() {
      t = Proto.MsgID.Building.Response_FinishSoldier;
    }
    public Response_FinishSoldier(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_FinishSoldier;
      d = _data;
    }
    public string desc {
      get {
        string result = null;
        if (d != null) {
          object v;
          d.TryGetValue("desc", out v);
          result = (string)v;
        }
        if (result == null) {
          result = string.Empty;
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          // Null can be stored here; the getter turns it back into string.Empty, so a set-then-get
          // of null gives an empty string.
          d["desc"] = value;
        }
      }
    }
    public Proto.Common.ErrorCode code {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("code", out v);
          result = System.Convert.ToInt32(v);
        }
        return (Proto.Common.ErrorCode)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          // Code is kept as its Int32 number, and the getter casts any number back to ErrorCode
          // without checking it is defined.
          d["code"] = System.Convert.ToInt32(value);
        }
      }
    }
  }
}
