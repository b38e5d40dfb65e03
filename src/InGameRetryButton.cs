/*
 * Resets Time.timeScale to 1 on Start and makes the attached Button reload the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameRetryButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1.0f;
		gameObject.GetComponent<Button> ().onClick.AddListener (() => {
			Application.LoadLevel (Application.loadedLevel);
		});

	}
}
