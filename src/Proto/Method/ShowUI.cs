/*
 * Carries a ShowUI message with one string "name" entry of d, which reads as string.Empty when
 * missing or null.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class ShowUI : ProtoBase
	{
		public ShowUI()
		{
			t = Proto.MsgID.Method.ShowUI;
		}

		public ShowUI(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.ShowUI;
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
					// The cast throws InvalidCastException when the stored value is not a string.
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
