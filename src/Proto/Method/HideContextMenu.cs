/*
 * Builds a field-less HideContextMenu message; the dictionary constructor keeps the caller's
 * reference as d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class HideContextMenu : ProtoBase
	{
		public HideContextMenu()
		{
			t = Proto.MsgID.Method.HideContextMenu;
		}

		public HideContextMenu(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.HideContextMenu;
			d = _data;
		}
	}
}
