// Stand-in for the Google Play game services plug-in: there is no network, so connecting succeeds at
// once and LoadAchievements counts the loads.
public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection {
	public static GooglePlayConnection instance = new GooglePlayConnection();
	public static GPConnectionState state;

	public static bool CheckState () { return state == GPConnectionState.STATE_CONNECTED; }
	public void connect () { state = GPConnectionState.STATE_CONNECTED; }
}

public class GooglePlayManager {
	public static GooglePlayManager instance = new GooglePlayManager();
	public int achievementsLoaded;

	public void LoadAchievements () { achievementsLoaded++; }
}
