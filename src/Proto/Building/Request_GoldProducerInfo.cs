/*
 * Declares a field-less Request_GoldProducerInfo message whose constructors only set t and,
 * optionally, adopt the given dictionary as d.
 */
using System.Collections.Generic;
namespace Proto.Building {
  public class Request_GoldProducerInfo : ProtoBase {
    public Request_GoldProducerInfo() {
      t = Proto.MsgID.Building.Request_GoldProducerInfo;
    }
    public Request_GoldProducerInfo(Dictionary<object, object> _data) {
      t = Proto.MsgID.Building.Request_GoldProducerInfo;
      d = _data;
    }
  }
}
