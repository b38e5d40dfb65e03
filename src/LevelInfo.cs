/*
 * Keeps one LevelInfo alive across scenes and seeds the PlayerPrefs keys "1" to "8", with 1 for
 * "1" and 0 for the rest, writing only keys that are missing.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour {

	public static LevelInfo Instance { get; private set; }

	void Awake(){
		if(Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			// Destroy takes effect at the end of the frame, so a duplicate still runs the seeding
			// below, which writes nothing once the keys exist.
			Destroy (gameObject);
			Destroy (this);
		}

		//hesmýnda level kaydý varmý?

		if(!PlayerPrefs.HasKey("1")){
			PlayerPrefs.SetInt("1",1);
		}
		if(!PlayerPrefs.HasKey("2")){
			PlayerPrefs.SetInt("2",0);
		}
		if(!PlayerPrefs.HasKey("3")){
			PlayerPrefs.SetInt("3",0);
		}
		if(!PlayerPrefs.HasKey("4")){
			PlayerPrefs.SetInt("4",0);
		}
		if(!PlayerPrefs.HasKey("5")){
			PlayerPrefs.SetInt("5",0);
		}
		if(!PlayerPrefs.HasKey("6")){
			PlayerPrefs.SetInt("6",0);
		}
		if(!PlayerPrefs.HasKey("7")){
			PlayerPrefs.SetInt("7",0);
		}
		if(!PlayerPrefs.HasKey("8")){
			PlayerPrefs.SetInt("8",0);
		}
	}
}
