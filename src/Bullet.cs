/*
 * Projectile that removes itself after 5 seconds or when it hits something. Hitting a "cub" object
 * also destroys that object. Any hit except an "arms" object spawns an explosion at the first
 * contact point, and the explosion is removed after 1 second.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public GameObject miniExplosion;

    void Start()
    {
        Destroy(this.gameObject, 5f);
    }

    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
		print("collision");
        if (col.gameObject.tag == "cub")
        {
            ContactPoint contact = col.contacts[0];

            GameObject miniexp = (GameObject)Instantiate(miniExplosion, contact.point, transform.rotation);
            Destroy(col.gameObject);
			Destroy(this.gameObject);
            Destroy(miniexp, 1f);
        }
        else
			if (col.gameObject.tag != "arms") {
			{
					ContactPoint contact = col.contacts[0];
	
					GameObject miniexp = (GameObject)Instantiate (miniExplosion, contact.point, transform.rotation);
					
					Destroy (this.gameObject);
					Destroy (miniexp, 1f);
				}
			}
    }
}
