using UnityEngine;

public class GameServicesInitialize : MonoBehaviour {
	public static bool loadMe = true;
	// Use this for initialization
	void Start () {
		if (!GooglePlayConnection.CheckState ())
				GooglePlayConnection.instance.connect ();
	}
	// Update is called once per frame
	void Update () {
		// loadMe is static, so achievements load once per app run, after the first connection, not
		// once per scene.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && loadMe) 
		{
			GooglePlayManager.instance.LoadAchievements();
			loadMe = false;
		}
	}
}
