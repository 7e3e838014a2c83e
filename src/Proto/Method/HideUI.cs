/*
 * Carries a HideUI message with one string "name" entry in d, which reads as string.Empty when
 * missing or null.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class HideUI : ProtoBase
	{
		public HideUI()
		{
			t = Proto.MsgID.Method.HideUI;
		}

		public HideUI(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.HideUI;
			d = _data;
		}

		public string name
		{
			get
			{
				string value = null;
				if (d !=null)
				{
					object vo;
					d.TryGetValue("name", out vo);
					// A non-string stored value throws InvalidCastException from this cast.
					value = (string)vo;
				}
				if (value == null)
					value = string.Empty;
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["name"] = value;
			}
		}
	}
}
