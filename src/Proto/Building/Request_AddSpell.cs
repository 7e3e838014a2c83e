/*
 * Builds a request carrying a spell config id and a count, stored in the inherited dictionary d
 * under spell_cfgid and num; t is fixed to the Request_AddSpell message id.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_AddSpell : ProtoBase {
    public Request_AddSpell() {
      t = Proto.MsgID.Building.Request_AddSpell;
    }
    public Request_AddSpell(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_AddSpell;
      d = _data;
    }
    public int spell_cfgid {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("spell_cfgid", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["spell_cfgid"] = value;
        }
      }
    }
    /// <summary>
    /// No bounds are applied: zero or a negative count is stored as given, and an unset num reads
    /// back as 0.
    /// </summary>
    public int num {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("num", out v);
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
  }
}
