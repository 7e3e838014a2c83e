using UnityEngine;

/// <summary>
/// Building type added by name (BuildingMgr.CreateBuilding); all behaviour comes from Building.
/// </summary>
public class SpellFactory : Building
{
}
