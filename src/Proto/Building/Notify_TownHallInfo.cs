/*
 * Carries a town-hall notification with a target enum and a gold amount, both read from and
 * written to the inherited dictionary d under the keys target and gold, defaulting to 0 when
 * absent.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Notify_TownHallInfo : ProtoBase {
    public Notify_TownHallInfo() {
      t = Proto.MsgID.Building.Notify_TownHallInfo;
    }
    public Notify_TownHallInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Notify_TownHallInfo;
      d = _data;
    }
    public Proto.Common.Target target {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("target", out v);
          result = System.Convert.ToInt32(v);
        }
        return (Proto.Common.Target)result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          // Writing the enum as an Int32 keeps the stored form numeric, so the getter's cast back
          // to Proto.Common.Target round-trips it.
          d["target"] = System.Convert.ToInt32(value);
        }
      }
    }
    public int gold {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("gold", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["gold"] = value;
        }
      }
    }
  }
}
