// Replacement for an on-screen joystick plug-in (outside code that can't be had here): a mouse drag
// moves the stick by its offset from where the press began over radius, -1 to 1 on each axis, and
// it springs back to zero when released.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public float radius = 100f;
    public Vector2 position;
    Vector3 start;

    void Update()
    {
        if (Input.GetMouseButtonDown(0)) start = Input.mousePosition;
        position = !Input.GetMouseButton(0) ? Vector2.zero : new Vector2(
            Mathf.Clamp((Input.mousePosition.x - start.x) / radius, -1f, 1f),
            Mathf.Clamp((Input.mousePosition.y - start.y) / radius, -1f, 1f));
    }
}
