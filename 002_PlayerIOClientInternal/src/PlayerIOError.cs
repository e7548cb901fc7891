/*
 * The callback delegates and the error types every call in this library reports with.
 */
using System;

namespace PlayerIOClient {
    public delegate void Callback();
    public delegate void Callback<T>(T value);

    public enum PlayerIOErrorCode {
        UnsupportedMethod = 0,
        GeneralError = 1,
        InternalError = 2,
        AccessDenied = 3,
        InvalidMessageFormat = 4,
        MissingValue = 5,
        UnknownTable = 11,
        UnknownIndex = 12,
        InvalidIndexValue = 13,
        NotObjectCreator = 14,
        KeyAlreadyUsed = 15,
        StaleVersion = 16,
        CircularReference = 17,
        InvalidAuth = 21,
        UnknownUser = 22,
        NotEnoughCoins = 31
    }

    public class PlayerIOError : Exception {
        public PlayerIOErrorCode ErrorCode {
            get {
                return errorCode;
            }
        }
        private readonly PlayerIOErrorCode errorCode;
        public PlayerIOError(PlayerIOErrorCode errorCode, string message) : base(message) {
            this.errorCode = errorCode;
        }
    }

    public class PlayerIORegistrationError : PlayerIOError {
        public PlayerIORegistrationError(PlayerIOErrorCode errorCode, string message) : base(errorCode, message) {
        }
    }
}
