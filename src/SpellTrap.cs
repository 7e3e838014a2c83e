using UnityEngine;

/// <summary>
/// Trap building added by name (BuildingMgr.CreateBuilding); all behaviour comes from Building.
/// </summary>
public class SpellTrap : Building
{
}
