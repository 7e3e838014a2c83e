/// <summary>
/// Projectile path shape; TOTT_P2PLine is 0, so it is the default.
/// </summary>
public enum enumThrowOutTraceType
{
    TOTT_P2PLine    = 0,                            // 投射体轨迹形式为P2P几何直线
    TOTT_P2PCurve  = 1,                            // 投射体轨迹形式为P2P贝塞尔曲线
}
