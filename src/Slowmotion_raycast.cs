/*
 * Casts rays from the tagged player along negative x every frame, and straight down on demand,
 * logging the name of whatever is hit within 1000 units.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
 
public class Slowmotion_raycast : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		RaycastHit hit;
		// Raycast normalizes the direction, so the 90 only affects the drawn debug line, which is
		// 90 units long.
		if (Physics.Raycast (player.transform.position, new Vector3 (-90, 0, 0), out hit, 1000f)) {
			
			Debug.DrawRay (player.transform.position, new Vector3 (-90, 0, 0), Color.green);

			Debug.Log(hit.transform.name);
		}
	 
	}


	public void ray2()
	{
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			RaycastHit hit;

			if (Physics.Raycast (player.transform.position, new Vector3 (0, -90, 0), out hit, 1000f)) {

				Debug.DrawRay (player.transform.position, new Vector3 (0, -90, 0), Color.green);
				Debug.Log(hit.transform.name);
			}

			 
	}

}
