/*
 * Represents the Response_Upgrade message as desc and code properties over the inherited
 * dictionary d, with both constructors setting t to the Response_Upgrade id.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Response_Upgrade : ProtoBase {
    public Response_Upgrade() {
      t = Proto.MsgID.Building.Response_Upgrade;
    }
    /// <summary>
    /// Adopts _data by reference; passing null leaves d null, so desc reads as string.Empty and
    /// code as (ErrorCode)0 until a setter creates a dictionary.
    /// </summary>
    public Response_Upgrade(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Response_Upgrade;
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
        return (Proto.Common.ErrorCode)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          // Converting the enum to Int32 before storing keeps d's code entry a plain number.
          d["code"] = System.Convert.ToInt32(value);
        }
      }
    }
  }
}
