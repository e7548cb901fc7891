/*
 * Ticket tiers, item list categories, a trivia type-and-text pair, and user account kinds.
 */
using UnityEngine;

public enum TicketType
{
    Common,

    Standard,

    Rare,
}

[System.Serializable]
public enum ItemListType
{
    NONE,

    CROWNS,

    TICKETS,

    EQUIPMENT,

    VIDEO,
};

public struct Trivia
{
    public string type;

    public string text;
}

public enum UserTypes
{
    none,

    user,

    facebook
}
