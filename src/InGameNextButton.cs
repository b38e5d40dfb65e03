/*
 * Hooks the attached Button so a click loads the scene at the next build index.
 */
using UnityEngine;
using UnityEngine.UI; 

public class InGameNextButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener (() => {
			Application.LoadLevel (Application.loadedLevel + 1);
		});

	}
}
