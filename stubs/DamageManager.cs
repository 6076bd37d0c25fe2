// Replacement for a weapon pack's damage manager (outside code that can't be had here): the hit
// points that the game's scripts read.
using UnityEngine;

public class DamageManager : MonoBehaviour
{
    public int HP = 100;
}
