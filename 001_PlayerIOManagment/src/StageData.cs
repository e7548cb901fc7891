/// <summary>
/// An empty class with only a parameterless constructor.
/// </summary>
public class StageData
{
	public StageData()
	{
	}
}
