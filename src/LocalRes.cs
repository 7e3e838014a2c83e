/// <summary>
/// Resource whose GetProgress returns mfPercent, which is set to 0 at construction and not changed
/// here, so IsLoadCompleted stays false.
/// </summary>
public class LocalRes : IRes
{
    float mfPercent;

    #region 公共接口
    /// <summary>
    /// 本地资源不需要异步加载
    /// </summary>
    /// <returns></returns>
    public override float GetProgress()
    {
        return this.mfPercent;
    }
    #endregion
    public LocalRes(int resid, ResType restype)
        : base(resid, restype)
    {
        mfPercent = 0f;
    }

}
