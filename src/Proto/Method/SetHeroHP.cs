/*
 * A message carrying a string time_string and an info field that wraps a nested dictionary in a
 * Proto.Hero.Notify_HeroInfo. Both live in d. Info is held by reference, so changes made through
 * the wrapper change this message too.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class SetHeroHP : ProtoBase
	{
		private Proto.Hero.Notify_HeroInfo _info;

		public SetHeroHP() 
		{
			t = MsgID.Method.SetHeroHP; 
		}

		public SetHeroHP(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.SetHeroHP; 
			d = _data; 
		}

		// string time_string
		//  description: ""45:50""
		public string time_string
		{
			set 
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
					d["time_string"] = value;
			}
			get
			{
				string temp = null;
				if (d != null) 
				{
					object obj;
					d.TryGetValue("time_string", out obj);
					temp = (string)obj;
				}
				if (temp == null)
					temp = string.Empty;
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
						// The hero's d is created if missing and then stored by reference rather
						// than copied.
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
					// If info is absent or not a dictionary, the getter returns null. Otherwise
					// the one cached wrapper is pointed at the stored dictionary and returned.
					temp_1 = obj as Dictionary<object, object>;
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
	}

}
