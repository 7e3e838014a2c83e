/*
 * Building subtype that, in InitState, switches its lawn to the CaoPi type and adds config-driven
 * animation components.
 */
using EngineCore;
using UnityEngine;

public class Decoration : Building
{

    public override void InitState()
    {
        base.InitState();

        BuildingGrass grass = gameObject.GetComponent<BuildingGrass>();
        if (grass != null)
        {
            // SetType must come before SetGrassSize, since the size call builds the path from the
            // current type.
            grass.SetType("CaoPi");
            grass.SetGrassSize(GetBuildingProperty().grassSize);
        }

        // 添加动画组建。
        AddAnim();
    }

    public void AddAnim()
    {
        string strBuildingType = Config.Building[GetCfgid()].BuildingType;

        if (strBuildingType == "Torch")
        {
            gameObject.AddComponent<DecTorchAnim>();
        }
    }
}
