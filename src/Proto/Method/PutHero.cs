/*
 * A message carrying a hero's placement: int fields bid, gid and xlfw, a float scale, a nested
 * position dictionary, and an info field that wraps a nested dictionary in a
 * Proto.Hero.Notify_HeroInfo. All values live in d. Info and position are held as references to
 * inner dictionaries rather than copies, so edits made through them change this message.
 */
using System.Collections.Generic;
using System;

namespace Proto.Method
{
	public class PutHero : ProtoBase
	{
		/// <summary>
		/// Reused wrapper for info; each read points its d at the current inner dictionary instead
		/// of allocating a new wrapper.
		/// </summary>
		private Proto.Hero.Notify_HeroInfo _info;

		public PutHero() 
		{
			t = MsgID.Method.PutHero; 
		}

		public PutHero(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.PutHero; 
			d = _data; 
		}

		// int bid
		//  description: 设置hero的key
		public int bid
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["bid"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("bid", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// Notify_HeroInfo info
		//  description: Hero基础信息
		public Proto.Hero.Notify_HeroInfo info
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
				{
					if (value == null)
						d["info"] = null;
					else 
					{
						// The given hero's d is created if absent and then stored by reference, so
						// later writes through that Notify_HeroInfo show up in this message.
						if (value.d == null)
							value.d = new Dictionary<object, object>();
						d["info"] = value.d;
					}
				}
			}
			get
			{
				Dictionary<object, object> temp_1 = null;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("info", out obj);
					temp_1 = obj as Dictionary<object, object>;
					// Returns null when info is absent or is not a dictionary. If d itself is
					// null, the cached wrapper from an earlier read, which may be null, is
					// returned unchanged.
					if (temp_1 != null) 
					{
					    if (_info == null)
                            _info = new Proto.Hero.Notify_HeroInfo();
					    _info.d = temp_1;
					}
					else
						return null;
				}
				return _info;;
			}
		}

		// float scale
		//  description: 设置hero参数
		public float scale
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["scale"] = value;
			}
			get
			{
				float temp = 0f;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("scale", out obj);
					// A missing scale reads as 0, because Convert.ToSingle of null is 0.
					temp = Convert.ToSingle(obj);
				}
				return temp;
			}
		}

		// int gid
		//  description: 设置hero参数
		public int gid
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["gid"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("gid", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// int xlfw
		//  description: 设置hero参数
		public int xlfw
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["xlfw"] = value;
			}
			get
			{
				int temp = 0;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("xlfw", out obj);
					temp = Convert.ToInt32(obj);
				}
				return temp;
			}
		}

		// dict position
		//  description: 位置
		public Dictionary<object, object> position
		{
			get
			{
				Dictionary<object, object> temp = null;
				if (d != null)
				{
					object obj;
					d.TryGetValue("position", out obj);
					if (obj != null) 
					{
						temp = obj as Dictionary<object, object>;
					}
					else
					{
						// An absent position is created empty and added to d, so the caller fills
						// the returned dictionary in place; with d null the result is null.
						temp = new Dictionary<object, object>();
						d.Add("position", temp);
					}
				}
				return temp;;
			}
		}
	}

}
