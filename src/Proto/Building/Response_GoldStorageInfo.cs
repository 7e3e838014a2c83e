/*
 * Models the Response_GoldStorageInfo message with only desc and code, both kept in the inherited
 * dictionary d; t is set to this message's id by both constructors.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_GoldStorageInfo : ProtoBase {
    public Response_GoldStorageInfo() {
      t = Proto.MsgID.Building.Response_GoldStorageInfo;
    }
    public Response_GoldStorageInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_GoldStorageInfo;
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
        // Replacing null with string.Empty means a missing desc and an explicitly empty one read
        // the same.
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
        // The stored number is cast to ErrorCode unchecked, so values outside the enum's members
        // come back as they are.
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
