/*
 * Carries a GoTask message with integer "build_id" and "id" entries of d; both read as 0 when
 * absent and are written as boxed ints.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class GoTask : ProtoBase
	{
		public GoTask()
		{
			t = Proto.MsgID.Method.GoTask;
		}

		public GoTask(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.GoTask;
			d = _data;
		}

		public int build_id
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("build_id", out vo);
					// A stored long or numeric string also converts here; a value outside the int
					// range throws OverflowException.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				// Creates d on first write when it is null.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["build_id"] = value;
			}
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
