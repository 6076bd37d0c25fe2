/*
 * Each LateUpdate puts this object distance units behind the target along its forward axis and
 * turns it to face the target.
 */
using UnityEngine;

public class SmoothFollowBB : MonoBehaviour {

		public Transform target;
		public int distance;
		// Use this for initialization
		void Start () {
				if (target == null) {
						// Throws if neither a target nor "CamHelper" exists.
						target = GameObject.Find ("CamHelper").transform;
				}
		}
		


		void	LateUpdate ()
		{

				
				if (!target)
						return;

				transform.position = target.position - target.forward.normalized * distance;
				transform.LookAt (target);
		}
}
