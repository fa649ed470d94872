/*
 * When the player enters this trigger, spawns one of three enemy prefabs at random two units
 * toward negative x, then switches itself off so it fires only once.
 */
using UnityEngine;

public class Enemy_spawner : MonoBehaviour
{
	public Transform prefab;
	public Transform p2;
	public Transform p3;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	 

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{






			// The integer overload excludes the upper bound, so the result is 1, 2 or 3.
			switch (Random.RandomRange (1, 4))
			{


			case 1:
				Instantiate (prefab, new Vector3 (this.gameObject.transform.position.x - 2,0, 0), Quaternion.identity);
				break;

			case 2:
				
				Instantiate (p2, new Vector3 (this.gameObject.transform.position.x - 2, 0, 0), Quaternion.identity);
				break;


			case 3:
				
				Instantiate (p3, new Vector3 (this.gameObject.transform.position.x - 2,0, 0), Quaternion.identity);
				break;
					}



			this.gameObject.SetActive (false);
			
		}

	}

}
