using UnityEngine;
using System.Collections;

public class Enablebuttons : MonoBehaviour
{
 
public float time1;
 
	// Use this for initialization
	void Start ()
	{

			StartCoroutine (enableanimator (time1));
	}
	
	IEnumerator enableanimator (float time)
	{
		yield return new WaitForSeconds (time);
		// The Animator stays off until time1 seconds have passed.
		this.gameObject.GetComponent<Animator> ().enabled = true;
	}
	// Update is called once per frame
	void Update ()
	{



	}
}
