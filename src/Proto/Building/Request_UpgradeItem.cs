/*
 * Builds a Request_UpgradeItem message whose one field, cfgid, is an int stored in d under the key
 * cfgid; it reads as 0 until set, and assigning it creates d if needed.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_UpgradeItem : ProtoBase {
    public Request_UpgradeItem() {
      t = Proto.MsgID.Building.Request_UpgradeItem;
    }
    public Request_UpgradeItem(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_UpgradeItem;
      d = _data;
    }
    public int cfgid {
      get {
        int result = 0;
        if (d != null) {
          object v;
          d.TryGetValue("cfgid", out v);
          result = System.Convert.ToInt32(v);
        }
        return result;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        if (d != null) {
          d["cfgid"] = value;
        }
      }
    }
  }
}
