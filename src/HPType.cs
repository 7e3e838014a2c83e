/// <summary>
/// How a PopHp amount is shown; the values are TipNumConfig's.
/// </summary>
public enum HPType
{
    Hurt = TipNumConfig.NORMAL_HURT,
    Heal = TipNumConfig.NORMAL_HEAL,
}
