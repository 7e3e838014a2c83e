/*
 * While the building is selected it shows two range circles taken from its config entry: a white
 * outer one at AttackDistance and a red inner one at AttackMinRange, both divided by 1000.
 * Deselecting destroys both.
 */
using UnityEngine;

public class Basilisk : Building 
{
    BuildingCircle attackCircleOut;
    BuildingCircle attackCircleIn;
	public override void InitState ()
	{
		base.InitState ();
	}
	
    public override void OnSelected(bool sel)
    {
        base.OnSelected(sel);

        int cfgid = GetCfgid();
        // Level 0 reads the next config entry, in the same way as the archer tower.
        if (GetProperty().mnLevel == 0)
            cfgid++;
        if (sel)
        {
            if (attackCircleOut != null)
                UnityEngine.Object.Destroy(attackCircleOut);
            // Each circle is a separate BuildingCircle component that loads its own circle object,
            // so both can exist on one building.
            attackCircleOut = gameObject.AddComponent<BuildingCircle>();
            attackCircleOut.SetGridSize(Config.Building[cfgid].AttackDistance / 1000f);
            attackCircleOut.SetColor(Color.white);

            if (attackCircleIn != null)
                UnityEngine.Object.Destroy(attackCircleIn);
            attackCircleIn = gameObject.AddComponent<BuildingCircle>();
            attackCircleIn.SetGridSize(Config.Building[cfgid].AttackMinRange / 1000f);
            attackCircleIn.SetColor(Color.red);
        }
        else
        {
            if (attackCircleOut != null)
                UnityEngine.Object.Destroy(attackCircleOut);
            if (attackCircleIn != null)
                UnityEngine.Object.Destroy(attackCircleIn);
        }
    }
}
