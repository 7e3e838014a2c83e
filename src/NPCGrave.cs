/*
 * A Building subclass whose InitState only calls the base, so it behaves like Building.
 */
using UnityEngine;

/// <summary>
/// 墓地
/// </summary>
public class NPCGrave : Building
{
    public override void InitState()
    {
        base.InitState();
    }
}
