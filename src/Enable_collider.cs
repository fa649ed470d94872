/*
 * Runs one of three actions when the player enters this trigger, chosen by the name of this
 * object: enable the limit collider, spawn the next environment piece, or remove the current one.
 */
using UnityEngine;

public class Enable_collider : MonoBehaviour
{
	public Transform current;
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
	if	( other.tag=="Player")
		{
		
		
			

			if(this.gameObject.name=="1st trigger")
			{




		
				GameObject.Find ("limit").GetComponent<BoxCollider>().enabled=true;
			}


		
else if (this.gameObject.name=="instentiate new environment")
			{
		GameObject clone;

		         // The new piece is placed 43.04 units toward negative x from current, so with
		         // current at x 10 it lands at -33.04.
		         clone = Instantiate (Resources.Load ("Environment"),new Vector3 ( current.transform.position.x - 43.04f , 0 , 0), Quaternion.identity) as GameObject;
				clone.transform.gameObject.SetActive(true);
			 this.gameObject.SetActive(false);
			
			}
			else if (this.gameObject.name=="destroy curent")
			{
			
			Debug.Log("Destroy currenmt");
				current.gameObject.SetActive(false);

				Destroy(current.gameObject);
			}

		
		}
	}
}
