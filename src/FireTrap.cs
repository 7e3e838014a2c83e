/*
 * Adds FireTrapAnim after base initialisation, but only when the trap's level is above zero.
 */
using UnityEngine;
using EngineCore;

public class FireTrap : Building
{
    public override void InitState()
    {
        base.InitState();
        if (GetProperty().mnLevel > 0)
        {
            gameObject.AddComponent<FireTrapAnim>();
        }
    }
}
