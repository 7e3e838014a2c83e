/*
 * Holds string identifiers for the soldier, task, hero, arena, base-info, building, PVP, scene and
 * method groups. Each is a public static string valued as the class name, a dot and the field
 * name. The two namespace MsgID blocks merge into one namespace, so these classes sit beside the
 * other MsgID classes. No logic runs here; the values are only keys that other code copies or
 * compares, for example into a message's t field, as the Activation and GM messages do.
 */
namespace Proto
{
	namespace MsgID
	{
		/// <summary>
		/// Soldier has one request/response pair for SoldierInfo, plus Notify_SoldierInfo and
		/// Notify_SoldierFinish, which have no request counterpart.
		/// </summary>
		public class Soldier
		{
			/// <summary>
			/// Every field in this file is a static string rather than const or readonly. Each is
			/// set by its class's type initializer, can be reassigned at runtime, and cannot appear
			/// as a constant case label in a switch.
			/// </summary>
			public static string Request_SoldierInfo = "Soldier.Request_SoldierInfo";				// 请求兵营信息
			public static string Notify_SoldierFinish = "Soldier.Notify_SoldierFinish";				// 兵营完成
			public static string Response_SoldierInfo = "Soldier.Response_SoldierInfo";									// 响应兵营信息
			public static string Notify_SoldierInfo = "Soldier.Notify_SoldierInfo";									// 兵营信息
		}
	}

	namespace MsgID
	{
		/// <summary>
		/// Task pairs Request_ and Response_ for TaskList and TaskReward. Notify_Task and
		/// Notify_TaskList have no matching Request_ entry.
		/// </summary>
		public class Task
		{
			public static string Request_TaskList = "Task.Request_TaskList";                 // 请求任务列表
			public static string Notify_Task = "Task.Notify_Task";                           // 任务状态变化通知
			public static string Response_TaskReward = "Task.Response_TaskReward";           // 响应任务领取奖励结果
			public static string Request_TaskReward = "Task.Request_TaskReward";             // 请求领取任务的奖励
			public static string Notify_TaskList = "Task.Notify_TaskList";                     // 通知所有任务状态
			public static string Response_TaskList = "Task.Response_TaskList";               // 响应任务列表
		}

		/// <summary>
		/// Hero holds nine request/response pairs and two Notify_ ids. BattleHeroInfo is the only
		/// value here without a Request_, Response_ or Notify_ prefix.
		/// </summary>
		public class Hero
		{
			public static string Response_HeroRecruit = "Hero.Response_HeroRecruit"; 					// 响应征召
			public static string Request_HeroInfo = "Hero.Request_HeroInfo"; 					// 请求英雄信息
			public static string Response_ReplaceSkill = "Hero.Response_ReplaceSkill"; 					// 响应替换技能
			public static string Response_HeroInfo = "Hero.Response_HeroInfo"; 					// 响应英雄信息
			public static string Request_RefreshSkill = "Hero.Request_RefreshSkill"; 					// 请求刷新技能
			public static string Response_DianJiang = "Hero.Response_DianJiang"; 					// 响应点将
			public static string Notify_HeroInfo = "Hero.Notify_HeroInfo"; 							// 英雄信息通知
			public static string Response_HeroLevelUp = "Hero.Response_HeroLevelUp"; 					// 响应英雄升级
			public static string Request_HeroQualityUp = "Hero.Request_HeroQualityUp"; 					// 请求英雄品质升级
			public static string Response_HeroLock = "Hero.Response_HeroLock"; 								// 响应锁定／解锁英雄
			public static string Response_HeroSell = "Hero.Response_HeroSell"; 					// 响应道馆出售英雄
			public static string Request_DianJiang = "Hero.Request_DianJiang"; 					// 请求点将
			public static string Request_HeroLevelUp = "Hero.Request_HeroLevelUp"; 					// 请求英雄升级
			public static string Notify_HeroInfoList = "Hero.Notify_HeroInfoList"; 					// 英雄信息列表
			public static string Request_HeroRecruit = "Hero.Request_HeroRecruit"; 					// 请求征召
			public static string Request_HeroLock = "Hero.Request_HeroLock"; 					// 请求锁定／解锁英雄
			public static string Response_HeroQualityUp = "Hero.Response_HeroQualityUp"; 					// 响应英雄升品
			public static string BattleHeroInfo = "Hero.BattleHeroInfo"; 					// 战斗英雄信息
			public static string Response_RefreshSkill = "Hero.Response_RefreshSkill"; 					// 响应刷新技能
			public static string Request_ReplaceSkill = "Hero.Request_ReplaceSkill"; 					// 请求替换技能
			public static string Request_HeroSell = "Hero.Request_HeroSell"; 					// 请求道馆出售英雄
		}

		/// <summary>
		/// Arena has request/response pairs for TopRanking and MyRanking, plus two Notify_ ids, one
		/// for a single RankingInfo and one for a list.
		/// </summary>
		public class Arena
		{
			public static string Request_TopRanking = "Arena.Request_TopRanking";
			public static string Response_TopRanking = "Arena.Response_TopRanking";
			public static string Notify_RankingInfoList = "Arena.Notify_RankingInfoList";
			public static string Response_MyRanking = "Arena.Response_MyRanking";
			public static string Request_MyRanking = "Arena.Request_MyRanking";
			public static string Notify_RankingInfo = "Arena.Notify_RankingInfo";
		}

		/// <summary>
		/// BaseInfo has one id of each kind: request, response and notify.
		/// </summary>
		public class BaseInfo
		{
			public static string Response_BaseInfo = "BaseInfo.Response_BaseInfo";
			public static string Notify_BaseInfo = "BaseInfo.Notify_BaseInfo";
			public static string Request_BaseInfo = "BaseInfo.Request_BaseInfo";
		}

		/// <summary>
		/// Building's 22 Request_ ids each have a Response_ with the same suffix. The other seven
		/// are Notify_ ids, four of them for lists.
		/// </summary>
		public class Building
		{
			public static string Request_Cancel = "Building.Request_Cancel";
			public static string Request_AddSoldier = "Building.Request_AddSoldier";
			public static string Request_Move = "Building.Request_Move";
			public static string Response_Accelerate = "Building.Response_Accelerate";
			public static string Response_UpgradeItem = "Building.Response_UpgradeItem";
			public static string Notify_NaturalObjectInfo = "Building.Notify_NaturalObjectInfo";
			public static string Response_ReduceSoldier = "Building.Response_ReduceSoldier";
			public static string Request_GoldProducerInfo = "Building.Request_GoldProducerInfo";
			public static string Request_FinishSoldier = "Building.Request_FinishSoldier";
			public static string Response_Remove = "Building.Response_Remove";
			/// <summary>
			/// Several ids are prefixes of others, such as Request_Upgrade of Request_UpgradeItem
			/// and Request_Finish of Request_FinishSoldier. Matching must therefore compare whole
			/// strings, not their starts.
			/// </summary>
			public static string Request_Upgrade = "Building.Request_Upgrade";
			public static string Response_Upgrade = "Building.Response_Upgrade";
			public static string Response_Move = "Building.Response_Move";
			public static string Notify_BuildingInfo = "Building.Notify_BuildingInfo";
			public static string Response_ReduceSpell = "Building.Response_ReduceSpell";
			public static string Response_Gain = "Building.Response_Gain";
			public static string Request_NaturalObjectInfo = "Building.Request_NaturalObjectInfo";
			public static string Notify_TownHallInfo = "Building.Notify_TownHallInfo";
			public static string Request_AddSpell = "Building.Request_AddSpell";
			public static string Response_FinishSoldier = "Building.Response_FinishSoldier";
			public static string Request_ReduceSpell = "Building.Request_ReduceSpell";
			public static string Response_FinishUpgradeItem = "Building.Response_FinishUpgradeItem";
			public static string Request_UpgradeItem = "Building.Request_UpgradeItem";
			public static string Response_FinishSpell = "Building.Response_FinishSpell";
			public static string Response_TownHallInfo = "Building.Response_TownHallInfo";
			public static string Request_MoveWall = "Building.Request_MoveWall";
			public static string Response_Finish = "Building.Response_Finish";
			public static string Request_Gain = "Building.Request_Gain";
			public static string Request_Finish = "Building.Request_Finish";
			public static string Request_FinishUpgradeItem = "Building.Request_FinishUpgradeItem";
			public static string Request_ReduceSoldier = "Building.Request_ReduceSoldier";
			public static string Request_Add = "Building.Request_Add";
			public static string Response_NaturalObjectInfo = "Building.Response_NaturalObjectInfo";
			public static string Response_Add = "Building.Response_Add";
			public static string Notify_BuildingInfoList = "Building.Notify_BuildingInfoList";
			public static string Request_TownHallInfo = "Building.Request_TownHallInfo";
			public static string Notify_GoldProducerInfoList = "Building.Notify_GoldProducerInfoList";
			public static string Notify_NaturalObjectInfoList = "Building.Notify_NaturalObjectInfoList";
			public static string Notify_GoldStorageInfoList = "Building.Notify_GoldStorageInfoList";
			public static string Response_GoldProducerInfo = "Building.Response_GoldProducerInfo";
			public static string Request_Accelerate = "Building.Request_Accelerate";
			public static string Response_AddSoldier = "Building.Response_AddSoldier";
			public static string Response_Cancel = "Building.Response_Cancel";
			public static string Response_MoveWall = "Building.Response_MoveWall";
			public static string Request_GoldStorageInfo = "Building.Request_GoldStorageInfo";
			public static string Request_FinishSpell = "Building.Request_FinishSpell";
			public static string Response_AddSpell = "Building.Response_AddSpell";
			/// <summary>
			/// Remove and StartRemove are separate request/response pairs with distinct values.
			/// </summary>
			public static string Request_Remove = "Building.Request_Remove";
			public static string Response_StartRemove = "Building.Response_StartRemove";
			public static string Request_StartRemove = "Building.Request_StartRemove";
			public static string Response_GoldStorageInfo = "Building.Response_GoldStorageInfo";
		}

		/// <summary>
		/// PVP pairs requests and responses for LoadPVP, PVPFinish, PVPReport, LoginPVPReport,
		/// PVPRevenge and PVPCanRevenge. Notify_PVPReport and Notify_PVPReportList complete the
		/// set.
		/// </summary>
		public class PVP
		{
			public static string Response_PVPRevenge = "PVP.Response_PVPRevenge";
			public static string Request_PVPReport = "PVP.Request_PVPReport";
			public static string Notify_PVPReport = "PVP.Notify_PVPReport";
			public static string Response_PVPCanRevenge = "PVP.Response_PVPCanRevenge";
			public static string Request_LoadPVP = "PVP.Request_LoadPVP";
			public static string Response_LoadPVP = "PVP.Response_LoadPVP";
			public static string Response_PVPFinish = "PVP.Response_PVPFinish";
			public static string Request_PVPFinish = "PVP.Request_PVPFinish";
			public static string Request_LoginPVPReport = "PVP.Request_LoginPVPReport";
			public static string Response_LoginPVPReport = "PVP.Response_LoginPVPReport";
			public static string Request_PVPCanRevenge = "PVP.Request_PVPCanRevenge";
			public static string Response_PVPReport = "PVP.Response_PVPReport";
			public static string Request_PVPRevenge = "PVP.Request_PVPRevenge";
			public static string Notify_PVPReportList = "PVP.Notify_PVPReportList";
		}

		/// <summary>
		/// Scene has two request/response pairs, SceneInfo and EnterScene, and no Notify_ id.
		/// </summary>
		public class Scene
		{
			public static string Request_SceneInfo = "Scene.Request_SceneInfo";
			public static string Response_SceneInfo = "Scene.Response_SceneInfo";
			public static string Request_EnterScene = "Scene.Request_EnterScene";
			public static string Response_EnterScene = "Scene.Response_EnterScene";
		}

		/// <summary>
		/// Method's values use the same class-dot-field form as the message ids but carry no
		/// Request_, Response_ or Notify_ prefix.
		/// </summary>
		public class Method
		{
			public static string CheckBuildingReady = "Method.CheckBuildingReady";
			public static string PutOtherHero = "Method.PutOtherHero";
			public static string SceneResume = "Method.SceneResume";
			/// <summary>
			/// Several names come in opposite pairs, such as AddEventListener and
			/// RemoveEventListener, ShowUI and HideUI, MusicOn and MusicOff, AudioOn and AudioOff,
			/// ScenePause and SceneResume, and FightLoadOpen and FightLoadClose. Each side of a
			/// pair has its own distinct string.
			/// </summary>
			public static string AddEventListener = "Method.AddEventListener";
			public static string ClearScene = "Method.ClearScene";
			public static string PopHp = "Method.PopHp";
			public static string BuffEffect = "Method.BuffEffect";
			public static string ZuHeJiNeng = "Method.ZuHeJiNeng";
			public static string Back2Home = "Method.Back2Home";
			public static string HeroStand = "Method.HeroStand";
			public static string CreateTmpBuilding = "Method.CreateTmpBuilding";
			public static string HideBuildingItem = "Method.HideBuildingItem";
			public static string AssignWorker = "Method.AssignWorker";
			public static string AttackTarget = "Method.AttackTarget";
			public static string SafeAreaShow = "Method.SafeAreaShow";
			public static string SwitchHero = "Method.SwitchHero";
			public static string PlayBuildingEffect = "Method.PlayBuildingEffect";
			public static string GoRecharge = "Method.GoRecharge";
			public static string PlayAudFx = "Method.PlayAudFx";
			public static string Loading = "Method.Loading";
			public static string RefreshNuQi = "Method.RefreshNuQi";
			public static string SelectBuilding = "Method.SelectBuilding";
			public static string BattleMgrInit = "Method.BattleMgrInit";
			public static string UnSelectBuilding = "Method.UnSelectBuilding";
			/// <summary>
			/// BuildingDragBegin and DragBeginBuilding are separate ids whose values differ, and so
			/// are BuildingDragEnd and DragEndBuilding. They are not interchangeable.
			/// </summary>
			public static string BuildingDragContinue = "Method.BuildingDragContinue";
			public static string DoHeal = "Method.DoHeal";
			public static string DragMoveBuilding = "Method.DragMoveBuilding";
			public static string CreateShiNv = "Method.CreateShiNv";
			public static string UpdateZaWu = "Method.UpdateZaWu";
			public static string UpdateBuilding = "Method.UpdateBuilding";
			/// <summary>
			/// GetSelectedBuilding is a prefix of GetSelectedBuildingTempGrid, so only a
			/// whole-string comparison tells them apart.
			/// </summary>
			public static string GetSelectedBuildingTempGrid = "Method.GetSelectedBuildingTempGrid";
			public static string GoTask = "Method.GoTask";
			public static string RemoveEventListener = "Method.RemoveEventListener";
			public static string DispatchEvent = "Method.DispatchEvent";
			public static string InputEventCfg = "Method.InputEventCfg";
			public static string SafeAreaPrepare = "Method.SafeAreaPrepare";
			public static string HeroRun = "Method.HeroRun";
			public static string RefreshAfterSolderLevelUp = "Method.RefreshAfterSolderLevelUp";
			public static string LoadUI = "Method.LoadUI";
			public static string ToggleSelectBuilding = "Method.ToggleSelectBuilding";
			/// <summary>
			/// RemoveBuilding and RemoveBuildings differ only by the final letter but are separate
			/// ids.
			/// </summary>
			public static string RemoveBuilding = "Method.RemoveBuilding";
			public static string ShowUI = "Method.ShowUI";
			public static string PopInfo = "Method.PopInfo";
			public static string AudioOn = "Method.AudioOn";
			/// <summary>
			/// PutSoldier and PutOtherSoldier, like PutHero and PutOtherHero, are distinct values.
			/// </summary>
			public static string PutOtherSoldier = "Method.PutOtherSoldier";
			public static string BuildingDragEnd = "Method.BuildingDragEnd";
			public static string GetSelectedBuilding = "Method.GetSelectedBuilding";
			public static string HideContextMenu = "Method.HideContextMenu";
			public static string CloseWin = "Method.CloseWin";
			public static string FinishBuilding = "Method.FinishBuilding";
			public static string MusicOff = "Method.MusicOff";
			public static string HideUI = "Method.HideUI";
			public static string DragBeginBuilding = "Method.DragBeginBuilding";
			public static string RemoveHero = "Method.RemoveHero";
			public static string BuildingDragBegin = "Method.BuildingDragBegin";
			public static string PutHero = "Method.PutHero";
			public static string BattleMgrReCmpt = "Method.BattleMgrReCmpt";
			public static string CheckActorReady = "Method.CheckActorReady";
			public static string SafeAreaClear = "Method.SafeAreaClear";
			public static string SafeAreaAdd = "Method.SafeAreaAdd";
			public static string SetGameState = "Method.SetGameState";
			public static string BattleMgrReset = "Method.BattleMgrReset";
			public static string MusicOn = "Method.MusicOn";
			public static string RemoveActors = "Method.RemoveActors";
			public static string HideHeroHP = "Method.HideHeroHP";
			public static string InputEventTick = "Method.InputEventTick";
			public static string ScenePause = "Method.ScenePause";
			public static string CreateBuilding = "Method.CreateBuilding";
			public static string DoHurt = "Method.DoHurt";
			public static string FightStar = "Method.FightStar";
			/// <summary>
			/// ShouldShowSafeArea, ShowSafeArea and SafeAreaShow are three different strings,
			/// alongside SafeAreaPrepare, SafeAreaAdd and SafeAreaClear.
			/// </summary>
			public static string ShouldShowSafeArea = "Method.ShouldShowSafeArea";
			public static string SetHeroHP = "Method.SetHeroHP";
			public static string PutSoldier = "Method.PutSoldier";
			public static string NotifyMsg = "Method.NotifyMsg";
			public static string FightLoadClose = "Method.FightLoadClose";
			public static string ShowSafeArea = "Method.ShowSafeArea";
			public static string RemoveBuildings = "Method.RemoveBuildings";
			public static string ShowBuildingItem = "Method.ShowBuildingItem";
			public static string FightLoadOpen = "Method.FightLoadOpen";
			public static string DragEndBuilding = "Method.DragEndBuilding";
			public static string UpgradeBuilding = "Method.UpgradeBuilding";
			public static string PlayMusic = "Method.PlayMusic";
			public static string NotifyBaseInfo = "Method.NotifyBaseInfo";
			public static string GetConfirmButtonPosition = "Method.GetConfirmButtonPosition";
			public static string CancelBuilding = "Method.CancelBuilding";
			public static string AudioOff = "Method.AudioOff";
		}
	}
}
