 /*
  * Wraps the login-stage messages (registration, login and login-server listing) as typed views
  * over the payload dictionary d inherited from ProtoBase. Each top-level message writes its
  * MsgID.Login id into t in both constructors. Scalar properties read their key with a default of
  * 0 or string.Empty and create d on first write. Notify_LoginServerList turns the 1-based
  * dictionary under "login_server_list" into a cached list of nested LoginServer wrappers, each
  * sharing its sub-dictionary with the payload, and its setter writes a list back in the same
  * 1-based form.
  */
 using Proto;
 using System;
 using System.Collections.Generic;

namespace Proto.Login
{
    /// <summary>
    /// 玩家注册请求
    /// </summary>
    public  class Request_Register : ProtoBase
    {
        /// <summary>
        /// Starts with only the id in t. username and password read string.Empty and
        /// login_server_id reads 0 until they are set.
        /// </summary>
        public Request_Register()
        {
            t = MsgID.Login.Request_Register;
        }
        
		public Request_Register(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Request_Register;
            d = _data;
		}
        /// <summary>
        /// 选中的登陆服ID
        /// </summary>         
		public int login_server_id
		{
		    // Convert.ToInt32 turns a missing key into 0 and also accepts a boxed long or a
		    // numeric string.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("login_server_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["login_server_id"] = value;
            }
			
		}
		
        /// <summary>
        /// 玩家账号
        /// </summary>         
		public string username
		{
		    // Missing or null reads as string.Empty; a stored non-string throws
		    // InvalidCastException on the cast.
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("username", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["username"] = value;
            }
			
		}
		
        /// <summary>
        /// 玩家密码
        /// </summary>         
		public string password
		{
		    // Stored and returned as given, with no transformation inside this class.
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("password", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["password"] = value;
            }
			
		}
		} 
    /// <summary>
    /// 请求登陆服务器列表
    /// </summary>
	public  class Request_LoginServerList : ProtoBase
    {
        /// <summary>
        /// Has no fields: the id in t is the whole request.
        /// </summary>
        public Request_LoginServerList()
        {
            t = MsgID.Login.Request_LoginServerList;
        }
        
		public Request_LoginServerList(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Request_LoginServerList;
            d = _data;
		}
	} 
    /// <summary>
    /// 登陆请求
    /// </summary>
	public  class Request_Login : ProtoBase
    {
        /// <summary>
        /// Same three fields as Request_Register, under the login id.
        /// </summary>
        public Request_Login()
        {
            t = MsgID.Login.Request_Login;
        }
        
		public Request_Login(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Request_Login;
            d = _data;
		}
        /// <summary>
        /// 选中的登陆服ID
        /// </summary>         
		public int login_server_id
		{
		    // A missing key reads as 0, the same as an explicit 0.
		    get
		    {
                int ret = 0;
                if (d != null){
					object val;d.TryGetValue("login_server_id", out val);
                    ret = Convert.ToInt32(val);
				}
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["login_server_id"] = value;
            }
			
		}
		
        /// <summary>
        /// 玩家账号
        /// </summary>         
		public string username
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("username", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["username"] = value;
            }
			
		}
		
        /// <summary>
        /// 玩家密码
        /// </summary>         
		public string password
		{
		    get
		    {
                string ret = null;
                if (d != null){
					object val;d.TryGetValue("password", out val);
                    ret = (string)val;
				}
                if (ret == null) ret = string.Empty;
                return ret;
            }
		
			set
		    {
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)d["password"] = value;
            }
			
		}
	} 
    /// <summary>
    /// 服务器推送登陆服务器列表
    /// </summary>
	public  class Notify_LoginServerList : ProtoBase
    {
        /// <summary>
        /// Wraps a payload whose "login_server_list" key holds a 1-based dictionary of LoginServer
        /// payloads.
        /// </summary>
        public Notify_LoginServerList()
        {
            t = MsgID.Login.Notify_LoginServerList;
        }
        
		public Notify_LoginServerList(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Notify_LoginServerList;
            d = _data;
		}
	
		/// <summary>
		/// Cache returned by login_server_list. It is refilled from d on each read and is not
		/// touched by the setter.
		/// </summary>
		private List<LoginServer> _login_server_list;
		/// <summary>
		/// 服务器列表
		/// </summary>
		public List<LoginServer> login_server_list
		{
		    // Created on first read so the getter never returns null.
		    get
		    {
				if (_login_server_list == null) 
					_login_server_list = new List<LoginServer>();
			
                if (d != null)
				{
				    object val;d.TryGetValue("login_server_list", out val);
					if(val != null)
					{  
						Dictionary<object, object> dict = val as Dictionary<object, object>; 
						// When the counts differ, the list is rebuilt and each entry is inserted
						// at key-1. Insert throws ArgumentOutOfRangeException unless each index is
						// at most the count placed so far; keys 1, 2 fill indices 0, 1.
						if(_login_server_list.Count != dict.Count)
						{
							_login_server_list.Clear();
	                        foreach ( KeyValuePair<object, object> kvp in dict)
						    {         
						        var x = new LoginServer();
								// The wrapper shares the sub-dictionary rather than a copy, so
								// edits through it change this payload.
								x.d = kvp.Value as Dictionary<object, object>;
						        _login_server_list.Insert(Convert.ToInt32(kvp.Key) - 1, x);
						    }
						}else{
	                        // When the counts match, the cached wrappers are reused and only their
	                        // d is repointed; a key outside 1..Count throws
	                        // ArgumentOutOfRangeException.
	                        foreach ( KeyValuePair<object, object> kvp in dict)
						    {          
						        int i = Convert.ToInt32(kvp.Key)-1;
						        if(_login_server_list[i] == null)
						        {
						           _login_server_list[i] = new LoginServer();
						        }
								_login_server_list[i].d = kvp.Value as Dictionary<object, object>;
					        }
						}
				    }
					else
					{
					    // With no key or a null value, the cached list is returned unchanged from
					    // the previous read.
					    return _login_server_list;
					}
				}
				return _login_server_list;
		    }   
		    // Writes each element's d under keys 1..n, so [s1, s2] becomes {1: s1.d, 2: s2.d}.
		    // Null stores a null entry, and an empty list leaves the old value in place.
		    set { 
                if (d == null) d = new Dictionary<object, object>();
				if (d != null)
    		    {
                    if (value == null)
				    {
                        d["login_server_list"] = null;
                    }
                    else if(value.Count > 0)
                    {
                        Dictionary<object, object> d1 = new Dictionary<object, object>();
                        for (int i = 0; i < value.Count; i++)
					    {
					        d1[i+1] = value[i].d;
					    }
                        d["login_server_list"] = d1;
                    }
                }
			}
		}
	
        /// <summary>
        /// Element wrapper for one entry of login_server_list, exposing login_server_id and desc
        /// from its own dictionary.
        /// </summary>
        public class LoginServer : ProtoBase
        {
            public LoginServer()
            {
                // Tags the element with a fixed string naming its enclosing message, instead of a
                // MsgID constant.
                t = "Login.Notify_LoginServerList.LoginServer";
            }
            
			public LoginServer(Dictionary<object, object> _data)
			{
                t = "Login.Notify_LoginServerList.LoginServer";
                d = _data;
			}
            /// <summary>
            /// 登陆服ID
            /// </summary>         
			public int login_server_id
			{
			    // A missing key reads as 0.
			    get
			    {
                    int ret = 0;
                    if (d != null){
						object val;d.TryGetValue("login_server_id", out val);
                        ret = Convert.ToInt32(val);
					}
                    return ret;
                }
		
				set
			    {
                    if (d == null) d = new Dictionary<object, object>();
					if (d != null)d["login_server_id"] = value;
                }
				
			}
			
            /// <summary>
            /// 登陆服描述
            /// </summary>         
			public string desc
			{
			    // Missing or null reads as string.Empty.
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
	} 
    /// <summary>
    /// 登陆服务器列表回复
    /// </summary>
	public  class Response_LoginServerList : ProtoBase
    {
        /// <summary>
        /// Reply to Request_LoginServerList, exposing desc and code.
        /// </summary>
        public Response_LoginServerList()
        {
            t = MsgID.Login.Response_LoginServerList;
        }
        
		public Response_LoginServerList(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Response_LoginServerList;
            d = _data;
		}
        /// <summary>
        /// 可选登陆服描述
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
        /// 错误吗
        /// </summary>         
        public Common.ErrorCode code
		{
		    // Convert.ToInt32 makes a missing key read as (Common.ErrorCode)0, and the value is
		    // cast without checking that it is a defined member.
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
    /// 登陆请求回复
    /// </summary>
	public  class Response_Login : ProtoBase
    {
        /// <summary>
        /// Reply to Request_Login with desc and code. A freshly built instance reads string.Empty
        /// and (Common.ErrorCode)0.
        /// </summary>
        public Response_Login()
        {
            t = MsgID.Login.Response_Login;
        }
        
		public Response_Login(Dictionary<object, object> _data)
		{
            t = MsgID.Login.Response_Login;
            d = _data;
		}
        /// <summary>
        /// 登陆信息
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
        /// 错误吗
        /// </summary>         
        public Common.ErrorCode code
		{
		    // The same int-to-enum read as the other replies; the setter stores the enum as an
		    // int.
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
