/*
 * Pausing sets timeScale to 0 and shows the panel, and resuming undoes both. Start copies the
 * panel into a static field, so keyPause and notPaused throw until some PauseButton has started.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseButton : MonoBehaviour {
	public static bool _pauseStatus;
	public GameObject pausePanel; // duraklatma menusu
	static GameObject panel;

	void Start () {
		panel = pausePanel;
		_pauseStatus = false; // static, so a loaded level starts unpaused
		gameObject.GetComponent<Button>().onClick.AddListener (() => {
			keyPause();
		});
	}

	public static void keyPause () {
		if (!_pauseStatus) {
			Time.timeScale = 0f;
			_pauseStatus = true;
			panel.SetActive(true);
		}
		else notPaused();
	}

	public static void notPaused () {
		_pauseStatus = false;
		Time.timeScale = 1.0f;
		panel.SetActive(false);
	}
}
