/*
 * Explodes a projectile on impact or after 3 seconds. A hit on a "cub" object destroys that
 * object; a hit on anything not tagged "arms" destroys every recorded "cub" within 20 units of the
 * contact 0.45 seconds later. Each explosion effect is removed after one second.
 */
using UnityEngine;

public class missile : MonoBehaviour
{

	public GameObject maxExplosion ;
	public GameObject[] cubes ;
	// Use this for initialization
	void Start () 
	{
		cubes = GameObject.FindGameObjectsWithTag ("cub");
		Invoke ("FinalExplosion", 3f);
		Destroy (gameObject, 3f);
	}

	// Update is called once per frame
	void Update () 
	{

	}
	void OnCollisionEnter (Collision col)
	{
		print("collision");
		if (col.gameObject.tag == "cub")
		{
			ContactPoint contact = col.contacts [0];
			GameObject exp = (GameObject)Instantiate (maxExplosion, contact.point, transform.rotation);
			Destroy (col.gameObject); 
			Destroy (gameObject);
			Destroy (exp, 1f);

		} 
		else if (col.gameObject.tag != "arms" )
		{
			ContactPoint contact = col.contacts [0];
			GameObject exp = (GameObject)Instantiate (maxExplosion, contact.point, transform.rotation);

			// The cube list is captured once in Start, so cubes spawned later are not included;
			// null entries are skipped.
			for (int i = 0;i<cubes.Length ;i++)
			{
				if(cubes[i]!=null)
				{
					float dis = Vector3.Distance (cubes [i].transform.position, contact.point);
					if (dis < 20f)
					{
						Destroy (cubes [i], 0.45f);

					}
				}
			}


			Destroy (exp, 1f);
			Destroy (gameObject);
		}
           
	}
	void FinalExplosion()
	{
		GameObject exp = (GameObject)Instantiate (maxExplosion, transform.position, transform.rotation);
		Destroy (exp, 1f);
	}
}
