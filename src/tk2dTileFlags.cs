/// <summary>
/// Flags use only bits 24 to 26; combine them with bitwise OR.
/// </summary>
[System.Flags]
public enum tk2dTileFlags 
{
	None = 0,
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26,
}
