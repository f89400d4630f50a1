/// <summary>
/// Four kinds with implicit values 0 to 3, JEWEL first.
/// </summary>
public enum JewelsType
{
	JEWEL,
	BOMB,
	CLOCK,
	PORTAL
}
