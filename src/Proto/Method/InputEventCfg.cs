/*
 * Exposes the nested "cfg" dictionary of d for an InputEventCfg message; there is no setter, so
 * callers edit the returned dictionary.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class InputEventCfg : ProtoBase
	{
		public InputEventCfg()
		{
			t = Proto.MsgID.Method.InputEventCfg;
		}

		public InputEventCfg(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.InputEventCfg;
			d = _data;
		}

		public Dictionary<object, object> cfg
		{
			get
			{
				Dictionary<object, object> value = null;
				if (d != null)
				{
					object vo;
					d.TryGetValue("cfg", out vo);
					if (vo != null)
						value = vo as Dictionary<object, object>;
					else
					{
						// When the entry is absent, an empty dictionary is stored under "cfg", so
						// the first read modifies d.
						value = new Dictionary<object, object>();
						d.Add("cfg", value);
					}	
				}
				return value;
			}
		}
	}
}
