/*
 * Holds a RefreshAfterSolderLevelUp message with two integers, "current_cfgid" and "origin_cfgid",
 * as entries of d.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class RefreshAfterSolderLevelUp : ProtoBase
	{
		public RefreshAfterSolderLevelUp()
		{
			t = Proto.MsgID.Method.RefreshAfterSolderLevelUp;
		}

		public RefreshAfterSolderLevelUp(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.RefreshAfterSolderLevelUp;
			d = _data;
		}

		public int current_cfgid
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("current_cfgid", out vo);
					// Both getters return 0 when the key is absent, because Convert.ToInt32 maps
					// null to 0.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				// Setters create d when it is null and overwrite the key, so assigning twice keeps
				// only the last value.
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["current_cfgid"] = value;
			}
		}

		public int origin_cfgid
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("origin_cfgid", out vo);
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["origin_cfgid"] = value;
			}
		}
	}
}
