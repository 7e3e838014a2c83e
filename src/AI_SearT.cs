using System;

/// <summary>
/// The battle target search, driven by Fsm_Actor_Battle, Fsm_Building_Battle and PathAdmin.
/// </summary>
public class AI_SearT : IAi
{
	public override void Enter(IFsm fsm) { throw new NotImplementedException(); }
	public override void Exit() { throw new NotImplementedException(); }
	public override void Destruct() { throw new NotImplementedException(); }
	public override void Reset() { throw new NotImplementedException(); }
	public void SetMaxScope(int grids) { throw new NotImplementedException(); }
}
