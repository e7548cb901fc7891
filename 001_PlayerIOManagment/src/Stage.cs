/// <summary>
/// Game stages, from the first-time user experience onwards.
/// </summary>
public enum Stage
{
	FTUE = -1, 
	Backlot, Junior, National, World, Beach,
}
