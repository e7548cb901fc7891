/// <summary>
/// Eight modes: single player, locker room, home, and match or challenge outcomes.
/// </summary>
public enum PositionMode
{
    SinglePlayer,

    LockerRoom,

    Home,

    PostMatch,

    FailMatch,

    PostChallenge,

    FailChallenge,

    ChallengeAccepted
};
