// Replacement for a motion-blur image effect (outside code that can't be had here; nothing is
// rendered): the blur amount that the game's scripts set.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
    public float blurAmount;
}
