/*
 * Shows an archer tower's attack range as a white circle while the tower is selected, and removes
 * it when the tower is deselected.
 */
using UnityEngine;

public class ArcherTower : Building 
{
    BuildingCircle attackCircle;
	public override void InitState ()
	{
		base.InitState ();
	}
	
    public override void OnSelected(bool sel)
    {
        base.OnSelected(sel);
        int cfgid = GetCfgid();
        // At level 0 the range is read from the next config entry instead of the current one.
        if (GetProperty().mnLevel == 0)
            cfgid++;
        if (sel)
        {
            if (attackCircle != null)
                UnityEngine.Object.Destroy(attackCircle);
            attackCircle = gameObject.AddComponent<BuildingCircle>();
            // Range is stored multiplied by 1000, so an AttackDistance of 9000 gives a grid size
            // of 9.
            attackCircle.SetGridSize(Config.Building[cfgid].AttackDistance / 1000f);
            attackCircle.SetColor(Color.white);
        }
        else
        {
            if (attackCircle != null)
                UnityEngine.Object.Destroy(attackCircle);
        }
    }
}
