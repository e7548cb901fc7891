/// <summary>
/// Kinds of article that an outfit is built from, from skin through ball.
/// </summary>
public enum ArticleType
{
	skin,
	hair,
	shirt,
	shorts,
	socks,
	shoes,
	ball
}
