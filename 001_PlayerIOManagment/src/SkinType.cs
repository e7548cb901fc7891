/// <summary>
/// Enumeration of types of player skins.
/// </summary>
public enum SkinType
{
    LightSkin,

    MediumSkin,

    DarkSkin,

    DarkerSkin,

    BlueAlienSkin,

    ZombieSkin,

    GreenAlienSkin,

    RedAlienSkin,

    PinkAlienSkin,
}
