/*
 * Wraps the "info" entry of d, a nested dictionary, in one cached Hero.Notify_HeroInfo instance
 * that is reused across reads.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class HeroRun : ProtoBase
	{
		private Hero.Notify_HeroInfo _info;

		public HeroRun()
		{
			t = Proto.MsgID.Method.HeroRun;
		}

		public HeroRun(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.HeroRun;
			d = _data;
		}

		public Hero.Notify_HeroInfo info
		{
			get
			{
				if (d != null)
				{
					object vo;
					d.TryGetValue("info", out vo);
					var _d = vo as Dictionary<object, object>;
					if (_d != null)
					{
						if (_info == null)
							_info = new Hero.Notify_HeroInfo();
						// Each read rebinds the single cached wrapper to the current nested
						// dictionary, so references returned earlier also see the new data.
						_info.d = _d;
					}	
					else
						return null;
				}
				return _info;
			}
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
						if (value.d == null)
							value.d = new Dictionary<object, object>();
						// Stores the wrapper's own dictionary, uncopied, so later changes made
						// through value show up in d.
						d["info"] = value.d;
					}
				}
			}
		}
	}
}
