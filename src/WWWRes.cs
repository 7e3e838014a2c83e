/// <summary>
/// Resource whose progress stays at the 0 set in the constructor, so it never reports load
/// completion.
/// </summary>
public class WWWRes : IRes
{
    private float mfPercent;
    public WWWRes(int resid, ResType restype)
        : base(resid, restype)
    {
        mfPercent = 0f;
    }


    public override float GetProgress()
    {
        return this.mfPercent;
    }
}
