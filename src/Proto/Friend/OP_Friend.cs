/*
 * Gives typed access to the fields of friend-related protocol messages, each stored as an untyped
 * key/value dictionary `d` with a message type id `t`. Each class sets `t` from
 * `Proto.MsgID.Friend` in both constructors, and each property reads or writes one string key of
 * `d`. Getters tolerate a null `d` or a missing key by returning 0, false, an empty string or enum
 * value 0. Setters create `d` on first write. `Notify_FriendList` maps a 1-based, integer-keyed
 * sub-dictionary to a cached list of `Notify_Friend` wrappers that share the per-friend
 * dictionaries.
 */
using System;
using System.Collections.Generic;
namespace Proto.Friend
{
	//Notify_Friend
	public class Notify_Friend : ProtoBase
	{
		/// <summary>
		/// Leaves `d` null, so every getter returns its default until the first setter call creates
		/// the dictionary.
		/// </summary>
		public Notify_Friend()
		{
			t = Proto.MsgID.Friend.Notify_Friend;
		}

		/// <summary>
		/// Keeps the passed dictionary reference itself rather than a copy, so setters on this
		/// object change the caller's dictionary too.
		/// </summary>
		public Notify_Friend(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Notify_Friend;
			d = _data;
		}

		public int level
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("level", out vtmp);
					// `Convert.ToInt32(null)` returns 0, so a missing key gives 0. Other numeric
					// types such as a stored long are converted. A value outside int range throws
					// `OverflowException`.
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["level"] = value;
				}
			}
		}

		public bool is_chaogong_active
		{
			get
			{
				bool v = false;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("is_chaogong_active", out vtmp);
					// Unboxing needs an exact bool, so a stored int such as 1 throws
					// `InvalidCastException`; only null (missing key) maps to false.
					v = null == vtmp? false : (bool)vtmp;
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["is_chaogong_active"] = value;
				}
			}
		}

		public FriendStatus status
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("status", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				// The int is cast to the enum without a range check, so an unknown number comes
				// back as an unnamed `FriendStatus` value.
				return (FriendStatus)v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					// Stores the enum as a plain int, matching what the getter converts back.
					d["status"] = Convert.ToInt32(value);
				}
			}
		}

		public int rank
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("rank", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["rank"] = value;
				}
			}
		}

		public string clan
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("clan", out vtmp);
					// A stored non-string value throws `InvalidCastException` here.
					v = (string)vtmp;
				}
				// A missing key, or a null stored by the setter, reads back as an empty string,
				// never null.
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["clan"] = value;
				}
			}
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}

		public int feats
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("feats", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["feats"] = value;
				}
			}
		}

		public int ts
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("ts", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["ts"] = value;
				}
			}
		}

		public string name
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("name", out vtmp);
					v = (string)vtmp;
				}
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["name"] = value;
				}
			}
		}

		public bool is_zan_active
		{
			get
			{
				bool v = false;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("is_zan_active", out vtmp);
					v = null == vtmp? false : (bool)vtmp;
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["is_zan_active"] = value;
				}
			}
		}
	}

	//Request_HelpFriend
	public class Request_HelpFriend : ProtoBase
	{
		/// <summary>
		/// Carries only the target `u_id`; the type id in `t` selects the operation.
		/// </summary>
		public Request_HelpFriend()
		{
			t = Proto.MsgID.Friend.Request_HelpFriend;
		}

		public Request_HelpFriend(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_HelpFriend;
			d = _data;
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}
	}

	//Request_VisitFriend
	public class Request_VisitFriend : ProtoBase
	{
		public Request_VisitFriend()
		{
			t = Proto.MsgID.Friend.Request_VisitFriend;
		}

		public Request_VisitFriend(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_VisitFriend;
			d = _data;
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}
	}

	//Notify_FriendList
	public class Notify_FriendList : ProtoBase
	{
		/// <summary>
		/// Cache of wrapper objects rebuilt or refreshed from `d["friend_list"]` on every get.
		/// </summary>
		private List<Notify_Friend> _friend_list = null;

		public Notify_FriendList()
		{
			t = Proto.MsgID.Friend.Notify_FriendList;
		}

		public Notify_FriendList(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Notify_FriendList;
			d = _data;
		}

		public List<Notify_Friend> friend_list
		{
			get
			{
				// Creates the cache once, so repeated gets hand back the same list instance.
				if (null == _friend_list)
				{
					_friend_list = new List<Notify_Friend>();
				}

				if (null != d)
				{
					object vtmp;
					d.TryGetValue("friend_list", out vtmp);
                    // When the key is absent or null, the cache is returned unchanged, including
                    // any entries from an earlier read.
                    if (vtmp != null)
                    {
                        Dictionary<object, object> vl = vtmp as Dictionary<object, object>;

                        // A size change rebuilds the list from scratch. An equal size reuses the
                        // existing wrappers and only repoints their dictionaries.
                        if (_friend_list.Count != vl.Count)
                        {
                            _friend_list.Clear();
                            foreach (KeyValuePair<object, object> pair in vl)
                            {
                                Notify_Friend vobj = new Notify_Friend();
                                // The wrapper shares the per-friend dictionary, so setting
                                // properties on an item writes into the message data.
                                vobj.d = (pair.Value as Dictionary<object, object>);
                                // Keys are 1-based positions. Inserting at key-1 places `{1:a,
                                // 2:b}` as `[a, b]` when keys arrive in ascending order. `Insert`
                                // throws `ArgumentOutOfRangeException` if a key exceeds the
                                // current count plus one.
                                _friend_list.Insert(Convert.ToInt32(pair.Key) - 1, vobj);
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<object, object> pair in vl)
                            {
                                // Key 3 maps to index 2. A key beyond the cached count throws,
                                // because the indexer does not grow the list.
                                int vi = Convert.ToInt32(pair.Key) - 1;
                                // Fills a null slot placed in the list by a caller before
                                // attaching the dictionary.
                                if (_friend_list[vi] == null)
                                {
                                    _friend_list[vi] = new Notify_Friend();
                                }
                                _friend_list[vi].d = (pair.Value as Dictionary<object, object>);
                            }
                        }
                    }
                    else
                    {
                        // Adding or removing items in the returned list does not change `d` until
                        // the list is assigned through the setter.
                        return _friend_list;
                    }
				}
				return _friend_list;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					if (null == value)
					{
						// Assigning null stores a null entry, which the getter treats like a
						// missing key.
						d["friend_list"] = null;
					}
					else
					{
						Dictionary<object, object> vdicm = new Dictionary<object, object>();
						for (int i = 0; i < value.Count; i++)
						{
							// Writes positions 1..n, so a two-item list becomes `{1: first.d, 2:
							// second.d}`. The item dictionaries are shared, not copied, and a null
							// item throws `NullReferenceException`.
							vdicm[i+1] = value[i].d;
						}
						d["friend_list"] = vdicm;
					}
				}
			}
		}
	}

	//Request_FriendSceneInfo
	public class Request_FriendSceneInfo : ProtoBase
	{
		public Request_FriendSceneInfo()
		{
			t = Proto.MsgID.Friend.Request_FriendSceneInfo;
		}

		public Request_FriendSceneInfo(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_FriendSceneInfo;
			d = _data;
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}
	}

	//Response_FriendSceneInfo
	public class Response_FriendSceneInfo : ProtoBase
	{
		public Response_FriendSceneInfo()
		{
			t = Proto.MsgID.Friend.Response_FriendSceneInfo;
		}

		public Response_FriendSceneInfo(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Response_FriendSceneInfo;
			d = _data;
		}

		public string desc
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("desc", out vtmp);
					v = (string)vtmp;
				}
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["desc"] = value;
				}
			}
		}

		/// <summary>
		/// A missing code reads as 0 cast to `Common.ErrorCode`.
		/// </summary>
		public Common.ErrorCode code
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("code", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return (Common.ErrorCode)v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					// Stored as an int so the dictionary carries a plain number rather than the
					// enum type.
					d["code"] = Convert.ToInt32(value);
				}
			}
		}
	}

	//Request_FriendShouGong
	public class Request_FriendShouGong : ProtoBase
	{
		/// <summary>
		/// Has no fields. The request is identified by its type id alone, and `d` stays null unless
		/// one is passed in.
		/// </summary>
		public Request_FriendShouGong()
		{
			t = Proto.MsgID.Friend.Request_FriendShouGong;
		}

		public Request_FriendShouGong(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_FriendShouGong;
			d = _data;
		}
	}

	//Response_FriendTiaoZhan
	public class Response_FriendTiaoZhan : ProtoBase
	{
		public Response_FriendTiaoZhan()
		{
			t = Proto.MsgID.Friend.Response_FriendTiaoZhan;
		}

		public Response_FriendTiaoZhan(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Response_FriendTiaoZhan;
			d = _data;
		}

		public string desc
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("desc", out vtmp);
					v = (string)vtmp;
				}
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["desc"] = value;
				}
			}
		}

		public Common.ErrorCode code
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("code", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return (Common.ErrorCode)v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["code"] = Convert.ToInt32(value);
				}
			}
		}
	}

	//Response_RefuseAddFriend
	public class Response_RefuseAddFriend : ProtoBase
	{
		public Response_RefuseAddFriend()
		{
			t = Proto.MsgID.Friend.Response_RefuseAddFriend;
		}

		public Response_RefuseAddFriend(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Response_RefuseAddFriend;
			d = _data;
		}

		public string desc
		{
			get
			{
				string v = null;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("desc", out vtmp);
					v = (string)vtmp;
				}
				if (null == v) { v = string.Empty; }
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["desc"] = value;
				}
			}
		}

		public Common.ErrorCode code
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("code", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return (Common.ErrorCode)v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["code"] = Convert.ToInt32(value);
				}
			}
		}
	}

	//Request_ConfirmAddFriend
	public class Request_ConfirmAddFriend : ProtoBase
	{
		public Request_ConfirmAddFriend()
		{
			t = Proto.MsgID.Friend.Request_ConfirmAddFriend;
		}

		public Request_ConfirmAddFriend(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_ConfirmAddFriend;
			d = _data;
		}

		public bool is_all
		{
			get
			{
				bool v = false;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("is_all", out vtmp);
					// A missing flag means false. As elsewhere, only a stored bool is accepted by
					// the unboxing cast.
					v = null == vtmp? false : (bool)vtmp;
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["is_all"] = value;
				}
			}
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}
	}

	//Request_FriendZan
	public class Request_FriendZan : ProtoBase
	{
		public Request_FriendZan()
		{
			t = Proto.MsgID.Friend.Request_FriendZan;
		}

		public Request_FriendZan(Dictionary<object, object> _data) 
		{
			t = Proto.MsgID.Friend.Request_FriendZan;
			d = _data;
		}

		public int u_id
		{
			get
			{
				int v = 0;
				if (null != d)
				{
					object vtmp;
					d.TryGetValue("u_id", out vtmp);
					v = Convert.ToInt32(vtmp);
				}
				return v;
			}
			set
			{
				if (null == d)
				{
					d = new Dictionary<object, object>();
				}
				if (null != d)
				{
					d["u_id"] = value;
				}
			}
		}
	}
}
