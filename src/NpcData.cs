/// <summary>
/// Plain data record of ids, level, counts, config id and NpcType.
/// </summary>
public class NpcData
{
    public int id;

    public int level;

    public int count;

    public int used;

    public int cfgId;

    public NpcType type;
}
