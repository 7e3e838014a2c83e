/// <summary>
/// Defines the AI state contract and the attack state. Each IAi gets its FSM in Enter and returns
/// control through Exit, while Reset cancels pending work and Destruct tears the state down.
/// AI_Atking.Enter casts the master's first available skill, raises an attack audio event, then
/// schedules Exit on Timer.msInst after the master's attack wait time. Exit calls ExitAtking on the
/// FSM. FireSkill dispatches GE_HurtInvalid with false before entering.
/// </summary>
public abstract class IAi
{
	protected IFsm mFsm;
	protected Entity mTarget;
	
	public abstract void Enter(IFsm fsm);
	public abstract void Exit();
	public abstract void Destruct();
	public abstract void Reset();
}

public class _UseSkill
{
	public EntityCamp mEntityCamp;
	public uint mnEntityId;
	public int mnEnergySkillId;
};

public class AI_Atking : IAi
{
	private GameTimerCallBack mGameTimerCallBack;
	_UseSkill mUseSkill;
	public AI_Atking()
	{
		// The same delegate object is registered in Enter and passed to RmCallBack in Reset.
		mGameTimerCallBack	= new GameTimerCallBack(Exit);
		mUseSkill = new _UseSkill();
	}

	public void FireSkill(IFsm fsm)
	{
		Events.msInst.DispatchEvent(enumGameEvent.GE_HurtInvalid, false);
		Enter(fsm);
	}

	public override void Enter(IFsm fsm)
	{
		mFsm = fsm;
		Entity master = mFsm.GetMaster();
		if (master != null) {
			Entity target = mFsm.GetTarget();
			
			int skillId = 0;
			bool IsSelectedSkill = false;
			// Priority is energy, talent, passive, then common; only an energy skill is recorded,
			// reusing the one mUseSkill object.
			if (master.GetEnergySkill(out skillId)) {
				mUseSkill.mEntityCamp = master.GetSelfCamp();
				mUseSkill.mnEntityId = master.GetEntityId();
				mUseSkill.mnEnergySkillId = skillId;
				Events.msInst.DispatchEvent(enumGameEvent.GE_RcdESkill, mUseSkill);//记录本次编队战斗的绝招(编队界面会显示)
				IsSelectedSkill = true;
			} else if (master.GetTalentSkill(out skillId)) {
				IsSelectedSkill = true;
			} else if (master.GetPassiveSkill(out skillId)) {
				IsSelectedSkill = true;
			} else if (master.GetCommonSkill(out skillId)) {
				IsSelectedSkill = true;
			} else {
				IsSelectedSkill = false;
			}

			if (IsSelectedSkill) {
				ISkill skill = SkillMgr.msInst.GetSkillPtr(skillId);
				master.CastSkill(skillId);

				// attack
				AudioType audio_type = new AudioType();
				audio_type.target = master;
				audio_type.type = AudioAttackEnum.Attack;
				Events.msInst.DispatchEvent(enumGameEvent.GE_Audio, audio_type);

				if (target != null) {
					skill.CastSkill(master, target);
				}
			}

			// Exit is scheduled even when no skill was chosen.
			float wait_time = 0.0f;
			master.GetAttackData(out wait_time);
			Timer.msInst.CallBack(mGameTimerCallBack, wait_time);
		}
		else
		{
			UnityEngine.Debug.LogError("AI_Atking: Not Actor.");
		}
	}

	public override void Exit()
	{
		mFsm.ExitAtking();
	}

	public override void Destruct()
	{
		Reset();
		mGameTimerCallBack = null;
		mUseSkill = null;
	}

	public override void Reset()
	{
		Timer.msInst.RmCallBack(mGameTimerCallBack);
	}
}
