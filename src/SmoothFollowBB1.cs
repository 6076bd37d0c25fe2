/*
 * Puts this object distance units ahead of the target, then 7 units lower, facing back at it.
 */
using UnityEngine;

public class SmoothFollowBB1 : MonoBehaviour {

		public Transform target;
		public int distance;
		// Use this for initialization
		void Start () {

		}
		
		void	LateUpdate ()
		{
		
				if (!target)
						return;
			
				// The double minus places the object in front of the target.
				transform.position = target.position - -target.forward.normalized * distance + new Vector3(0,-7,0);
				transform.LookAt (target);
		}

}
