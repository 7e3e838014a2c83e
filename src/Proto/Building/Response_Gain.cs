/*
 * Exposes the Response_Gain message as three fields over the inherited dictionary d: the text
 * desc, the int num and the ErrorCode code, defaulting when absent to an empty string, 0 and
 * (ErrorCode)0.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_Gain : ProtoBase {
    public Response_Gain() {
      t = Proto.MsgID.Building.Response_Gain;
    }
    public Response_Gain(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_Gain;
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
          d["desc"] = value;
        }
      }
    }
    public int num {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("num", out v);
          // num goes through Convert.ToInt32, so a double is rounded with halves to even (7.5
          // gives 8, 6.5 gives 6) and a value beyond Int32 range throws OverflowException.
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["num"] = value;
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
          // Stored as Int32 so the getter's conversion reads it back as the same ErrorCode.
          d["code"] = System.Convert.ToInt32(value);
        }
      }
    }
  }
}
