/*
 * Adds a used counter, plus level and resource-name lookups, to NpcData; both lookups read
 * Config.All by id on every access.
 */
using UnityEngine;

public class SoilderData : NpcData {
    public int used = 0;
    public int level
    {
        get { return Config.All[id].Level; }
    }
    public string SourceName
    {
        get { return CommonHelper.TrimNum(CommonHelper.IndexLastOf(Config.All[id].Resource, '/')); }
    }
}
