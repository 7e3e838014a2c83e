/*
 * Wraps the Response_ReduceSpell message: desc and code are read from the inherited dictionary d,
 * and t is set to the Response_ReduceSpell id in both constructors.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_ReduceSpell : ProtoBase {
    public Response_ReduceSpell() {
      t = Proto.MsgID.Building.Response_ReduceSpell;
    }
    public Response_ReduceSpell(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_ReduceSpell;
      d = _data;
    }
    public string desc {
      get {
        string result = null;
        if (d != null) {
          // When d is null the lookup is skipped and result stays null, which the next check turns
          // into string.Empty.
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
          // Kept as a plain Int32, so d never holds the ErrorCode enum object itself.
          d["code"] = System.Convert.ToInt32(value);
        }
      }
    }
  }
}
