// Replacement for a weapon pack's launcher (outside code that can't be had here), written from what
// the game's scripts call: it fires its projectile prefab from the launcher.
using UnityEngine;

public class WeaponLauncher : MonoBehaviour
{
    public GameObject Missile;
    public int Ammo;
    public float FireRate = 0.1f;
    // Which of the launcher's two outers fires next: 0 or 1.
    public int currentOuter;
    float next;

    // Fires only with ammo and at most once per FireRate seconds, spending one round.
    public void Shoot()
    {
        if (Ammo <= 0 || Time.time < next) return;
        next = Time.time + FireRate;
        Ammo--;
        currentOuter = 1 - currentOuter;
        Instantiate(Missile, transform.position, transform.rotation);
    }
}
