/*
 * Connects named method calls to Unity scene work and sends scene events back out. RegisterHandler
 * binds each MsgID.Method id to a private handler. Each handler wraps its Dictionary<object,
 * object> in a Method type, finds its target by gid in Entity.map or through BuildingMgr and
 * ActorMgr, and acts on buildings, actors, UI windows, audio or the SafeArea grid. Handlers
 * usually return null, and sometimes a value such as a bool, an id, a string or a dictionary. The
 * events dictionary keeps the callbacks that AddEventListener registers with Events.msInst, and
 * OnGameEventCallBack turns those events into g_event_trigger calls. The Query methods call the
 * other way through SDKMain.msInst.Call and wrap the replies in Proto types, while Clear resets
 * the listener map and several static caches.
 */
using UnityEngine;
using System;
using Proto;
using MsgID = Proto.MsgID;
using Method = Proto.Method;
using SDK;
using System.Collections.Generic;

/// <summary>
/// Only one instance exists, reached through Instance, because the constructor is private; the
/// registrations made in it and in RegisterHandler are tied to that single object and its events
/// dictionary.
/// </summary>
public class Dradetix{
	public static Dradetix Instance = new Dradetix();
	
	BuildingCircle attackCircle = null;

	/// <summary>
	/// Maps an event name, without its "GE_" prefix, to the exact delegate handed to Events.msInst.
	/// RemoveEventListener must pass that same delegate back, because a newly built lambda is a
	/// different object and would not match the stored listener.
	/// </summary>
	private Dictionary<string, GameEventCallBack> events = new Dictionary<string, GameEventCallBack>();
#region 构造函数
	private Dradetix(){
		// Passing Clear to a Lua.DelegateClear ties Clear's int-returning signature to that
		// delegate type; this runs once, when the static Instance is first created.
		Lua.delegate_clear_list.Add(new Lua.DelegateClear(Clear));
	}

	/// <summary>
	/// Resets this object's listener map and the static caches it uses. Entries in events are
	/// dropped without calling Events.msInst.RemoveEventListener, so after Clear a
	/// RemoveEventListener for the same name finds nothing and returns, and the next
	/// AddEventListener for it registers a new callback.
	/// </summary>
	public int Clear() {
		events.Clear();
		
		// From here until entities are added again, every handler below that looks an entity up by
		// gid in Entity.map finds nothing and skips its work.
		Entity.map.Clear();
		CustomTimer.Clear();
		InfoPop.Clear();
		MessageUI.Clear();
		MoneyHelper.Clear();
		UIManager.dicExsitObj.Clear();
		return 0;
	}
#endregion
#region 注册函数
	/// <summary>
	/// Binds each MsgID.Method id to one of the private handlers below. Those handlers are
	/// reachable only through these registrations, so this must run before any of them can act on a
	/// message.
	/// </summary>
	public void RegisterHandler() {
		// SafeArea
		SDKMain.msInst.RegisterMethod(MsgID.Method.SafeAreaClear, SafeAreaClear);
		SDKMain.msInst.RegisterMethod(MsgID.Method.SafeAreaAdd, SafeAreaAdd);
		SDKMain.msInst.RegisterMethod(MsgID.Method.SafeAreaPrepare, SafeAreaPrepare);
		SDKMain.msInst.RegisterMethod(MsgID.Method.SafeAreaShow, SafeAreaShow);
	 	// 弹出消息
		SDKMain.msInst.RegisterMethod(MsgID.Method.PopInfo, PopInfo);
		SDKMain.msInst.RegisterMethod(MsgID.Method.PopHp, PopHp);
	 	// 治疗或伤害
		SDKMain.msInst.RegisterMethod(MsgID.Method.DoHeal, DoHeal);
		SDKMain.msInst.RegisterMethod(MsgID.Method.DoHurt, DoHurt);
		// 拖拽
		SDKMain.msInst.RegisterMethod(MsgID.Method.DragBeginBuilding, DragBeginBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.DragMoveBuilding, DragMoveBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.DragEndBuilding, DragEndBuilding);

		// 创建Buff特效
		SDKMain.msInst.RegisterMethod(MsgID.Method.BuffEffect, BuffEffect);
		// 升级
		SDKMain.msInst.RegisterMethod(MsgID.Method.UpgradeBuilding, UpgradeBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.FinishBuilding, FinishBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.UpdateBuilding, UpdateBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.CancelBuilding, CancelBuilding);

		// 放置士兵
		SDKMain.msInst.RegisterMethod(MsgID.Method.PutSoldier, PutSoldier);
		SDKMain.msInst.RegisterMethod(MsgID.Method.PutOtherSoldier, PutOtherSoldier);
		// 士兵升级后刷新士兵
		SDKMain.msInst.RegisterMethod(MsgID.Method.RefreshAfterSolderLevelUp, RefreshAfterSolderLevelUp);
		// 消息
		SDKMain.msInst.RegisterMethod(MsgID.Method.NotifyMsg, NotifyMsg);

		// 放置英雄
		SDKMain.msInst.RegisterMethod(MsgID.Method.PutHero, PutHero);
		// 组合技能
		SDKMain.msInst.RegisterMethod(MsgID.Method.ZuHeJiNeng, ZuHeJiNeng);

		// 英雄跑动
		SDKMain.msInst.RegisterMethod(MsgID.Method.HeroRun, HeroRun);
		// 英雄站立
		SDKMain.msInst.RegisterMethod(MsgID.Method.HeroStand, HeroStand);
		// 显示HP
		SDKMain.msInst.RegisterMethod(MsgID.Method.SetHeroHP, SetHeroHP);
		// 隐藏HP
		SDKMain.msInst.RegisterMethod(MsgID.Method.HideHeroHP, HideHeroHP);

		// 放置其他玩家的英雄
		SDKMain.msInst.RegisterMethod(MsgID.Method.PutOtherHero, PutOtherHero);
		// 移除英雄
		SDKMain.msInst.RegisterMethod(MsgID.Method.RemoveHero, RemoveHero);

		// 选中
		SDKMain.msInst.RegisterMethod(MsgID.Method.SelectBuilding, SelectBuilding);
		// 取消选中
		SDKMain.msInst.RegisterMethod(MsgID.Method.UnSelectBuilding, UnSelectBuilding);

		// 播放背景音乐
		SDKMain.msInst.RegisterMethod(MsgID.Method.PlayMusic, PlayMusic);
		// 播放音效
		SDKMain.msInst.RegisterMethod(MsgID.Method.PlayAudFx, PlayAudFx);

		// 创建建筑，这些东西是后端发送协议出来，前端解析的
		SDKMain.msInst.RegisterMethod(MsgID.Method.CreateBuilding, CreateBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.CreateTmpBuilding, CreateTmpBuilding);
		// 删除建筑
		SDKMain.msInst.RegisterMethod(MsgID.Method.RemoveBuilding, RemoveBuilding);
		SDKMain.msInst.RegisterMethod(MsgID.Method.RemoveBuildings, RemoveBuildings);
		SDKMain.msInst.RegisterMethod(MsgID.Method.RemoveActors, RemoveActors);
		// 资源检查
		SDKMain.msInst.RegisterMethod(MsgID.Method.CheckBuildingReady, CheckBuildingReady);
		SDKMain.msInst.RegisterMethod(MsgID.Method.CheckActorReady, CheckActorReady);

		// 清除场景
		SDKMain.msInst.RegisterMethod(MsgID.Method.ClearScene, ClearScene);
		// 加载UI
		SDKMain.msInst.RegisterMethod(MsgID.Method.LoadUI, LoadUI);
		SDKMain.msInst.RegisterMethod(MsgID.Method.ShowUI, ShowUI);
		SDKMain.msInst.RegisterMethod(MsgID.Method.HideUI, HideUI);
		SDKMain.msInst.RegisterMethod(MsgID.Method.CloseWin, CloseWin);
		SDKMain.msInst.RegisterMethod(MsgID.Method.NotifyBaseInfo, NotifyBaseInfo);
		SDKMain.msInst.RegisterMethod(MsgID.Method.GoTask, GoTask);

		// 设置游戏状态
		SDKMain.msInst.RegisterMethod(MsgID.Method.SetGameState, SetGameState);

		// 战斗管理
		// 重置战斗管理器  BattleMgr
		SDKMain.msInst.RegisterMethod(MsgID.Method.BattleMgrReset, BattleMgrReset);		
		// 重新计算战斗管理器  
		SDKMain.msInst.RegisterMethod(MsgID.Method.BattleMgrReCmpt, BattleMgrReCmpt);		
		// 初始化战斗管理器
		SDKMain.msInst.RegisterMethod(MsgID.Method.BattleMgrInit, BattleMgrInit);		

		// 分配工人
		SDKMain.msInst.RegisterMethod(MsgID.Method.AssignWorker, AssignWorker);
		// 创建石女
		SDKMain.msInst.RegisterMethod(MsgID.Method.CreateShiNv, CreateShiNv);
		// 更新杂物
		SDKMain.msInst.RegisterMethod(MsgID.Method.UpdateZaWu, UpdateZaWu);

		// 播放建筑特效
		SDKMain.msInst.RegisterMethod(MsgID.Method.PlayBuildingEffect, PlayBuildingEffect);

		// 输入事件更新
		SDKMain.msInst.RegisterMethod(MsgID.Method.InputEventTick, InputEventTick);
		// 输入配置
		SDKMain.msInst.RegisterMethod(MsgID.Method.InputEventCfg, InputEventCfg);

		// 增加事件监听
		SDKMain.msInst.RegisterMethod(MsgID.Method.AddEventListener, AddEventListener);
		// 删除事件监听
		SDKMain.msInst.RegisterMethod(MsgID.Method.RemoveEventListener, RemoveEventListener);
		// 派发事件
		SDKMain.msInst.RegisterMethod(MsgID.Method.DispatchEvent, DispatchEvent);

		

		// 显示格子
		SDKMain.msInst.RegisterMethod(MsgID.Method.ShowSafeArea, ShowSafeArea);
		// 查询格子是否在安全区内
		SDKMain.msInst.RegisterMethod(MsgID.Method.ShouldShowSafeArea, ShouldShowSafeArea);

		// 寻找攻击目标，支持点击建筑后，可以对外围建筑进行攻击，比如攻城英雄
		SDKMain.msInst.RegisterMethod(MsgID.Method.AttackTarget, AttackTarget);

		// 音乐开
		SDKMain.msInst.RegisterMethod(MsgID.Method.MusicOn, MusicOn);
		// 音乐关
		SDKMain.msInst.RegisterMethod(MsgID.Method.MusicOff, MusicOff);
		// 音效开
		SDKMain.msInst.RegisterMethod(MsgID.Method.AudioOn, AudioOn);
		// 音效关
		SDKMain.msInst.RegisterMethod(MsgID.Method.AudioOff, AudioOff);

		// 获取确定按钮的位置 为了绑定引导
		SDKMain.msInst.RegisterMethod(MsgID.Method.GetConfirmButtonPosition, GetConfirmButtonPosition);
	}				// RegisterHandler()
#endregion

#region SafeArea处理
	/// <summary>
	/// SafeAreaClear, SafeAreaAdd, SafeAreaPrepare and SafeAreaShow forward to the SafeArea
	/// singleton; only SafeAreaAdd reads its message, taking one grid cell (x, y) per call.
	/// </summary>
	private object SafeAreaClear(Dictionary<object, object> data) {
		SafeArea.GetInstance().Clear();
		return null;
	}

	private object SafeAreaAdd(Dictionary<object, object> data) {
		Method.SafeAreaAdd sAreaAdd = new Method.SafeAreaAdd(data);
		if (sAreaAdd != null) {
			int x = sAreaAdd.x;
			int y = sAreaAdd.y;
			SafeArea.GetInstance().AddGrid(x, y);
		}
		return null;
	}

	private object SafeAreaPrepare(Dictionary<object, object> data) {
		SafeArea.GetInstance().Prepare();
		return null;
	}

	private object SafeAreaShow(Dictionary<object, object> data) {
		SafeArea.GetInstance().Show();
		return null;
	}
#endregion

#region 消息
	private object PopInfo(Dictionary<object, object> data) {
		Method.PopInfo info = new Method.PopInfo(data);
		Entity entity;
		Entity.map.TryGetValue((uint)info.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			entity.PopInfo(info.text, 1);
		}
		return null;
	}

	/// <summary>
	/// The sign of hp picks the popup style: 30 shows as Heal, while -30 and also 0 show as Hurt,
	/// because only values above zero count as healing.
	/// </summary>
	private object PopHp(Dictionary<object, object> data) {
		Method.PopHp hp = new Method.PopHp(data);
		Entity entity;
		Entity.map.TryGetValue((uint)hp.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			int num = hp.hp;
			if (num > 0) {
				entity.PopupHpText(entity, num, (int)HPType.Heal);
			} else {
				entity.PopupHpText(entity, num, (int)HPType.Hurt);
			}
		}
		return null;
	}
#endregion

#region 治疗或者伤害
	private object DoHeal(Dictionary<object, object> data) {
		Method.DoHeal healer = new Method.DoHeal(data);
		Entity entity;
		Entity.map.TryGetValue((uint)healer.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			entity.DoHeal(healer.num);
		}
		return null;
	}
	/// <summary>
	/// An atk of 0 means the damage has no source, and it is applied with a null attacker. A
	/// nonzero atk that is not in Entity.map applies no damage at all, since DoHurt is then never
	/// called.
	/// </summary>
	private object DoHurt(Dictionary<object, object> data) {
		Method.DoHurt hurter = new Method.DoHurt(data);
		Entity entity;
		Entity.map.TryGetValue((uint)hurter.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			if (hurter.atk == 0) {
				entity.DoHurt(hurter.num, null);
			} else {
				Entity attacker;
				Entity.map.TryGetValue((uint)hurter.atk, out attacker);
				if (attacker != null) {
					entity.DoHurt(hurter.num, attacker);
				}
			}
		}
		return null;
	}
#endregion
#region 拖拽
	/// <summary>
	/// The begin, move and end handlers act only on a Building whose game object carries a
	/// DragBuilding component; any other gid is ignored.
	/// </summary>
	private object DragBeginBuilding(Dictionary<object, object> data) {
		Method.DragBeginBuilding methodDrag = new Method.DragBeginBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)methodDrag.gid, out entity);
		if (entity != null && entity.gameObject != null && entity is Building) {
			DragBuilding drag = (entity as Building).gameObject.GetComponent<DragBuilding>();
			if (drag != null) {
				drag.BeginDrag();
			}
		}
		return null;
	}

	private object DragMoveBuilding(Dictionary<object, object> data) {
		Method.DragMoveBuilding methodDrag = new Method.DragMoveBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)methodDrag.gid, out entity);
		if (entity != null && entity.gameObject != null && entity is Building) {
			Building thisBuilding = entity as Building;
			DragBuilding drag = thisBuilding.gameObject.GetComponent<DragBuilding>();
			if (drag != null) {
				// The message's x and y trade places here: x = 3, y = 7 builds the vector (7, 3).
				Vector2 position = new Vector2(methodDrag.y, methodDrag.x);
				// The temporary grid is set even where the building cannot stand. DragBuilding is
				// only told whether the spot is valid, and DragEndBuilding and UnSelectBuilding
				// check the temporary grid again later.
				thisBuilding.TempSetGrid(position);
				drag.OnDragging(thisBuilding.CanSetGrid(position));
			}
		}
		return null;
	}

	private object DragEndBuilding(Dictionary<object, object> data) {
		Method.DragEndBuilding methodDrag = new Method.DragEndBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)methodDrag.gid, out entity);
		if (entity != null && entity.gameObject != null && entity is Building) {
			Building thisBuilding = entity as Building;
			DragBuilding drag = thisBuilding.gameObject.GetComponent<DragBuilding>();
			if (drag != null) {
				// The building moves to its temporary grid and the drag ends only if that grid
				// passes CanSetGrid. Otherwise the drag stays open and false is returned, which is
				// the same reply as for an unknown gid or a missing DragBuilding.
				bool ret = thisBuilding.CanSetGrid(thisBuilding.GetTempGrid());
				if (ret) {
					thisBuilding.SetGrid(thisBuilding.GetTempGrid());
					drag.EndDrag();
				}
				return ret;
			}
		}
		return false;
	}
#endregion

#region 创建Buff特效 
	private object BuffEffect(Dictionary<object, object> data) {
		Method.BuffEffect buff = new Method.BuffEffect(data);
		Entity entity;
		Entity.map.TryGetValue((uint)buff.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			// 特效挂载点
			Transform effectPoint = entity.GetPointedAnchor("Effect");
			if (effectPoint != null) {
				// 加载Buff资源
				GameObject goBuffEffect = ResLoad.msInst.LoadEffect(buff.path, effectPoint.position, Quaternion.identity);
				if (goBuffEffect != null) {
					Utility.msInst.AttachNode(effectPoint, goBuffEffect.transform, effectPoint.name, false);

					// 如果有Lifetime生命周期，则进行销毁
					if (buff.lifetime > 0) {
						// With a positive lifetime, a Destruct component gets it as mfLife. If the
						// effect already carries a Destruct, that one keeps its own mfLife and
						// buff.lifetime is not applied. A lifetime of zero or less adds nothing
						// here.
						if (goBuffEffect.GetComponent<Destruct>() == null) {
							Destruct destruct = goBuffEffect.AddComponent<Destruct>();
							destruct.mfLife = buff.lifetime;
						}
					}
				} else {
					Debug.LogError("Buff资源找不到" + buff.path);
				}
			} else {
				Debug.LogError("挂载特效的点没有找到");
			}
		} else {
			Debug.LogError("Entity找不到");
		}
		return null;
	}
#endregion
#region 升级
	/// <summary>
	/// Returns true only when the entity exists and has an UpgradeBuilding component that was
	/// started; a known entity without that component returns false without logging.
	/// </summary>
	private object UpgradeBuilding(Dictionary<object, object> data) {
		Method.UpgradeBuilding sudden = new Method.UpgradeBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)sudden.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			UpgradeBuilding upgrade = entity.gameObject.GetComponent<UpgradeBuilding>();
			if (upgrade != null) {
				upgrade.StartUpgrade(sudden.start, sudden.total);
				return true;
			}
		} else {
			Debug.LogError("Entity找不到");
		}
		return false;
	}
	/// <summary>
	/// The upgrade handlers all go through the entity's UpgradeBuilding component. Upgrade starts
	/// it with start and total, Update resyncs it with time_passed and total, Finish ends it and
	/// then plays the upgrade effect, and Cancel stops it. A gid that is not found only logs an
	/// error.
	/// </summary>
	private object FinishBuilding(Dictionary<object, object> data) {
		Method.FinishBuilding sudden = new Method.FinishBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)sudden.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			UpgradeBuilding upgrade = entity.gameObject.GetComponent<UpgradeBuilding>();
			if (upgrade != null) {
				upgrade.EndUpgrade();
				BuildingEffect.PlayUpgradeEffect(entity as Building);
			}
		} else {
			Debug.LogError("Entity找不到");
		}
		return null;
	}
	private object UpdateBuilding(Dictionary<object, object> data) {
		Method.UpdateBuilding sudden = new Method.UpdateBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)sudden.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			UpgradeBuilding upgrade = entity.gameObject.GetComponent<UpgradeBuilding>();
			if (upgrade != null) {
				upgrade.UpdateTime(sudden.time_passed, sudden.total);
			}
		} else {
			Debug.LogError("Entity找不到");
		}
		return null;
	}
	private object CancelBuilding(Dictionary<object, object> data) {
		Method.CancelBuilding sudden = new Method.CancelBuilding(data);
		Entity entity;
		Entity.map.TryGetValue((uint)sudden.gid, out entity);
		if (entity != null && entity.gameObject != null) {
			UpgradeBuilding upgrade = entity.gameObject.GetComponent<UpgradeBuilding>();
			if (upgrade != null) {
				upgrade.CancelUpgrade();
			}
		} else {
			Debug.LogError("Entity找不到");
		}
		return null;
	}
#endregion


#region 放置士兵
	/// <summary>
	/// The position dictionary carries x, y and z under the double keys 1, 2 and 3; with any other
	/// entry count the soldier starts from (0, 0, 0). For example, {1: 10.5, 2: 0, 3: 4} gives
	/// (10.5, 0, 4).
	/// </summary>
	private object PutSoldier(Dictionary<object, object> data) {
		Method.PutSoldier methodSoldier = new Method.PutSoldier(data);
		float px = 0, py = 0, pz = 0;
		
		// 如果士兵的位置不为空
		if (methodSoldier.position != null && methodSoldier.position.Count == 3) {
			Dictionary<object, object> ps = methodSoldier.position;
			px = Convert.ToSingle(ps[1d]);
			py = Convert.ToSingle(ps[2d]);
			pz = Convert.ToSingle(ps[3d]);
		}

		// 如果兵营id =0 （防守方的兵）
		if (methodSoldier.armycamp_id == 0) {
			// 当前玩家是防守方
			if (BuildingMgr.msInst.GetCurrentCamp() == EntityCamp.EC_Enemy) {
				// Such soldiers are created as EC_Buddy and given battle AI only when the local
				// camp is EC_Enemy; in any other camp the message is dropped and nothing is
				// created.
				Actor actor = ActorMgr.msInst.CreateActor(EntityCamp.EC_Buddy,
					(uint)methodSoldier.gid, methodSoldier.cfgid);
				actor.SetPosition(new Vector3(px, py, pz));
				// 添加AI
				AddAI(actor);
			}
			return null;
		}
		
		// 查找兵营
		Building station = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(),
			(uint)methodSoldier.armycamp_id);
		
		// 根据兵营生成士兵
		Actor thisActor = ActorMgr.msInst.CreateActor(BuildingMgr.msInst.GetCurrentCamp(),
			(uint)methodSoldier.gid, methodSoldier.cfgid);
		// Without a full three-entry position, the soldier appears at its camp building instead of
		// at the origin.
		if (methodSoldier.position != null && methodSoldier.position.Count == 3) {
			thisActor.SetPosition(new Vector3(px, py, pz));
		} else {
			thisActor.SetPosition(station.gameObject.transform.position);
		}
		// The idle state machine keeps the camp building, and RefreshAfterSolderLevelUp reads it
		// back through GetBuilding when it rebuilds the soldier.
		Fsm_Actor_Idle_Other actorIdle = thisActor.gameObject.AddComponent<Fsm_Actor_Idle_Other>();
		actorIdle.Init(station);

		return null;
	}
#endregion

#region 放置其他玩家的士兵 
	private object PutOtherSoldier(Dictionary<object, object> data) {
		Method.PutOtherSoldier methodSoldier = new Method.PutOtherSoldier(data);
		float px = 0, py = 0, pz = 0;
		// 如果士兵的位置不为空
		if (methodSoldier.position != null && methodSoldier.position.Count == 3) {
			Dictionary<object, object> ps = methodSoldier.position;
			px = Convert.ToSingle(ps[1d]);
			py = Convert.ToSingle(ps[2d]);
			pz = Convert.ToSingle(ps[3d]);
		}

		// 放置士兵
		Actor thisActor = ActorMgr.msInst.CreateActor(EntityCamp.EC_Enemy, (uint)methodSoldier.gid, methodSoldier.cfgid);
		thisActor.SetPosition(new Vector3(px, py, pz));
		// 添加AI
		AddAI(thisActor);

		return null;
	}

	// 添加AI 不管是攻击还是其他玩家的士兵 都有AI
	public void AddAI(Actor tActor) {
		// Picks exactly one battle state machine by actor type. AT_GJShou and AT_CeShi get
		// Fsm_Actor_Battle_Other, AT_MJXWei gets its own machine, AT_Hero gets
		// Fsm_Actor_Battle_Hero_Buddy, and every other type, listed or not, gets
		// Fsm_Actor_Battle_DBing. The component is added without checking for one already present;
		// PutHero's home branch makes that check before calling.
		if (tActor.GetActorType() == ActorType.AT_GJShou || tActor.GetActorType() == ActorType.AT_CeShi) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_Other>();
		} else if (tActor.GetActorType() == ActorType.AT_DBing) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_DBing>();
		} else if (tActor.GetActorType() == ActorType.AT_CiKe) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_DBing>();
		} else if (tActor.GetActorType() == ActorType.AT_LiShi) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_DBing>();
		} else if (tActor.GetActorType() == ActorType.AT_MJXWei) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_MJXWei>();
		} else if (tActor.GetActorType() == ActorType.AT_BPBing) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_DBing>();
		} else if (tActor.GetActorType() == ActorType.AT_Hero) {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_Hero_Buddy>();
		} else {
			tActor.gameObject.AddComponent<Fsm_Actor_Battle_DBing>();
		}
		tActor.PutNPCEffect();
	}
	
#endregion


#region 士兵升级后刷新士兵

	/// <summary>
	/// Swaps every soldier of origin_cfgid in the local camp for one of current_cfgid that keeps
	/// the old entity id, position and camp building. Position and building are read first, because
	/// the old actor is removed before its replacement is created under the same id.
	/// </summary>
	private object RefreshAfterSolderLevelUp(Dictionary<object, object> data) {
		Method.RefreshAfterSolderLevelUp method = new Method.RefreshAfterSolderLevelUp(data);
		int originCfgId = method.origin_cfgid;
		int currentCfgId = method.current_cfgid;

		// 获取全部士兵列表
		List<Actor> solders = ActorMgr.msInst.Search(BuildingMgr.msInst.GetCurrentCamp(), originCfgId);
		
		if (solders != null) {
			// 刷新每个士兵
			foreach (Actor actor in solders) {
				Vector3 p = actor.GetPosition();
				Fsm_Actor_Idle_Other actorIdle = actor.gameObject.GetComponent<Fsm_Actor_Idle_Other>();
				Building station = actorIdle.GetBuilding();
				uint entityId = actor.GetEntityId();

				// 移除该士兵
				ActorMgr.msInst.RemoveActor(BuildingMgr.msInst.GetCurrentCamp(), entityId);
				// 根据兵营生成士兵
				Actor newActor = ActorMgr.msInst.CreateActor(BuildingMgr.msInst.GetCurrentCamp(), entityId, currentCfgId);
				newActor.SetPosition(p);
				actorIdle = newActor.gameObject.AddComponent<Fsm_Actor_Idle_Other>();
				actorIdle.Init(station);
			}
		}
		
		return null;
	}

#endregion

#region 消息
	/// <summary>
	/// The display time arrives loosely typed, and Convert.ToInt32 rounds it to the nearest
	/// integer, so 3.7 becomes 4 and a tie such as 2.5 goes to the even 2.
	/// </summary>
	private object NotifyMsg(Dictionary<object, object> data) {
		if (data!=null) {
			Method.NotifyMsg sMsg = new Method.NotifyMsg(data);
			if (sMsg.msg != null) {
				string msg = sMsg.msg;
				int lifetime = Convert.ToInt32(sMsg.time);
				MessageUI messageUI = UIManager.Instance.LoadUI<MessageUI>(UIManager.Folder.Default, (int)PrefabName.MessageUI, null);
				if (messageUI != null) {
					messageUI.ShowInfo(msg, 1, 0, 0, lifetime);
				}
			}
		}
		return null;
	}
#endregion

#region 放置英雄

	/// <summary>
	/// A local camp of EC_Enemy gets a fresh EC_Buddy hero at the message position. The home state
	/// reuses or creates the hero at building bid with patrol AI, and any other state sets the hero
	/// idle at that building.
	/// </summary>
	private object PutHero(Dictionary<object, object> data) {
		Method.PutHero methodHero = new Method.PutHero(data);
		// An xlfw of zero or less falls back to 10, so -1 becomes 10 while 15 stays 15; the value
		// is used only in the home branch.
		int scope = methodHero.xlfw;
		if (scope <= 0) {
			scope = 10;
		}
		// 当前玩家是防守方
		if (BuildingMgr.msInst.GetCurrentCamp() == EntityCamp.EC_Enemy) {
			Actor hero = ActorMgr.msInst.CreateHero(EntityCamp.EC_Buddy, methodHero.gid);
			// This branch reads keys 1, 2 and 3 of position without the count check that
			// PutSoldier makes, so all three keys must be present.
			Dictionary<object, object> ps = methodHero.position;
			float px = Convert.ToSingle(ps[1d]);
			float py = Convert.ToSingle(ps[2d]);
			float pz = Convert.ToSingle(ps[3d]);
			hero.SetPosition(new Vector3(px, py, pz));
			// 添加AI
			AddAI(hero);
			if (hero!=null) {
				float scale = methodHero.scale;
				// A scale of 0 means none was sent and is read as 1; any other value, including a
				// negative one, is applied as given.
				if (scale == 0f) {
					scale = 1f;
				}
				hero.scale = scale;
			}
			return null;
		}

		// 家园
		if (State.msInst.GetGameState() == enumGameState.GS_AHome) {
			Building tb = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.bid);
			if (tb == null) {
				return null;
			}
			Actor hero = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.gid);
			if (hero == null) {
				hero = ActorMgr.msInst.CreateHero(BuildingMgr.msInst.GetCurrentCamp(), methodHero.gid);
			}
			hero.SetPosition(tb.GetPosition());
			// 添加AI
			if (hero.gameObject.GetComponent<Fsm_Actor_Battle_Hero_Buddy>() == null) {
				AddAI(hero);
			}
			if (hero != null) {
				float scale = methodHero.scale;
				if (scale == 0f) {
					scale = 1f;
				}
				hero.scale = scale;
			}
			Fsm_Actor_Battle_Hero_Buddy fsmBuddy = hero.gameObject.GetComponent<Fsm_Actor_Battle_Hero_Buddy>();
			if (fsmBuddy != null) {
				// The patrol is centred on the hero's building with a radius of five grid cells,
				// and the chase range is the xlfw value resolved above.
				fsmBuddy.SetMaxScope(scope);
				fsmBuddy.SetPatrolParam(tb.GetPosition(), Scene.GridSize * 5);
			}
		} else {
			Building tb = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.bid);
			if (tb == null) {
				return null;
			}
			
			Actor hero = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.gid);
			if (hero == null) {
				hero = ActorMgr.msInst.CreateHero(BuildingMgr.msInst.GetCurrentCamp(), methodHero.gid);
			}
			if (tb != null) {
				hero.SetPosition(tb.GetPosition());
			}
			if (hero != null) {
				float scale = methodHero.scale;
				if (scale == 0f) {
					scale = 1f;
				}
				hero.scale = scale;
			}
			// Outside the home state and outside the defender case, the hero idles at its building
			// instead of getting battle AI.
			Fsm_Actor_Idle_Hero idleHero = hero.gameObject.AddComponent<Fsm_Actor_Idle_Hero>();
			idleHero.Init(tb);
		}
		return null;
	}
#endregion

#region 组合技能
	/// <summary>
	/// An id of 0 skips the skill. The position comes from the message when it has three entries,
	/// else from entity gid's transform, and it stays at the origin if that entity is not found
	/// either.
	/// </summary>
	private object ZuHeJiNeng(Dictionary<object, object> data) {
		Method.ZuHeJiNeng method = new Method.ZuHeJiNeng(data);
		int cfgId = method.id;
		if (cfgId != 0) {
			float x = 0;
			float y = 0;
			float z = 0;
			if (method.position != null && method.position.Count == 3) {
				Dictionary<object, object> ps = method.position;
				x = Convert.ToSingle(ps[1d]);
				y = Convert.ToSingle(ps[2d]);
				z = Convert.ToSingle(ps[3d]);
			} else {
				Entity entity;
				Entity.map.TryGetValue((uint)method.gid, out entity);
    			if (entity != null && entity.gameObject != null) {
    				Actor actor = entity as Actor;
    				Vector3 center = entity.transform.position;
    				x = center.x;
    				y = center.y;
    				z = center.z;
    			}
			}
			// The skill is built with the configuration id and u_id and given its position; this
			// class keeps no reference to it.
			CombineSkill skill = new CombineSkill(cfgId, method.u_id);
			skill.SetPos(new Vector3(x, y, z));
			
		}
		return null;
	}
#endregion

#region 创建建筑，比如在屏幕上点击，生成一堆地面建筑，士兵，这些东西是后端发送协议出来，前端解析的
	private object HeroStand(Dictionary<object, object> data) {
		return null;
	}

	/// <summary>
	/// Only a hero at full health, with hp equal to hp_max, is put back into its idle state at
	/// building build_id; a hero at 80 of 100 is left as it is. An existing Fsm_Actor_Idle_Hero is
	/// reused and initialised again.
	/// </summary>
	private object HeroRun(Dictionary<object, object> data) {
		Method.HeroRun methodRun = new Method.HeroRun(data);
		Proto.Hero.Notify_HeroInfo info = methodRun.info;
		Building tb = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(),(uint)info.build_id);
		Actor h = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)info.id);
		if (info.hp == info.hp_max && h != null) {
			Fsm_Actor_Idle_Hero fsmHero = h.gameObject.GetComponent<Fsm_Actor_Idle_Hero>();
			if (fsmHero == null) {
				fsmHero = h.gameObject.AddComponent<Fsm_Actor_Idle_Hero>();
			}
			fsmHero.Init(tb);
		}
		return null;
	}

	/// <summary>
	/// The first call adds the NewHHp bar and sets its look and level once; later calls only update
	/// it.
	/// </summary>
	private object SetHeroHP(Dictionary<object, object> data) {
		Method.SetHeroHP methodHp = new Method.SetHeroHP(data);
		Proto.Hero.Notify_HeroInfo info = methodHp.info;
		Actor hero = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)info.id);
		if (hero == null) {
			return null;
		}
		GameObject goHero = hero.gameObject;
		if (goHero != null) {
			NewHHp hhp = goHero.GetComponent<NewHHp>();
			if (hhp == null){
				hhp = goHero.AddComponent<NewHHp>();
				hhp.HidePowerBar();
				hhp.SetHPImage("bar5");
				hhp.SetLv(hero.GetProperty().mnLevel);
			}
			// Progress needs both values above zero, so an hp of 0 leaves the bar where it was.
			// The 1f factor forces float division: 45 of 60 gives 0.75, where integer division
			// would give 0.
			if (hhp != null && info.hp > 0 && info.hp_max > 0) {
				hhp.SetProgress(1f*info.hp/info.hp_max);
				if (methodHp.time_string!=null && methodHp.time_string.Length > 0) {
					hhp.SetTime(methodHp.time_string);
				}
			}
		}
		return null;
	}

	private object HideHeroHP(Dictionary<object, object> data) {
		Method.HideHeroHP methodHp = new Method.HideHeroHP(data);
		Actor hero = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHp.id);
		if (hero == null) {
			return null;
		}
		GameObject goHero = hero.gameObject;
		// Only the progress bar is hidden and the component stays, so a later SetHeroHP skips its
		// setup block.
		NewHHp hhp = goHero.GetComponent<NewHHp>();
		if (hhp!=null) {
			hhp.HideProgressBar();
		}
		return null;
	}

	private object RemoveHero(Dictionary<object, object> data) {
		Method.RemoveHero methodHero = new Method.RemoveHero(data);
		ActorMgr.msInst.RemoveActor(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.id);
		return null;
	}

	/// <summary>
	/// In the home state the hero is created as EC_Enemy at the message position and gets its AI
	/// from AddAI by type. Elsewhere it is created in the local camp at building bid with
	/// Fsm_Actor_Battle_Hero_Enemy, patrolling five grid cells around that building. The xlfw
	/// fallback to 10 matters only in that second branch.
	/// </summary>
	private object PutOtherHero(Dictionary<object, object> data) {
		Method.PutOtherHero methodHero = new Method.PutOtherHero(data);
		int scope = methodHero.xlfw;
		if (scope <= 0) {
			scope = 10;
		}

		Actor hero = null;
		// 家园
		if (State.msInst.GetGameState() == enumGameState.GS_AHome) {
			hero = ActorMgr.msInst.CreateHero(EntityCamp.EC_Enemy, methodHero.gid);
			Dictionary<object, object> ps = methodHero.position;
			float px = Convert.ToSingle(ps[1d]);
			float py = Convert.ToSingle(ps[2d]);
			float pz = Convert.ToSingle(ps[3d]);
			hero.SetPosition(new Vector3(px, py, pz));
			// 添加AI
			AddAI(hero);
			if (hero!=null) {
				float scale = methodHero.scale;
				if (scale == 0f) {
					scale = 1f;
				}
				hero.scale = scale;
			}
		} else {
			Building tb = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodHero.bid);
			if (tb == null) {
				return null;
			}
			hero = ActorMgr.msInst.CreateHero(BuildingMgr.msInst.GetCurrentCamp(), methodHero.gid);
			hero.SetPosition(tb.GetPosition());
			if (hero != null) {
				float scale = methodHero.scale;
				if (scale == 0f) {
					scale = 1f;
				}
				hero.scale = scale;
			}
			if (hero.IsRemote()) {
				Fsm_Actor_Battle_Hero_Enemy fsmEnemy = hero.gameObject.AddComponent<Fsm_Actor_Battle_Hero_Enemy>();
				fsmEnemy.SetMaxScope(scope);
				fsmEnemy.SetPatrolParam(tb.GetPosition(), Scene.GridSize * 5);
			} else {
				Fsm_Actor_Battle_Hero_Enemy fsmEnemy = hero.gameObject.AddComponent<Fsm_Actor_Battle_Hero_Enemy>();
				fsmEnemy.SetMaxScope(scope);
				fsmEnemy.SetPatrolParam(tb.GetPosition(), Scene.GridSize * 5);
			}
		}
		return null;
	}

	private object SelectBuilding(Dictionary<object, object> data) {
		Method.DoHurt methodSelect = new Method.DoHurt(data);
		Entity entity;
		Entity.map.TryGetValue((uint)methodSelect.gid, out entity);
		if (entity != null && entity is Building) {
			Building building = entity as Building;
			// Only buildings are selected, and the building is expected to carry a SelectBuilding
			// component.
			building.gameObject.GetComponent<SelectBuilding>().SetSelected(true);
		}
		return null;
	}

	private object UnSelectBuilding(Dictionary<object, object> data) {
		Method.DoHurt methodSelect = new Method.DoHurt(data);
		Entity entity;
		Entity.map.TryGetValue((uint)methodSelect.gid, out entity);
		if (entity != null && entity is Building) {
			Building building = entity as Building;
			
			// If the temporary grid left by a drag is not a valid place, the building is put back
			// on its committed grid and its drag is ended before it is deselected, so deselection
			// does not leave it on a spot CanSetGrid rejects.
			bool ret = building.CanSetGrid(building.GetTempGrid());
			if (!ret) {
				building.SetGrid(building.GetGrid());
				DragBuilding drag = building.gameObject.GetComponent<DragBuilding>();
				drag.EndDrag();
			}

			building.gameObject.GetComponent<SelectBuilding>().SetSelected(false);
		}
		return null;
	}

	private object PlayMusic(Dictionary<object, object> data) {
		Method.PlayMusic methodPlayMusic = new Method.PlayMusic(data);
		string name = methodPlayMusic.name;
		if (name != null) {
			Audio.msInst.PlayAudioMusic(name);
		}
		return null;
	}

	private object PlayAudFx(Dictionary<object, object> data) {
		Method.PlayAudFx methodPlayAudio = new Method.PlayAudFx(data);
		string name = methodPlayAudio.name;
		if (name != null) {
			Audio.msInst.PlayAudioEffect(name);
		}
		return null;
	}

	private object NotifyBaseInfo(Dictionary<object, object> data) {
		return null;
	}

	/// <summary>
	/// Only reactivates a UI object already recorded in UIManager.dicExsitObj. Nothing is loaded
	/// here, so a null, empty or unrecorded name does nothing.
	/// </summary>
	private object ShowUI(Dictionary<object, object> data) {
		if (data == null) {
			return null;
		}
		Method.ShowUI methodShowUI = new Method.ShowUI(data);
		string name = methodShowUI.name;
		if (name == null || name.Length == 0) {
			return null;
		}
		// 优先找
		GameObject goUI;
		UIManager.dicExsitObj.TryGetValue(name, out goUI);
		if (goUI == null) {
			return null;
		}
		goUI.SetActive(true);
		return null;
	}

	private object HideUI(Dictionary<object, object> data) {
		if (data == null) {
			return null;
		}
		Method.HideUI methodHideUI = new Method.HideUI(data);
		GameObject goUI;
		UIManager.dicExsitObj.TryGetValue(methodHideUI.name, out goUI);
		if (goUI == null) {
			return null;
		}
		goUI.SetActive(false);
		return null;
	}

	private object CloseWin(Dictionary<object, object> data) {
		if (data == null) {
			return null;
		}
		Method.CloseWin methodCloseWin = new Method.CloseWin(data);
		GameObject goUI;
		UIManager.dicExsitObj.TryGetValue(methodCloseWin.name, out goUI);
		if (goUI == null) {
			return null;
		}
		// The entry is removed before Destroy, whose effect in Unity waits until the end of the
		// frame, so ShowUI and HideUI stop finding the window at once.
		UIManager.dicExsitObj.Remove(methodCloseWin.name);
		UnityEngine.Object.Destroy(goUI);
		return null;
	}

	private object CreateBuilding(Dictionary<object, object> data) {
		Method.CreateBuilding methodBuilding = new Method.CreateBuilding(data);
		
		BProperty property = NewBuildingProperty(methodBuilding.id);
		
		// 服务器传过来的state，是BuildingState类型，这里要转到Building.BdState中
		Proto.Building.State serverState = (Proto.Building.State)methodBuilding.state;
		Building.BdState state = Building.BdState.Idle;
		// Only BUILDING and UPGRADING carry over; every other server state, including unknown
		// values, becomes Idle.
		if (serverState == Proto.Building.State.BUILDING) {
			state = Building.BdState.Building;
		} else if (serverState == Proto.Building.State.UPGRADING) {
			state = Building.BdState.Upgrading;
		}
		
		Building building = BuildingMgr.msInst.CreateBuilding(BuildingMgr.msInst.GetCurrentCamp(), (uint)methodBuilding.gid,
			BuildingMgr.GetBuildingTypeByCfgid(methodBuilding.id), property, state);
		// position is one packed integer that BuildingMgr.GetBuildingGridPosByIntPos unpacks to a
		// grid cell, the same decoding used by CreateTmpBuilding and GetValidBuildingTemplateGrid.
		Vector2 grid = BuildingMgr.GetBuildingGridPosByIntPos(methodBuilding.position);
		building.SetGrid(grid);

		// 防御建筑添加战斗脚本
		if (BuildingMgr.msInst.GetCurrentCamp() == EntityCamp.EC_Enemy
			|| State.msInst.GetGameState() == enumGameState.GS_AHome) {
			// Defense buildings get a battle state machine only when the local camp is EC_Enemy or
			// the game is in GS_AHome. Hero towers get the hero variant, and other defense
			// buildings get Fsm_Building_Battle_Other.
			if (building.IsDefenseBuilding()) {
				if (building.IsHeroTower()) {
					building.gameObject.AddComponent<Fsm_Building_Battle_Hero>();
				} else {
					building.gameObject.AddComponent<Fsm_Building_Battle_Other>();
				}
			}
		}

		return null;
	}

	// The config id names the model (All) and the level; its Building record gives the footprint.
	private BProperty NewBuildingProperty(int cfgId) {
		BProperty property = new BProperty();
		property.mnResId = cfgId;
		property.mnLevel = BuildingMgr.GetBuildingLevelByCfgid(cfgId);
		property.grassSize = Config.Building[cfgId].GrassSize;
		property.baseSize = Config.Building[cfgId].BaseSize;
		return property;
	}

	// 创建临时建筑
	private object CreateTmpBuilding(Dictionary<object, object> data) {
		Method.CreateTmpBuilding method = new Method.CreateTmpBuilding(data);
		int cfgId = method.cfgid;
		// A cfgid of 0 creates nothing and returns null instead of a gid.
		if (cfgId == 0) {
			return null;
		}
		BProperty property = NewBuildingProperty(cfgId);
		BuildingType buildingType = BuildingMgr.GetBuildingTypeByCfgid(cfgId);
		Building building = BuildingMgr.msInst.CreateBuilding(BuildingMgr.msInst.GetCurrentCamp(),
			(uint)method.gid, buildingType, property, Building.BdState.Creating);
		// A packed position of 0 means no position, and the building is left at its default grid.
		// Only the temporary grid is set: the cells are taken once the place is confirmed.
		if (method.position != 0) {
			Vector2 grid = BuildingMgr.GetBuildingGridPosByIntPos(method.position);
			building.TempSetGrid(grid);
		}
		// Once the building exists, the reply is the gid that was sent in.
		return method.gid;
	}

	// 移除建筑
	private object RemoveBuilding(Dictionary<object, object> data) {
		Method.RemoveBuilding methodBuilding = new Method.RemoveBuilding(data);
		// Destroys the game object and drops the gid from the GetCurBuildings dictionary; a gid
		// not found in the local camp changes nothing.
		uint gid = (uint)methodBuilding.gid;
		Dictionary<uint, Building> buildings = BuildingMgr.msInst.GetCurBuildings();
		Building building = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), gid);
		if (building != null) {
			GameObject.Destroy(building.gameObject);
			buildings.Remove(gid);
		}
		return null;
	}

	// 彻底清场
	private object RemoveBuildings(Dictionary<object, object> data) {
		if (BuildingMgr.msInst != null) {
			BuildingMgr.msInst.RemoveBuildings(BuildingMgr.msInst.GetCurrentCamp());
			BuildingMgr.msInst.RemoveDeadBuildings();
		}
		return null;
	}

	// 彻底清角色
	private object RemoveActors(Dictionary<object, object> data) {
		ActorMgr.msInst.RemoveActors();
		return null;
	}

	// 资源检查
	private object CheckBuildingReady(Dictionary<object, object> data) {
		// With a nonzero id, the reply is that building's IsResReady value, or null if the local
		// camp has no such building. With null data or an id of 0, the reply is a dictionary from
		// every current building's id to its readiness; for example, buildings 5 and 9 give keys 5
		// and 9, boxed as uint.
		Method.CheckBuildingReady method = null;
		uint id = 0;
		if (data != null) {
			method = new Method.CheckBuildingReady(data);
			id = (uint)method.id;
		}
		if (id != 0) {
			Building building = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), id);
			if (building != null) {
				return building.IsResReady();
			}
			return null;
		}
		Dictionary<uint, Building> buildings = BuildingMgr.msInst.GetCurBuildings();
		Dictionary<object, object> rets = new Dictionary<object, object>();
		foreach (KeyValuePair<uint, Building> entry in buildings)
		{
			rets.Add(entry.Key, entry.Value.IsResReady());
		}
		return rets;
	}

	/// <summary>
	/// Has the same two modes as CheckBuildingReady, over actors: one actor by id, or a map of
	/// every actor that GetCurActors returns.
	/// </summary>
	private object CheckActorReady(Dictionary<object, object> data) {
		Method.CheckActorReady method = null;
		uint id = 0;
		if (data != null) {
			method = new Method.CheckActorReady(data);
			id = (uint)method.id;
		}
		if (id != 0) {
			Actor actor = ActorMgr.msInst.GetActor(BuildingMgr.msInst.GetCurrentCamp(), id);
			if (actor != null) {
				return actor.IsResReady();
			}
			return null;
		}
		Dictionary<uint, Actor> actors = ActorMgr.msInst.GetCurActors();
		Dictionary<object, object> rets = new Dictionary<object, object>();
		foreach (KeyValuePair<uint, Actor> entry in actors)
		{
			rets.Add(entry.Key, entry.Value.IsResReady());
		}
		return rets;
	}


	// 清除场景 
	private object ClearScene(Dictionary<object, object> data) {
		return null;
	}

	// 加载UI
	private object LoadUI(Dictionary<object, object> data) {
		Method.LoadUI methodUI = new Method.LoadUI(data);
		string name = methodUI.name;
		int depth = methodUI.depth;
		UIManager.Instance.LoadUI(name, depth, null);
		return null;
	}

	// 设置游戏状态
	private object SetGameState(Dictionary<object, object> data) {
		Method.SetGameState methodGameState = new Method.SetGameState(data);
		string state = methodGameState.state;
		// state must be the exact, case-sensitive name of an enumGameState member such as
		// GS_AHome; Enum.Parse throws on an unknown name and on null.
		enumGameState gameState = (enumGameState)Enum.Parse(typeof(enumGameState), state);
		State.msInst.SetGameState(gameState);
		return null;
	}


	// 重置战斗管理器  
	private object BattleMgrReset(Dictionary<object, object> data) {
		return null;
	}

	// 重新计算战斗管理器  
	private object BattleMgrReCmpt(Dictionary<object, object> data) {
		return null;
	}

	// 初始化战斗管理器
	private object BattleMgrInit(Dictionary<object, object> data) {
		return null;
	}

	// 分配工人
	private object AssignWorker(Dictionary<object, object> data) {
		BuildingMgr.msInst.AssignWorker();
		return null;
	}

	// 创建石女
	private object CreateShiNv(Dictionary<object, object> data) {
		BuildingMgr.msInst.CreateShiNv();
		return null;
	}

	// 更新杂物
	private object UpdateZaWu(Dictionary<object, object> data) {
		return null;
	}

	// 播放建筑特效
	private object PlayBuildingEffect(Dictionary<object, object> data) {
		if (data == null) {
			return null;
		}
		Method.PlayBuildingEffect method = new Method.PlayBuildingEffect(data);
		uint entityId = (uint)method.id;
		if (entityId == 0) {
			return null;
		}
		// The name is used in two ways. CommonHelper.TrimNum's result is matched against the
		// effect names below, and the first run of digits becomes n, so "GainGold25" gives n = 25.
		// A name without digits leaves n at 0, and only GainGold uses n. A digit run beyond int
		// range makes int.Parse throw.
		string name = CommonHelper.TrimNum(method.name);
		if (name == null || name.Length == 0) {
			return null;
		}
		System.Text.RegularExpressions.Match num = System.Text.RegularExpressions.Regex.Match(method.name, @"[0-9]+");
		int n = 0;
		if (num != null && num.Groups != null && num.Groups.Count > 0
			&& num.Groups[0].Length > 0) {
			n = int.Parse(num.Groups[0].Value);
		}
		// The building is looked up only in the local camp; an unknown id or an unmatched name
		// plays nothing.
		Building building = BuildingMgr.msInst.GetBuilding(BuildingMgr.msInst.GetCurrentCamp(), entityId);
		if (building == null) {
			return null;
		}
		if (name == "PutDown") {
			BuildingEffect.PlayPutDownEffect(building, null);
		} else if (name == "Upgrade") {
			BuildingEffect.PlayUpgradeEffect(building);
		} else if (name == "BuildingDie") {
			BuildingEffect.PlayBuildingDieEffect(building);
		} else if (name == "BuildingAttack") {
			BuildingEffect.PlayGetGoldByAttackingEffect(building);
		} else if (name == "GainGold") {
			BuildingEffect.PlayGainGoldEffect(building, n);
		} else {
		}
		return null;
	}

	// 输入事件更新
	private object InputEventTick(Dictionary<object, object> data) {
		return null;
	}

	// 输入配置
	private object InputEventCfg(Dictionary<object, object> data) {
		return null;
	}

	private object AddEventListener(Dictionary<object, object> data) {
		Method.AddEventListener method = new Method.AddEventListener(data);
		string name = method.name;
		if (name == null || name.Length == 0) {
			return null;
		}
		// Event name X maps to the enumGameEvent member GE_X. Enum.Parse throws when there is no
		// such member, even for a name already registered.
		enumGameEvent e = (enumGameEvent)Enum.Parse(typeof(enumGameEvent), "GE_" + name);
		// The lambda captures name, so OnGameEventCallBack knows which event fired.
		GameEventCallBack cb = (object o) => {
			OnGameEventCallBack(name, o);
		};
		// Each name is registered with Events.msInst only once. A repeated add builds a callback
		// that is simply dropped, so this class registers at most one callback per name.
		if (!events.ContainsKey(name)) {
			events.Add(name, cb);
			Events.msInst.AddEventListener(e, cb);
		}
		return null;
	}

	private object RemoveEventListener(Dictionary<object, object> data) {
		Method.RemoveEventListener method = new Method.RemoveEventListener(data);
		string name = method.name;
		if (name == null || name.Length == 0) {
			return null;
		}
		enumGameEvent e = (enumGameEvent)Enum.Parse(typeof(enumGameEvent), "GE_" + name);
		GameEventCallBack cb = null;
		// Removal uses the delegate stored at add time; a name that was never added, or that was
		// cleared by Clear, is a no-op apart from the Enum.Parse check.
		events.TryGetValue(name, out cb);
		if (cb != null) {
			Events.msInst.RemoveEventListener(e, cb);
			events.Remove(name);
		}
		return null;
	}

	private object DispatchEvent(Dictionary<object, object> data) {
		Method.DispatchEvent method = new Method.DispatchEvent(data);
		string name = method.name;
		if (name == null || name.Length == 0) {
			return null;
		}
		enumGameEvent e = (enumGameEvent)Enum.Parse(typeof(enumGameEvent), "GE_" + name);
		Dictionary<object, object> da = method.args;
		object o = null;
		// Only MarkInfo carries a payload: each argument value is parsed by name into MarkEnum, in
		// the order the dictionary yields them, so two entries give a two-element array. Every
		// other event, and MarkInfo without args, is dispatched with null.
		if (da != null) {
			if (name == "MarkInfo") {
				MarkEnum rtn;
				int idx = 0;
				MarkEnum[] values = new MarkEnum[da.Count];
				foreach(KeyValuePair<object, object> item in da){
					rtn = (MarkEnum)Enum.Parse(typeof(MarkEnum), Convert.ToString(item.Value));
					values[idx] = rtn;
					idx++;
				}
				o = values;
			}
		}
		Events.msInst.DispatchEvent(e, o);
		return null;
	}
#endregion

#region 显示格子
	private object ShowSafeArea(Dictionary<object, object> data) {
		SafeArea.GetInstance().ShowSafeArea();
		return null;
	}

	private object ShouldShowSafeArea(Dictionary<object, object> data) {
		Method.ShouldShowSafeArea method = new Method.ShouldShowSafeArea(data);
		// Unlike the position tables elsewhere, this grid uses the string keys "x" and "y", and
		// the reply is the string "yes" or "no" rather than a bool.
		float x = Convert.ToSingle(method.grid["x"]);
		float y = Convert.ToSingle(method.grid["y"]);
		return SafeArea.GetInstance().IsInSafeArea(new Vector2(x, y)) == true ? "yes" : "no";
	}

	private object GoTask(Dictionary<object, object> data) {
		return null;
	}
#endregion

#region 寻找攻击目标
	// 支持点击建筑后，可以对外围建筑进行攻击，比如攻城英雄
	private object AttackTarget(Dictionary<object, object> data) {
		Method.AttackTarget method = new Method.AttackTarget(data);
		int range = method.range;
		Entity entity;
		Entity.map.TryGetValue((uint)method.gid, out entity);
		// A gid that is not a building, or a range of 0, does nothing.
		if (entity != null && range!=0 && entity.gameObject != null && entity is Building) {
			Building tb = entity as Building;
			Entity preClick = BuildingMgr.msInst.GetClickBuilding();
			// Works as a toggle. A new building moves the target marker to it and is stored
			// through SetClickBuilding with radius range * 2.56, so a range of 5 gives 12.8.
			// Clicking the stored building again removes the marker and stores null with 0.
			if (preClick == null  || preClick != tb) {
				if (preClick != null) {
					BuildingEffect.DeleteAttackTargetEffect((Building)preClick);
				}
				BuildingEffect.PlayAttackTargetEffect(tb);
				float r = range * 2.56f;
				BuildingMgr.msInst.SetClickBuilding(tb, r);
			}  else {
				BuildingEffect.DeleteAttackTargetEffect((Building)preClick);
				BuildingMgr.msInst.SetClickBuilding(null, 0f);
			}
		}
		return null;
	}


	private object MusicOn(Dictionary<object, object> data) {
		// Each audio switch only flips enabled on the matching component, and it does nothing when
		// Audio.msInst or that component is null.
		if (Audio.msInst != null && Audio.msInst.mAudioMusic != null) {
			Audio.msInst.mAudioMusic.enabled = true;
		}
		return null;
	}
	private object MusicOff(Dictionary<object, object> data) {
		if (Audio.msInst != null && Audio.msInst.mAudioMusic != null) {
			Audio.msInst.mAudioMusic.enabled = false;
		}
		return null;
	}

	private object AudioOn(Dictionary<object, object> data) {
		if (Audio.msInst != null && Audio.msInst.mAudioEffect != null) {
			Audio.msInst.mAudioEffect.enabled = true;
		}
		return null;
	}
	private object AudioOff(Dictionary<object, object> data) {
		if (Audio.msInst != null && Audio.msInst.mAudioEffect != null) {
			Audio.msInst.mAudioEffect.enabled = false;
		}
		return null;
	}

#endregion

#region 获取确定按钮的位置
	private object GetConfirmButtonPosition(Dictionary<object, object> data) {
		Method.GetConfirmButtonPosition method = new Method.GetConfirmButtonPosition(data);
		Entity entity;
		Entity.map.TryGetValue((uint)method.gid, out entity);
		// Reading the position also blocks the Cancel button as a side effect; the reply is null
		// when the entity or its BuildingConfirm is missing.
		if (entity != null && entity.gameObject != null) {
			BuildingConfirm confirm = entity.gameObject.GetComponent<BuildingConfirm>();
			if (confirm != null) {
				// 屏蔽Cancel
				confirm.BlockCancel();
				return confirm.GetButtonOKPosition();
			}
		}
		return null;
	}

	private void DestroyAttackCircle() {
		if (attackCircle != null) {
			GameObject.Destroy(attackCircle);
		}
	}
#endregion

#region GameCallback

	/// <summary>
	/// Turns the events registered through AddEventListener into calls to g_event_trigger. Only
	/// BDie, ADie, ResBHurt, RcdESkill and UIAnimation are forwarded, and only when the payload has
	/// the type tested; anything else is dropped. ADie is renamed by actor kind, so a dying hero
	/// sends Event.HeroDie and any other actor sends Event.SoldierDie.
	/// </summary>
	private void OnGameEventCallBack(string name, object o) {
		if (name=="BDie" && o is Building) {
			Building thisBuilding = o as Building;
			// Event.BDie, 建筑, 阵营, 实体ID, 破坏百分比
			BProperty property = thisBuilding.GetProperty() as BProperty;
			SDKMain.msInst.Call("g_event_trigger","Event." + name, thisBuilding.GetSelfCamp().ToString(),
				thisBuilding.GetEntityId(), property.mnDestroyRate);
		} else if (name == "ADie" && o is Actor) {
			Actor thisActor = o as Actor;
			if (thisActor.IsHero()) {
				SDKMain.msInst.Call("g_event_trigger","Event.HeroDie",
					thisActor.GetSelfCamp().ToString(), thisActor.GetEntityId());
			} else {
				SDKMain.msInst.Call("g_event_trigger","Event.SoldierDie",
					thisActor.GetSelfCamp().ToString(), thisActor.GetEntityId());
			}
		} else if (name == "ResBHurt" && o is Building) {
			// Event.ResBHurt  资源建筑受伤害 i:阵营, i:实体ID,  i:当前生命值, i:总生命值
			Building thisBuilding = o as Building;
			SDKMain.msInst.Call("g_event_trigger", "Event." + name, thisBuilding.GetSelfCamp().ToString(),
				thisBuilding.GetEntityId(), thisBuilding.GetProperty().mnHP, thisBuilding.GetProperty().mnMaxHP);
		} else if (name == "RcdESkill" && o is _UseSkill) {
			// Event.RcdESkill 触发技能 i:阵营, i:实体id, i:技能模板id
			_UseSkill skillArgs = o as _UseSkill;
			SDKMain.msInst.Call("g_event_trigger", "Event." + name, skillArgs.mEntityCamp,
				skillArgs.mnEntityId, skillArgs.mnEnergySkillId);
		} else if (name == "UIAnimation" && o is _UseSkill) {
			// Event.UIAnimation UI播放技能图片动画 i:阵营, i:实体id, i:技能模板id
			_UseSkill skillArgs = o as _UseSkill;
			SDKMain.msInst.Call("g_event_trigger", "Event." + name, skillArgs.mEntityCamp,
				skillArgs.mnEntityId, skillArgs.mnEnergySkillId);
		}
	}
#endregion

#region lua查询
	// 查询英雄基础信息
	public Proto.Hero.Notify_HeroInfo QueryHeroInfo(int id) {
		// Each query calls a named function through SDKMain.msInst.Call and wraps a dictionary
		// reply in its Proto type; a missing reply, or a reply of any other type, gives null.
		object o = SDKMain.msInst.Call("g_query", "hero", id);
		if (o != null && o is Dictionary<object, object>) {
			return new Proto.Hero.Notify_HeroInfo(o as Dictionary<object, object>);
		}
		return null;
	}

	// 查询士兵
	public Proto.Soldier.Notify_SoldierInfo QuerySoldierInfo() {
		object o = SDKMain.msInst.Call("g_query", "soldier");
		if (o != null && o is Dictionary<object, object>) {
			return new Proto.Soldier.Notify_SoldierInfo(o as Dictionary<object, object>);
		}
		return null;
	}
	
	// 查询用户每日任务信息
	public Proto.Task.Notify_TaskList QueryTaskList() {
		object o = SDKMain.msInst.Call("g_query", "task");
		if (o != null && o is Dictionary<object, object>) {
			return new Proto.Task.Notify_TaskList(o as Dictionary<object, object>);
		}
		return null;
	}
	
	// 查询用户成就任务信息 Notify_AchievementInfoList
	public Proto.Achievement.Notify_AchievementInfoList QueryAchievementList() {
		object o = SDKMain.msInst.Call("g_query", "achievement");
		if (o != null && o is Dictionary<object, object>) {
			return new Proto.Achievement.Notify_AchievementInfoList(o as Dictionary<object, object>);
		}
		return null;
	}

	public Proto.Hero.Notify_HeroInfoList QueryHeroInfoList() {
		// Runs the same hero query as QueryHeroInfo but with no id, and the reply is wrapped as a
		// list.
		object o = SDKMain.msInst.Call("g_query", "hero");
		if(o != null && o is Dictionary<object, object>){
			return new Proto.Hero.Notify_HeroInfoList(o as Dictionary<object, object>);
		}
		return null;
	}
	
	// 查询好友请求列表
	public Proto.Friend.Notify_RequestList QueryFriendRequestList() {
		object o = SDKMain.msInst.Call("g_query", "friend_request_list");
		if (o != null && o is Dictionary<object, object>) {
			return new Proto.Friend.Notify_RequestList(o as Dictionary<object, object>);
		}
		return null;
	}

	// 查询好友请求数量
	public int QueryFriendRequestCount() {
		object o = SDKMain.msInst.Call("g_query", "frlc");
		if (o != null) {
			return Convert.ToInt32(o);
		}
		return 0;
	}
	
	// 查询基础信息
	public Proto.BaseInfo.Notify_BaseInfo QueryBaseInfo() {
		object o = SDKMain.msInst.Call("g_query", "base_info");
		// This query and the ones that follow test only for null, so a reply that is not a
		// dictionary reaches the Proto constructor as null through the as cast.
		if (o != null) {
			return new Proto.BaseInfo.Notify_BaseInfo(o as Dictionary<object, object>);
		}
		return null;
	}

	public Proto.BaseInfo.Notify_BaseInfo QueryOtherBaseInfo() {
		object o = SDKMain.msInst.Call("g_query_other", "base_info");
		if (o != null) {
			return new Proto.BaseInfo.Notify_BaseInfo(o as Dictionary<object, object>);
		}
		return null;
	}

	// 查询指定的建筑信息
	public Proto.Building.Notify_BuildingInfo QueryBuildingInfo(uint build_id) {
		object o = SDKMain.msInst.Call("g_query", "building", build_id);
		if (o != null) {
			return new Proto.Building.Notify_BuildingInfo(o as Dictionary<object, object>);
		}
		return null;
	}

	public Proto.Building.Notify_BuildingInfo QueryOtherBuildingInfo(int build_id) {
		object o = SDKMain.msInst.Call("g_query_other", "building", build_id);
		if (o != null) {
			return new Proto.Building.Notify_BuildingInfo(o as Dictionary<object, object>);
		}
		return null;
	}

	/// <summary>
	/// The reply is a packed grid index, decoded the same way as building positions; a null reply
	/// gives a null result rather than a default cell.
	/// </summary>
	public Vector2? GetValidBuildingTemplateGrid(int cfgid) {
		object o = SDKMain.msInst.Call("g_scene_query", "GetValidBuildingTemplateGrid", cfgid);
		if (o != null) {
			int idx = Convert.ToInt32(o);
			return BuildingMgr.GetBuildingGridPosByIntPos(idx);
		}
		return null;
	}

	// 查询好友点赞的cfgid
	public int QueryFriendZanCfgID(EntityCamp zhenying) {
		// The camp is passed as its enum member name, and a null reply reads as 0, as in
		// QueryPVEID.
		object o = SDKMain.msInst.Call("g_execute", "on.friend.query.zan.cfgid", zhenying.ToString());
		if (o != null) {
			return Convert.ToInt32(o);
		}
		return 0;
	}
	
	// 查询PVE 强盗战斗ID
	public int QueryPVEID() {
		object o = SDKMain.msInst.Call("g_execute", "on.pve.query.id");
		if (o != null) {
			return Convert.ToInt32(o);
		}
		return 0;
	}
#endregion








	public void Test() {
		
	}
}
