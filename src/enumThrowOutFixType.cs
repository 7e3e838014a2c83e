/// <summary>
/// Values 0 and 1 choose how the first parameter is read; FixPoint is the default.
/// </summary>
public enum enumThrowOutFixType
{
    TOFT_FixPoint = 0,  // 第一个参数为位置坐标
    TOFT_FixActor = 1,  // 第一个参数为目标Actor指针
}
