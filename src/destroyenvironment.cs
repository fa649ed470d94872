using UnityEngine;

public class destroyenvironment : MonoBehaviour
{
	public GameObject p;
	// Use this for initialization
	void Start ()
	{

		p = GameObject.FindGameObjectWithTag ("Player");
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (p == null) {
			p = GameObject.FindGameObjectWithTag ("Player");
		}
		// The gap between the player's x and this piece's x is compared; for example, player at -20 and piece at 14
		// gives -34, which hides the piece.
		if (p.transform.position.x-  this.gameObject.transform.position.x <  -33) {


			this.gameObject.SetActive (false);
		}

	}
}
