/*
 * Builds a field-less UpdateZaWu message; the dictionary constructor keeps the given reference as
 * d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class UpdateZaWu : ProtoBase
	{
		public UpdateZaWu()
		{
			t = Proto.MsgID.Method.UpdateZaWu;
		}

		public UpdateZaWu(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.UpdateZaWu;
			d = _data;
		}
	}
}
