/*
 * Reads the Response_Finish reply as a desc text and an ErrorCode code, both taken from the
 * inherited dictionary d.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_Finish : ProtoBase {
    public Response_Finish() {
      t = Proto.MsgID.Building.Response_Finish;
    }
    public Response_Finish(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_Finish;
      d = _data;
    }
    public string desc {
      get {
        string result = null;
        if (d != null) {
          object v;
          d.TryGetValue("desc", out v);
          // A reference cast, so a non-string value throws InvalidCastException; a null from a
          // missing key or a null d is replaced with string.Empty below, so callers never get
          // null.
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
        // No check that the number is a defined ErrorCode; an absent code reads as (ErrorCode)0.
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
