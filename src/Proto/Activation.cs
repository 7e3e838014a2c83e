/*
 * Wraps login-reward messages as ProtoBase subclasses. Each class sets t to its message id from
 * Proto.MsgID.Activation and keeps its fields in the inherited dictionary d, keyed by field name.
 * Setters create d on first write and store enums as ints. Getters read values back through
 * Convert.ToInt32 or a string cast, and return 0 or string.Empty when d or the key is absent.
 * Notify_LoginRewardInfoList nests its entries as a sub-dictionary keyed 1..n, where each value is
 * the d of one Notify_LoginRewardInfo, and it keeps wrapper objects between reads.
 */
using System.Collections.Generic;

namespace Proto
{
	namespace Activation
	{
		// 请求领取登录奖励结果
		public class Request_LoginReward : Proto.ProtoBase
		{
			public Request_LoginReward() : base()
			{
				t = Proto.MsgID.Activation.Request_LoginReward;
			}

			/// <summary>
			/// Adopts the caller's dictionary by reference and makes no copy, so later setter calls
			/// write into that same dictionary.
			/// </summary>
			public Request_LoginReward(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Request_LoginReward;
				d = _data;
			}

			public int cfgid
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["cfgid"] = value; 
				}
				get 
				{ 
					int _value = 0; 
					if(d != null)
					{
						object data;
						// A missing key leaves data null, and Convert.ToInt32(null) yields 0. A
						// non-numeric string throws FormatException, and a number outside the int
						// range throws OverflowException.
						d.TryGetValue("cfgid", out data);
						_value = System.Convert.ToInt32(data);		
					}
					
					return _value; 
				}
			}
		}


		// 登陆奖励列表
		public class Notify_LoginRewardInfoList : Proto.ProtoBase
		{
			/// <summary>
			/// Wrapper cache filled only by the login_reward_list getter. The setter never touches
			/// it, so the next get reconciles it with d.
			/// </summary>
			private List<Notify_LoginRewardInfo> _login_reward_list = null;

			public Notify_LoginRewardInfoList() : base()
			{
				t = Proto.MsgID.Activation.Notify_LoginRewardInfoList;
			}

			public Notify_LoginRewardInfoList(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Notify_LoginRewardInfoList;
				d = _data;
			}

			public int days
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["days"] = value; 
				}
				get 
				{ 
					int _value = 0; 
					if(d != null)
					{
						object data;
						d.TryGetValue("days", out data);
						_value = System.Convert.ToInt32(data);		
					}
					
					return _value; 
				}
			}

			// List
			public List<Notify_LoginRewardInfo> login_reward_list
			{
				set 
				{
					if(d == null)
						d = new Dictionary<object, object> ();
					
					if(d != null)
					{
						// A null list stores an explicit null. An empty list falls through both
						// branches and leaves any earlier entry in d unchanged.
						if (value == null) 
						{ 
							d ["login_reward_list"] = null; 
						} 
						else if (value.Count > 0)
						{
							Dictionary<object, object> Dic = new Dictionary<object, object>(); 
							for(int i=0; i<value.Count; ++i)
							{
								// Keys start at 1. A two-item list becomes {1: first.d, 2:
								// second.d}, holding the items' own dictionary references.
								Dic[i+1] = value[i].d; 
							}
							d ["login_reward_list"] = Dic; 
						}
					}

				}
					
				get 
				{ 
					// The getter returns this same list instance from both of its return points,
					// so callers holding it see later refreshes.
					if(_login_reward_list==null)
					{
						_login_reward_list = new List<Notify_LoginRewardInfo> (); 
					}
					if(d != null)
					{
						object data;
						d.TryGetValue("login_reward_list", out data);
						if(data != null)
						{
							// The stored value must be a Dictionary<object, object>. Any other
							// type turns the as-cast into null, and the Count read below then
							// throws.
							Dictionary<object, object> protocol_login_reward_list = data as Dictionary<object, object>;
							// If the sizes differ, the cache is rebuilt with fresh wrappers. If
							// they are equal, the existing wrappers are reused and only their d is
							// replaced.
							if(_login_reward_list.Count != System.Convert.ToInt32(protocol_login_reward_list.Count))
							{
								_login_reward_list.Clear();
								foreach (KeyValuePair<object, object> kv in protocol_login_reward_list) 
								{
									Notify_LoginRewardInfo value=new Notify_LoginRewardInfo();
									value.d = kv.Value as Dictionary<object, object>;
									// Insert needs index <= Count, so the keys must enumerate as
									// 1, 2, 3 in that order. Keys 1, 2, 3 insert at 0, 1, 2, but a
									// first key of 2 would insert at 1 into an empty list and
									// throw ArgumentOutOfRangeException.
									_login_reward_list.Insert(System.Convert.ToInt32 (kv.Key)-1, value);
								}
							}
							else
							{
								foreach (KeyValuePair<object, object> kv in protocol_login_reward_list) 
								{
									// Here keys must lie in 1..Count because the index addresses
									// an existing slot. A key of 0 gives -1 and throws.
									int index=System.Convert.ToInt32(kv.Key) - 1;
									if(_login_reward_list[index]==null)
									{
										_login_reward_list[index]=new Notify_LoginRewardInfo();
									}
									_login_reward_list[index].d = kv.Value as Dictionary<object, object>;
								}
							}
						}
						else
						{
							// A missing or null entry returns the cache as it stands, without
							// clearing earlier items.
							return _login_reward_list;
						}
					}
					
					return _login_reward_list;
				}
			}

		}

		// 通知每个奖励
		public class Notify_LoginRewardInfo : Proto.ProtoBase
		{
			public Notify_LoginRewardInfo() : base()
			{
				t = Proto.MsgID.Activation.Notify_LoginRewardInfo;
			}

			public Notify_LoginRewardInfo(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Notify_LoginRewardInfo;
				d = _data;
			}

			public int cfgid
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["cfgid"] = value; 
				}
				get 
				{ 
					int _value = 0; 
					if(d != null)
					{
						object data;
						d.TryGetValue("cfgid", out data);
						_value = System.Convert.ToInt32(data);		
					}
					
					return _value; 
				}
			}

			public Proto.Activation.State state
			{
				set 
				{ 
					if(d == null)
						d = new Dictionary<object, object> ();
					if(d != null)
						d ["state"] = System.Convert.ToInt32(value); 
				}
				get 
				{ 
					int _value = 0; 
					if(d != null)
					{
						object data;
						d.TryGetValue("state", out data);
						_value = System.Convert.ToInt32(data);		
					}
					
					// A missing state reads as (State)0. Ints with no named State member pass
					// through the cast unchanged.
					return (Proto.Activation.State)_value; 
				}
			}

		}

		// 响应登陆奖励列表
		public class Response_LoginRewardList : Proto.ProtoBase
		{
			public Response_LoginRewardList() : base()
			{
				t = Proto.MsgID.Activation.Response_LoginRewardList;
			}

			public Response_LoginRewardList(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Response_LoginRewardList;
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
						// The direct cast throws InvalidCastException if desc holds a non-string.
						// A missing or null desc becomes string.Empty below.
						_value = (string)(data);		
					}
					
					if(_value == null)
					{
						_value = string.Empty;
					}
					return _value; 
				}
			}

			/// <summary>
			/// Stored as a plain int and read back with a cast. A missing code reads as ErrorCode
			/// value 0.
			/// </summary>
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

		// 请求登陆奖励列表
		public class Request_LoginRewardList : Proto.ProtoBase
		{
			/// <summary>
			/// Carries no fields, so the request is identified by t alone.
			/// </summary>
			public Request_LoginRewardList() : base()
			{
				t = Proto.MsgID.Activation.Request_LoginRewardList;
			}

			public Request_LoginRewardList(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Request_LoginRewardList;
				d = _data;
			}
		}

		// 响应领取登录奖励结果
		public class Response_LoginReward : Proto.ProtoBase
		{
			public Response_LoginReward() : base()
			{
				t = Proto.MsgID.Activation.Response_LoginReward;
			}

			public Response_LoginReward(Dictionary<object, object> _data) : base()
			{
				t = Proto.MsgID.Activation.Response_LoginReward;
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
					
					return (Proto.Common.ErrorCode)_value; 
				}
			}

		}

	}
}
