/*
 * Wraps the response to a spell-info request, with t taken from
 * Proto.MsgID.Spell.Response_SpellInfo and the desc and code fields kept in the inherited
 * dictionary d. Setters create d when needed and store code as an int. Getters return string.Empty
 * for a missing desc and ErrorCode 0 for a missing code.
 */
using System.Collections.Generic;

namespace Proto
{
	namespace Spell
	{
		// 响应法术科技（法术工坊）信息
		public class Response_SpellInfo : Proto.ProtoBase
		{
			public Response_SpellInfo() : base()
			{
				t = Proto.MsgID.Spell.Response_SpellInfo;
			}

			public Response_SpellInfo(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Spell.Response_SpellInfo;
				d = _data;
			}

			public string desc
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["desc"] = value; 
				}
				get 
				{ 
					string _value = null; 
					if(d != null)
					{
						object data;
						d.TryGetValue("desc", out data);
						// Throws InvalidCastException if desc holds a non-string value.
						_value = (string)(data);		
					}
					
					if(_value == null)
					{
						_value = string.Empty;
					}
					return _value; 
				}
			}

			public Proto.Common.ErrorCode code
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["code"] = System.Convert.ToInt32(value); 
				}
				get 
				{ 
					int _value = 0; 
					if(d != null)
					{
						object data;
						d.TryGetValue("code", out data);
						_value = System.Convert.ToInt32(data);		
					}
					
					return (Proto.Common.ErrorCode)_value; 
				}
			}
		}

	}
}
