/*
 * Hero record extending NpcData; SourceName reads ResourceUi from Config.All at the inherited
 * cfgId.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroData : NpcData
{
    //基本属性
    public int level;

    //能量技能
    public int energy_skill;

    //血量
    public int hp;

    //被动技能
    public List<int> passive_skill;

    public string SourceName { get { return Config.All[this.cfgId].ResourceUi; } }
}
