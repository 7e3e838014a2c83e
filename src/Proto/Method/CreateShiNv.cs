/*
 * Builds a field-less CreateShiNv message; the dictionary constructor keeps the given reference as
 * d.
 */
using System.Collections.Generic;

namespace Proto.Method
{
	public class CreateShiNv : ProtoBase
	{
		public CreateShiNv()
		{
			t = Proto.MsgID.Method.CreateShiNv;
		}

		public CreateShiNv(Dictionary<object, object> _data)
		{
			t = Proto.MsgID.Method.CreateShiNv;
			d = _data;
		}
	}
}
