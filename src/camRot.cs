using UnityEngine;

/// <summary>
/// Free view of the showcase: while enabled, dragging turns the camera around target.
/// </summary>
public class camRot : MonoBehaviour {

	public Transform target;
	public float speed = 0.3f;
	Vector3 offset, lastMouse;
	float angle;

	void Start () {
		offset = transform.position - target.position;
	}

	void Update () {
		if (Input.GetMouseButton (0)) {
			if (!Input.GetMouseButtonDown (0)) {
				angle += (Input.mousePosition.x - lastMouse.x) * speed;
			}
			transform.position = target.position + Quaternion.Euler (0, angle, 0) * offset;
			transform.LookAt (target);
		}
		lastMouse = Input.mousePosition;
	}
}
