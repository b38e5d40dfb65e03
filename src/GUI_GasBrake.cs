/*
 * Draws gas, brake and gear buttons for the selected car and turns touches on them into driving
 * input. wakeMe fetches the car's CarControl and CarAccident 0.1 s after Awake, and until then the
 * null checks keep OnGUI, Update and FixedUpdate idle. Update stores pedal values in motor and
 * brake and switches the gear at once, while FixedUpdate forwards motor and brake through CarMain
 * at the physics rate.
 */
using System;
using UnityEngine;

public class GUI_GasBrake : MonoBehaviour {
	public Texture2D gasTexture; //gaz dokusu
	public Texture2D brakeTexture; //fren dokusu
	/// <summary>
	/// Index 0 is shown while gear 1 is sent and index 1 while gear -1 is sent, so the gear toggle
	/// needs at least two entries.
	/// </summary>
	public Texture2D[] gearTextures; //vites dokularý
	public Texture2D handBrakeTexture; //el freni dokusu
	
	/// <summary>
	/// All rects use the top-left GUI origin, and every size and margin is a fraction of
	/// Screen.width so the buttons keep their shape; e.g. at width 1700 the margin is 100 and the
	/// gas button is about 113 by 283, with its left edge at 1700-100-113≈1487.
	/// </summary>
	private Rect brakeRect;
	private Rect gasRect;
	private Rect gearRect; // vites konumlarýn oluþturulmasý
	private Rect handBrakeRect;

	private Texture2D gearTex;
	private CarControl playerCar;
	private CarAccident carAcc;

	private float SpeedMS;

	private float motor = 0.0f;

	private float brake = 0.0f;
	
	private int TouchID = -1; // aktif ekran dokunmasý bulunmuyor

	// Use this for initialization
	void Awake () {
		//konum & boyut tanýmý yapýlýr
		gasRect = new Rect(Screen.width - (Screen.width / 17f) - (Screen.width / 15f),
							Screen.height - (Screen.width / 17f) - (Screen.width / 6f), // en,boy
							Screen.width / 15f, 
							Screen.width / 6f);
		//konum & boyut
		brakeRect = new Rect (Screen.width - (Screen.width / 17f) - (Screen.width / 15f) - (Screen.width / 17f)- (Screen.width / 9.34f), 
		                      Screen.height - (Screen.width / 17f) - (Screen.width / 13.3f),
		                      Screen.width / 9.34f,
		                      Screen.width / 13.3f);

		//konum & boyut
		gearRect = new Rect (Screen.width - (Screen.width / 17f) - (Screen.width / 9.83f),
		                     Screen.height - ((Screen.width / 17f)*3) - (Screen.width / 13.3f) - (Screen.width / 6.5f),
		                     Screen.width / 9.83f,
		                     Screen.width / 6.5f);
		
		gearTex = gearTextures [0];
		Invoke("wakeMe", 0.1f);
	}


	void wakeMe(){
		playerCar = InGameCarChooser.selectedCar.GetComponent<CarControl>(); //secili araci al
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>();
		CarMain.SendInputGear (playerCar, 1);
	}
	
	void OnGUI(){
		if (carAcc == null || !carAcc.canInput || PauseButton._pauseStatus)
			return;
		//butonlarýn oluþturulmasý
		GUI.DrawTexture (brakeRect, brakeTexture);
		GUI.DrawTexture (gasRect, gasTexture);
		GUI.DrawTexture (gearRect, gearTex);
	}
	
	void Update(){
		if (playerCar == null)
			return;
	
		foreach (Touch touch in Input.touches) //dokunmalarý kontrol ettirelim
		{
			//gas ivmesine basiliyor mu? basiliysa fence (+1 gonderelim degerimize)
			if (gasRect.Contains (new Vector2(touch.position.x,Screen.height-touch.position.y)))
			{
				TouchID = touch.fingerId;
				motor = 1.0f;
				brake = 0.0f;
			}
			//fren dokunuyor mu? (-1)
			else if (brakeRect.Contains (new Vector2(touch.position.x,Screen.height-touch.position.y)))
			{
				TouchID = touch.fingerId;
				motor = 0.0f;
				brake = 1.0f;
			}
			
			//dokunma bitti ise
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				if(touch.fingerId == TouchID)
				{
					//hizi azalt
					motor = 0f; //gaz kesildiginde 0 a esitlenecek	
					brake = 0.005f;
					
					
				}
			}
			//vites tusu oyna mı?
			if(gearRect.Contains(new Vector2(touch.position.x,Screen.height-touch.position.y)) && (touch.phase == TouchPhase.Began))
      		{
				if(Mathf.Abs(SpeedMS) < 0.2f)
				{
					if(gearTex == gearTextures[0])
					{
						CarMain.SendInputGear (playerCar, -1);
						gearTex = gearTextures[1];
					}
					else if(gearTex == gearTextures[1])
					{
						CarMain.SendInputGear (playerCar, 1);
						gearTex = gearTextures[0];
					}
				}
			}
		}
		// Projects velocity onto the car's forward and right axes and takes the length, dropping
		// the up part; e.g. velocity (3,0,4) with forward (0,0,1) and right (1,0,0) gives 4 and 3,
		// so a speed of 5. The gear check above reads the value from the previous frame.
		SpeedMS = new Vector2(Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.forward),
		                      Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.right)).magnitude; //aracýmýzdaki hýz parametresi
		
	}
	void FixedUpdate(){
		if (carAcc == null)
			return;
		
		// While carAcc.canInput is true the held motor and brake go through; otherwise the car
		// gets motor 0 and full brake.
		if (carAcc.canInput) {
			CarMain.SendInputMotor (playerCar, motor);
			CarMain.SendInputBrake (playerCar, brake);
		} else if (!carAcc.canInput || PauseButton._pauseStatus) {
			CarMain.SendInputMotor (playerCar, 0f);
			CarMain.SendInputBrake(playerCar, 1f);
		}
		
	}

}
