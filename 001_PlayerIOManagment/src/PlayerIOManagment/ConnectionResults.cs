/*
 * Lists outcomes of connection, authorization, re-authorization, Facebook linking and registration
 * attempts, plus a timeout; values are implicit, so connected is 0 and timedOut is 15.
 */
using System;

namespace PlayerIOManagment
{
    /// <summary>
    /// Enum for the results of a login/connection attempt.
    /// </summary>
    public enum ConnectionResults
    {
        connected,

        disconected,

        failedConnecting,

        authorized,

        failedAuthorizeing,

        reAuthorizing,

        reAuthorized,

        failedReAuthorizing,

        userNotFound,

        facebookAddedSuccess,

        facebookAddedFailure,

        registerSuccess,

        registerFailure,

        registerUsernameTaken,

        registerEmailUsed,

        timedOut,
    }
}
