/*
 * Holds a RemoveHero message with a single integer "id" entry in d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class RemoveHero : ProtoBase
	{
		public RemoveHero()
		{
			t = Proto.MsgID.Method.RemoveHero;
		}

		public RemoveHero(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.RemoveHero;
			d = _data;
		}

		public int id
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("id", out vo);
					// Convert.ToInt32 returns 0 for a missing entry and throws OverflowException
					// for values outside the int range.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["id"] = value;
			}
		}
	}
}
