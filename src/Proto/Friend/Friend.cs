 /*
  * Defines the friend-system messages as typed views over the untyped payload dictionary d
  * inherited from ProtoBase. Both constructors of every class write that class's MsgID.Friend id
  * into t, and the second constructor wraps an existing dictionary. Getters pull a named key out
  * of d and fall back to a default (string.Empty, 0 or false) when d or the key is missing.
  * Setters create d on first write, so a new message can be filled in one field at a time. Numeric
  * and enum fields pass through Convert.ToInt32, which also accepts other boxed numeric types such
  * as long. Notify_RequestList also maps a 1-based nested dictionary to a cached list of element
  * wrappers.
  */
 using Proto;
 using System;
 using System.Collections.Generic;

namespace Proto.Friend
{
    /// <summary>
    /// 加为好友回复
    /// </summary>
	public  class Response_AddFriend : ProtoBase
    {
        /// <summary>
        /// Creates an empty reply that has only its id in t. d stays unset until the first setter
        /// runs, so desc reads string.Empty and code reads (Common.ErrorCode)0 until then.
        /// </summary>
        public Response_AddFriend()
        {
            t = MsgID.Friend.Response_AddFriend;
        }
        
		/// <summary>
		/// Keeps _data by reference instead of copying it, so later setter writes go into that same
		/// dictionary and any other holder of it sees them.
		/// </summary>
		public Response_AddFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_AddFriend;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    // A missing key and a stored null both come back as string.Empty, so callers never get
		    // null. A stored value that is not a string makes the cast throw InvalidCastException.
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			// Assigning null stores a null entry under "desc", which the getter then reports as
			// string.Empty.
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // Convert.ToInt32 turns a missing key into 0 and narrows other numeric types, rounding
		    // a double and throwing OverflowException outside the Int32 range. The int is then
		    // cast to Common.ErrorCode without checking that it names a defined member.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			// Stores the enum as a plain int, so the payload carries a number that the getter
			// converts back. A member whose value is 3 is stored as 3.
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 加为好友
    /// </summary>
	public  class Request_AddFriend : ProtoBase
    {
        /// <summary>
        /// Builds an outgoing add request. Until they are set, u_id reads 0 and is_all reads false.
        /// </summary>
        public Request_AddFriend()
        {
            t = MsgID.Friend.Request_AddFriend;
        }
        
		public Request_AddFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_AddFriend;
            d = _data;
		}
        /// <summary>
        /// 是否是一键好友(是true，单个是false)
        /// </summary>         
        public bool is_all
		{
		    // Unlike the numeric getters, this one unboxes directly. A null or missing value gives
		    // false, but a stored 1 or "true" throws InvalidCastException because only a boxed
		    // bool is accepted.
		    get
		    {
                bool ret = false;
                if (d != null){
					object val;d.TryGetValue("is_all", out val);
                    ret = val == null ? false : (bool)val;
				}
                return ret;
            }
		
			// Stores a boxed bool, the only form the getter can read back.
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["is_all"] = value;
            }
			
		}
		
        /// <summary>
        /// 好友的角色id
        /// </summary>         
		public int u_id
		{
		    // A missing key reads as 0, so 0 cannot be told apart from an unset id. A stored
		    // string such as "42" is parsed to 42 by Convert.ToInt32.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("u_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			// Stores the int unchanged; only code needs a conversion on write.
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["u_id"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 同意加为好友回复
    /// </summary>
	public  class Response_ConfirmAddFriend : ProtoBase
    {
        /// <summary>
        /// Has the same desc and code layout as Response_AddFriend and differs only in the id
        /// written to t.
        /// </summary>
        public Response_ConfirmAddFriend()
        {
            t = MsgID.Friend.Response_ConfirmAddFriend;
        }
        
		public Response_ConfirmAddFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_ConfirmAddFriend;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    // Missing or null "desc" reads as string.Empty; any other non-string value throws on
		    // the cast.
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // A payload without "code" reads as (Common.ErrorCode)0, the same as an explicit 0.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 推荐好友功能回复
    /// </summary>
	public  class Response_RecommendFriendList : ProtoBase
    {
        /// <summary>
        /// Reply to Request_RecommendFriendList. It exposes only desc and code from its payload.
        /// </summary>
        public Response_RecommendFriendList()
        {
            t = MsgID.Friend.Response_RecommendFriendList;
        }
        
		public Response_RecommendFriendList(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_RecommendFriendList;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // The value goes through Convert.ToInt32 before the enum cast, so a boxed long 2 reads
		    // as member 2.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 返回好友列表
    /// </summary>
	public  class Response_FriendList : ProtoBase
    {
        /// <summary>
        /// Reply to Request_FriendList. Only desc and code are exposed here, and any other keys in
        /// d are left unread.
        /// </summary>
        public Response_FriendList()
        {
            t = MsgID.Friend.Response_FriendList;
        }
        
		public Response_FriendList(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_FriendList;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // If d is null, the whole check is skipped and the getter returns (Common.ErrorCode)0.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 拜访好友回复消息
    /// </summary>
	public  class Response_VisitFriend : ProtoBase
    {
        /// <summary>
        /// Reply carrying desc and code, tagged with the visit-reply id.
        /// </summary>
        public Response_VisitFriend()
        {
            t = MsgID.Friend.Response_VisitFriend;
        }
        
		public Response_VisitFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_VisitFriend;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // Reads "code" with the same 0 default and int-to-enum cast as the other replies.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 朝拱好友请求
    /// </summary>
	public  class Request_FriendChaoGong : ProtoBase
    {
        /// <summary>
        /// Request whose only field is u_id. A request built with the empty constructor reads u_id
        /// as 0 until it is set.
        /// </summary>
        public Request_FriendChaoGong()
        {
            t = MsgID.Friend.Request_FriendChaoGong;
        }
        
		public Request_FriendChaoGong(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_FriendChaoGong;
            d = _data;
		}
        /// <summary>
        /// 角色id
        /// </summary>         
		public int u_id
		{
		    // Convert.ToInt32 accepts any boxed numeric or numeric string, and a missing key reads
		    // as 0.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("u_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["u_id"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 返回好友列表请求
    /// </summary>
	public  class Request_FriendList : ProtoBase
    {
        /// <summary>
        /// Has no fields of its own: the id in t is the whole request, and d stays null unless a
        /// payload is passed in.
        /// </summary>
        public Request_FriendList()
        {
            t = MsgID.Friend.Request_FriendList;
        }
        
		public Request_FriendList(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_FriendList;
            d = _data;
		}
	} 
    /// <summary>
    /// 送花回复
    /// </summary>
	public  class Response_FriendZan : ProtoBase
    {
        /// <summary>
        /// Reply with fame, code, exp and desc. All three numeric fields read 0 when absent, so a
        /// reply without them cannot be told apart from one reporting zero.
        /// </summary>
        public Response_FriendZan()
        {
            t = MsgID.Friend.Response_FriendZan;
        }
        
		public Response_FriendZan(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_FriendZan;
            d = _data;
		}
        /// <summary>
        /// 名望值
        /// </summary>         
		public int fame
		{
		    // A boxed long 250 converts to 250, while a value above Int32.MaxValue throws
		    // OverflowException rather than wrapping.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("fame", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["fame"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		
        /// <summary>
        /// 经验
        /// </summary>         
		public int exp
		{
		    // Absent "exp" reads as 0; a value is stored as an int on write.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("exp", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["exp"] = value;
            }
			
		}
		
        /// <summary>
        /// 回复描述
        /// </summary>         
		public string desc
		{
		    // A stored null or missing key reads as string.Empty.
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 受宫返回
    /// </summary>
	public  class Response_FriendShouGong : ProtoBase
    {
        /// <summary>
        /// Reply with desc, token and code; each reads its default when absent.
        /// </summary>
        public Response_FriendShouGong()
        {
            t = MsgID.Friend.Response_FriendShouGong;
        }
        
		public Response_FriendShouGong(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_FriendShouGong;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// token
        /// </summary>         
		public int token
		{
		    // Read as an int through Convert.ToInt32, so a missing token reads as 0.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("token", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["token"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 推荐好友功能
    /// </summary>
	public  class Request_RecommendFriendList : ProtoBase
    {
        /// <summary>
        /// Has no fields: the id in t identifies the request, and d stays null unless a payload is
        /// supplied.
        /// </summary>
        public Request_RecommendFriendList()
        {
            t = MsgID.Friend.Request_RecommendFriendList;
        }
        
		public Request_RecommendFriendList(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_RecommendFriendList;
            d = _data;
		}
	} 
    /// <summary>
    /// 朝拱好友回复
    /// </summary>
	public  class Response_FriendChaoGong : ProtoBase
    {
        /// <summary>
        /// Reply to Request_FriendChaoGong, carrying desc and code.
        /// </summary>
        public Response_FriendChaoGong()
        {
            t = MsgID.Friend.Response_FriendChaoGong;
        }
        
		public Response_FriendChaoGong(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_FriendChaoGong;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // Missing "code" reads as (Common.ErrorCode)0.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 协助好友回复
    /// </summary>
	public  class Response_HelpFriend : ProtoBase
    {
        /// <summary>
        /// Reply carrying desc and code, tagged with the help-reply id.
        /// </summary>
        public Response_HelpFriend()
        {
            t = MsgID.Friend.Response_HelpFriend;
        }
        
		public Response_HelpFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_HelpFriend;
            d = _data;
		}
        /// <summary>
        /// 描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // The same int-to-enum read as the other replies; undefined numbers pass through
		    // unchecked.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
		} 
    /// <summary>
    /// 推送拜访好友请求
    /// </summary>
	public  class Notify_RequestList : ProtoBase
    {
        /// <summary>
        /// Wraps a payload whose "friend_list" key holds a 1-based dictionary of element payloads.
        /// </summary>
        public Notify_RequestList()
        {
            t = MsgID.Friend.Notify_RequestList;
        }
        
		public Notify_RequestList(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Notify_RequestList;
            d = _data;
		}
	
		/// <summary>
		/// Backing cache for friend_list. The getter creates it once and refills it from d; the
		/// setter never touches it, so the same list object is returned on every read.
		/// </summary>
		private List<Notify_Friend> _friend_list;
		/// <summary>
		/// 好友列表
		/// </summary>
		public List<Notify_Friend> friend_list
		{
		    // Rebuilds or refreshes the cached list from d on every read, so callers see the
		    // latest payload each time.
		    get
		    {
				// Created lazily so the getter never returns null, even when d or the key is
				// missing.
				if (_friend_list == null) 
					_friend_list = new List<Notify_Friend>();
			
                if (d != null)
				{
				    object val;d.TryGetValue("friend_list", out val);
					if(val != null)
					{  
						// The stored value must be a Dictionary<object, object>. Any other type
						// makes dict null, and the Count read below then throws
						// NullReferenceException.
						Dictionary<object, object> dict = val as Dictionary<object, object>; 
						// Rebuild path, taken when the cached count differs from the payload
						// count. Each element is inserted at key-1, so keys are 1-based, and
						// Insert throws ArgumentOutOfRangeException unless each index is at most
						// the number already placed; keys met as 1, 2, 3 fill indices 0, 1, 2.
						if(_friend_list.Count != dict.Count)
						{
							_friend_list.Clear();
	                        foreach ( KeyValuePair<object, object> kvp in dict)
						    {         
						        var x = new Notify_Friend();
								// The element shares the inner dictionary rather than a copy, so
								// writes through the element's properties land in this message's
								// payload.
								x.d = kvp.Value as Dictionary<object, object>;
						        _friend_list.Insert(Convert.ToInt32(kvp.Key) - 1, x);
						    }
						}else{
	                        // Same-count path: the cached objects are kept and only their d is
	                        // repointed. For example, a cached list of 2 with payload keys 1 and 2
	                        // reuses both objects, and a key outside 1..Count throws
	                        // ArgumentOutOfRangeException.
	                        foreach ( KeyValuePair<object, object> kvp in dict)
						    {          
						        int i = Convert.ToInt32(kvp.Key)-1;
						        // The getter itself never stores null, so a null slot can only
						        // come from outside code writing into the returned list.
						        if(_friend_list[i] == null)
						        {
						           _friend_list[i] = new Notify_Friend();
						        }
								_friend_list[i].d = kvp.Value as Dictionary<object, object>;
					        }
						}
				    }
					else
					{
					    // With no "friend_list" key or a null entry, the cached list is returned
					    // as it stands, still holding whatever an earlier read put in it.
					    return _friend_list;
					}
				}
				return _friend_list;
		    }   
		    // Flattens the list into a 1-based dictionary of each element's d, so [a, b] becomes
		    // {1: a.d, 2: b.d}. A null list writes a null entry, and an empty list leaves the
		    // stored value unchanged.
		    set { 
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)
    		    {
                    if (value == null)
				    {
                        d["friend_list"] = null;
                    }
                    else if(value.Count > 0)
                    {
                        Dictionary<object, object> d1 = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; i++)
					    {
					        // Keys start at 1 to match the getter's key-1 indexing.
					        d1[i+1] = value[i].d;
					    }
                        d["friend_list"] = d1;
                    }
                }
			}
		}
	} 
    /// <summary>
    /// 删除好友请求
    /// </summary>
	public  class Request_DeleteFriend : ProtoBase
    {
        /// <summary>
        /// Request whose only field is the u_id of the friend to delete.
        /// </summary>
        public Request_DeleteFriend()
        {
            t = MsgID.Friend.Request_DeleteFriend;
        }
        
		public Request_DeleteFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_DeleteFriend;
            d = _data;
		}
        /// <summary>
        /// 角色id
        /// </summary>         
		public int u_id
		{
		    // A missing key reads as 0, so an unset request cannot be told apart from one naming
		    // id 0.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("u_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["u_id"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 挑战好友请求
    /// </summary>
	public  class Request_FriendTiaoZhan : ProtoBase
    {
        /// <summary>
        /// Request carrying only u_id, tagged with the challenge id.
        /// </summary>
        public Request_FriendTiaoZhan()
        {
            t = MsgID.Friend.Request_FriendTiaoZhan;
        }
        
		public Request_FriendTiaoZhan(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_FriendTiaoZhan;
            d = _data;
		}
        /// <summary>
        /// 角色id
        /// </summary>         
		public int u_id
		{
		    // Same Convert.ToInt32 read with a 0 default as the other u_id fields.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("u_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["u_id"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 拒绝加为好友
    /// </summary>
	public  class Request_RefuseAddFriend : ProtoBase
    {
        /// <summary>
        /// Same is_all and u_id layout as Request_AddFriend, under the refuse id.
        /// </summary>
        public Request_RefuseAddFriend()
        {
            t = MsgID.Friend.Request_RefuseAddFriend;
        }
        
		public Request_RefuseAddFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Request_RefuseAddFriend;
            d = _data;
		}
        /// <summary>
        /// 是否是一键好友(是true，单个是false)
        /// </summary>         
        public bool is_all
		{
		    // A null or missing value reads as false, and any stored type other than bool throws
		    // InvalidCastException on the unbox.
		    get
		    {
                bool ret = false;
                if (d != null){
					object val;d.TryGetValue("is_all", out val);
                    ret = val == null ? false : (bool)val;
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["is_all"] = value;
            }
			
		}
		
        /// <summary>
        /// 好友的角色id
        /// </summary>         
		public int u_id
		{
		    // A missing key reads as 0.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("u_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["u_id"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 删除好友回复
    /// </summary>
	public  class Response_DeleteFriend : ProtoBase
    {
        /// <summary>
        /// Reply to Request_DeleteFriend with desc and code.
        /// </summary>
        public Response_DeleteFriend()
        {
            t = MsgID.Friend.Response_DeleteFriend;
        }
        
		public Response_DeleteFriend(Dictionary<object, object> _data)
		{
            t = MsgID.Friend.Response_DeleteFriend;
            d = _data;
		}
        /// <summary>
        /// 回复描述
        /// </summary>         
		public string desc
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("desc", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["desc"] = value;
            }
			
		}
		
        /// <summary>
        /// 错误码
        /// </summary>         
        public Common.ErrorCode code
		{
		    // Missing "code" reads as (Common.ErrorCode)0; the setter stores the enum as an int.
		    get
		    {
                Int32 ret = 0;
                if (d != null){
					object val;d.TryGetValue("code", out val);
                    ret = Convert.ToInt32(val);
				}
                return (Common.ErrorCode)ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["code"] = Convert.ToInt32(value);
            }
			
		}
	} 
}
