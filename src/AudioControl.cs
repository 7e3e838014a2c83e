/*
 * Turns GE_Audio events into sound effects. Start builds a throttle table and then subscribes
 * AudioOperation. Each event carries an AudioType whose type picks a branch: Skill plays the
 * skill's configured sound, Attack picks a sound by the attacking actor or building type, and Hit
 * plays death, destruction or impact sounds for the hit entity. Some clips play directly through
 * Audio.msInst. Others go through IntervalTime_Change, which lets each throttled clip play at most
 * once per interval.
 */
using UnityEngine;
using System.Collections;

public class AudioControl: MonoBehaviour
{

	//用于控制播放间隔的enum
	private enum IntervalTime_Enum
	{
		BaoZha,
		GongJian,
		WuLiJinZhan,
		WuLiJinZhan2,
		JinKuangJinKuShouJi
	}



	/// <summary>
	/// initIntervaleTime gives each of the five enum values one entry. The stored name is the clip
	/// name passed to PlayAudioEffect, and it need not match the enum name: GongJian plays
	/// GongJiGongJian.
	/// </summary>
	private Hashtable hashtable_IntervalTime;//记录播放时间间隔。与播放间隔时间的enum枚举值一一对应

	//用于初始化播放时间间隔判断
	private void initIntervaleTime()
	{
		// Every clearTime starts at the current time, so no throttled sound can play during the
		// first 0.1 s after Start.
		float cur_Time = Time.time;

		//爆炸投弹手
		hashtable_IntervalTime = new Hashtable();
		IntervalTime temp = new IntervalTime();
		temp.clearTime = cur_Time;
		temp.inter = 0.1f;
		temp.name = "BaoZha";
		hashtable_IntervalTime.Add(IntervalTime_Enum.BaoZha, temp);

		IntervalTime temp2 = new IntervalTime();
		temp2.clearTime = cur_Time;
		temp2.inter = 0.1f;
		temp2.name = "GongJiGongJian";
		hashtable_IntervalTime.Add(IntervalTime_Enum.GongJian, temp2);

		IntervalTime temp3 = new IntervalTime();
		temp3.clearTime = cur_Time;
		temp3.inter = 0.1f;
		temp3.name = "GongJiWuLiJinZhan2";
		hashtable_IntervalTime.Add(IntervalTime_Enum.WuLiJinZhan2, temp3);

		IntervalTime temp4 = new IntervalTime();
		temp4.clearTime = cur_Time;
		temp4.inter = 0.1f;
		temp4.name = "GongJiWuLiJinZhan";
		hashtable_IntervalTime.Add(IntervalTime_Enum.WuLiJinZhan, temp4);

		IntervalTime temp5 = new IntervalTime();
		temp5.clearTime = cur_Time;
		temp5.inter = 0.1f;
		temp5.name = "JinKuangJinKuShouJi";
		hashtable_IntervalTime.Add(IntervalTime_Enum.JinKuangJinKuShouJi, temp5);

	}

	//用于判断是否相应时间间隔已过,如果过了则播放音效，并更新记录时间点
	//从Hashtable里取出键值，判断(Time.time-键值记录时间)是否大于播放间隔
	private void IntervalTime_Change(IntervalTime_Enum inter_enum)
	{
		if (hashtable_IntervalTime.Contains(inter_enum))
		{
			IntervalTime inter_time = (hashtable_IntervalTime[inter_enum] as IntervalTime);
			// For example, with inter 0.1 and clearTime 5.00, a call at Time.time 5.05 is dropped
			// (0.05 < 0.1). A call at 5.12 plays the clip and moves clearTime to 5.12.
			if (inter_time.inter <= Time.time - inter_time.clearTime)
			{
				inter_time.clearTime = Time.time;
				hashtable_IntervalTime[inter_enum] = inter_time;
				//播放
				Audio.msInst.PlayAudioEffect(inter_time.name);
			}
		}
	}






	// Use this for initialization
	void Start()
	{
		initIntervaleTime();
		// The table is built before subscribing because AudioOperation reads it. Events.msInst
		// must already exist at this point.
		Events.msInst.AddEventListener(enumGameEvent.GE_Audio, AudioOperation);
	}

	void OnDestroy()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}



	
	//播放音效
	public void AudioOperation(object obj)
	{
		// obj must be an AudioType, because this cast throws for anything else.
		AudioType type = (AudioType)obj;
		object target = type.target;

		switch (type.type)
		{
			//技能音效
				
		case AudioAttackEnum.Skill:
			{
				int skillid;
				// target goes through ToString, so both a boxed int id and a numeric string are
				// accepted. Non-numeric targets play nothing.
				if (int.TryParse(target.ToString(), out skillid))
				{
					Config.SkillConfig mConfig = Config.Skill[skillid];
					// An empty SkillMusic means the skill has no sound.
					if (mConfig.SkillMusic != string.Empty)
					{
						Audio.msInst.PlayAudioEffect(mConfig.SkillMusic);
					}
				}
			}
			break;
			//攻击音效
		
		case AudioAttackEnum.Attack:
			{
				if (target is Entity)
				{
					Entity mEntity = target as Entity;

					if (mEntity.mEntityType == EntityType.ET_Actor)
					{
						Actor mActor = mEntity as Actor;

						// Hero attackers play no attack sound.
						if (mActor.IsHero())
						{
						}
						else if (mActor.GetActorType() == ActorType.AT_GJShou)
						{
							// Archer actors and archer towers share the GongJian throttle, so
							// together they play at most one arrow sound per 0.1 s.
							IntervalTime_Change(IntervalTime_Enum.GongJian);
						}
						else if (mActor.GetActorType() == ActorType.AT_DBing)
						{
							IntervalTime_Change(IntervalTime_Enum.WuLiJinZhan2);
						}
						else if (mActor.GetActorType() == ActorType.AT_MJXWei)
						{
							Audio.msInst.PlayAudioEffect("GongJiWuLiJinZhan");
						}
						else if (mActor.GetActorType() == ActorType.AT_LiShi)
						{
							Audio.msInst.PlayAudioEffect("GongJiWuLiJinZhan3");
						}
						else if (mActor.GetActorType() == ActorType.AT_BPBing)
						{
							Audio.msInst.PlayAudioEffect("BaoZha");
						}
						else if (mActor.GetActorType() == ActorType.AT_CiKe)
						{
							Audio.msInst.PlayAudioEffect("GongJiWuLiJinZhan");
						}
						else if (mActor.GetActorType() == ActorType.AT_CeShi)
						{
							Audio.msInst.PlayAudioEffect("GongJiFaXiYuanCheng");
						}

					}
					else if (mEntity.mEntityType == EntityType.ET_Building)
					{
						Building mBuilding = mEntity as Building;	
						Property mProperry = mBuilding.GetProperty();
						Config.BuildingConfig mBuildingConfig = Config.Building[mProperry.mnResId];
						if(mBuilding.GetBuildingType()== BuildingType.ArcherTower)
						{
							IntervalTime_Change(IntervalTime_Enum.GongJian);
						}
						else if (mBuilding.GetBuildingType() == BuildingType.WizardTower)
						{
							Audio.msInst.PlayAudioEffect("GongJiFaXiYuanCheng");
						}
						else if (mBuilding.GetBuildingType() == BuildingType.HeroTower)
						{
							Audio.msInst.PlayAudioEffect("GongJiFaXiYuanCheng");
						}
						else if (mBuilding.GetBuildingType() == BuildingType.Basilisk)
						{
							Audio.msInst.PlayAudioEffect("GongJiPaoWuXian");
						}
					}

				}
			}
			break;
			//被击中音效

		case AudioAttackEnum.Hit:
			{
				if (target is Entity)
				{
					Entity mEntity = target as Entity;

					if (mEntity.mEntityType == EntityType.ET_Actor)
					{
						Actor mActor = mEntity as Actor;
						// The death sound needs both conditions. In either case, the attacker
						// check below still runs.
						if (mActor.IsDie && mActor.IsHero())
						{
							//英雄被攻击最后死亡时的音效
							Property mProperty = mActor.GetProperty();
							Audio.msInst.PlayAudioEffect("WuJiangSiWangNan");

						}


						if (type.attacker != null)
						{
							if (type.attacker is Building)
							{
								Building mBuilding = type.attacker	as Building;
								if(mBuilding.GetBuildingType() == BuildingType.Basilisk)
								{
									// Hits from a Basilisk building are throttled under BaoZha.
									// Bomber attacks in the Attack branch play a clip of the same
									// name without throttling.
									IntervalTime_Change(IntervalTime_Enum.BaoZha);
								}
							}
						}	


					}
					else if (mEntity.mEntityType == EntityType.ET_Building)
					{
						Building mBuilding = mEntity as Building;

						if (mBuilding.IsDie)
						{
							//建筑崔毁时的音效
							Audio.msInst.PlayAudioEffect("CuiHuiJianZhu");
						}
						else
						{
							//攻击建筑中增加掉落音效
							if(mBuilding.GetBuildingType() == BuildingType.GoldProducer || mBuilding.GetBuildingType() == BuildingType.GoldStorage)
							{
								// Hits on gold producers and storages use one shared throttle.
								IntervalTime_Change(IntervalTime_Enum.JinKuangJinKuShouJi);
							}
						}
					}

				}


				break;
			}
		}


	}
	
}

//音效请求类型
public class AudioType
{
	//更改为object可，但要判断类型

	public object target;

	public object attacker;


	//音效类型
	public AudioAttackEnum type;
}

//音效播放间隔
public class IntervalTime
{
	/// <summary>
	/// Minimum number of seconds between two plays of the clip named in name. clearTime holds the
	/// Time.time of the last play.
	/// </summary>
	public float inter;
	public float clearTime;
	public string name;
}
