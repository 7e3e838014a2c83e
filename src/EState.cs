/*
 * Holds the buffs on one entity, keyed by buff id, plus movement and attack checks read from that
 * entity's properties. Init must run before AddBuff or the Can methods. RemoveBuff only calls
 * Exit; the dictionary entry is dropped through _RmBuff.
 */
using UnityEngine;
using System.Collections.Generic;

public class EState
{
	private Entity mpEntity;
	private Dictionary<int, Buff> mBuffs;

	public EState ()
	{
		mBuffs = new Dictionary<int, Buff>();
	}

	public void Init (Entity tEntity) { mpEntity = tEntity; }

	public void AddBuff (int buffid, Entity attacker)
	{
		RemoveBuff (buffid);

        // The buff level is the attacker's skill level, or 1 when there is no attacker or no
        // property.
        int bufflevel = 1;
        if (attacker != null && attacker.GetProperty() != null)
            bufflevel = attacker.GetProperty().mnSkillLevel;

        Buff buff = new Buff (buffid, bufflevel);
		mBuffs.Add (buffid, buff);

		buff.Enter ( mpEntity);
	}

	public void RemoveBuff (int buffid)
	{
		Buff buff = null;
		if (mBuffs.TryGetValue (buffid, out buff)) {
			buff.Exit ();
		}
	}

	public void _RmBuff (int buffid)
	{
		mBuffs.Remove (buffid);
	}

	public void ClearBuff ()
	{
		foreach (var kvp in mBuffs) {
			Buff buff = kvp.Value;
			if (buff != null) {
				buff.Free ();
			}
		}

		// ClearBuff calls Free rather than Exit on each buff, then empties the map.
		mBuffs.Clear ();
	}

	public Entity GetOwner()
	{
		return mpEntity;
	}

	public bool CanMove()
	{
		return mpEntity.GetProperty().CanMove;
	}

	public bool CanCommonAttack()
	{
		return mpEntity.GetProperty ().CanAtk;
	}

	public bool CanSkillAttack()
	{
		return mpEntity.GetProperty().CanAtk;
	}
}
