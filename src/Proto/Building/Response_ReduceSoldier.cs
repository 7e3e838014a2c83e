/*
 * Gives the Response_ReduceSoldier message typed access to its desc text and ErrorCode code, both
 * stored in the inherited dictionary d and defaulting to an empty string and (ErrorCode)0.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_ReduceSoldier : ProtoBase {
    public Response_ReduceSoldier() {
      t = Proto.MsgID.Building.Response_ReduceSoldier;
    }
    /// <summary>
    /// Shares _data with the caller rather than copying it, so a setter call here changes that same
    /// dictionary.
    /// </summary>
    public Response_ReduceSoldier(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_ReduceSoldier;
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
    public Proto.Common.ErrorCode code {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("code", out v);
          result = System.Convert.ToInt32(v);
        }
        // The int is cast to ErrorCode without a range check.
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
