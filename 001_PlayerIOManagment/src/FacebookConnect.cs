/*
 * Signs the player in to Facebook through its SDK, the twin of TwitterConnect. AccessToken is the
 * token of the signed-in user, read from the log-in result.
 */
using System.Collections;

public class FacebookConnect {
	bool _connected;
	string _accessToken = string.Empty;

	public bool Connected { get { return _connected; } }
	public string AccessToken { get { return _accessToken; } }

	public FacebookConnect() {
		FB.Init(null);
	}

	public void Init(System.Action<bool> connectionStatusUpdate) {
		if(_connected) {
			if(connectionStatusUpdate != null)
				connectionStatusUpdate(true);
			return;
		}
		FB.Login("email", result => {
			Hashtable login = string.IsNullOrEmpty(result.Error) ? MiniJSON.jsonDecode(result.Text) as Hashtable : null;
			_connected = login != null && login["access_token"] is string;
			_accessToken = _connected ? (string)login["access_token"] : string.Empty;
			DalvarenDebug.Log("Facebook login: " + _connected, DalvarenDebug.Priority.Low);
			if(connectionStatusUpdate != null)
				connectionStatusUpdate(_connected);
		});
	}
}
