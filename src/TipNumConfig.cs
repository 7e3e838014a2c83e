/// <summary>
/// The hitDoing kinds of Entity.PopupHpText: 1 for damage, 2 for healing.
/// </summary>
public enum TipNumConfig
{
    NORMAL_HURT = 1,
    NORMAL_HEAL = 2,
}
