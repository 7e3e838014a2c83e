/*
 * Carries a PopInfo message with an integer "gid" and a string "text", both stored as entries of
 * d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class PopInfo : ProtoBase
	{
		public PopInfo()
		{
			t = Proto.MsgID.Method.PopInfo;
		}

		public PopInfo(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.PopInfo;
			d = _data;
		}

		public int gid
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("gid", out vo);
					// A missing gid reads as 0, so a stored 0 cannot be told apart from an absent
					// entry.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["gid"] = value;
			}
		}

		public string text
		{
			get
			{
				string value = null;
				if (d !=null)
				{
					object vo;
					d.TryGetValue("text", out vo);
					// Null or missing text becomes string.Empty below; a non-string value throws
					// InvalidCastException here.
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
					d["text"] = value;
			}
		}
	}
}
