using UnityEngine;

/// <summary>
/// 仓库建筑
/// </summary>
public class GoldStorage : Building
{
}
