/*
 * Initialises and preloads a StartApp ad on Start, and on click shows it, preloads another and
 * loads scene 1; ad errors are only logged, so the scene load still happens.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameMenuButton : MonoBehaviour {

	void Start(){
		try {
			StartApp.StartAppWrapper.init();
			StartApp.StartAppWrapper.loadAd();
		} catch (System.Exception e) {
			Debug.Log ("Reklam yüklenmedi");
		}
		gameObject.GetComponent<Button>().onClick.AddListener (() => {
			try {
				ShowStartApp();
			} catch (System.Exception e) {
				Debug.Log("Reklam gösterilemedi.");
			}
			Application.LoadLevel(1);
		});
	}

	private void ShowStartApp()
	{
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
}
