/*
 * A message whose only field, grid, is a nested dictionary read by reference from d. It has no
 * setter, so callers fill it in place.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class ShouldShowSafeArea : ProtoBase
	{
		public ShouldShowSafeArea() 
		{
			t = MsgID.Method.ShouldShowSafeArea; 
		}

		public ShouldShowSafeArea(Dictionary<object, object> _data) 
		{
			t = MsgID.Method.ShouldShowSafeArea; 
			d = _data; 
		}

		// dict grid
		//  description: 格子坐标
		public Dictionary<object, object> grid
		{
			get
			{
				Dictionary<object, object> temp = null;
				if (d != null)
				{
					object obj;
					d.TryGetValue("grid", out obj);
					if (obj != null) 
					{
						temp = obj as Dictionary<object, object>;
					}
					else
					{
						temp = new Dictionary<object, object>();
						// An absent grid is created empty and added to d, so entries written into
						// the returned dictionary travel with the message. With d null, null is
						// returned.
						d.Add("grid", temp);
					}
				}
				return temp;;
			}
		}
	}

}
