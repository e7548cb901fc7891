/*
 * Two enums listing outcomes of login and registration requests.
 */
using UnityEngine;

public enum LoginResponses
{
    LoggedIn,

    UsernotFound,

    Failed,

    TimedOut,
}

public enum RegisterResponses
{
    Registered,

    EmailUsed,

    UserTaken,

    Failed,
}
