/*
 * Handles menu buttons and the back key during play. It loads an interstitial on Start, shows it
 * when leaving for the menu or the next level and requests a fresh one right after, and resets
 * Time.timeScale to 1 before reloading or resuming.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InGameMenu : MonoBehaviour
{
	    private InterstitialAd interstitial;

		private void Start()
		{
				RequestInterstitial ();
		}
	
		private void RequestInterstitial()
		{
			// Create an interstitial.
				string adUnitId = "YOUR_AD_UNIT_ID";
				interstitial = new InterstitialAd (adUnitId);
			// Create ad request.
				AdRequest request = new AdRequest.Builder ().Build ();
			// Load the interstitial with the request.
				interstitial.LoadAd (request);

		}


		private void ShowInterstitial() {
		
				// The ad is shown only if loading has finished; the new request runs either way.
				if (interstitial.IsLoaded ()) {
						interstitial.Show ();
				}
				RequestInterstitial ();
		}
		
		public void TekrarDene() {
				Time.timeScale = 1.0f;
				Application.LoadLevel (Application.loadedLevel);
		}

		public void Cikis() {
				Application.LoadLevel (1);
				Application.Quit ();
		}

		public void AnaMenu() {
				Time.timeScale = 1.0f;
				ShowInterstitial ();
				Application.LoadLevel (1);
		} 

		public void Devam() {
				
				Time.timeScale = 1.0f;
				PauseButton.notPaused ();
		}

		void Update()
		{
			//android geri butonu
				if (Input.GetKeyDown(KeyCode.Escape)){
						// The back key retries a lost level, advances past a won one, and
						// otherwise calls PauseButton.keyPause; the tags are checked in that
						// order.
						if (GameObject.FindGameObjectWithTag("lose") != null && GameObject.FindGameObjectWithTag("lose").activeSelf){
								Time.timeScale = 1.0f;
								Application.LoadLevel (Application.loadedLevel);
						}	
						else if (GameObject.FindGameObjectWithTag("win") != null && GameObject.FindGameObjectWithTag("win").activeSelf){
									ShowInterstitial();
									Application.LoadLevel (Application.loadedLevel + 1);
						}
						else PauseButton.keyPause();
				}
		}
}
