/*
 * Field-less Request_NaturalObjectInfo message: the constructors only set t and, when given one,
 * adopt a dictionary as d.
 */
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_NaturalObjectInfo : ProtoBase {
    public Request_NaturalObjectInfo() {
      t = Proto.MsgID.Building.Request_NaturalObjectInfo;
    }
    public Request_NaturalObjectInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_NaturalObjectInfo;
      d = _data;
    }
  }
}
