/// <summary>
/// Sign markers; NONE is 0, so an unset SymbolType means NONE.
/// </summary>
public enum SymbolType
{
    NONE = 0,
    jia = 1,
    jian = 2,
}
