/*
 * Exposes a list of achievement entries kept in d as a nested dictionary keyed 1, 2, 3 and so on,
 * where each value is one entry's own dictionary. Every read rebuilds or refreshes a cached list
 * of Notify_AchievementInfo wrappers from that dictionary. The setter writes a list back in the
 * same 1-based form.
 */
using System.Collections.Generic;
using System;

namespace Proto.Achievement
{
	public class Notify_AchievementInfoList : ProtoBase
	{
		/// <summary>
		/// Cache of wrappers; when the entry count is unchanged, the getter points the existing
		/// wrappers at the current entry dictionaries instead of creating new ones.
		/// </summary>
		private List<Notify_AchievementInfo> _achievement_info_list;

		public Notify_AchievementInfoList() 
		{
			t = MsgID.Achievement.Notify_AchievementInfoList; 
		}

		public Notify_AchievementInfoList(Dictionary<object, object> _data) 
		{
			t = MsgID.Achievement.Notify_AchievementInfoList; 
			d = _data; 
		}

		// list(Notify_AchievementInfo) achievement_info_list
		//  description: ""1"":{
		//    ""cfgid"":""1"",
		//    ""progress"":""1"",
		//    ""state"":""0未完成1完成2已领取"",
		//  },
		//  
		public List<Proto.Achievement.Notify_AchievementInfo> achievement_info_list
		{
			get
			{
				if (_achievement_info_list == null)
					_achievement_info_list = new List<Notify_AchievementInfo>();

				if (d != null) 
				{
					object obj;
					d.TryGetValue("achievement_info_list", out obj);
					if (obj != null)
					{
						Dictionary<object, object> obj_1 = obj as Dictionary<object, object>;
						if (_achievement_info_list.Count != obj_1.Count)
						{
							_achievement_info_list.Clear();
							foreach (KeyValuePair<object, object> kv in obj_1)
							{
								Notify_AchievementInfo temp = new Notify_AchievementInfo();
								temp.d = kv.Value as Dictionary<object, object>;
								// Keys are 1-based, so key 1 goes to index 0. Insert needs the
								// keys to arrive in ascending order from 1, because an index past
								// the current count throws.
								_achievement_info_list.Insert(Convert.ToInt32(kv.Key)-1, temp);
							}
						}
						else
						{
							foreach (KeyValuePair<object, object> kv in obj_1)
							{
								int index = Convert.ToInt32(kv.Key)-1;
								if (_achievement_info_list[index] == null)
									_achievement_info_list[index] = new Notify_AchievementInfo();
								_achievement_info_list[index].d = kv.Value as Dictionary<object, object>;
							}
						}
					}
					else
						return _achievement_info_list;
				}
				return _achievement_info_list;
			}
			set
			{
				if (d == null)
					d = new Dictionary<object, object>();

				if (d != null) 
				{
					if (value == null)
						d["achievement_info_list"] = null;
					else
					{
						// An empty list writes nothing and leaves any earlier value under the key
						// in place. A two-item list becomes {1: first.d, 2: second.d}, holding the
						// items' dictionaries by reference.
						if (value.Count > 0)
						{
							Dictionary<object, object> temp = new Dictionary<object, object>();
							for (int i = 0; i < value.Count; i++)
							{
								temp[i+1] = value[i].d;
							}
							d["achievement_info_list"] = temp;
						}
					}
				}
			}
		}
	}

}
