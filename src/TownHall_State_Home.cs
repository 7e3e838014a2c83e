/*
 * Home-mode town hall state. Its Init makes the building selectable and draggable and adds grass
 * sized from the building's grassSize property.
 */
using UnityEngine;

public class TownHall_State_Home : TownHall_State {

    public TownHall_State_Home(TownHall townHall)
        : base(townHall) // 通过这种方式初始化基类 
    {
    }
    
    public override void Init()
    {
        owner.gameObject.AddComponent<SelectBuilding>();
        owner.gameObject.AddComponent<DragBuilding>();
        BuildingGrass grass = owner.gameObject.AddComponent<BuildingGrass>();
        grass.SetGrassSize(owner.GetBuildingProperty().grassSize);
    }
}
