/*
 * Carries a PutOtherSoldier message that combines three integers, "num", "gid" and "cfgid", with a
 * nested "position" dictionary, all kept as entries of d. The integer setters create d when it is
 * null; position has no setter and is filled through the dictionary its getter returns.
 */
using System;
using System.Collections.Generic;

namespace Proto.Method
{
	public class PutOtherSoldier : ProtoBase
	{
		public PutOtherSoldier()
		{
			t = Proto.MsgID.Method.PutOtherSoldier;
		}

		public PutOtherSoldier(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.PutOtherSoldier;
			d = _data;
		}

		public int num
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("num", out vo);
					// Missing or null entries read as 0 through Convert.ToInt32.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["num"] = value;
			}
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

		public int cfgid
		{
			get
			{
				int value = 0;
				if (d != null)
				{
					object vo;
					d.TryGetValue("cfgid", out vo);
					// A stored double is rounded to even, so 4.5 gives 4.
					value = Convert.ToInt32(vo);
				}
				return value;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();
				if (d != null)
					d["cfgid"] = value;
			}
		}

		public Dictionary<object, object> position
		{
			get
			{
				Dictionary<object, object> value = null;
				if (d != null)
				{
					object vo;
					d.TryGetValue("position", out vo);
					if (vo != null)
						value = vo as Dictionary<object, object>;
					else
					{
						// Inserting the empty dictionary means that reading position changes the
						// keys of d; the getter returns null when d is null.
						value = new Dictionary<object, object>();
						d.Add("position", value);
					}	
				}
				return value;
			}
		}
	}
}
