/// <summary>
/// Curve state flag; P2P_Idle is 0, so it is the default.
/// </summary>
public enum enumP2PCurveState
{
    P2P_Idle,
    P2P_Busy,
}
