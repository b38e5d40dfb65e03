// Stand-in for the vehicle-physics and camera package: CarControl keeps the input last sent to its
// car and moves nothing (a car's speed is its Rigidbody's velocity, which the host sets);
// CamSmoothFollow keeps its target.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float motor, brake;
	public int gear;
}

public static class CarMain {
	public static void SendInputGear (CarControl car, int gear) { car.gear = gear; }
	public static void SendInputMotor (CarControl car, float motor) { car.motor = motor; }
	public static void SendInputBrake (CarControl car, float brake) { car.brake = brake; }
}

public class CamSmoothFollow : MonoBehaviour {
	public Transform target;
}
