// Replacement for a radar plug-in (outside code that can't be had here): a behaviour that the
// game's scripts turn off and on.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
