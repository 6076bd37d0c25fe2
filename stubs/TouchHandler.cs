// Replacement for a touch-input plug-in (outside code that can't be had here): while
// stimulateMouseTouches is set, it raises the touch events each frame from the mouse, as finger 0.
// It lives across scene loads.
using UnityEngine;

public class TouchHandler : MonoBehaviour
{
    public delegate void TouchEvent(int fingerId, Vector2 position);

    public static bool stimulateMouseTouches;
    public event TouchEvent onTouchesBegin, onTouchesMoved, onTouchesStationary, onTouchesEnded, onTouchesCancelled;
    static TouchHandler shared;
    Vector2 last;

    public static TouchHandler SharedHandler()
    {
        if (!shared)
        {
            var holder = new GameObject("TouchHandler");
            DontDestroyOnLoad(holder);
            shared = holder.AddComponent<TouchHandler>();
        }
        return shared;
    }

    void Update()
    {
        if (!stimulateMouseTouches) return;
        var pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        if (Input.GetMouseButtonDown(0))
            onTouchesBegin?.Invoke(0, pos);
        else if (Input.GetMouseButton(0))
            (pos.x != last.x || pos.y != last.y ? onTouchesMoved : onTouchesStationary)?.Invoke(0, pos);
        else if (Input.GetMouseButtonUp(0))
            onTouchesEnded?.Invoke(0, pos);
        last = pos;
    }

    // A touch still down when the handler stops is cancelled.
    void OnDisable()
    {
        if (Input.GetMouseButton(0)) onTouchesCancelled?.Invoke(0, last);
    }
}
