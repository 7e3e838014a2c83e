/*
 * Building subtype whose InitState override only calls the base version.
 */
using EngineCore;
using UnityEngine;

public class DecTorch : Building
{
    public override void InitState()
    {
        base.InitState();
    }
}
