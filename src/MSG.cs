/*
 * Declares the shared callback delegates, enums and interfaces that other game code builds on; it
 * holds no state or logic of its own. The skill interfaces split a skill into stage objects (cast,
 * prepare, attack, one-hit, remain). Each stage is entered through an EnterStage overload taking
 * the attacker, the selected actor or position, or a target list. The C-prefixed skill interfaces
 * repeat those shapes without the attacker parameter. Several enums set explicit numbers, so code
 * that casts integers to them depends on those values staying as declared.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void GameEventCallBack(object param);

public delegate void GameMethodCallBack(Entity target, Entity wall);

public delegate void PFReadyCallBack();

public enum PFStyle
{
	PFS_PathFinding = 0,
	PFS_Detect = 1,
}

public enum ResType
{
    RT_Asset,
    RT_Texture,
    RT_UnKnown,
}

public enum ResState
{
	/// <summary>
	/// Written in hex, but the values are just 0 and 1; RS_In, being 0, is also what an unassigned
	/// ResState field holds.
	/// </summary>
	RS_In = 0x00,
	RS_Out = 0x01,
}

public delegate void ResReadyCallBack();

public delegate void GameTimerCallBack();

public delegate void LoadResCallBack(object sender);

public delegate void PathFindingCallBack(PFCallBackParam param);

public delegate void GameStateCallBack(enumGameStatePhase gamestatephase, enumGameState gamestate);

public delegate void PathDelegate(IFsm fsm, AI_SearT seart);

public delegate void Call_Back_FrameAniamtion();

public enum Pivot
{
	Left,
	Center,
	Right,
}

public enum DrawType {
	Line,
}

public enum BuffState {
	BS_Idle,
	BS_Busy,
}

public enum DPTpye
{
	Deafult = 0,
	UI_PriorityTarget_PriorityDamage = 1,//优先目标.优先提供伤害
	UI_AttackMinRange_AttackDistance = 2,//最小射程，攻击距离
	UI_Rp = 3,// 生涯
	UI_SecondaryProString = 4,//领地描述
	HomeTown_chaogong = 5,
}

public enum ItemsType
{
	Default = 0,
	UI_Hp = 1,
	UI_Ap = 2,
	UI_TroopCapacity = 3,//部队容量
	UI_ProductionSpeed = 4,//生产速度
	UI_ClickNum = 5,
}

public enum FrameCys
{
	普通 =0,
	高清 =1,
	/// <summary>
	/// UI has no explicit value and takes 2, the next one after 高清 = 1.
	/// </summary>
	UI,
}

/// <summary>
/// I attack stage.
/// </summary>
public interface IAttackStage
{
	
	/// <summary>
	/// Enters the stage.
	/// </summary>
	void EnterStage(Entity attacker, Entity selActor, Vector3 selPos);

	void Hit(Vector3 pos);
}


/// <summary>
/// I prepare stage.
/// </summary>
public interface IPrepareStage
{
	void EnterStage(Entity attacker, Entity selActor, Vector3 selPos);

	void Attack();
}

/// <summary>
/// I remain stage.
/// </summary>
public interface IRemainStage
{
	void EnterStage(Entity attacker, List<Entity> allTargets);
}


/// <summary>
/// I skill.
/// </summary>

public interface ISkill 
{
	int GetSkillId();

	enumSkillState GetSkillState();

	ICastSkillStage GetCastSkillStagePtr();

	bool CastSkill(Entity attacker);
	
	bool CastSkill(Entity attacker, Entity selactor);
	
	bool Prepare(Entity attacker, Entity selactor, Vector3 selpos);

	bool Attack(Entity attacker, Entity selactor, Vector3 selpos);

	bool Hit(Entity attacker, List<Entity> allTargets);

	bool Remain(Entity attacker, List<Entity> allTargets);

	void AbortSkill();

	float CD();
}


/// <summary>
/// I cast skill stage.
/// </summary>

public interface ICastSkillStage 
{
	void EnterStage(Entity attacker);
	
	void Prepare();
	
	bool SetSeler(Entity selactor);
	
	List<Entity> FetchSkillTargets(Vector3 pos);
	
}

/// <summary>
/// I one hit.一次性受创
/// </summary>

public interface IOneHit
{
	void GetSkillHurtData(out CSkillHurtData hurt);

	void EnterStage(Entity attacker, List<Entity> allTargets);
	
	void Remain();
}


public interface ICOneHit
{
	void EnterStage(Entity attacker, List<Entity> allTargets);
}

public interface ICAttackStage
{
	void EnterStage(Entity selActor, Vector3 selPos);
	void Hit(Vector3 pos);
}

public interface ICCastSkillStage 
{
	bool SetSeler(Entity selActor);
	List<Entity> FetchSkillTargets(Vector3 pos);

}

public interface ICombineSkill
{
	double GetUID();

	int GetSkillId();
	
	bool CaseSkill(Vector3 pos);

	int PrePare(Entity selActor, Vector3 selPos);

	bool Attack(Entity selActor, Vector3 selPos);

	bool Hit(Vector3 pos);
}

/// <summary>
/// I fsm  for  searT & atkingT.
/// </summary>
public interface IFsm
{
	/// <summary>
	/// Gets the master.
	/// </summary>
	/// <returns>The master.</returns>
	Entity GetMaster();
	
	/// <summary>
	/// Gets the target.
	/// </summary>
	/// <returns>The target.</returns>
	Entity GetTarget();
	
	/// <summary>
	/// New commer Request
	/// </summary>
	void NewCycle();
	
	/// <summary>
	//退出 搜索、跟踪
	/// </summary>
	void ExitSearT(Entity target);
	
	/// <summary>
	//退出 搜索、跟踪
	/// </summary>
	void ExitPathF(Entity target);
	
	/// <summary>
	/// Kicks the ahead.
	/// </summary>
	void KeepSearT();
	
	/// <summary>
	//退出
	/// </summary>
	void ExitAtking();

	/// <summary>
	//销毁对象，单例对象。
	/// </summary>
	void Destruct();

	void Reset();

}

/// <summary>
/// I thrower.
/// </summary>
public interface IThrower
{
	void Arriving(int seq, Vector3 pos);

}

/// <summary>
/// I throw out trace.
/// </summary>
public interface IThrowOutTrace
{
	/// <summary>
	/// EnterStage receives the IThrower and a seq, and both interfaces expose Arriving(seq, pos),
	/// so a trace holding its thrower can report arrival under the same seq.
	/// </summary>
	void EnterStage(IThrower thrower, Vector3 begin, Vector3 end, Entity target, GameObject throwee, int seq);
	
	void Arriving(int seq, Vector3 pos);
}

public interface IPathOn
{
	/// <summary>
	/// Implementations must assign both out parameters even when returning false, so callers should
	/// check the bool before using them.
	/// </summary>
	bool GetPathFindingData(out PathManagerComponent pathmanager, out PathGridComponent pathgrid);
	
	Vector3 GetGridPosition(int row, int col);
	
	Vector3 GetGridCenter(int row, int col);
	
	void Position2Grid(Vector3 pos, out int row, out int col);
}


public enum AudioAttackEnum
{
    Skill,
    Attack,
    Hit,
}

public enum AudioCtg
{
	AC_Music,
	AC_AdEfx,
}

public enum AttackType 
{
	/// <summary>
	/// Numbering starts at 1, so an unassigned AttackType field holds 0, which matches no member.
	/// </summary>
	Ad = 1,
	Mp = 2,
}

public enum EntityType
{
	ET_Actor,
	ET_Building,
	Player,
}

/// <summary>
/// Entity camp.
/// </summary>
public enum EntityCamp
{
	/// <summary>
	/// Starts at 1 as well, so default(EntityCamp) is 0 and matches no named camp.
	/// </summary>
	EC_Buddy = 1,
	EC_Enemy = 2,
	EC_Visit = 3,
	EC_Number = 4,
}

public enum NpcType
{
	soilder,	// 普通弓箭手
	hero,		// 英雄
}

public enum MarkParent
{
	None,
	Main,
}

public enum MarkEnum 
{
	none,
	Achievement,
	Shop,
	Report,
	Message,
	Friend,
	Main,
}

public delegate void CommTipResponse(int res);

public delegate void CommDlgResponse(bool rlt);

public enum MsgType
{
	Buy,
	Cast,
	Choice,
}

public enum DragType
{ 
	Pack	= 0,
	Equip	= 1,
	Off		= 2,
	On		= 3,
	/// <summary>
	/// Position has no explicit value and gets 4, following On = 3.
	/// </summary>
	Position,
}


public enum AnimId
{ 
	AI_Idle		= 0,
	AI_Attack	= 1,
	AI_SkillAttack = 2,
	AI_Walk		= 3,
	AI_Stand	= 4,
	AI_Jump		= 5,
	AI_Die		= 6,
}

public enum AnimStyle
{ 
	AS_Sprite	= 0,
	AS_Animator	= 1,
}

/// <summary>
/// Building types
/// </summary>
public enum BuildingType
{
	/// <summary>
	/// Values are explicit ids, not in declaration order; casting an integer maps it to whichever
	/// member declares that number.
	/// </summary>
	BuilderHut	= 100104,
	TownHall	= 100109,
	GoldProducer = 100107,
	GoldStorage	= 100105,
	ClanCastle	= 100110,
	Barrack		= 100111,
	ArmyCamp	= 100112,
	Laboratory	= 100113,
	SpellFactory	= 100114,
	Wall		= 100115,
	ArcherTower	= 100116,
	Basilisk	= 100117,
	Trap		= 100103,
	NaturalObject= 100101,
	WizardTower	= 100119,
	HeroTower	= 100120,
	HeroPlatform= 100121,
	HeroHall	= 100122,
	FireTrap	= 100123,
	SpellTrap	= 100124,
	LightningTrap=	100125,
	/// <summary>
	/// Debris repeats 100101, the value of NaturalObject, so the two compare equal, a switch cannot
	/// list both as cases, and ToString on that value may give either name.
	/// </summary>
	Debris		= 100101,//废墟
	Decoration	= 100102,
	NPCGrave	= 100127,
}

public enum ActorType
{
	/// <summary>
	/// Every member except AT_NPC and AT_Unknown is a distinct single bit, from 0x0001 to 0x1000,
	/// so they can be combined and tested with bitwise operators.
	/// </summary>
	AT_ShiNv		= 0x0001, // 女妖
	AT_GRen			= 0x0002,//哥布林
	AT_DBing		= 0x0004,//道兵
	AT_GJShou		= 0x0008,//弓箭手
	AT_MJXWei		= 0x0010,//魔戒娴卫
	AT_LiShi		= 0x0020,//力士
	AT_BPBing		= 0x0040,//飞盆兵
	AT_HYuan		= 0x0080,//护院
	AT_HBQi		= 0x0100,//攻城车
	AT_CiKe		= 0x0200,//刺客
	AT_CeShi		= 0x0400,//测石
	AT_ZXiang		= 0x0800,//哥布林匠
	AT_Hero			= 0x1000,// 英雄 
	/// <summary>
	/// 12 is 0x0004 | 0x0008, the bits of AT_DBing and AT_GJShou, so a bit test for either of those
	/// also succeeds on AT_NPC, and combining those two yields AT_NPC.
	/// </summary>
	AT_NPC			= 12,// npc
	/// <summary>
	/// 0 sets no bits and is also the default value of an ActorType field.
	/// </summary>
	AT_Unknown		= 0,
}
