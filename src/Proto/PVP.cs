/*
 * Wraps loosely typed message maps in typed classes for the PVP, Shop, Scene and Method groups.
 * Every class derives from ProtoBase, and both of its constructors set t to that class's MsgID
 * entry; one of them also adopts a received Dictionary<object, object> as d. Each property reads d
 * under a key equal to its own name and converts the stored object to the property type, giving 0,
 * an empty string or null when d or the key is absent. Setters create d on first use and write
 * straight into it, so a message built around a received map changes that same map. Nested
 * messages are stored as the inner wrapper's own d, and lists as maps keyed from 1.
 */
namespace Proto
{
	using System;
	using System.Collections.Generic;
	
	namespace PVP {
	
		/// <summary>
		/// Exposes the "report_list" entry of d as a List of Notify_PVPReport wrappers, rebuilt
		/// from the stored map on each read.
		/// </summary>
		public class Notify_PVPReportList : ProtoBase
		{
			/// <summary>
			/// Cached result of the report_list getter; the same List instance is returned on every
			/// read, so callers holding it see later refreshes.
			/// </summary>
			private List<Notify_PVPReport> _report_list;
			public Notify_PVPReportList()
			{
				// d stays null here until a setter runs, so every getter returns its default on a
				// freshly built message.
				t = Proto.MsgID.PVP.Notify_PVPReportList;
			}
			/// <summary>
			/// The map is adopted by reference, not copied; setters on this object write into the
			/// caller's map.
			/// </summary>
			public Notify_PVPReportList(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.PVP.Notify_PVPReportList;
				d = _data;
			}
			/// <summary>
			/// Reads a map whose keys are 1-based positions and whose values are per-report maps,
			/// and mirrors it into the cached list.
			/// </summary>
			public List<Notify_PVPReport> report_list {
				get {
					if(this._report_list==null)
					{
						this._report_list = new List<Notify_PVPReport>();
					}
					// With d null the getter returns the cached list as it stands: empty on first
					// use, or whatever an earlier read filled in.
					if(this.d!=null)
					{
						object _tmp;
						this.d.TryGetValue("report_list",out _tmp);
						// A missing or null "report_list" goes to the else branch, which also
						// returns the cached list unchanged, keeping entries from an earlier read.
						if(_tmp!=null)
						{
							Dictionary<object, object> _dlist;
							_dlist = _tmp as Dictionary<object, object>;
							// A count change rebuilds the list from scratch, while an equal count
							// reuses the existing wrapper objects in the else branch.
							if(this._report_list.Count!=_dlist.Count)
							{
								this._report_list.Clear();
								foreach(KeyValuePair<object, object> item in _dlist)
								{
									Notify_PVPReport tmp =new Notify_PVPReport();
									tmp.d=item.Value as Dictionary<object, object>;
									// Insert needs an index no greater than the current Count, so
									// entries must be enumerated with keys rising from 1 without
									// gaps. For example, keys 1, 2, 3 in that order fill indexes
									// 0, 1, 2, while a key of 3 arriving first throws
									// ArgumentOutOfRangeException.
									this._report_list.Insert(Convert.ToInt32(item.Key)-1,tmp);
								}
							}
							else
							{
								// Same count: each existing wrapper only has its d repointed to
								// the new per-report map. For example, key 3 updates the element
								// at index 2, and references that callers hold to old elements see
								// the new data.
								foreach(KeyValuePair<object, object> item in _dlist)
								{
									// Convert.ToInt32 accepts the key whether it was boxed as int,
									// long, double or numeric string. A key above Count makes the
									// indexer throw.
									int _i=Convert.ToInt32(item.Key)-1;
									if(this._report_list[_i]==null)
									{
										this._report_list[_i]=new Notify_PVPReport();
									}
									this._report_list[_i].d=item.Value as Dictionary<object, object>;
								}
							}
						}
						else
						{
						return this._report_list;
						}
					}
					return this._report_list;
				} 
				// Encodes the list back into the 1-based map form that the getter reads. The
				// cached list is not touched here, and the next get rebuilds it from d.
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						if(value==null)
						{
							// A stored null makes the next get take the missing-key path and
							// return the cached list unchanged.
							this.d["report_list"] = null;
						}
						else
						{
							// An empty list is stored as an empty map, replacing whatever
							// "report_list" held before.
							if(value.Count>0)
							{
								Dictionary<object, object> _tmp;
								_tmp = new Dictionary<object, object>();
								// For example, a list of two reports becomes { 1: list[0].d, 2:
								// list[1].d }.
								for(int _i=0;_i<value.Count;_i++)
								{
									// The element's own map is stored by reference, so later edits
									// through that element show up in this message. An element
									// whose d is null is stored as a null value.
									_tmp[_i+1]=value[_i].d;
								}
								this.d["report_list"] = _tmp;
							}
							else
							{
								this.d["report_list"] = new Dictionary<object, object>();
							}
						}
					}
				}
			}
		}
	}
	
	namespace Shop {
	
		/// <summary>
		/// Request with two integer fields, cfgid and token.
		/// </summary>
		public class Request_Exchange : ProtoBase
		{
			public Request_Exchange()
			{
				t = Proto.MsgID.Shop.Request_Exchange;
			}
			public Request_Exchange(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Shop.Request_Exchange;
				d = _data;
			}
			public int cfgid {
				get {
					// Reads as 0 when d is null; Convert.ToInt32(null) also returns 0, so a
					// missing key reads as 0 as well. A stored double is rounded to the nearest
					// integer, with halves going to the even one, and a value outside the int
					// range throws OverflowException.
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("cfgid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					// d is created on the first write, so setters work on a message made with the
					// default constructor.
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						// Stored as a boxed int under the property's name, overwriting any earlier
						// value.
						this.d["cfgid"] = value;
					}
				}
			}
			public int token {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						// Same conversion and 0 default as cfgid.
						this.d.TryGetValue("token",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["token"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Response with a text desc and a Common.ErrorCode code.
		/// </summary>
		public class Response_Exchange : ProtoBase
		{
			public Response_Exchange()
			{
				t = Proto.MsgID.Shop.Response_Exchange;
			}
			public Response_Exchange(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Shop.Response_Exchange;
				d = _data;
			}
			public string desc {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("desc",out _tmp);
						// The direct cast throws InvalidCastException if the stored value is
						// anything other than a string or null.
						tmp =(string)_tmp;
					}
					// A missing key and a stored null both read back as string.Empty, so callers
					// never get null from desc.
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						// null may be stored here; it reads back as string.Empty.
						this.d["desc"] = value;
					}
				}
			}
			public Common.ErrorCode code {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("code",out _tmp);
						// A missing key yields 0, which is then cast to ErrorCode whether or not
						// the enum defines a member with value 0.
						tmp = Convert.ToInt32(_tmp);
					}
					return (Common.ErrorCode)tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						// The enum is stored as its underlying int, the form the getter converts
						// back before casting to ErrorCode.
						this.d["code"] = Convert.ToInt32(value);
					}
				}
			}
		}
	}
	
	namespace Scene {
	
		/// <summary>
		/// Carries no fields of its own, only the message id set in t.
		/// </summary>
		public class Request_SceneInfo : ProtoBase
		{
			public Request_SceneInfo()
			{
				t = Proto.MsgID.Scene.Request_SceneInfo;
			}
			public Request_SceneInfo(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Scene.Request_SceneInfo;
				d = _data;
			}
		}
	
		/// <summary>
		/// Same desc and code handling as Response_Exchange: desc never reads as null, and code
		/// defaults to ErrorCode value 0.
		/// </summary>
		public class Response_SceneInfo : ProtoBase
		{
			public Response_SceneInfo()
			{
				t = Proto.MsgID.Scene.Response_SceneInfo;
			}
			public Response_SceneInfo(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Scene.Response_SceneInfo;
				d = _data;
			}
			public string desc {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("desc",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["desc"] = value;
					}
				}
			}
			public Common.ErrorCode code {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("code",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return (Common.ErrorCode)tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["code"] = Convert.ToInt32(value);
					}
				}
			}
		}
	
		/// <summary>
		/// Request with a single string name; it reads as string.Empty when unset.
		/// </summary>
		public class Request_EnterScene : ProtoBase
		{
			public Request_EnterScene()
			{
				t = Proto.MsgID.Scene.Request_EnterScene;
			}
			public Request_EnterScene(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Scene.Request_EnterScene;
				d = _data;
			}
			public string name {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("name",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["name"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Same desc and code layout and defaults as the other responses.
		/// </summary>
		public class Response_EnterScene : ProtoBase
		{
			public Response_EnterScene()
			{
				t = Proto.MsgID.Scene.Response_EnterScene;
			}
			public Response_EnterScene(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Scene.Response_EnterScene;
				d = _data;
			}
			public string desc {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("desc",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["desc"] = value;
					}
				}
			}
			public Common.ErrorCode code {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("code",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return (Common.ErrorCode)tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["code"] = Convert.ToInt32(value);
					}
				}
			}
		}
	}
	
	namespace Method {
	
		/// <summary>
		/// Carries one integer id, which reads as 0 when absent.
		/// </summary>
		public class CheckBuildingReady : ProtoBase
		{
			public CheckBuildingReady()
			{
				t = Proto.MsgID.Method.CheckBuildingReady;
			}
			public CheckBuildingReady(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.CheckBuildingReady;
				d = _data;
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Holds a nested Hero.Notify_HeroInfo under "info", a free-form "position" map and several
		/// numeric fields.
		/// </summary>
		public class PutOtherHero : ProtoBase
		{
			/// <summary>
			/// Wrapper reused by the info getter; it is created once and its d is repointed on each
			/// successful read.
			/// </summary>
			private Hero.Notify_HeroInfo _info;
			public PutOtherHero()
			{
				t = Proto.MsgID.Method.PutOtherHero;
			}
			public PutOtherHero(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.PutOtherHero;
				d = _data;
			}
			public float scale {
				get {
					float tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("scale",out _tmp);
						// Convert.ToSingle narrows a stored double to float, and a missing key
						// reads as 0.
						tmp = Convert.ToSingle(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["scale"] = value;
					}
				}
			}
			public int bid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("bid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["bid"] = value;
					}
				}
			}
			/// <summary>
			/// Returns the cached wrapper pointed at the "info" map, or null when that entry is
			/// missing or not a map.
			/// </summary>
			public Hero.Notify_HeroInfo info {
				get {
					Dictionary<object, object> tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("info",out _tmp);
						tmp = _tmp as Dictionary<object, object>;
						if(null != tmp)
						{
							if(this._info==null)
							{
								this._info = new Hero.Notify_HeroInfo();
							}
							// The wrapper adopts the stored map itself, so writes through the
							// returned info change this message's data.
							this._info.d = tmp;
						}
						else
						{
							// The cached wrapper is kept and reused by the next read that finds a
							// map.
							return null;
						}
					}
					// Reached with d null, and also after a successful lookup. With d null this
					// returns whatever wrapper an earlier read created, or null.
					return this._info;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						if(value==null)
						{
							this.d["info"] = null;
						}
						else
						{
							// An empty map is given to the incoming wrapper so the entry stored
							// below is a real map, and that map is shared by both objects.
							if(value.d==null)
							{
								value.d = new Dictionary<object, object>();
							}
							// The inner map is stored by reference, not copied, so later changes
							// to value appear here.
							this.d["info"] = value.d;
						}
					}
				}
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			/// <summary>
			/// Read and written like the other integer fields, with 0 when absent.
			/// </summary>
			public int xlfw {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("xlfw",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["xlfw"] = value;
					}
				}
			}
			/// <summary>
			/// Has no setter; callers edit the returned map in place.
			/// </summary>
			public Dictionary<object, object> position {
				get {
					Dictionary<object, object> tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("position",out _tmp);
						// A stored value that is not a map makes the as-cast give null.
						if(null!=_tmp)
						{
							tmp = _tmp as Dictionary<object, object>;
						}
						else
						{
							// A new empty map is added to d so that edits to the returned map
							// persist in the message. With d null, no map is created and null is
							// returned.
							tmp = new Dictionary<object, object>();
							this.d.Add("position", tmp);
						}
					}
					return tmp;
				} 
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class SceneResume : ProtoBase
		{
			public SceneResume()
			{
				t = Proto.MsgID.Method.SceneResume;
			}
			public SceneResume(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.SceneResume;
				d = _data;
			}
		}
	
		/// <summary>
		/// Carries one string name, which reads as string.Empty when unset.
		/// </summary>
		public class AddEventListener : ProtoBase
		{
			public AddEventListener()
			{
				t = Proto.MsgID.Method.AddEventListener;
			}
			public AddEventListener(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.AddEventListener;
				d = _data;
			}
			public string name {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("name",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["name"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class ClearScene : ProtoBase
		{
			public ClearScene()
			{
				t = Proto.MsgID.Method.ClearScene;
			}
			public ClearScene(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.ClearScene;
				d = _data;
			}
		}
	
		/// <summary>
		/// Three integer fields, gid, hp and hitdoing, each defaulting to 0.
		/// </summary>
		public class PopHp : ProtoBase
		{
			public PopHp()
			{
				t = Proto.MsgID.Method.PopHp;
			}
			public PopHp(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.PopHp;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public int hp {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("hp",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["hp"] = value;
					}
				}
			}
			public int hitdoing {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("hitdoing",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["hitdoing"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Mixes an integer gid, a float lifetime and a string path. Each reads back its type's
		/// default when unset, with path as string.Empty.
		/// </summary>
		public class BuffEffect : ProtoBase
		{
			public BuffEffect()
			{
				t = Proto.MsgID.Method.BuffEffect;
			}
			public BuffEffect(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.BuffEffect;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public float lifetime {
				get {
					float tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("lifetime",out _tmp);
						// Convert.ToSingle narrows a stored double, and a missing key reads as 0.
						tmp = Convert.ToSingle(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["lifetime"] = value;
					}
				}
			}
			public string path {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("path",out _tmp);
						// Throws InvalidCastException on a non-string value; null falls back to
						// string.Empty below.
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["path"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Has a map-valued position that works as in PutOtherHero, plus integer id and gid and a
		/// double u_id.
		/// </summary>
		public class ZuHeJiNeng : ProtoBase
		{
			public ZuHeJiNeng()
			{
				t = Proto.MsgID.Method.ZuHeJiNeng;
			}
			public ZuHeJiNeng(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.ZuHeJiNeng;
				d = _data;
			}
			public Dictionary<object, object> position {
				get {
					Dictionary<object, object> tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("position",out _tmp);
						if(null!=_tmp)
						{
							tmp = _tmp as Dictionary<object, object>;
						}
						else
						{
							tmp = new Dictionary<object, object>();
							// Adds the empty map so the caller's edits to it are kept in d.
							this.d.Add("position", tmp);
						}
					}
					return tmp;
				} 
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public double u_id {
				get {
					double tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("u_id",out _tmp);
						tmp = Convert.ToDouble(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["u_id"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class Back2Home : ProtoBase
		{
			public Back2Home()
			{
				t = Proto.MsgID.Method.Back2Home;
			}
			public Back2Home(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.Back2Home;
				d = _data;
			}
		}
	
		/// <summary>
		/// Wraps a nested Hero.Notify_HeroInfo exactly as PutOtherHero.info does, sharing the inner
		/// map by reference.
		/// </summary>
		public class HeroStand : ProtoBase
		{
			private Hero.Notify_HeroInfo _info;
			public HeroStand()
			{
				t = Proto.MsgID.Method.HeroStand;
			}
			public HeroStand(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.HeroStand;
				d = _data;
			}
			/// <summary>
			/// Returns null when "info" is missing or not a map, and the cached wrapper, possibly
			/// null, when d is null.
			/// </summary>
			public Hero.Notify_HeroInfo info {
				get {
					Dictionary<object, object> tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("info",out _tmp);
						tmp = _tmp as Dictionary<object, object>;
						if(null != tmp)
						{
							if(this._info==null)
							{
								this._info = new Hero.Notify_HeroInfo();
							}
							this._info.d = tmp;
						}
						else
						{
							return null;
						}
					}
					return this._info;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						if(value==null)
						{
							this.d["info"] = null;
						}
						else
						{
							if(value.d==null)
							{
								// An empty map is given to the incoming wrapper so the stored
								// entry and the wrapper share one map.
								value.d = new Dictionary<object, object>();
							}
							this.d["info"] = value.d;
						}
					}
				}
			}
		}
	
		/// <summary>
		/// Three integer fields, gid, cfgid and position.
		/// </summary>
		public class CreateTmpBuilding : ProtoBase
		{
			public CreateTmpBuilding()
			{
				t = Proto.MsgID.Method.CreateTmpBuilding;
			}
			public CreateTmpBuilding(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.CreateTmpBuilding;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public int cfgid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("cfgid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["cfgid"] = value;
					}
				}
			}
			/// <summary>
			/// Here position is a plain int, unlike the map-valued position in PutOtherHero and
			/// ZuHeJiNeng. A map stored under this key makes Convert.ToInt32 throw.
			/// </summary>
			public int position {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("position",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["position"] = value;
					}
				}
			}
		}

		/// <summary>
		/// A string name, reading as string.Empty when unset, and an integer id.
		/// </summary>
		public class HideBuildingItem : ProtoBase
		{
			public HideBuildingItem()
			{
				t = Proto.MsgID.Method.HideBuildingItem;
			}
			public HideBuildingItem(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.HideBuildingItem;
				d = _data;
			}
			public string name {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("name",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["name"] = value;
					}
				}
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class AssignWorker : ProtoBase
		{
			public AssignWorker()
			{
				t = Proto.MsgID.Method.AssignWorker;
			}
			public AssignWorker(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.AssignWorker;
				d = _data;
			}
		}
	
		/// <summary>
		/// Two integer fields, gid and range, both 0 when absent.
		/// </summary>
		public class AttackTarget : ProtoBase
		{
			public AttackTarget()
			{
				t = Proto.MsgID.Method.AttackTarget;
			}
			public AttackTarget(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.AttackTarget;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public int range {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("range",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["range"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class SafeAreaShow : ProtoBase
		{
			public SafeAreaShow()
			{
				t = Proto.MsgID.Method.SafeAreaShow;
			}
			public SafeAreaShow(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.SafeAreaShow;
				d = _data;
			}
		}
	
		/// <summary>
		/// Two integer fields named from and to, stored under those exact keys.
		/// </summary>
		public class SwitchHero : ProtoBase
		{
			public SwitchHero()
			{
				t = Proto.MsgID.Method.SwitchHero;
			}
			public SwitchHero(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.SwitchHero;
				d = _data;
			}
			public int from {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("from",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["from"] = value;
					}
				}
			}
			public int to {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("to",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["to"] = value;
					}
				}
			}
		}

		/// <summary>
		/// A string name and an integer id, with the same defaults as HideBuildingItem.
		/// </summary>
		public class PlayBuildingEffect : ProtoBase
		{
			public PlayBuildingEffect()
			{
				t = Proto.MsgID.Method.PlayBuildingEffect;
			}
			public PlayBuildingEffect(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.PlayBuildingEffect;
				d = _data;
			}
			public string name {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("name",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["name"] = value;
					}
				}
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries no fields, only the message id.
		/// </summary>
		public class GoRecharge : ProtoBase
		{
			public GoRecharge()
			{
				t = Proto.MsgID.Method.GoRecharge;
			}
			public GoRecharge(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.GoRecharge;
				d = _data;
			}
		}

		/// <summary>
		/// Carries one string name; a non-string value makes the getter throw.
		/// </summary>
		public class PlayAudFx : ProtoBase
		{
			public PlayAudFx()
			{
				t = Proto.MsgID.Method.PlayAudFx;
			}
			public PlayAudFx(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.PlayAudFx;
				d = _data;
			}
			public string name {
				get {
					string tmp = null;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("name",out _tmp);
						tmp =(string)_tmp;
					}
					if(tmp==null)
					{
						tmp=string.Empty;
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["name"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries one float stored under the key "value".
		/// </summary>
		public class Loading : ProtoBase
		{
			public Loading()
			{
				t = Proto.MsgID.Method.Loading;
			}
			public Loading(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.Loading;
				d = _data;
			}
			public float value {
				get {
					float tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("value",out _tmp);
						tmp = Convert.ToSingle(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						// Inside this setter, value is the incoming float parameter, not the
						// property, so this stores the new number rather than reading the old one.
						this.d["value"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Carries one integer gid, which reads as 0 when absent.
		/// </summary>
		public class RefreshNuQi : ProtoBase
		{
			public RefreshNuQi()
			{
				t = Proto.MsgID.Method.RefreshNuQi;
			}
			public RefreshNuQi(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.RefreshNuQi;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
		}
	
		/// <summary>
		/// Two integer fields, gid and id, converted and defaulted like the others.
		/// </summary>
		public class SelectBuilding : ProtoBase
		{
			public SelectBuilding()
			{
				t = Proto.MsgID.Method.SelectBuilding;
			}
			public SelectBuilding(Dictionary<object, object> _data)
			{
				t = Proto.MsgID.Method.SelectBuilding;
				d = _data;
			}
			public int gid {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("gid",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["gid"] = value;
					}
				}
			}
			public int id {
				get {
					int tmp = 0;
					if(d!=null)
					{
						object _tmp;
						this.d.TryGetValue("id",out _tmp);
						tmp = Convert.ToInt32(_tmp);
					}
					return tmp;
				} 
				set {
					if(this.d==null)
					{
						this.d = new Dictionary<object, object>();
					}
					if(this.d!=null)
					{
						this.d["id"] = value;
					}
				}
			}
		}
	}
}
