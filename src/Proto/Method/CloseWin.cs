/*
 * Carries a CloseWin message with a nested "except" dictionary, which is created in d on first
 * read, and a string "name" that reads as empty when absent.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class CloseWin : ProtoBase
	{
		public CloseWin()
		{
			t = Proto.MsgID.Method.CloseWin;
		}

		public CloseWin(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.CloseWin;
			d = _data;
		}

		public Dictionary<object, object> except
		{
			get
			{
				Dictionary<object, object> value = null;
				if (d != null)
				{
					object vo;
					d.TryGetValue("except", out vo);
					if (vo != null)
						value = vo as Dictionary<object, object>;
					else
					{
						// Later reads return this inserted instance, so entries added to it stay
						// in d.
						value = new Dictionary<object, object>();
						d.Add("except", value);
					}	
				}
				return value;
			}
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
					// A non-string value makes this cast throw InvalidCastException; a null or
					// missing entry falls through to string.Empty.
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
