using UnityEngine;

/// <summary>
/// Calliberate takes the way the device is held now as rest, and CalliberatedInput is the tilt
/// from that rest: x steers and y pitches.
/// </summary>
public class AccelerometerCalibrator {

	static Vector3 rest;

	public static Vector3 CalliberatedInput {
		get { return Input.acceleration - rest; }
	}

	public static void Calliberate () {
		rest = Input.acceleration;
	}
}
