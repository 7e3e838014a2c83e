/*
 * Town hall building that adds TownHallAnim after base state setup, unless the hall is dead.
 */
using UnityEngine;

public class TownHall : Building {

    public TownHall()
    {
    }

    public override void InitState()
    {
        base.InitState();
        if (CurrentState != BdState.Dead)
        {
            this.gameObject.AddComponent<TownHallAnim>();
        }
    }
}
