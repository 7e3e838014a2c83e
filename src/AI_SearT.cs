using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle target search, driven by Fsm_Actor_Battle (through PathAdmin's queue),
/// Fsm_Building_Battle and PathAdmin. It takes the nearest searchable entity of the master's
/// opposed camp: a unit looks within its scope (the whole map unless SetMaxScope narrowed it) and
/// goes first for the building the player clicked (AttackTarget) when it stands within that
/// building's radius; a building looks within its attack range, from its minimum range out. A
/// found target goes to the state's ExitSearT; with none the state keeps searching (KeepSearT)
/// and a new cycle starts a second later.
/// </summary>
public class AI_SearT : IAi
{
	private const float RetryTime = 1f;

	private int mnMaxScope;
	private GameTimerCallBack mGameTimerCallBack;
	private List<SGrid> mSGrids;
	private List<Entity> mEntities;

	public AI_SearT()
	{
		mnMaxScope			= Scene.mnMaxRow;
		mGameTimerCallBack	= new GameTimerCallBack(Retry);
		mSGrids				= new List<SGrid>();
		mEntities			= new List<Entity>();
	}

	public override void Enter(IFsm fsm)
	{
		mFsm = fsm;
		// A search queued before its unit died or was removed finds nothing to do.
		Entity master = mFsm.GetMaster();
		if (master == null || master.IsDie) {
			return;
		}
		mTarget = Search(master);
		if (mTarget != null) {
			Exit();
		} else {
			mFsm.KeepSearT();
			Timer.msInst.CallBack(mGameTimerCallBack, RetryTime);
		}
	}

	public override void Exit()
	{
		mFsm.ExitSearT(mTarget);
	}

	public override void Destruct()
	{
		Reset();
		mGameTimerCallBack = null;
	}

	/// <summary>
	/// Cancels a pending retry.
	/// </summary>
	public override void Reset()
	{
		Timer.msInst.RmCallBack(mGameTimerCallBack);
	}

	public void SetMaxScope(int grids)
	{
		mnMaxScope = grids;
	}

	private void Retry()
	{
		mFsm.NewCycle();
	}

	private Entity Search(Entity master)
	{
		int nMinDis = 0;
		int nMaxDis = mnMaxScope * 1000;
		int nSize = 0;
		bool bBuilding = master.GetEntityType() == EntityType.ET_Building;
		if (bBuilding) {
			// Ranges are in thousandths of a grid cell, as AI_PathF reads them.
			master.GetAttackData(out nMinDis, out nMaxDis, out nSize);
		} else {
			float fRadio = 0f;
			Entity click = BuildingMgr.msInst.QueryClickBuilding(master.GetSelfCamp(), out fRadio);
			if (click != null && click.CanBeSearched() && Distance(master, click) <= fRadio) {
				return click;
			}
		}

		mSGrids.Clear();
		master.GetSearchData(nMinDis / 1000, Mathf.CeilToInt(nMaxDis / 1000f), mSGrids);
		EntityCamp camp = master.GetOpposedCamp();
		Entity nearest = null;
		float fNearest = float.MaxValue;
		mEntities.Clear();
		foreach (SGrid grid in mSGrids) {
			mEntities.AddRange(grid.GetActors());
			if (grid.HasBuilding()) {
				mEntities.Add(grid.GetBuilding());
			}
		}
		foreach (Entity entity in mEntities) {
			if (entity.GetSelfCamp() != camp || !entity.CanBeSearched()) {
				continue;
			}
			float fDis = Distance(master, entity);
			if (fDis < fNearest && (!bBuilding || (fDis >= nMinDis / 1000f * Scene.GridSize && fDis <= nMaxDis / 1000f * Scene.GridSize))) {
				fNearest = fDis;
				nearest = entity;
			}
		}
		return nearest;
	}

	/// <summary>
	/// From the master's skill position to the target's edge: half its footprint (GetSegs, as
	/// AI_PathF measures reach) off the distance between their skill positions.
	/// </summary>
	private static float Distance(Entity master, Entity target)
	{
		int nSize = 0;
		int nPhysics = 0;
		target.GetSegs(out nSize, out nPhysics);
		return (master.GetSkillPosition() - target.GetSkillPosition()).magnitude - nPhysics / 2f * Scene.GridSize;
	}
}
