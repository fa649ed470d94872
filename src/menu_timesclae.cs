/*
 * When an enemy or the player enters, slows time to 0.2 for one scaled second, disables EnemyAI
 * components, then destroys this trigger object.
 */
using UnityEngine;
using System.Collections;

public class menu_timesclae : MonoBehaviour
{
 public GameObject playerr;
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

		if (other.tag == "Enemy") {
			StartCoroutine (menutime ());	
			StartCoroutine (disableai (other.gameObject));	
		} else if (other.tag == "Player") {
			StartCoroutine (menutime ());	
			StartCoroutine (disableai (other.gameObject));	
		}

		Debug.Log (other.gameObject.tag);
	}

	IEnumerator menutime ()
	{

		 
			Time.timeScale = 0.2f;

		// The wait runs in scaled time, so at 0.2 it lasts about 5 real seconds.
		yield return new WaitForSeconds (1f);
		Time.timeScale = 1f;
		  
		Destroy (this.gameObject);
	}



	IEnumerator disableai (GameObject g)
	{
		// Finishes at 0.65 scaled seconds, before the object is destroyed at 1.
		yield return new WaitForSeconds (0.65f);
		playerr.gameObject.GetComponent<EnemyAI> ().enabled = false;
 
		g.gameObject.GetComponent<EnemyAI> ().enabled = false;
	}




}
