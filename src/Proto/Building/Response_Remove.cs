/*
 * Exposes the Response_Remove message's desc string and ErrorCode code as properties over the
 * inherited dictionary d, with t set to the Response_Remove id.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_Remove : ProtoBase {
    public Response_Remove() {
      t = Proto.MsgID.Building.Response_Remove;
    }
    public Response_Remove(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_Remove;
      d = _data;
    }
    public string desc {
      get {
        string result = null;
        if (d != null) {
          object v;
          d.TryGetValue("desc", out v);
          // A value that is not a string makes this cast throw InvalidCastException; null or
          // absent values become string.Empty below.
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
        // An absent code, or a null d, yields (ErrorCode)0; undefined numbers are returned
        // unchanged.
        return (Proto.Common.ErrorCode)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["code"] = System.Convert.ToInt32(value);
        }
      }
    }
  }
}
