/*
 * Carries a LoadUI message with a string "name" and an integer "depth" in d; missing entries read
 * as string.Empty and 0.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class LoadUI : ProtoBase
	{
		public LoadUI()
		{
			t = Proto.MsgID.Method.LoadUI;
		}

		public LoadUI(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.LoadUI;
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
					// This uses a cast rather than Convert, so a non-string value throws
					// InvalidCastException.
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

		public int depth
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("depth", out vo);
					// Convert.ToInt32 accepts other numeric types and numeric strings; for
					// example, a stored long 3 or the string "3" both give 3.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["depth"] = value;
			}
		}
	}
}
