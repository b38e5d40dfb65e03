using UnityEngine;

public class LanguageChange : MonoBehaviour {
	
	/// <summary>
	/// Both buttons store the Language key LanguageChanger reads (English 1, Turkish 0), then open scene 24.
	/// </summary>
	public void LanguageClickEnglish () {
		PlayerPrefs.SetInt ("Language", 1);
		Application.LoadLevel (24);
	}


	public void LanguageClickTurkish () {
		PlayerPrefs.SetInt ("Language", 0);
		Application.LoadLevel (24);
	}


}
