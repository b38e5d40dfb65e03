using UnityEngine;

public class LanguageChange : MonoBehaviour {
	
	/// <summary>
	/// Both buttons store controllerSet (0 or 1), not the Language key, then open scene 24.
	/// </summary>
	public void LanguageClickEnglish () {
		PlayerPrefs.SetInt ("controllerSet", 0);
		Application.LoadLevel (24);
	}


	public void LanguageClickTurkish () {
		PlayerPrefs.SetInt ("controllerSet", 1);
		Application.LoadLevel (24);
	}


}
