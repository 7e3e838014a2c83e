/*
 * Defines the GM request, which carries a single cmd string, and its response, which carries desc
 * text and an ErrorCode. Both keep their fields in the inherited dictionary d and set t from
 * Proto.MsgID.GM. Setters create d on first write, and getters return string.Empty or error code 0
 * when a value is absent.
 */
using System.Collections.Generic;

namespace Proto
{
	namespace GM
	{
		// 请求GM
		public class Request_GM : Proto.ProtoBase
		{
			public Request_GM() : base()
			{
				t = Proto.MsgID.GM.Request_GM;
			}

			public Request_GM(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.GM.Request_GM;
				d = _data;
			}

			public string cmd
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["cmd"] = value; 
				}
				get 
				{ 
					string _value = null; 
					if(d != null)
					{
						object data;
						d.TryGetValue("cmd", out data);
						// A non-string value under cmd throws InvalidCastException here rather
						// than being converted.
						_value = (string)(data);		
					}
					
					if(_value == null)
					{
						_value = string.Empty;
					}
					return _value; 
				}
			}
		}

		// 响应GM
		public class Response_GM : Proto.ProtoBase
		{
			public Response_GM() : base()
			{
				t = Proto.MsgID.GM.Response_GM;
			}

			public Response_GM(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.GM.Response_GM;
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
					
					// The cast accepts any int, including numbers with no named ErrorCode member.
					return (Proto.Common.ErrorCode)_value; 
				}
			}
		}
	}
}
