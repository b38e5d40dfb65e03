/*
 * Activates the child whose name is "Car" plus the saved SelectedCar int, deactivates the rest,
 * and points the camera's CamSmoothFollow at that car's CoM child. The chosen car is kept in the
 * static selectedCar for other scripts, and every child is indexed by name in the static carList.
 * The three button methods load the next, first or current scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameCarChooser : MonoBehaviour {
	public static GameObject gameCamera;
	public bool carSelected;
	public static GameObject selectedCar;
	public static IDictionary<string, GameObject> carList = new Dictionary<string, GameObject>();
	void Awake(){
		gameCamera = GameObject.FindGameObjectWithTag("MainCamera");
		// Static fields outlive a scene load, so the list is emptied before refilling; a repeated
		// child name makes Add throw.
		carList.Clear();
		//sttp icinden sýrayla tüm çocuk araclara bakýyor
		//iSec kodunu cekerek secili arac belirliyoruz
		for (int i = 0; i < transform.childCount; i++)
		{
			GameObject childCar = transform.GetChild (i).gameObject;

			if ("Car"+PlayerPrefs.GetInt("SelectedCar") == childCar.name) //secili arac ise
			{
				childCar.SetActive(true);
				carSelected = true;
				selectedCar = childCar;
				gameCamera.GetComponent<CamSmoothFollow>().target = childCar.transform.FindChild("CoM").transform;
			}
			else	//secili arac degilse
			{			
				childCar.SetActive(false);
			}
			carList.Add(childCar.name,childCar.gameObject); //araclarý dictionary e ekliyoruz

		}
		
		if (!carSelected)

		{	GameObject gameObj;
			// If no child matched, Car0 is used; GetInt returns 0 for a missing key, so the
			// default already targets Car0.
			carList.TryGetValue("Car" + PlayerPrefs.GetInt("SelectedCar"), out gameObj);
			//ilk arac acilsin
			if (gameObj == null)
			{
				carList["Car0"].SetActive(true);
				selectedCar = carList["Car0"];
				carSelected = true;
				gameCamera.GetComponent<CamSmoothFollow>().target = carList["Car0"].transform.FindChild("CoM").transform;
			}
		}
	}

	public void NextButton() {
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void MenuButton() {
		Application.LoadLevel (0);
	}

	public void AgainButton() {
		Application.LoadLevel (Application.loadedLevel);
	}


}
