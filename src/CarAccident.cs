using UnityEngine;

public class CarAccident : MonoBehaviour {
	public bool canInput = true; // kaza olana kadar surucu kontrol eder

	void OnCollisionEnter (Collision collision) {
		canInput = false;
	}
}
