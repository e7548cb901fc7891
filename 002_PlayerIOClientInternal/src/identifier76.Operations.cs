/*
 * Wraps each backend operation as a pair of methods on identifier76: a blocking one that returns
 * the reply, and a callback one that reports it later. Every method builds a request object from
 * its arguments. It hands that object to the inherited Call together with a fixed operation number
 * and the request, response and error types, so Call is the single point all traffic passes
 * through. The callback overloads adapt the caller's success delegate to the response type,
 * sometimes unwrapping one field or dropping the reply, and pass onError straight through. Both
 * overloads of a pair must use the same number and types, or the two paths would reach different
 * operations.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        /// <summary>
        /// Blocking form: packs lastVersion and the endpoint list into an identifier373 and returns
        /// the identifier376 that Call produces for operation 216 unchanged, so the caller reads
        /// whatever fields it needs off that object.
        /// </summary>
        public identifier76.identifier376 NotificationsRegisterEndpoints(string lastVersion, List<identifier76.identifier367> endpoints) {
            // The three type arguments fix the request, response and error shapes. Changing any of
            // them here without doing the same in the callback overload below would let the two
            // forms treat one operation differently.
            return this.Call<identifier76.identifier373, identifier76.identifier376, PlayerIOError>(216, new identifier76.identifier373 {
                identifier374 = lastVersion, identifier375 = endpoints});
        }
        /// <summary>
        /// Callback form of operation 216 with the same request shape. When onSuccess is null, null
        /// is handed to Call rather than a wrapper, because the wrapper would invoke a null
        /// delegate and throw NullReferenceException once a reply arrived. onError is passed
        /// exactly as given.
        /// </summary>
        public void NotificationsRegisterEndpoints(string lastVersion, List<identifier76.identifier367> endpoints, Callback<identifier76.identifier376> onSuccess, Callback<PlayerIOError> onError) {
            // The anonymous delegate closes over onSuccess and forwards the reply object
            // untouched, so this callback and the blocking return see the same identifier376 type.
            this.Call<identifier76.identifier373, identifier76.identifier376, PlayerIOError>(216, new identifier76.identifier373{identifier374=lastVersion,identifier375=endpoints},onSuccess==null?null:(Callback<identifier76.identifier376>)delegate(identifier76.identifier376 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Blocking send that returns nothing: the identifier386 reply from operation 219 is not
        /// stored, so the caller learns only that Call returned, not any data the reply held.
        /// </summary>
        public void NotificationsSend(List<identifier76.identifier382> notifications) {
            this.Call<identifier76.identifier380, identifier76.identifier386, PlayerIOError>(219, new identifier76.identifier380 {
                identifier381 = notifications});
        }
        /// <summary>
        /// Takes the parameterless Callback, so the wrapper receives the identifier386 and ignores
        /// it before calling onSuccess(); success here is a signal only. A null onSuccess again
        /// becomes a null handler for Call.
        /// </summary>
        public void NotificationsSend(List<identifier76.identifier382> notifications, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier380, identifier76.identifier386, PlayerIOError>(219, new identifier76.identifier380{identifier381=notifications},onSuccess==null?null:(Callback<identifier76.identifier386>)delegate(identifier76.identifier386 a){onSuccess();},onError);
        }
        /// <summary>
        /// One bool, enabled, is sent beside the whole endpoint list under operation 222. The
        /// request therefore cannot carry different states for different endpoints; mixing states
        /// takes separate calls.
        /// </summary>
        public identifier76.identifier395 NotificationsToggleEndpoints(string lastVersion, List<identifier76.identifier392> endpoints, bool enabled) {
            return this.Call<identifier76.identifier388, identifier76.identifier395, PlayerIOError>(222, new identifier76.identifier388 {
                identifier389 = lastVersion, identifier390 = endpoints, identifier391 = enabled});
        }
        /// <summary>
        /// Callback twin of operation 222; the request is built exactly as in the blocking form,
        /// including the enabled flag, and the full identifier395 reaches onSuccess.
        /// </summary>
        public void NotificationsToggleEndpoints(string lastVersion, List<identifier76.identifier392> endpoints, bool enabled, Callback<identifier76.identifier395> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier388, identifier76.identifier395, PlayerIOError>(222, new identifier76.identifier388{identifier389=lastVersion,identifier390=endpoints,identifier391=enabled},onSuccess==null?null:(Callback<identifier76.identifier395>)delegate(identifier76.identifier395 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Takes the same identifier392 list type as the toggle operation, so endpoint entries
        /// built for toggling can be passed here unchanged; lastVersion and the list go out as
        /// operation 225.
        /// </summary>
        public identifier76.identifier402 NotificationsDeleteEndpoints(string lastVersion, List<identifier76.identifier392> endpoints) {
            return this.Call<identifier76.identifier399, identifier76.identifier402, PlayerIOError>(225, new identifier76.identifier399 {
                identifier400 = lastVersion, identifier401 = endpoints});
        }
        /// <summary>
        /// The request is built the same way as in the blocking form, and the identifier402 reply
        /// is forwarded whole to onSuccess when one is supplied.
        /// </summary>
        public void NotificationsDeleteEndpoints(string lastVersion, List<identifier76.identifier392> endpoints, Callback<identifier76.identifier402> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier399, identifier76.identifier402, PlayerIOError>(225, new identifier76.identifier399{identifier400=lastVersion,identifier401=endpoints},onSuccess==null?null:(Callback<identifier76.identifier402>)delegate(identifier76.identifier402 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// requestData is not placed in the request itself; the field identifier408 takes the
        /// result of identifier0.Convert. That conversion runs while the request is built, before
        /// Call is entered. The identifier410 reply of operation 241 is discarded.
        /// </summary>
        public void GameRequestsSend(string requestType, Dictionary<string,string> requestData, List<string> requestRecipients) {
            this.Call<identifier76.identifier406, identifier76.identifier410, PlayerIOError>(241, new identifier76.identifier406 {
                identifier407 = requestType, identifier408 = identifier0.Convert(requestData), identifier409 = requestRecipients});
        }
        /// <summary>
        /// Here too the conversion happens eagerly at call time, not when the reply arrives,
        /// because the request object is an argument to Call. onSuccess takes no arguments, so the
        /// reply is dropped inside the wrapper.
        /// </summary>
        public void GameRequestsSend(string requestType, Dictionary<string,string> requestData, List<string> requestRecipients, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier406, identifier76.identifier410, PlayerIOError>(241, new identifier76.identifier406{identifier407=requestType,identifier408=identifier0.Convert(requestData),identifier409=requestRecipients},onSuccess==null?null:(Callback<identifier76.identifier410>)delegate(identifier76.identifier410 a){onSuccess();},onError);
        }
        /// <summary>
        /// Sends the playCodes list as identifier413 under operation 244 and returns the whole
        /// identifier414 reply.
        /// </summary>
        public identifier76.identifier414 GameRequestsRefresh(List<string> playCodes) {
            return this.Call<identifier76.identifier412, identifier76.identifier414, PlayerIOError>(244, new identifier76.identifier412 {
                identifier413 = playCodes});
        }
        /// <summary>
        /// Same request as the blocking form; the identifier414 reply reaches onSuccess unchanged.
        /// </summary>
        public void GameRequestsRefresh(List<string> playCodes, Callback<identifier76.identifier414> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier412, identifier76.identifier414, PlayerIOError>(244, new identifier76.identifier412{identifier413=playCodes},onSuccess==null?null:(Callback<identifier76.identifier414>)delegate(identifier76.identifier414 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// requestIds are forwarded as identifier426 under operation 247. The method does not
        /// inspect, deduplicate or check the list, so an empty or repeated list reaches Call as is.
        /// </summary>
        public identifier76.identifier427 GameRequestsDelete(List<string> requestIds) {
            return this.Call<identifier76.identifier425, identifier76.identifier427, PlayerIOError>(247, new identifier76.identifier425 {
                identifier426 = requestIds});
        }
        /// <summary>
        /// Callback twin of operation 247, with the identifier427 reply passed whole to onSuccess.
        /// </summary>
        public void GameRequestsDelete(List<string> requestIds, Callback<identifier76.identifier427> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier425, identifier76.identifier427, PlayerIOError>(247, new identifier76.identifier425{identifier426=requestIds},onSuccess==null?null:(Callback<identifier76.identifier427>)delegate(identifier76.identifier427 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// lastVersion is the only request field for operation 271, and the full identifier433 is
        /// returned.
        /// </summary>
        public identifier76.identifier433 AchievementsRefresh(string lastVersion) {
            return this.Call<identifier76.identifier431, identifier76.identifier433, PlayerIOError>(271, new identifier76.identifier431 {
                identifier432 = lastVersion});
        }
        /// <summary>
        /// Same single-field request, and onSuccess gets the whole identifier433.
        /// </summary>
        public void AchievementsRefresh(string lastVersion, Callback<identifier76.identifier433> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier431, identifier76.identifier433, PlayerIOError>(271, new identifier76.identifier431{identifier432=lastVersion},onSuccess==null?null:(Callback<identifier76.identifier433>)delegate(identifier76.identifier433 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Unlike most blocking methods here, this one returns only the identifier448 list from the
        /// identifier447 reply, so callers never see the outer response object.
        /// </summary>
        public List<identifier76.identifier449> AchievementsLoad(List<string> userIds) {
            identifier76.identifier447 output = this.Call<identifier76.identifier445, identifier76.identifier447, PlayerIOError>(274, new identifier76.identifier445 {
                identifier446 = userIds});
            // Returning a field rather than the reply is why the declared return type is
            // List<identifier449> and not identifier447.
            return output.identifier448;
        }
        /// <summary>
        /// Mirrors that unwrapping: the wrapper reads a.identifier448 and passes the list on,
        /// keeping the callback type List&lt;identifier449&gt; equal to the blocking return type.
        /// </summary>
        public void AchievementsLoad(List<string> userIds, Callback<List<identifier76.identifier449>> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier445, identifier76.identifier447, PlayerIOError>(274, new identifier76.identifier445{identifier446=userIds},onSuccess==null?null:(Callback<identifier76.identifier447>)delegate(identifier76.identifier447 a){onSuccess(a.identifier448);},onError);
        }
        /// <summary>
        /// progress is sent as given for operation 277. No range check happens here, so zero or
        /// negative values reach Call unchanged.
        /// </summary>
        public identifier76.identifier456 AchievementsProgressSet(string achievementId, int progress) {
            return this.Call<identifier76.identifier453, identifier76.identifier456, PlayerIOError>(277, new identifier76.identifier453 {
                identifier454 = achievementId, identifier455 = progress});
        }
        /// <summary>
        /// Callback twin of operation 277 with the identical request; the identifier456 reply goes
        /// to onSuccess.
        /// </summary>
        public void AchievementsProgressSet(string achievementId, int progress, Callback<identifier76.identifier456> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier453, identifier76.identifier456, PlayerIOError>(277, new identifier76.identifier453{identifier454=achievementId,identifier455=progress},onSuccess==null?null:(Callback<identifier76.identifier456>)delegate(identifier76.identifier456 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// progressDelta is an int, so as far as this method is concerned it may be negative. It is
        /// forwarded untouched under operation 280.
        /// </summary>
        public identifier76.identifier463 AchievementsProgressAdd(string achievementId, int progressDelta) {
            return this.Call<identifier76.identifier460, identifier76.identifier463, PlayerIOError>(280, new identifier76.identifier460 {
                identifier461 = achievementId, identifier462 = progressDelta});
        }
        /// <summary>
        /// Same request as the blocking form; the identifier463 reply is passed whole to onSuccess.
        /// </summary>
        public void AchievementsProgressAdd(string achievementId, int progressDelta, Callback<identifier76.identifier463> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier460, identifier76.identifier463, PlayerIOError>(280, new identifier76.identifier460{identifier461=achievementId,identifier462=progressDelta},onSuccess==null?null:(Callback<identifier76.identifier463>)delegate(identifier76.identifier463 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Same argument shape as AchievementsProgressSet, an id plus an int, but it uses its own
        /// request type identifier467 and operation 283. The two cannot be swapped by changing only
        /// the number.
        /// </summary>
        public identifier76.identifier470 AchievementsProgressMax(string achievementId, int progress) {
            return this.Call<identifier76.identifier467, identifier76.identifier470, PlayerIOError>(283, new identifier76.identifier467 {
                identifier468 = achievementId, identifier469 = progress});
        }
        /// <summary>
        /// Callback twin of operation 283; the request and the identifier470 reply match the
        /// blocking form.
        /// </summary>
        public void AchievementsProgressMax(string achievementId, int progress, Callback<identifier76.identifier470> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier467, identifier76.identifier470, PlayerIOError>(283, new identifier76.identifier467{identifier468=achievementId,identifier469=progress},onSuccess==null?null:(Callback<identifier76.identifier470>)delegate(identifier76.identifier470 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Only the achievement id is sent under operation 286; there is no progress argument.
        /// </summary>
        public identifier76.identifier476 AchievementsProgressComplete(string achievementId) {
            return this.Call<identifier76.identifier474, identifier76.identifier476, PlayerIOError>(286, new identifier76.identifier474 {
                identifier475 = achievementId});
        }
        /// <summary>
        /// Same one-field request, with the identifier476 reply forwarded to onSuccess.
        /// </summary>
        public void AchievementsProgressComplete(string achievementId, Callback<identifier76.identifier476> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier474, identifier76.identifier476, PlayerIOError>(286, new identifier76.identifier474{identifier475=achievementId},onSuccess==null?null:(Callback<identifier76.identifier476>)delegate(identifier76.identifier476 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Sends an empty identifier480 under operation 301 and returns just identifier482 from the
        /// reply, typed identifier97.
        /// </summary>
        public identifier76.identifier97 PlayerInsightRefresh() {
            identifier76.identifier481 output = this.Call<identifier76.identifier480, identifier76.identifier481, PlayerIOError>(301, new identifier76.identifier480 {
                });
            // Only this field leaves the method; the rest of identifier481 is discarded.
            return output.identifier482;
        }
        /// <summary>
        /// The wrapper extracts a.identifier482, so onSuccess gets the same identifier97 the
        /// blocking form returns. The empty request is still built fresh on each call.
        /// </summary>
        public void PlayerInsightRefresh(Callback<identifier76.identifier97> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier480, identifier76.identifier481, PlayerIOError>(301, new identifier76.identifier480{},onSuccess==null?null:(Callback<identifier76.identifier481>)delegate(identifier76.identifier481 a){onSuccess(a.identifier482);},onError);
        }
        /// <summary>
        /// Returns identifier487 from identifier486, also typed identifier97, so both of these
        /// insight methods hand back the same kind of object and callers can treat their results
        /// alike.
        /// </summary>
        public identifier76.identifier97 PlayerInsightSetSegments(List<string> segments) {
            identifier76.identifier486 output = this.Call<identifier76.identifier484, identifier76.identifier486, PlayerIOError>(304, new identifier76.identifier484 {
                identifier485 = segments});
            return output.identifier487;
        }
        /// <summary>
        /// The wrapper unwraps a.identifier487, matching the blocking return, and the segments list
        /// is sent as given.
        /// </summary>
        public void PlayerInsightSetSegments(List<string> segments, Callback<identifier76.identifier97> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier484, identifier76.identifier486, PlayerIOError>(304, new identifier76.identifier484{identifier485=segments},onSuccess==null?null:(Callback<identifier76.identifier486>)delegate(identifier76.identifier486 a){onSuccess(a.identifier487);},onError);
        }
        /// <summary>
        /// Both strings go out as identifier490 and identifier491 for operation 307, and the
        /// identifier492 reply is dropped.
        /// </summary>
        public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel) {
            this.Call<identifier76.identifier489, identifier76.identifier492, PlayerIOError>(307, new identifier76.identifier489 {
                identifier490 = invitingUserId, identifier491 = invitationChannel});
        }
        /// <summary>
        /// The parameterless onSuccess means the identifier492 reply is ignored inside the wrapper.
        /// </summary>
        public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier489, identifier76.identifier492, PlayerIOError>(307, new identifier76.identifier489{identifier490=invitingUserId,identifier491=invitationChannel},onSuccess==null?null:(Callback<identifier76.identifier492>)delegate(identifier76.identifier492 a){onSuccess();},onError);
        }
        /// <summary>
        /// The events list goes under operation 311 with no batching or splitting here, so a large
        /// list becomes a single request.
        /// </summary>
        public void PlayerInsightTrackEvents(List<identifier76.identifier496> events) {
            this.Call<identifier76.identifier494, identifier76.identifier499, PlayerIOError>(311, new identifier76.identifier494 {
                identifier495 = events});
        }
        /// <summary>
        /// Same single request as the blocking form; success is reported without the identifier499
        /// reply.
        /// </summary>
        public void PlayerInsightTrackEvents(List<identifier76.identifier496> events, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier494, identifier76.identifier499, PlayerIOError>(311, new identifier76.identifier494{identifier495=events},onSuccess==null?null:(Callback<identifier76.identifier499>)delegate(identifier76.identifier499 a){onSuccess();},onError);
        }
        /// <summary>
        /// amount is an int passed unchanged with the currency string under operation 314; the
        /// method applies no conversion of units or currency.
        /// </summary>
        public void PlayerInsightTrackExternalPayment(string currency, int amount) {
            this.Call<identifier76.identifier501, identifier76.identifier504, PlayerIOError>(314, new identifier76.identifier501 {
                identifier502 = currency, identifier503 = amount});
        }
        /// <summary>
        /// Callback twin of operation 314; the identifier504 reply is discarded before onSuccess()
        /// runs.
        /// </summary>
        public void PlayerInsightTrackExternalPayment(string currency, int amount, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier501, identifier76.identifier504, PlayerIOError>(314, new identifier76.identifier501{identifier502=currency,identifier503=amount},onSuccess==null?null:(Callback<identifier76.identifier504>)delegate(identifier76.identifier504 a){onSuccess();},onError);
        }
        /// <summary>
        /// Sign-in by username or email and password. Only clientInfo passes through
        /// identifier0.Convert; playerInsightSegments and clientAPI go as given. The full
        /// identifier513 reply returns to the caller.
        /// </summary>
        public identifier76.identifier513 SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) {
            return this.Call<identifier76.identifier506, identifier76.identifier513, PlayerIOError>(400, new identifier76.identifier506 {
                identifier507 = gameId, identifier508 = usernameOrEmail, identifier509 = password, identifier510 = playerInsightSegments, identifier511 = clientAPI, identifier512 = identifier0.Convert(clientInfo)});
        }
        /// <summary>
        /// Same request as the blocking form for operation 400, with the identifier513 reply passed
        /// whole to onSuccess.
        /// </summary>
        public void SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<identifier76.identifier513> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier506, identifier76.identifier513, PlayerIOError>(400, new identifier76.identifier506{identifier507=gameId,identifier508=usernameOrEmail,identifier509=password,identifier510=playerInsightSegments,identifier511=clientAPI,identifier512=identifier0.Convert(clientInfo)},onSuccess==null?null:(Callback<identifier76.identifier513>)delegate(identifier76.identifier513 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// This is the only operation here whose error type is PlayerIORegistrationError instead of
        /// PlayerIOError, so Call works with that type for operation 403. Two dictionaries,
        /// extraData and clientInfo, are each converted separately through identifier0.Convert.
        /// </summary>
        public identifier76.identifier533 SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string,string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) {
            return this.Call<identifier76.identifier521, identifier76.identifier533, PlayerIORegistrationError>(403, new identifier76.identifier521 {
                identifier522 = gameId, identifier523 = username, identifier524 = password, identifier525 = email, identifier526 = captchaKey, identifier527 = captchaValue, identifier528 = identifier0.Convert(extraData), identifier529 = partnerId, identifier530 = playerInsightSegments, identifier531 = clientAPI, identifier532 = identifier0.Convert(clientInfo)});
        }
        /// <summary>
        /// onError must accept PlayerIORegistrationError, so a PlayerIOError callback does not fit
        /// this overload's signature. The eleven request fields must stay in the same order as in
        /// the blocking form.
        /// </summary>
        public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string,string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<identifier76.identifier533> onSuccess, Callback<PlayerIORegistrationError> onError) {
            this.Call<identifier76.identifier521, identifier76.identifier533, PlayerIORegistrationError>(403, new identifier76.identifier521{identifier522=gameId,identifier523=username,identifier524=password,identifier525=email,identifier526=captchaKey,identifier527=captchaValue,identifier528=identifier0.Convert(extraData),identifier529=partnerId,identifier530=playerInsightSegments,identifier531=clientAPI,identifier532=identifier0.Convert(clientInfo)},onSuccess==null?null:(Callback<identifier76.identifier533>)delegate(identifier76.identifier533 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// gameId and usernameOrEmail are sent under operation 406, and the identifier551 reply is
        /// dropped.
        /// </summary>
        public void SimpleRecoverPassword(string gameId, string usernameOrEmail) {
            this.Call<identifier76.identifier548, identifier76.identifier551, PlayerIOError>(406, new identifier76.identifier548 {
                identifier549 = gameId, identifier550 = usernameOrEmail});
        }
        /// <summary>
        /// The parameterless onSuccess only signals completion of operation 406.
        /// </summary>
        public void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier548, identifier76.identifier551, PlayerIOError>(406, new identifier76.identifier548{identifier549=gameId,identifier550=usernameOrEmail},onSuccess==null?null:(Callback<identifier76.identifier551>)delegate(identifier76.identifier551 a){onSuccess();},onError);
        }
        /// <summary>
        /// This sign-in forwards userId and gameAuthToken with the usual segments, clientAPI and
        /// converted clientInfo under operation 412.
        /// </summary>
        public identifier76.identifier560 KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) {
            return this.Call<identifier76.identifier553, identifier76.identifier560, PlayerIOError>(412, new identifier76.identifier553 {
                identifier554 = gameId, identifier555 = userId, identifier556 = gameAuthToken, identifier557 = playerInsightSegments, identifier558 = clientAPI, identifier559 = identifier0.Convert(clientInfo)});
        }
        /// <summary>
        /// Callback twin of operation 412 with an identical request, and the identifier560 reply
        /// goes to onSuccess.
        /// </summary>
        public void KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<identifier76.identifier560> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier553, identifier76.identifier560, PlayerIOError>(412, new identifier76.identifier553{identifier554=gameId,identifier555=userId,identifier556=gameAuthToken,identifier557=playerInsightSegments,identifier558=clientAPI,identifier559=identifier0.Convert(clientInfo)},onSuccess==null?null:(Callback<identifier76.identifier560>)delegate(identifier76.identifier560 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// width and height are sent as ints unchanged under operation 415. No bounds are checked
        /// here, so zero or negative sizes reach Call.
        /// </summary>
        public identifier76.identifier571 SimpleGetCaptcha(string gameId, int width, int height) {
            return this.Call<identifier76.identifier567, identifier76.identifier571, PlayerIOError>(415, new identifier76.identifier567 {
                identifier568 = gameId, identifier569 = width, identifier570 = height});
        }
        /// <summary>
        /// Same request as the blocking form; the identifier571 reply is passed whole to onSuccess.
        /// </summary>
        public void SimpleGetCaptcha(string gameId, int width, int height, Callback<identifier76.identifier571> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier567, identifier76.identifier571, PlayerIOError>(415, new identifier76.identifier567{identifier568=gameId,identifier569=width,identifier570=height},onSuccess==null?null:(Callback<identifier76.identifier571>)delegate(identifier76.identifier571 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Carries an accessToken and a partnerId alongside the segments, clientAPI and converted
        /// clientInfo under operation 418.
        /// </summary>
        public identifier76.identifier582 FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) {
            return this.Call<identifier76.identifier575, identifier76.identifier582, PlayerIOError>(418, new identifier76.identifier575 {
                identifier576 = gameId, identifier577 = accessToken, identifier578 = partnerId, identifier579 = playerInsightSegments, identifier580 = clientAPI, identifier581 = identifier0.Convert(clientInfo)});
        }
        /// <summary>
        /// Callback twin of operation 418; the identifier582 reply reaches onSuccess unchanged.
        /// </summary>
        public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<identifier76.identifier582> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier575, identifier76.identifier582, PlayerIOError>(418, new identifier76.identifier575{identifier576=gameId,identifier577=accessToken,identifier578=partnerId,identifier579=playerInsightSegments,identifier580=clientAPI,identifier581=identifier0.Convert(clientInfo)},onSuccess==null?null:(Callback<identifier76.identifier582>)delegate(identifier76.identifier582 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// steamAppId is a string rather than a number, and it goes as given with the session
        /// ticket under operation 421.
        /// </summary>
        public identifier76.identifier598 SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) {
            return this.Call<identifier76.identifier591, identifier76.identifier598, PlayerIOError>(421, new identifier76.identifier591 {
                identifier592 = gameId, identifier593 = steamAppId, identifier594 = steamSessionTicket, identifier595 = playerInsightSegments, identifier596 = clientAPI, identifier597 = identifier0.Convert(clientInfo)});
        }
        /// <summary>
        /// Same request as the blocking form, with the identifier598 reply forwarded to onSuccess.
        /// </summary>
        public void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<identifier76.identifier598> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier591, identifier76.identifier598, PlayerIOError>(421, new identifier76.identifier591{identifier592=gameId,identifier593=steamAppId,identifier594=steamSessionTicket,identifier595=playerInsightSegments,identifier596=clientAPI,identifier597=identifier0.Convert(clientInfo)},onSuccess==null?null:(Callback<identifier76.identifier598>)delegate(identifier76.identifier598 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Fourteen machine and configuration values are copied field by field into identifier606
        /// under operation 504. The hardware figures are uint, so negative values cannot be passed,
        /// while ports is a List&lt;int&gt; sent without checks.
        /// </summary>
        public identifier76.identifier621 JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed) {
            return this.Call<identifier76.identifier606, identifier76.identifier621, PlayerIOError>(504, new identifier76.identifier606 {
                identifier607 = clusterAccessKey, identifier608 = isDevelopmentServer, identifier609 = ports, identifier610 = machineName, identifier611 = version, identifier612 = machineId, identifier613 = os, identifier614 = cpu, identifier615 = cpuCores, identifier616 = cpuLogicalCores, identifier617 = cpuAddressWidth, identifier618 = cpuMaxClockSpeed, identifier619 = ramMegabytes, identifier620 = ramSpeed});
        }
        /// <summary>
        /// Several neighboring parameters share the type uint, so swapping two of them in either
        /// overload would compile and send values into the wrong request fields.
        /// </summary>
        public void JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed, Callback<identifier76.identifier621> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier606, identifier76.identifier621, PlayerIOError>(504, new identifier76.identifier606{identifier607=clusterAccessKey,identifier608=isDevelopmentServer,identifier609=ports,identifier610=machineName,identifier611=version,identifier612=machineId,identifier613=os,identifier614=cpu,identifier615=cpuCores,identifier616=cpuLogicalCores,identifier617=cpuAddressWidth,identifier618=cpuMaxClockSpeed,identifier619=ramMegabytes,identifier620=ramSpeed},onSuccess==null?null:(Callback<identifier76.identifier621>)delegate(identifier76.identifier621 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Load figures mix int for CPU and memory, uint for the API request counters and a long
        /// serverUnixTimeUtc. All seventeen values go into identifier640 under operation 510 in
        /// parameter order.
        /// </summary>
        public identifier76.identifier681 ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<identifier76.identifier658> runningRooms, List<identifier76.identifier664> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc) {
            return this.Call<identifier76.identifier640, identifier76.identifier681, PlayerIOError>(510, new identifier76.identifier640 {
                identifier641 = serverId, identifier642 = appDomains, identifier643 = serverTypes, identifier644 = machineCPU, identifier645 = processCPU, identifier646 = memoryUsage, identifier647 = avaliableMemory, identifier648 = freeMemory, identifier649 = runningRooms, identifier650 = usedResources, identifier651 = aPIRequests, identifier652 = aPIRequestsError, identifier653 = aPIRequestsFailed, identifier654 = aPIRequestsExecuting, identifier655 = aPIRequestsQueued, identifier656 = aPIRequestsTime, identifier657 = serverUnixTimeUtc});
        }
        /// <summary>
        /// The same positional risk applies: many adjacent int and uint parameters mean misordered
        /// arguments compile without complaint, and the identifier681 reply goes to onSuccess.
        /// </summary>
        public void ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<identifier76.identifier658> runningRooms, List<identifier76.identifier664> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc, Callback<identifier76.identifier681> onSuccess, Callback<PlayerIOError> onError) {
            this.Call<identifier76.identifier640, identifier76.identifier681, PlayerIOError>(510, new identifier76.identifier640{identifier641=serverId,identifier642=appDomains,identifier643=serverTypes,identifier644=machineCPU,identifier645=processCPU,identifier646=memoryUsage,identifier647=avaliableMemory,identifier648=freeMemory,identifier649=runningRooms,identifier650=usedResources,identifier651=aPIRequests,identifier652=aPIRequestsError,identifier653=aPIRequestsFailed,identifier654=aPIRequestsExecuting,identifier655=aPIRequestsQueued,identifier656=aPIRequestsTime,identifier657=serverUnixTimeUtc},onSuccess==null?null:(Callback<identifier76.identifier681>)delegate(identifier76.identifier681 a){onSuccess(a);},onError);
        }
        /// <summary>
        /// Sends the access key, game code id and machine id under operation 513, and returns only
        /// identifier690, a List&lt;string&gt;, from the identifier689 reply.
        /// </summary>
        public List<string> GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId) {
            identifier76.identifier689 output = this.Call<identifier76.identifier685, identifier76.identifier689, PlayerIOError>(513, new identifier76.identifier685 {
                identifier686 = clusterAccessKey, identifier687 = gameCodeId, identifier688 = machineId});
            return output.identifier690;
        }
    }
}
