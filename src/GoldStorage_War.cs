/*
 * Vault building that tracks current gold, clamps it at zero and mirrors it into mnCurStoreGold.
 * Losses are scaled by a coefficient read from the config in InitState.
 */
using UnityEngine;

/// <summary>
/// 金库
/// </summary>
public class GoldStorage_War : Building
{
	private StorageAnim anim;
	
    public override void InitState()
    {
        base.InitState();
		anim = gameObject.AddComponent<StorageAnim>();

        // The setting is divided by 100, so a setting of 50 gives 0.5.
        tCoef = Config.Setting[85].Value / 100f;
    }
	
	private float tCoef;
	public int currentGoldNum = 0;
	public int CurrentGoldNum
	{
		get 
		{
			return currentGoldNum;
		}
		set 
		{ 
			currentGoldNum = value;
			// Negative totals clamp to 0 before being stored.
			if (currentGoldNum < 0)
				currentGoldNum = 0;
			GetBuildingProperty().mnCurStoreGold = currentGoldNum;
			UpdateDisplay();
		}
	}
	
	public void UpdateDisplay()
	{
		float rate = 0f;

		// 容量上限
		int nCapacity = Config.Building[GetCfgid()].TroopCapacity;
		if (nCapacity != 0)
		{
			// Fill ratio: 300 gold in a capacity of 1200 gives 0.25; zero capacity leaves it at 0.
			rate = (1f * CurrentGoldNum) / nCapacity;
		}
	}

    public override void Hurt()
    {
        base.Hurt();
        BuildingEffect.PlayGetGoldByAttackingEffect(this);
    }

    public override void Lose(int decre)
    {
        // The loss is divided by tCoef, so with 0.5, Lose(10) removes 20. InitState must run first
        // so tCoef is set.
        CurrentGoldNum = CurrentGoldNum - (int)(decre / tCoef);
    }
}
