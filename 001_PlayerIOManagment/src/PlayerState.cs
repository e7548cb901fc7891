/// <summary>
/// Player states: idle, running, or one of six kick kinds.
/// </summary>
public enum PlayerState
{
    Idle,

    Run,

    Bicycle_Kick,

    Volley,

    Header,

    Low_Volley,

    High_Volley,

    Scissor_Kick,
};
