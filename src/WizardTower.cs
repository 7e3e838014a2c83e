/*
 * Wizard tower building that adds its animation once built and alive, and draws an attack-range
 * circle while selected.
 */
using UnityEngine;

public class WizardTower : Building {

    BuildingCircle attackCircle = null;
    
	public WizardTower()
    {
    }

    public override void InitState()
    {
        base.InitState();
        if (GetProperty().mnLevel > 0 && CurrentState != BdState.Dead)
        {
            gameObject.AddComponent<WizardTowerAnim>();
        }
    }

    public override void OnSelected(bool sel)
    {
        base.OnSelected(sel);

        // At level 0 the next config entry is read, so cfg id 7 uses entry 8's AttackDistance,
        // which is divided by 1000 for the circle size.
        int cfgID = GetCfgid();
        if (GetProperty().mnLevel == 0)
        {
            cfgID++;
        }

        if (sel == true)
        {
            // Any earlier circle is removed before a new one is added, so only one is kept.
            if (attackCircle != null)
            {
                Destroy(attackCircle);
            }
            attackCircle = gameObject.AddComponent<BuildingCircle>();
            attackCircle.SetGridSize(Config.Building[cfgID].AttackDistance/1000f);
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
