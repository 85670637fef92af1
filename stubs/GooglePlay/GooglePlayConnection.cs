// Stand-in for the Google Play sign-in plug-in (GooglePlayConnection): there is no Google Play service here, so connect() only marks the state connected and says so.
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection
{
    static GooglePlayConnection instance;

    public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

    public static GooglePlayConnection Instance { get { return instance ?? (instance = new GooglePlayConnection()); } }

    public void connect()
    {
        state = GPConnectionState.STATE_CONNECTED;
        Debug.Log("Google Play: connected (stand-in, no service)");
    }
}
