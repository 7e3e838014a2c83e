/*
 * Builds a Request_MoveWall message carrying two int lists, id_list and position_list, which d
 * holds as nested dictionaries keyed 1, 2, 3 and so on. Each getter converts its nested dictionary
 * to a List<int> once and caches it, and each setter writes a list back in that 1-based form.
 */
using System;
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_MoveWall : ProtoBase {
    public Request_MoveWall() {
      t = Proto.MsgID.Building.Request_MoveWall;
    }
    public Request_MoveWall(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_MoveWall;
      d = _data;
    }
    /// <summary>
    /// Cache for id_list; the setter writes only to d and never updates this field, so once read,
    /// the getter keeps returning this list even after a later set.
    /// </summary>
    private List<int> _id_list;
    public List<int> id_list {
      get {
        if (_id_list != null) {
          return _id_list;
        }
        _id_list = new List<int>();
        if (d != null) {
          object v;
          d.TryGetValue("id_list", out v);
          Dictionary<object, object> t = v as Dictionary<object, object>;
          if (t != null) {
            foreach (KeyValuePair<object, object> kv in t) {
              // Insert needs key minus one to be at most the current count, so keys must come 1,
              // 2, 3 in order: values 10, 20, 30 under keys 1, 2, 3 give [10, 20, 30], while a
              // first key of 2 throws ArgumentOutOfRangeException.
              _id_list.Insert(System.Convert.ToInt32(kv.Key) - 1, System.Convert.ToInt32(kv.Value));
            }
          }
        }
        return _id_list;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        Dictionary<object, object> di = null;
        // An empty list leaves di null, so nothing is written and any earlier id_list entry stays;
        // a null list throws at value.Count. The list [5, 7] is stored as {1: 5, 2: 7}.
        if (value.Count > 0) {
          di = new Dictionary<object, object>();
          for (int i = 0; i < value.Count; i++) {
            di[i + 1] = value[i];
          }
        }
        if (d != null && di != null) {
          d["id_list"] = di;
        }
      }
    }
    private List<int> _position_list;
    public List<int> position_list {
      get {
        if (_position_list != null) {
          return _position_list;
        }
        _position_list = new List<int>();
        if (d != null) {
          object v;
          d.TryGetValue("position_list", out v);
          Dictionary<object, object> t = v as Dictionary<object, object>;
          if (t != null) {
            foreach (KeyValuePair<object, object> kv in t) {
              _position_list.Insert(System.Convert.ToInt32(kv.Key) - 1, System.Convert.ToInt32(kv.Value));
            }
          }
        }
        return _position_list;
      }
      set {
        if (d == null) {
          d = new Dictionary<object, object>();
        }
        Dictionary<object, object> di = null;
        if (value.Count > 0) {
          di = new Dictionary<object, object>();
          for (int i = 0; i < value.Count; i++) {
            di[i + 1] = value[i];
          }
        }
        if (d != null && di != null) {
          d["position_list"] = di;
        }
      }
    }
  }
}
