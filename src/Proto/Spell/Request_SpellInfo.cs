/*
 * A request with no fields of its own. It carries only the spell info message id in t and any
 * dictionary it is given.
 */
using System.Collections.Generic;

namespace Proto.Spell
{
    public class Request_SpellInfo : ProtoBase
    {
        public Request_SpellInfo()
        {
            t = Proto.MsgID.Spell.Request_SpellInfo;
        }

        public Request_SpellInfo(Dictionary<object, object> _data)
        {
            t = Proto.MsgID.Spell.Request_SpellInfo;
            d = _data;
        }
    }

}
