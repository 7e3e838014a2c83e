/*
 * Hero tower building that attaches HeroTowerAnim when built and alive. While selected it shows an
 * attack-range circle sized from the building config.
 */
using UnityEngine;

public class HeroTower : Building
{
	public override void InitState()
	{
		base.InitState();
        // Level 0 and Dead towers get no animation component.
        if (GetProperty().mnLevel > 0 && CurrentState != BdState.Dead)
        {
            transform.gameObject.AddComponent<HeroTowerAnim>();
        }
	}

    BuildingCircle attackCircle;
    public override void OnSelected(bool sel)
    {
        base.OnSelected(sel);

        int nCfgId = GetCfgid();
        if (GetProperty().mnLevel == 0)
        {
            // At level 0 the range is read from the config entry one id higher; for example, id
            // 2000 reads entry 2001.
            ++nCfgId;
        }
        if (sel == true)
        {
            // Any existing circle is removed first, so reselecting never leaves two circles.
            if (attackCircle != null)
            {
                Destroy(attackCircle);
            }

            attackCircle = gameObject.AddComponent<BuildingCircle>();
            // The config distance is divided by 1000, so 5000 gives a grid size of 5.
            attackCircle.SetGridSize(Config.Building[nCfgId].AttackDistance / 1000f);
            attackCircle.SetColor(Color.white);
        }
        else
        {
            if (attackCircle != null)
            {
                Destroy(attackCircle);
            }
        }
    }
}
